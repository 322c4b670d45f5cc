namespace SmartSet.Forms
{
    partial class CommunicationPortProtection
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

        private void InitializeComponent()
        {
            this.flp = new System.Windows.Forms.FlowLayoutPanel();
            this.pl_Attr2 = new System.Windows.Forms.Panel();
            this.btn_SetAttr2 = new System.Windows.Forms.Button();
            this.btn_ReadAttr2 = new System.Windows.Forms.Button();
            this.cbb_Attr2 = new System.Windows.Forms.ComboBox();
            this.lbl_Attr2 = new System.Windows.Forms.Label();
            this.pl_Attr3 = new System.Windows.Forms.Panel();
            this.tb_Attr3 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr3 = new System.Windows.Forms.Button();
            this.btn_ReadAttr3 = new System.Windows.Forms.Button();
            this.lbl_Attr3 = new System.Windows.Forms.Label();
            this.pl_Attr4 = new System.Windows.Forms.Panel();
            this.tb_Attr4 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr4 = new System.Windows.Forms.Button();
            this.btn_ReadAttr4 = new System.Windows.Forms.Button();
            this.lbl_Attr4 = new System.Windows.Forms.Label();
            this.pl_Attr5 = new System.Windows.Forms.Panel();
            this.tb_Attr5 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr5 = new System.Windows.Forms.Button();
            this.btn_ReadAttr5 = new System.Windows.Forms.Button();
            this.lbl_Attr5 = new System.Windows.Forms.Label();
            this.pl_Attr6 = new System.Windows.Forms.Panel();
            this.tb_Attr6 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr6 = new System.Windows.Forms.Button();
            this.btn_ReadAttr6 = new System.Windows.Forms.Button();
            this.lbl_Attr6 = new System.Windows.Forms.Label();
            this.pl_Attr7 = new System.Windows.Forms.Panel();
            this.tb_Attr7 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr7 = new System.Windows.Forms.Button();
            this.btn_ReadAttr7 = new System.Windows.Forms.Button();
            this.lbl_Attr7 = new System.Windows.Forms.Label();
            this.pl_Attr8 = new System.Windows.Forms.Panel();
            this.cbb_Attr8 = new System.Windows.Forms.ComboBox();
            this.btn_SetAttr8 = new System.Windows.Forms.Button();
            this.btn_ReadAttr8 = new System.Windows.Forms.Button();
            this.lbl_Attr8 = new System.Windows.Forms.Label();
            this.pl_Attr9 = new System.Windows.Forms.Panel();
            this.tb_Attr9 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr9 = new System.Windows.Forms.Button();
            this.btn_ReadAttr9 = new System.Windows.Forms.Button();
            this.lbl_Attr9 = new System.Windows.Forms.Label();
            this.pl_Attr10 = new System.Windows.Forms.Panel();
            this.tb_Attr10 = new System.Windows.Forms.TextBox();
            this.btn_SetAttr10 = new System.Windows.Forms.Button();
            this.btn_ReadAttr10 = new System.Windows.Forms.Button();
            this.lbl_Attr10 = new System.Windows.Forms.Label();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.flp.SuspendLayout();
            this.pl_Attr2.SuspendLayout();
            this.pl_Attr3.SuspendLayout();
            this.pl_Attr4.SuspendLayout();
            this.pl_Attr5.SuspendLayout();
            this.pl_Attr6.SuspendLayout();
            this.pl_Attr7.SuspendLayout();
            this.pl_Attr8.SuspendLayout();
            this.pl_Attr9.SuspendLayout();
            this.pl_Attr10.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Reset);
            this.panel1.Size = new System.Drawing.Size(678, 46);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Reset, 0);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(564, 5);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(330, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(447, 5);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(678, 519);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.flp);
            this.tabPage1.Size = new System.Drawing.Size(670, 490);
            this.tabPage1.Text = "Communication port protection";
            // 
            // flp
            // 
            this.flp.AutoScroll = true;
            this.flp.Controls.Add(this.pl_Attr2);
            this.flp.Controls.Add(this.pl_Attr3);
            this.flp.Controls.Add(this.pl_Attr4);
            this.flp.Controls.Add(this.pl_Attr5);
            this.flp.Controls.Add(this.pl_Attr6);
            this.flp.Controls.Add(this.pl_Attr7);
            this.flp.Controls.Add(this.pl_Attr8);
            this.flp.Controls.Add(this.pl_Attr9);
            this.flp.Controls.Add(this.pl_Attr10);
            this.flp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp.Location = new System.Drawing.Point(3, 3);
            this.flp.Name = "flp";
            this.flp.Size = new System.Drawing.Size(664, 484);
            this.flp.TabIndex = 0;
            // 
            // pl_Attr2
            // 
            this.pl_Attr2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr2.Controls.Add(this.btn_SetAttr2);
            this.pl_Attr2.Controls.Add(this.btn_ReadAttr2);
            this.pl_Attr2.Controls.Add(this.cbb_Attr2);
            this.pl_Attr2.Controls.Add(this.lbl_Attr2);
            this.pl_Attr2.Location = new System.Drawing.Point(3, 3);
            this.pl_Attr2.Name = "pl_Attr2";
            this.pl_Attr2.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr2.TabIndex = 0;
            // 
            // btn_SetAttr2
            // 
            this.btn_SetAttr2.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr2.Name = "btn_SetAttr2";
            this.btn_SetAttr2.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr2.TabIndex = 3;
            this.btn_SetAttr2.Text = "Set";
            this.btn_SetAttr2.UseVisualStyleBackColor = true;
            this.btn_SetAttr2.Click += new System.EventHandler(this.btn_SetAttr2_Click);
            // 
            // btn_ReadAttr2
            // 
            this.btn_ReadAttr2.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr2.Name = "btn_ReadAttr2";
            this.btn_ReadAttr2.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr2.TabIndex = 2;
            this.btn_ReadAttr2.Text = "Read";
            this.btn_ReadAttr2.UseVisualStyleBackColor = true;
            this.btn_ReadAttr2.Click += new System.EventHandler(this.btn_ReadAttr2_Click);
            // 
            // cbb_Attr2
            // 
            this.cbb_Attr2.FormattingEnabled = true;
            this.cbb_Attr2.Items.AddRange(new object[] {
            "(0) locked",
            "(1) locked_on_failed_attempts",
            "(2) unlocked"});
            this.cbb_Attr2.Location = new System.Drawing.Point(50, 30);
            this.cbb_Attr2.Name = "cbb_Attr2";
            this.cbb_Attr2.Size = new System.Drawing.Size(385, 24);
            this.cbb_Attr2.TabIndex = 1;
            // 
            // lbl_Attr2
            // 
            this.lbl_Attr2.AutoSize = true;
            this.lbl_Attr2.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr2.Name = "lbl_Attr2";
            this.lbl_Attr2.Size = new System.Drawing.Size(103, 16);
            this.lbl_Attr2.TabIndex = 0;
            this.lbl_Attr2.Text = "Protection mode";
            // 
            // pl_Attr3
            // 
            this.pl_Attr3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr3.Controls.Add(this.tb_Attr3);
            this.pl_Attr3.Controls.Add(this.btn_SetAttr3);
            this.pl_Attr3.Controls.Add(this.btn_ReadAttr3);
            this.pl_Attr3.Controls.Add(this.lbl_Attr3);
            this.pl_Attr3.Location = new System.Drawing.Point(3, 70);
            this.pl_Attr3.Name = "pl_Attr3";
            this.pl_Attr3.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr3.TabIndex = 1;
            // 
            // tb_Attr3
            // 
            this.tb_Attr3.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr3.Name = "tb_Attr3";
            this.tb_Attr3.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr3.TabIndex = 4;
            // 
            // btn_SetAttr3
            // 
            this.btn_SetAttr3.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr3.Name = "btn_SetAttr3";
            this.btn_SetAttr3.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr3.TabIndex = 3;
            this.btn_SetAttr3.Text = "Set";
            this.btn_SetAttr3.UseVisualStyleBackColor = true;
            this.btn_SetAttr3.Click += new System.EventHandler(this.btn_SetAttr3_Click);
            // 
            // btn_ReadAttr3
            // 
            this.btn_ReadAttr3.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr3.Name = "btn_ReadAttr3";
            this.btn_ReadAttr3.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr3.TabIndex = 2;
            this.btn_ReadAttr3.Text = "Read";
            this.btn_ReadAttr3.UseVisualStyleBackColor = true;
            this.btn_ReadAttr3.Click += new System.EventHandler(this.btn_ReadAttr3_Click);
            // 
            // lbl_Attr3
            // 
            this.lbl_Attr3.AutoSize = true;
            this.lbl_Attr3.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr3.Name = "lbl_Attr3";
            this.lbl_Attr3.Size = new System.Drawing.Size(142, 16);
            this.lbl_Attr3.TabIndex = 0;
            this.lbl_Attr3.Text = "Allowed failed attempts";
            // 
            // pl_Attr4
            // 
            this.pl_Attr4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr4.Controls.Add(this.tb_Attr4);
            this.pl_Attr4.Controls.Add(this.btn_SetAttr4);
            this.pl_Attr4.Controls.Add(this.btn_ReadAttr4);
            this.pl_Attr4.Controls.Add(this.lbl_Attr4);
            this.pl_Attr4.Location = new System.Drawing.Point(3, 137);
            this.pl_Attr4.Name = "pl_Attr4";
            this.pl_Attr4.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr4.TabIndex = 2;
            // 
            // tb_Attr4
            // 
            this.tb_Attr4.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr4.Name = "tb_Attr4";
            this.tb_Attr4.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr4.TabIndex = 4;
            // 
            // btn_SetAttr4
            // 
            this.btn_SetAttr4.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr4.Name = "btn_SetAttr4";
            this.btn_SetAttr4.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr4.TabIndex = 3;
            this.btn_SetAttr4.Text = "Set";
            this.btn_SetAttr4.UseVisualStyleBackColor = true;
            this.btn_SetAttr4.Click += new System.EventHandler(this.btn_SetAttr4_Click);
            // 
            // btn_ReadAttr4
            // 
            this.btn_ReadAttr4.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr4.Name = "btn_ReadAttr4";
            this.btn_ReadAttr4.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr4.TabIndex = 2;
            this.btn_ReadAttr4.Text = "Read";
            this.btn_ReadAttr4.UseVisualStyleBackColor = true;
            this.btn_ReadAttr4.Click += new System.EventHandler(this.btn_ReadAttr4_Click);
            // 
            // lbl_Attr4
            // 
            this.lbl_Attr4.AutoSize = true;
            this.lbl_Attr4.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr4.Name = "lbl_Attr4";
            this.lbl_Attr4.Size = new System.Drawing.Size(113, 16);
            this.lbl_Attr4.TabIndex = 0;
            this.lbl_Attr4.Text = "Initial lockout time";
            // 
            // pl_Attr5
            // 
            this.pl_Attr5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr5.Controls.Add(this.tb_Attr5);
            this.pl_Attr5.Controls.Add(this.btn_SetAttr5);
            this.pl_Attr5.Controls.Add(this.btn_ReadAttr5);
            this.pl_Attr5.Controls.Add(this.lbl_Attr5);
            this.pl_Attr5.Location = new System.Drawing.Point(3, 204);
            this.pl_Attr5.Name = "pl_Attr5";
            this.pl_Attr5.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr5.TabIndex = 3;
            // 
            // tb_Attr5
            // 
            this.tb_Attr5.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr5.Name = "tb_Attr5";
            this.tb_Attr5.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr5.TabIndex = 4;
            // 
            // btn_SetAttr5
            // 
            this.btn_SetAttr5.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr5.Name = "btn_SetAttr5";
            this.btn_SetAttr5.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr5.TabIndex = 3;
            this.btn_SetAttr5.Text = "Set";
            this.btn_SetAttr5.UseVisualStyleBackColor = true;
            this.btn_SetAttr5.Click += new System.EventHandler(this.btn_SetAttr5_Click);
            // 
            // btn_ReadAttr5
            // 
            this.btn_ReadAttr5.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr5.Name = "btn_ReadAttr5";
            this.btn_ReadAttr5.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr5.TabIndex = 2;
            this.btn_ReadAttr5.Text = "Read";
            this.btn_ReadAttr5.UseVisualStyleBackColor = true;
            this.btn_ReadAttr5.Click += new System.EventHandler(this.btn_ReadAttr5_Click);
            // 
            // lbl_Attr5
            // 
            this.lbl_Attr5.AutoSize = true;
            this.lbl_Attr5.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr5.Name = "lbl_Attr5";
            this.lbl_Attr5.Size = new System.Drawing.Size(106, 16);
            this.lbl_Attr5.TabIndex = 0;
            this.lbl_Attr5.Text = "Steepness factor";
            // 
            // pl_Attr6
            // 
            this.pl_Attr6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr6.Controls.Add(this.tb_Attr6);
            this.pl_Attr6.Controls.Add(this.btn_SetAttr6);
            this.pl_Attr6.Controls.Add(this.btn_ReadAttr6);
            this.pl_Attr6.Controls.Add(this.lbl_Attr6);
            this.pl_Attr6.Location = new System.Drawing.Point(3, 271);
            this.pl_Attr6.Name = "pl_Attr6";
            this.pl_Attr6.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr6.TabIndex = 4;
            // 
            // tb_Attr6
            // 
            this.tb_Attr6.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr6.Name = "tb_Attr6";
            this.tb_Attr6.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr6.TabIndex = 4;
            // 
            // btn_SetAttr6
            // 
            this.btn_SetAttr6.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr6.Name = "btn_SetAttr6";
            this.btn_SetAttr6.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr6.TabIndex = 3;
            this.btn_SetAttr6.Text = "Set";
            this.btn_SetAttr6.UseVisualStyleBackColor = true;
            this.btn_SetAttr6.Click += new System.EventHandler(this.btn_SetAttr6_Click);
            // 
            // btn_ReadAttr6
            // 
            this.btn_ReadAttr6.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr6.Name = "btn_ReadAttr6";
            this.btn_ReadAttr6.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr6.TabIndex = 2;
            this.btn_ReadAttr6.Text = "Read";
            this.btn_ReadAttr6.UseVisualStyleBackColor = true;
            this.btn_ReadAttr6.Click += new System.EventHandler(this.btn_ReadAttr6_Click);
            // 
            // lbl_Attr6
            // 
            this.lbl_Attr6.AutoSize = true;
            this.lbl_Attr6.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr6.Name = "lbl_Attr6";
            this.lbl_Attr6.Size = new System.Drawing.Size(108, 16);
            this.lbl_Attr6.TabIndex = 0;
            this.lbl_Attr6.Text = "Max lockout time";
            // 
            // pl_Attr7
            // 
            this.pl_Attr7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr7.Controls.Add(this.tb_Attr7);
            this.pl_Attr7.Controls.Add(this.btn_SetAttr7);
            this.pl_Attr7.Controls.Add(this.btn_ReadAttr7);
            this.pl_Attr7.Controls.Add(this.lbl_Attr7);
            this.pl_Attr7.Location = new System.Drawing.Point(3, 338);
            this.pl_Attr7.Name = "pl_Attr7";
            this.pl_Attr7.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr7.TabIndex = 5;
            // 
            // tb_Attr7
            // 
            this.tb_Attr7.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr7.Name = "tb_Attr7";
            this.tb_Attr7.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr7.TabIndex = 4;
            // 
            // btn_SetAttr7
            // 
            this.btn_SetAttr7.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr7.Name = "btn_SetAttr7";
            this.btn_SetAttr7.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr7.TabIndex = 3;
            this.btn_SetAttr7.Text = "Set";
            this.btn_SetAttr7.UseVisualStyleBackColor = true;
            this.btn_SetAttr7.Click += new System.EventHandler(this.btn_SetAttr7_Click);
            // 
            // btn_ReadAttr7
            // 
            this.btn_ReadAttr7.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr7.Name = "btn_ReadAttr7";
            this.btn_ReadAttr7.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr7.TabIndex = 2;
            this.btn_ReadAttr7.Text = "Read";
            this.btn_ReadAttr7.UseVisualStyleBackColor = true;
            this.btn_ReadAttr7.Click += new System.EventHandler(this.btn_ReadAttr7_Click);
            // 
            // lbl_Attr7
            // 
            this.lbl_Attr7.AutoSize = true;
            this.lbl_Attr7.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr7.Name = "lbl_Attr7";
            this.lbl_Attr7.Size = new System.Drawing.Size(89, 16);
            this.lbl_Attr7.TabIndex = 0;
            this.lbl_Attr7.Text = "Port reference";
            // 
            // pl_Attr8
            // 
            this.pl_Attr8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr8.Controls.Add(this.cbb_Attr8);
            this.pl_Attr8.Controls.Add(this.btn_SetAttr8);
            this.pl_Attr8.Controls.Add(this.btn_ReadAttr8);
            this.pl_Attr8.Controls.Add(this.lbl_Attr8);
            this.pl_Attr8.Location = new System.Drawing.Point(3, 405);
            this.pl_Attr8.Name = "pl_Attr8";
            this.pl_Attr8.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr8.TabIndex = 6;
            // 
            // cbb_Attr8
            // 
            this.cbb_Attr8.FormattingEnabled = true;
            this.cbb_Attr8.Items.AddRange(new object[] {
            "(0) unlocked",
            "(1) temporarily_locked",
            "(2) locked"});
            this.cbb_Attr8.Location = new System.Drawing.Point(50, 30);
            this.cbb_Attr8.Name = "cbb_Attr8";
            this.cbb_Attr8.Size = new System.Drawing.Size(385, 24);
            this.cbb_Attr8.TabIndex = 4;
            // 
            // btn_SetAttr8
            // 
            this.btn_SetAttr8.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr8.Name = "btn_SetAttr8";
            this.btn_SetAttr8.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr8.TabIndex = 3;
            this.btn_SetAttr8.Text = "Set";
            this.btn_SetAttr8.UseVisualStyleBackColor = true;
            this.btn_SetAttr8.Click += new System.EventHandler(this.btn_SetAttr8_Click);
            // 
            // btn_ReadAttr8
            // 
            this.btn_ReadAttr8.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr8.Name = "btn_ReadAttr8";
            this.btn_ReadAttr8.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr8.TabIndex = 2;
            this.btn_ReadAttr8.Text = "Read";
            this.btn_ReadAttr8.UseVisualStyleBackColor = true;
            this.btn_ReadAttr8.Click += new System.EventHandler(this.btn_ReadAttr8_Click);
            // 
            // lbl_Attr8
            // 
            this.lbl_Attr8.AutoSize = true;
            this.lbl_Attr8.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr8.Name = "lbl_Attr8";
            this.lbl_Attr8.Size = new System.Drawing.Size(107, 16);
            this.lbl_Attr8.TabIndex = 0;
            this.lbl_Attr8.Text = "Protection status";
            // 
            // pl_Attr9
            // 
            this.pl_Attr9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr9.Controls.Add(this.tb_Attr9);
            this.pl_Attr9.Controls.Add(this.btn_SetAttr9);
            this.pl_Attr9.Controls.Add(this.btn_ReadAttr9);
            this.pl_Attr9.Controls.Add(this.lbl_Attr9);
            this.pl_Attr9.Location = new System.Drawing.Point(3, 472);
            this.pl_Attr9.Name = "pl_Attr9";
            this.pl_Attr9.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr9.TabIndex = 7;
            // 
            // tb_Attr9
            // 
            this.tb_Attr9.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr9.Name = "tb_Attr9";
            this.tb_Attr9.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr9.TabIndex = 4;
            // 
            // btn_SetAttr9
            // 
            this.btn_SetAttr9.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr9.Name = "btn_SetAttr9";
            this.btn_SetAttr9.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr9.TabIndex = 3;
            this.btn_SetAttr9.Text = "Set";
            this.btn_SetAttr9.UseVisualStyleBackColor = true;
            this.btn_SetAttr9.Click += new System.EventHandler(this.btn_SetAttr9_Click);
            // 
            // btn_ReadAttr9
            // 
            this.btn_ReadAttr9.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr9.Name = "btn_ReadAttr9";
            this.btn_ReadAttr9.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr9.TabIndex = 2;
            this.btn_ReadAttr9.Text = "Read";
            this.btn_ReadAttr9.UseVisualStyleBackColor = true;
            this.btn_ReadAttr9.Click += new System.EventHandler(this.btn_ReadAttr9_Click);
            // 
            // lbl_Attr9
            // 
            this.lbl_Attr9.AutoSize = true;
            this.lbl_Attr9.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr9.Name = "lbl_Attr9";
            this.lbl_Attr9.Size = new System.Drawing.Size(98, 16);
            this.lbl_Attr9.TabIndex = 0;
            this.lbl_Attr9.Text = "Failed attempts";
            // 
            // pl_Attr10
            // 
            this.pl_Attr10.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pl_Attr10.Controls.Add(this.tb_Attr10);
            this.pl_Attr10.Controls.Add(this.btn_SetAttr10);
            this.pl_Attr10.Controls.Add(this.btn_ReadAttr10);
            this.pl_Attr10.Controls.Add(this.lbl_Attr10);
            this.pl_Attr10.Location = new System.Drawing.Point(3, 539);
            this.pl_Attr10.Name = "pl_Attr10";
            this.pl_Attr10.Size = new System.Drawing.Size(628, 61);
            this.pl_Attr10.TabIndex = 8;
            // 
            // tb_Attr10
            // 
            this.tb_Attr10.Location = new System.Drawing.Point(50, 31);
            this.tb_Attr10.Name = "tb_Attr10";
            this.tb_Attr10.Size = new System.Drawing.Size(385, 22);
            this.tb_Attr10.TabIndex = 4;
            // 
            // btn_SetAttr10
            // 
            this.btn_SetAttr10.Location = new System.Drawing.Point(522, 31);
            this.btn_SetAttr10.Name = "btn_SetAttr10";
            this.btn_SetAttr10.Size = new System.Drawing.Size(75, 23);
            this.btn_SetAttr10.TabIndex = 3;
            this.btn_SetAttr10.Text = "Set";
            this.btn_SetAttr10.UseVisualStyleBackColor = true;
            this.btn_SetAttr10.Click += new System.EventHandler(this.btn_SetAttr10_Click);
            // 
            // btn_ReadAttr10
            // 
            this.btn_ReadAttr10.Location = new System.Drawing.Point(441, 31);
            this.btn_ReadAttr10.Name = "btn_ReadAttr10";
            this.btn_ReadAttr10.Size = new System.Drawing.Size(75, 23);
            this.btn_ReadAttr10.TabIndex = 2;
            this.btn_ReadAttr10.Text = "Read";
            this.btn_ReadAttr10.UseVisualStyleBackColor = true;
            this.btn_ReadAttr10.Click += new System.EventHandler(this.btn_ReadAttr10_Click);
            // 
            // lbl_Attr10
            // 
            this.lbl_Attr10.AutoSize = true;
            this.lbl_Attr10.Location = new System.Drawing.Point(47, 11);
            this.lbl_Attr10.Name = "lbl_Attr10";
            this.lbl_Attr10.Size = new System.Drawing.Size(160, 16);
            this.lbl_Attr10.TabIndex = 0;
            this.lbl_Attr10.Text = "Cumulative failed attempts";
            // 
            // btn_Reset
            // 
            this.btn_Reset.Location = new System.Drawing.Point(22, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(111, 38);
            this.btn_Reset.TabIndex = 1;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // CommunicationPortProtection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(678, 565);
            this.Name = "CommunicationPortProtection";
            this.Text = "CommunicationPortProtection";
            this.Load += new System.EventHandler(this.CommunicationPortProtection_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.flp.ResumeLayout(false);
            this.pl_Attr2.ResumeLayout(false);
            this.pl_Attr2.PerformLayout();
            this.pl_Attr3.ResumeLayout(false);
            this.pl_Attr3.PerformLayout();
            this.pl_Attr4.ResumeLayout(false);
            this.pl_Attr4.PerformLayout();
            this.pl_Attr5.ResumeLayout(false);
            this.pl_Attr5.PerformLayout();
            this.pl_Attr6.ResumeLayout(false);
            this.pl_Attr6.PerformLayout();
            this.pl_Attr7.ResumeLayout(false);
            this.pl_Attr7.PerformLayout();
            this.pl_Attr8.ResumeLayout(false);
            this.pl_Attr8.PerformLayout();
            this.pl_Attr9.ResumeLayout(false);
            this.pl_Attr9.PerformLayout();
            this.pl_Attr10.ResumeLayout(false);
            this.pl_Attr10.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.FlowLayoutPanel flp;
        private System.Windows.Forms.Panel pl_Attr2;
        private System.Windows.Forms.Label lbl_Attr2;
        private System.Windows.Forms.ComboBox cbb_Attr2;
        private System.Windows.Forms.Button btn_ReadAttr2;
        private System.Windows.Forms.Button btn_SetAttr2;
        private System.Windows.Forms.Panel pl_Attr3;
        private System.Windows.Forms.Button btn_SetAttr3;
        private System.Windows.Forms.Button btn_ReadAttr3;
        private System.Windows.Forms.Label lbl_Attr3;
        private System.Windows.Forms.TextBox tb_Attr3;
        private System.Windows.Forms.Panel pl_Attr4;
        private System.Windows.Forms.TextBox tb_Attr4;
        private System.Windows.Forms.Button btn_SetAttr4;
        private System.Windows.Forms.Button btn_ReadAttr4;
        private System.Windows.Forms.Label lbl_Attr4;
        private System.Windows.Forms.Panel pl_Attr5;
        private System.Windows.Forms.TextBox tb_Attr5;
        private System.Windows.Forms.Button btn_SetAttr5;
        private System.Windows.Forms.Button btn_ReadAttr5;
        private System.Windows.Forms.Label lbl_Attr5;
        private System.Windows.Forms.Panel pl_Attr6;
        private System.Windows.Forms.TextBox tb_Attr6;
        private System.Windows.Forms.Button btn_SetAttr6;
        private System.Windows.Forms.Button btn_ReadAttr6;
        private System.Windows.Forms.Label lbl_Attr6;
        private System.Windows.Forms.Panel pl_Attr7;
        private System.Windows.Forms.TextBox tb_Attr7;
        private System.Windows.Forms.Button btn_SetAttr7;
        private System.Windows.Forms.Button btn_ReadAttr7;
        private System.Windows.Forms.Label lbl_Attr7;
        private System.Windows.Forms.Panel pl_Attr8;
        private System.Windows.Forms.Button btn_SetAttr8;
        private System.Windows.Forms.Button btn_ReadAttr8;
        private System.Windows.Forms.Label lbl_Attr8;
        private System.Windows.Forms.Panel pl_Attr9;
        private System.Windows.Forms.TextBox tb_Attr9;
        private System.Windows.Forms.Button btn_SetAttr9;
        private System.Windows.Forms.Button btn_ReadAttr9;
        private System.Windows.Forms.Label lbl_Attr9;
        private System.Windows.Forms.Panel pl_Attr10;
        private System.Windows.Forms.TextBox tb_Attr10;
        private System.Windows.Forms.Button btn_SetAttr10;
        private System.Windows.Forms.Button btn_ReadAttr10;
        private System.Windows.Forms.Label lbl_Attr10;
        private System.Windows.Forms.ComboBox cbb_Attr8;
        private System.Windows.Forms.Button btn_Reset;
    }
}
