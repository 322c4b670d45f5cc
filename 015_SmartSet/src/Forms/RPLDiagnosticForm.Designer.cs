namespace SmartSet.Forms
{
    partial class RPLDiagnosticForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_Attr2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr2_Read = new System.Windows.Forms.Button();
            this.btn_Attr2_Set = new System.Windows.Forms.Button();
            this.tb_Attr2 = new System.Windows.Forms.TextBox();
            this.lbl_Attr2 = new System.Windows.Forms.Label();
            this.pl_Attr3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr3_Read = new System.Windows.Forms.Button();
            this.btn_Attr3_Set = new System.Windows.Forms.Button();
            this.tb_Attr3 = new System.Windows.Forms.TextBox();
            this.lbl_Attr3 = new System.Windows.Forms.Label();
            this.pl_Attr4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr4_Read = new System.Windows.Forms.Button();
            this.btn_Attr4_Set = new System.Windows.Forms.Button();
            this.tb_Attr4 = new System.Windows.Forms.TextBox();
            this.lbl_Attr4 = new System.Windows.Forms.Label();
            this.pl_Attr5 = new System.Windows.Forms.Panel();
            this.cbb_Attr5 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr5_Read = new System.Windows.Forms.Button();
            this.btn_Attr5_Set = new System.Windows.Forms.Button();
            this.lbl_Attr5 = new System.Windows.Forms.Label();
            this.pl_Attr6 = new System.Windows.Forms.Panel();
            this.cbb_Attr6 = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr6_Read = new System.Windows.Forms.Button();
            this.btn_Attr6_Set = new System.Windows.Forms.Button();
            this.lbl_Attr6 = new System.Windows.Forms.Label();
            this.pl_Attr7 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr7_Read = new System.Windows.Forms.Button();
            this.btn_Attr7_Set = new System.Windows.Forms.Button();
            this.tb_Attr7 = new System.Windows.Forms.TextBox();
            this.lbl_Attr7 = new System.Windows.Forms.Label();
            this.pl_Attr8 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr8_Read = new System.Windows.Forms.Button();
            this.btn_Attr8_Set = new System.Windows.Forms.Button();
            this.tb_Attr8 = new System.Windows.Forms.TextBox();
            this.lbl_Attr8 = new System.Windows.Forms.Label();
            this.pl_Attr9 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr9_Read = new System.Windows.Forms.Button();
            this.btn_Attr9_Set = new System.Windows.Forms.Button();
            this.tb_Attr9 = new System.Windows.Forms.TextBox();
            this.lbl_Attr9 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btn_Method1 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1.SuspendLayout();
            this.pl_Attr2.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pl_Attr3.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.pl_Attr4.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.pl_Attr5.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.pl_Attr6.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.pl_Attr7.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.pl_Attr8.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.pl_Attr9.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.panel8.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.panel9.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoScroll = true;
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr2);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr3);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr4);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr5);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr6);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr7);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr8);
            this.flowLayoutPanel1.Controls.Add(this.pl_Attr9);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(720, 478);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // pl_Attr2
            // 
            this.pl_Attr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr2.Controls.Add(this.flowLayoutPanel2);
            this.pl_Attr2.Controls.Add(this.tb_Attr2);
            this.pl_Attr2.Controls.Add(this.lbl_Attr2);
            this.pl_Attr2.Location = new System.Drawing.Point(3, 3);
            this.pl_Attr2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pl_Attr2.Name = "pl_Attr2";
            this.pl_Attr2.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr2.TabIndex = 0;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr2_Read);
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr2_Set);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel2.TabIndex = 2;
            // 
            // btn_Attr2_Read
            // 
            this.btn_Attr2_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr2_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr2_Read.Name = "btn_Attr2_Read";
            this.btn_Attr2_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2_Read.TabIndex = 0;
            this.btn_Attr2_Read.Text = "Read";
            this.btn_Attr2_Read.UseVisualStyleBackColor = true;
            this.btn_Attr2_Read.Click += new System.EventHandler(this.btn_Attr2_Read_Click);
            // 
            // btn_Attr2_Set
            // 
            this.btn_Attr2_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr2_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr2_Set.Name = "btn_Attr2_Set";
            this.btn_Attr2_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2_Set.TabIndex = 1;
            this.btn_Attr2_Set.Text = "Set";
            this.btn_Attr2_Set.UseVisualStyleBackColor = true;
            this.btn_Attr2_Set.Click += new System.EventHandler(this.btn_Attr2_Set_Click);
            // 
            // tb_Attr2
            // 
            this.tb_Attr2.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr2.Name = "tb_Attr2";
            this.tb_Attr2.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr2.TabIndex = 1;
            // 
            // lbl_Attr2
            // 
            this.lbl_Attr2.AutoSize = true;
            this.lbl_Attr2.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr2.Name = "lbl_Attr2";
            this.lbl_Attr2.Size = new System.Drawing.Size(94, 16);
            this.lbl_Attr2.TabIndex = 0;
            this.lbl_Attr2.Text = "Rpl instance id";
            // 
            // pl_Attr3
            // 
            this.pl_Attr3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr3.Controls.Add(this.flowLayoutPanel3);
            this.pl_Attr3.Controls.Add(this.tb_Attr3);
            this.pl_Attr3.Controls.Add(this.lbl_Attr3);
            this.pl_Attr3.Location = new System.Drawing.Point(3, 67);
            this.pl_Attr3.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr3.Name = "pl_Attr3";
            this.pl_Attr3.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr3.TabIndex = 1;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr3_Read);
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr3_Set);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel3.TabIndex = 2;
            // 
            // btn_Attr3_Read
            // 
            this.btn_Attr3_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr3_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr3_Read.Name = "btn_Attr3_Read";
            this.btn_Attr3_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3_Read.TabIndex = 0;
            this.btn_Attr3_Read.Text = "Read";
            this.btn_Attr3_Read.UseVisualStyleBackColor = true;
            this.btn_Attr3_Read.Click += new System.EventHandler(this.btn_Attr3_Read_Click);
            // 
            // btn_Attr3_Set
            // 
            this.btn_Attr3_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr3_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr3_Set.Name = "btn_Attr3_Set";
            this.btn_Attr3_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3_Set.TabIndex = 1;
            this.btn_Attr3_Set.Text = "Set";
            this.btn_Attr3_Set.UseVisualStyleBackColor = true;
            this.btn_Attr3_Set.Click += new System.EventHandler(this.btn_Attr3_Set_Click);
            // 
            // tb_Attr3
            // 
            this.tb_Attr3.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr3.Name = "tb_Attr3";
            this.tb_Attr3.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr3.TabIndex = 1;
            // 
            // lbl_Attr3
            // 
            this.lbl_Attr3.AutoSize = true;
            this.lbl_Attr3.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr3.Name = "lbl_Attr3";
            this.lbl_Attr3.Size = new System.Drawing.Size(136, 16);
            this.lbl_Attr3.TabIndex = 0;
            this.lbl_Attr3.Text = "Dodag version number";
            // 
            // pl_Attr4
            // 
            this.pl_Attr4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr4.Controls.Add(this.flowLayoutPanel4);
            this.pl_Attr4.Controls.Add(this.tb_Attr4);
            this.pl_Attr4.Controls.Add(this.lbl_Attr4);
            this.pl_Attr4.Location = new System.Drawing.Point(3, 131);
            this.pl_Attr4.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr4.Name = "pl_Attr4";
            this.pl_Attr4.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr4.TabIndex = 2;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr4_Read);
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr4_Set);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // btn_Attr4_Read
            // 
            this.btn_Attr4_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr4_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr4_Read.Name = "btn_Attr4_Read";
            this.btn_Attr4_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr4_Read.TabIndex = 0;
            this.btn_Attr4_Read.Text = "Read";
            this.btn_Attr4_Read.UseVisualStyleBackColor = true;
            this.btn_Attr4_Read.Click += new System.EventHandler(this.btn_Attr4_Read_Click);
            // 
            // btn_Attr4_Set
            // 
            this.btn_Attr4_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr4_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr4_Set.Name = "btn_Attr4_Set";
            this.btn_Attr4_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr4_Set.TabIndex = 1;
            this.btn_Attr4_Set.Text = "Set";
            this.btn_Attr4_Set.UseVisualStyleBackColor = true;
            this.btn_Attr4_Set.Click += new System.EventHandler(this.btn_Attr4_Set_Click);
            // 
            // tb_Attr4
            // 
            this.tb_Attr4.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr4.Name = "tb_Attr4";
            this.tb_Attr4.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr4.TabIndex = 1;
            // 
            // lbl_Attr4
            // 
            this.lbl_Attr4.AutoSize = true;
            this.lbl_Attr4.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr4.Name = "lbl_Attr4";
            this.lbl_Attr4.Size = new System.Drawing.Size(74, 16);
            this.lbl_Attr4.TabIndex = 0;
            this.lbl_Attr4.Text = "Dodag rank";
            // 
            // pl_Attr5
            // 
            this.pl_Attr5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr5.Controls.Add(this.cbb_Attr5);
            this.pl_Attr5.Controls.Add(this.flowLayoutPanel5);
            this.pl_Attr5.Controls.Add(this.lbl_Attr5);
            this.pl_Attr5.Location = new System.Drawing.Point(3, 195);
            this.pl_Attr5.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr5.Name = "pl_Attr5";
            this.pl_Attr5.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr5.TabIndex = 3;
            // 
            // cbb_Attr5
            // 
            this.cbb_Attr5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Attr5.FormattingEnabled = true;
            this.cbb_Attr5.Items.AddRange(new object[] {
            "(true) Grounded",
            "(false) floating"});
            this.cbb_Attr5.Location = new System.Drawing.Point(30, 33);
            this.cbb_Attr5.Name = "cbb_Attr5";
            this.cbb_Attr5.Size = new System.Drawing.Size(422, 24);
            this.cbb_Attr5.TabIndex = 3;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.AutoSize = true;
            this.flowLayoutPanel5.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel5.Controls.Add(this.btn_Attr5_Read);
            this.flowLayoutPanel5.Controls.Add(this.btn_Attr5_Set);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel5.TabIndex = 2;
            // 
            // btn_Attr5_Read
            // 
            this.btn_Attr5_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr5_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr5_Read.Name = "btn_Attr5_Read";
            this.btn_Attr5_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr5_Read.TabIndex = 0;
            this.btn_Attr5_Read.Text = "Read";
            this.btn_Attr5_Read.UseVisualStyleBackColor = true;
            this.btn_Attr5_Read.Click += new System.EventHandler(this.btn_Attr5_Read_Click);
            // 
            // btn_Attr5_Set
            // 
            this.btn_Attr5_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr5_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr5_Set.Name = "btn_Attr5_Set";
            this.btn_Attr5_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr5_Set.TabIndex = 1;
            this.btn_Attr5_Set.Text = "Set";
            this.btn_Attr5_Set.UseVisualStyleBackColor = true;
            this.btn_Attr5_Set.Click += new System.EventHandler(this.btn_Attr5_Set_Click);
            // 
            // lbl_Attr5
            // 
            this.lbl_Attr5.AutoSize = true;
            this.lbl_Attr5.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr5.Name = "lbl_Attr5";
            this.lbl_Attr5.Size = new System.Drawing.Size(64, 16);
            this.lbl_Attr5.TabIndex = 0;
            this.lbl_Attr5.Text = "Grounded";
            // 
            // pl_Attr6
            // 
            this.pl_Attr6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr6.Controls.Add(this.cbb_Attr6);
            this.pl_Attr6.Controls.Add(this.flowLayoutPanel6);
            this.pl_Attr6.Controls.Add(this.lbl_Attr6);
            this.pl_Attr6.Location = new System.Drawing.Point(3, 259);
            this.pl_Attr6.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr6.Name = "pl_Attr6";
            this.pl_Attr6.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr6.TabIndex = 4;
            // 
            // cbb_Attr6
            // 
            this.cbb_Attr6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbb_Attr6.FormattingEnabled = true;
            this.cbb_Attr6.Items.AddRange(new object[] {
            "(0) No Downward routes maintained by RPL",
            "(1) Non-Storing Mode of Operation",
            "(2) Storing Mode of Operation with no multicast support",
            "(3) Storing Mode of Operation with multicast support"});
            this.cbb_Attr6.Location = new System.Drawing.Point(30, 33);
            this.cbb_Attr6.Name = "cbb_Attr6";
            this.cbb_Attr6.Size = new System.Drawing.Size(422, 24);
            this.cbb_Attr6.TabIndex = 4;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6_Read);
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6_Set);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel6.TabIndex = 2;
            // 
            // btn_Attr6_Read
            // 
            this.btn_Attr6_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr6_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr6_Read.Name = "btn_Attr6_Read";
            this.btn_Attr6_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr6_Read.TabIndex = 0;
            this.btn_Attr6_Read.Text = "Read";
            this.btn_Attr6_Read.UseVisualStyleBackColor = true;
            this.btn_Attr6_Read.Click += new System.EventHandler(this.btn_Attr6_Read_Click);
            // 
            // btn_Attr6_Set
            // 
            this.btn_Attr6_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr6_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr6_Set.Name = "btn_Attr6_Set";
            this.btn_Attr6_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr6_Set.TabIndex = 1;
            this.btn_Attr6_Set.Text = "Set";
            this.btn_Attr6_Set.UseVisualStyleBackColor = true;
            this.btn_Attr6_Set.Click += new System.EventHandler(this.btn_Attr6_Set_Click);
            // 
            // lbl_Attr6
            // 
            this.lbl_Attr6.AutoSize = true;
            this.lbl_Attr6.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr6.Name = "lbl_Attr6";
            this.lbl_Attr6.Size = new System.Drawing.Size(111, 16);
            this.lbl_Attr6.TabIndex = 0;
            this.lbl_Attr6.Text = "Mode of operation";
            // 
            // pl_Attr7
            // 
            this.pl_Attr7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr7.Controls.Add(this.flowLayoutPanel7);
            this.pl_Attr7.Controls.Add(this.tb_Attr7);
            this.pl_Attr7.Controls.Add(this.lbl_Attr7);
            this.pl_Attr7.Location = new System.Drawing.Point(3, 323);
            this.pl_Attr7.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr7.Name = "pl_Attr7";
            this.pl_Attr7.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr7.TabIndex = 5;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Controls.Add(this.btn_Attr7_Read);
            this.flowLayoutPanel7.Controls.Add(this.btn_Attr7_Set);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel7.TabIndex = 2;
            // 
            // btn_Attr7_Read
            // 
            this.btn_Attr7_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr7_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr7_Read.Name = "btn_Attr7_Read";
            this.btn_Attr7_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr7_Read.TabIndex = 0;
            this.btn_Attr7_Read.Text = "Read";
            this.btn_Attr7_Read.UseVisualStyleBackColor = true;
            this.btn_Attr7_Read.Click += new System.EventHandler(this.btn_Attr7_Read_Click);
            // 
            // btn_Attr7_Set
            // 
            this.btn_Attr7_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr7_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr7_Set.Name = "btn_Attr7_Set";
            this.btn_Attr7_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr7_Set.TabIndex = 1;
            this.btn_Attr7_Set.Text = "Set";
            this.btn_Attr7_Set.UseVisualStyleBackColor = true;
            this.btn_Attr7_Set.Click += new System.EventHandler(this.btn_Attr7_Set_Click);
            // 
            // tb_Attr7
            // 
            this.tb_Attr7.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr7.Name = "tb_Attr7";
            this.tb_Attr7.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr7.TabIndex = 1;
            // 
            // lbl_Attr7
            // 
            this.lbl_Attr7.AutoSize = true;
            this.lbl_Attr7.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr7.Name = "lbl_Attr7";
            this.lbl_Attr7.Size = new System.Drawing.Size(63, 16);
            this.lbl_Attr7.TabIndex = 0;
            this.lbl_Attr7.Text = "Dodag prf";
            // 
            // pl_Attr8
            // 
            this.pl_Attr8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr8.Controls.Add(this.flowLayoutPanel8);
            this.pl_Attr8.Controls.Add(this.tb_Attr8);
            this.pl_Attr8.Controls.Add(this.lbl_Attr8);
            this.pl_Attr8.Location = new System.Drawing.Point(3, 387);
            this.pl_Attr8.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr8.Name = "pl_Attr8";
            this.pl_Attr8.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr8.TabIndex = 6;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.Controls.Add(this.btn_Attr8_Read);
            this.flowLayoutPanel8.Controls.Add(this.btn_Attr8_Set);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel8.TabIndex = 2;
            // 
            // btn_Attr8_Read
            // 
            this.btn_Attr8_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr8_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr8_Read.Name = "btn_Attr8_Read";
            this.btn_Attr8_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr8_Read.TabIndex = 0;
            this.btn_Attr8_Read.Text = "Read";
            this.btn_Attr8_Read.UseVisualStyleBackColor = true;
            this.btn_Attr8_Read.Click += new System.EventHandler(this.btn_Attr8_Read_Click);
            // 
            // btn_Attr8_Set
            // 
            this.btn_Attr8_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr8_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr8_Set.Name = "btn_Attr8_Set";
            this.btn_Attr8_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr8_Set.TabIndex = 1;
            this.btn_Attr8_Set.Text = "Set";
            this.btn_Attr8_Set.UseVisualStyleBackColor = true;
            this.btn_Attr8_Set.Click += new System.EventHandler(this.btn_Attr8_Set_Click);
            // 
            // tb_Attr8
            // 
            this.tb_Attr8.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr8.Name = "tb_Attr8";
            this.tb_Attr8.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr8.TabIndex = 1;
            // 
            // lbl_Attr8
            // 
            this.lbl_Attr8.AutoSize = true;
            this.lbl_Attr8.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr8.Name = "lbl_Attr8";
            this.lbl_Attr8.Size = new System.Drawing.Size(74, 16);
            this.lbl_Attr8.TabIndex = 0;
            this.lbl_Attr8.Text = "Dodag dtsn";
            // 
            // pl_Attr9
            // 
            this.pl_Attr9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr9.Controls.Add(this.flowLayoutPanel9);
            this.pl_Attr9.Controls.Add(this.tb_Attr9);
            this.pl_Attr9.Controls.Add(this.lbl_Attr9);
            this.pl_Attr9.Location = new System.Drawing.Point(3, 451);
            this.pl_Attr9.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.pl_Attr9.Name = "pl_Attr9";
            this.pl_Attr9.Size = new System.Drawing.Size(627, 64);
            this.pl_Attr9.TabIndex = 7;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Controls.Add(this.btn_Attr9_Read);
            this.flowLayoutPanel9.Controls.Add(this.btn_Attr9_Set);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(458, 34);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(156, 23);
            this.flowLayoutPanel9.TabIndex = 2;
            // 
            // btn_Attr9_Read
            // 
            this.btn_Attr9_Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr9_Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr9_Read.Name = "btn_Attr9_Read";
            this.btn_Attr9_Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr9_Read.TabIndex = 0;
            this.btn_Attr9_Read.Text = "Read";
            this.btn_Attr9_Read.UseVisualStyleBackColor = true;
            this.btn_Attr9_Read.Click += new System.EventHandler(this.btn_Attr9_Read_Click);
            // 
            // btn_Attr9_Set
            // 
            this.btn_Attr9_Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr9_Set.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr9_Set.Name = "btn_Attr9_Set";
            this.btn_Attr9_Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr9_Set.TabIndex = 1;
            this.btn_Attr9_Set.Text = "Set";
            this.btn_Attr9_Set.UseVisualStyleBackColor = true;
            this.btn_Attr9_Set.Click += new System.EventHandler(this.btn_Attr9_Set_Click);
            // 
            // tb_Attr9
            // 
            this.tb_Attr9.Location = new System.Drawing.Point(30, 34);
            this.tb_Attr9.Name = "tb_Attr9";
            this.tb_Attr9.Size = new System.Drawing.Size(422, 22);
            this.tb_Attr9.TabIndex = 1;
            // 
            // lbl_Attr9
            // 
            this.lbl_Attr9.AutoSize = true;
            this.lbl_Attr9.Location = new System.Drawing.Point(27, 15);
            this.lbl_Attr9.Name = "lbl_Attr9";
            this.lbl_Attr9.Size = new System.Drawing.Size(59, 16);
            this.lbl_Attr9.TabIndex = 0;
            this.lbl_Attr9.Text = "Dodag id";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.flowLayoutPanel10);
            this.panel8.Controls.Add(this.panel9);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel8.Location = new System.Drawing.Point(0, 478);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(720, 48);
            this.panel8.TabIndex = 1;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.Controls.Add(this.btn_exit);
            this.flowLayoutPanel10.Controls.Add(this.btn_Set);
            this.flowLayoutPanel10.Controls.Add(this.btn_read);
            this.flowLayoutPanel10.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel10.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel10.Location = new System.Drawing.Point(152, 0);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(568, 48);
            this.flowLayoutPanel10.TabIndex = 1;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(454, 5);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 11;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(337, 5);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 10;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(220, 5);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 9;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btn_Method1);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel9.Location = new System.Drawing.Point(0, 0);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(124, 48);
            this.panel9.TabIndex = 0;
            // 
            // btn_Method1
            // 
            this.btn_Method1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Method1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Method1.Location = new System.Drawing.Point(3, 5);
            this.btn_Method1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Method1.Name = "btn_Method1";
            this.btn_Method1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btn_Method1.Size = new System.Drawing.Size(111, 38);
            this.btn_Method1.TabIndex = 8;
            this.btn_Method1.Text = "Reset";
            this.btn_Method1.UseVisualStyleBackColor = true;
            this.btn_Method1.Click += new System.EventHandler(this.btn_Method1_Click);
            // 
            // RPLDiagnosticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 526);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel8);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "RPLDiagnosticForm";
            this.Text = "RPL diagnosticForm";
            this.Load += new System.EventHandler(this.RPLDiagnosticForm_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pl_Attr2.ResumeLayout(false);
            this.pl_Attr2.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pl_Attr3.ResumeLayout(false);
            this.pl_Attr3.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.pl_Attr4.ResumeLayout(false);
            this.pl_Attr4.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.pl_Attr5.ResumeLayout(false);
            this.pl_Attr5.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.pl_Attr6.ResumeLayout(false);
            this.pl_Attr6.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.pl_Attr7.ResumeLayout(false);
            this.pl_Attr7.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.pl_Attr8.ResumeLayout(false);
            this.pl_Attr8.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.pl_Attr9.ResumeLayout(false);
            this.pl_Attr9.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.flowLayoutPanel10.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel pl_Attr2;
        private System.Windows.Forms.Label lbl_Attr2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btn_Attr2_Read;
        private System.Windows.Forms.TextBox tb_Attr2;
        private System.Windows.Forms.Button btn_Attr2_Set;
        private System.Windows.Forms.Panel pl_Attr3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button btn_Attr3_Read;
        private System.Windows.Forms.Button btn_Attr3_Set;
        private System.Windows.Forms.TextBox tb_Attr3;
        private System.Windows.Forms.Label lbl_Attr3;
        private System.Windows.Forms.Panel pl_Attr4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btn_Attr4_Read;
        private System.Windows.Forms.Button btn_Attr4_Set;
        private System.Windows.Forms.TextBox tb_Attr4;
        private System.Windows.Forms.Label lbl_Attr4;
        private System.Windows.Forms.Panel pl_Attr5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button btn_Attr5_Read;
        private System.Windows.Forms.Button btn_Attr5_Set;
        private System.Windows.Forms.Label lbl_Attr5;
        private System.Windows.Forms.Panel pl_Attr6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button btn_Attr6_Read;
        private System.Windows.Forms.Button btn_Attr6_Set;
        private System.Windows.Forms.Label lbl_Attr6;
        private System.Windows.Forms.Panel pl_Attr7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Button btn_Attr7_Read;
        private System.Windows.Forms.Button btn_Attr7_Set;
        private System.Windows.Forms.TextBox tb_Attr7;
        private System.Windows.Forms.Label lbl_Attr7;
        private System.Windows.Forms.Panel pl_Attr8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Button btn_Attr8_Read;
        private System.Windows.Forms.Button btn_Attr8_Set;
        private System.Windows.Forms.TextBox tb_Attr8;
        private System.Windows.Forms.Label lbl_Attr8;
        private System.Windows.Forms.Panel pl_Attr9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Button btn_Attr9_Read;
        private System.Windows.Forms.Button btn_Attr9_Set;
        private System.Windows.Forms.TextBox tb_Attr9;
        private System.Windows.Forms.Label lbl_Attr9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        protected System.Windows.Forms.Button btn_Method1;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.ComboBox cbb_Attr5;
        private System.Windows.Forms.ComboBox cbb_Attr6;
    }
}
