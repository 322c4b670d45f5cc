namespace SmartSet.Forms
{
    partial class WiSUNSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tp_General = new System.Windows.Forms.TabPage();
            this.pl_Attr14 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel14 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr14Read = new System.Windows.Forms.Button();
            this.btn_Attr14Set = new System.Windows.Forms.Button();
            this.tb_Attr14 = new System.Windows.Forms.TextBox();
            this.lbl_Attr14 = new System.Windows.Forms.Label();
            this.pl_Attr13_Bitstring = new System.Windows.Forms.Panel();
            this.flowLayoutPanel13 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr13Read_Bitstring = new System.Windows.Forms.Button();
            this.btn_Attr13Set_Bitstring = new System.Windows.Forms.Button();
            this.tb_Attr13_Bitstring = new System.Windows.Forms.TextBox();
            this.lbl_Attr13_Bitstring = new System.Windows.Forms.Label();
            this.pl_Attr12 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel11 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr12Read = new System.Windows.Forms.Button();
            this.btn_Attr12Set = new System.Windows.Forms.Button();
            this.tb_Attr12 = new System.Windows.Forms.TextBox();
            this.lbl_Attr12 = new System.Windows.Forms.Label();
            this.pl_Attr10 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel10 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr10Read = new System.Windows.Forms.Button();
            this.btn_Attr10Set = new System.Windows.Forms.Button();
            this.tb_Attr10 = new System.Windows.Forms.TextBox();
            this.lbl_Attr10 = new System.Windows.Forms.Label();
            this.pl_Attr9 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr9Read = new System.Windows.Forms.Button();
            this.btn_Attr9Set = new System.Windows.Forms.Button();
            this.tb_Attr9 = new System.Windows.Forms.TextBox();
            this.lbl_Attr9 = new System.Windows.Forms.Label();
            this.pl_Attr8 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel8 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr8Read = new System.Windows.Forms.Button();
            this.btn_Attr8Set = new System.Windows.Forms.Button();
            this.tb_Attr8 = new System.Windows.Forms.TextBox();
            this.lbl_Attr8 = new System.Windows.Forms.Label();
            this.pl_Attr7 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel7 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr7Read = new System.Windows.Forms.Button();
            this.btn_Attr7Set = new System.Windows.Forms.Button();
            this.tb_Attr7 = new System.Windows.Forms.TextBox();
            this.lbl_Attr7 = new System.Windows.Forms.Label();
            this.pl_Attr6 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr6Read = new System.Windows.Forms.Button();
            this.btn_Attr6Set = new System.Windows.Forms.Button();
            this.tb_Attr6 = new System.Windows.Forms.TextBox();
            this.lbl_Attr6 = new System.Windows.Forms.Label();
            this.pl_Attr5 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr5Read = new System.Windows.Forms.Button();
            this.btn_Attr5Set = new System.Windows.Forms.Button();
            this.tb_Attr5 = new System.Windows.Forms.TextBox();
            this.lbl_Attr5 = new System.Windows.Forms.Label();
            this.pl_Attr4 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr4Read = new System.Windows.Forms.Button();
            this.btn_Attr4Set = new System.Windows.Forms.Button();
            this.tb_Attr4 = new System.Windows.Forms.TextBox();
            this.lbl_Attr4 = new System.Windows.Forms.Label();
            this.pl_Attr3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr3Read = new System.Windows.Forms.Button();
            this.btn_Attr3Set = new System.Windows.Forms.Button();
            this.tb_Attr3 = new System.Windows.Forms.TextBox();
            this.lbl_Attr3 = new System.Windows.Forms.Label();
            this.pl_Attr2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr2Read = new System.Windows.Forms.Button();
            this.btn_Attr2Set = new System.Windows.Forms.Button();
            this.tb_Attr2 = new System.Windows.Forms.TextBox();
            this.lbl_Attr2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tp_Structure = new System.Windows.Forms.TabPage();
            this.pl_Attr15 = new System.Windows.Forms.Panel();
            this.gb_Attr15 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel12 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr15Set = new System.Windows.Forms.Button();
            this.btn_Attr15Read = new System.Windows.Forms.Button();
            this.tb_Attr15_Ec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_Attr15_Nc = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.pl_Attr13_Structure = new System.Windows.Forms.Panel();
            this.gb_Attr13_Structure = new System.Windows.Forms.GroupBox();
            this.dgv_Rl = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel17 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr13Set_Structure = new System.Windows.Forms.Button();
            this.btn_Attr13Read_Structure = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Attr13_Nor = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.pl_Attr11 = new System.Windows.Forms.Panel();
            this.gb_Attr11 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel16 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr11Set = new System.Windows.Forms.Button();
            this.btn_Attr11Read = new System.Windows.Forms.Button();
            this.tb_Attr11_Ocd = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_Attr11_Rdi = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Method1 = new System.Windows.Forms.Button();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tabControl2.SuspendLayout();
            this.tp_General.SuspendLayout();
            this.pl_Attr14.SuspendLayout();
            this.flowLayoutPanel14.SuspendLayout();
            this.pl_Attr13_Bitstring.SuspendLayout();
            this.flowLayoutPanel13.SuspendLayout();
            this.pl_Attr12.SuspendLayout();
            this.flowLayoutPanel11.SuspendLayout();
            this.pl_Attr10.SuspendLayout();
            this.flowLayoutPanel10.SuspendLayout();
            this.pl_Attr9.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.pl_Attr8.SuspendLayout();
            this.flowLayoutPanel8.SuspendLayout();
            this.pl_Attr7.SuspendLayout();
            this.flowLayoutPanel7.SuspendLayout();
            this.pl_Attr6.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.pl_Attr5.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.pl_Attr4.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.pl_Attr3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pl_Attr2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tp_Structure.SuspendLayout();
            this.pl_Attr15.SuspendLayout();
            this.gb_Attr15.SuspendLayout();
            this.flowLayoutPanel12.SuspendLayout();
            this.pl_Attr13_Structure.SuspendLayout();
            this.gb_Attr13_Structure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Rl)).BeginInit();
            this.flowLayoutPanel17.SuspendLayout();
            this.pl_Attr11.SuspendLayout();
            this.gb_Attr11.SuspendLayout();
            this.flowLayoutPanel16.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tp_General);
            this.tabControl2.Controls.Add(this.tp_Structure);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(720, 478);
            this.tabControl2.TabIndex = 0;
            // 
            // tp_General
            // 
            this.tp_General.AutoScroll = true;
            this.tp_General.Controls.Add(this.pl_Attr14);
            this.tp_General.Controls.Add(this.pl_Attr13_Bitstring);
            this.tp_General.Controls.Add(this.pl_Attr12);
            this.tp_General.Controls.Add(this.pl_Attr10);
            this.tp_General.Controls.Add(this.pl_Attr9);
            this.tp_General.Controls.Add(this.pl_Attr8);
            this.tp_General.Controls.Add(this.pl_Attr7);
            this.tp_General.Controls.Add(this.pl_Attr6);
            this.tp_General.Controls.Add(this.pl_Attr5);
            this.tp_General.Controls.Add(this.pl_Attr4);
            this.tp_General.Controls.Add(this.pl_Attr3);
            this.tp_General.Controls.Add(this.pl_Attr2);
            this.tp_General.Controls.Add(this.panel1);
            this.tp_General.Location = new System.Drawing.Point(4, 28);
            this.tp_General.Name = "tp_General";
            this.tp_General.Padding = new System.Windows.Forms.Padding(3);
            this.tp_General.Size = new System.Drawing.Size(712, 446);
            this.tp_General.TabIndex = 0;
            this.tp_General.Text = "General";
            this.tp_General.UseVisualStyleBackColor = true;
            // 
            // pl_Attr14
            // 
            this.pl_Attr14.Controls.Add(this.flowLayoutPanel14);
            this.pl_Attr14.Controls.Add(this.tb_Attr14);
            this.pl_Attr14.Controls.Add(this.lbl_Attr14);
            this.pl_Attr14.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr14.Location = new System.Drawing.Point(3, 641);
            this.pl_Attr14.Name = "pl_Attr14";
            this.pl_Attr14.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr14.TabIndex = 13;
            // 
            // flowLayoutPanel14
            // 
            this.flowLayoutPanel14.AutoSize = true;
            this.flowLayoutPanel14.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel14.Controls.Add(this.btn_Attr14Read);
            this.flowLayoutPanel14.Controls.Add(this.btn_Attr14Set);
            this.flowLayoutPanel14.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel14.Name = "flowLayoutPanel14";
            this.flowLayoutPanel14.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel14.TabIndex = 3;
            // 
            // btn_Attr14Read
            // 
            this.btn_Attr14Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr14Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr14Read.Name = "btn_Attr14Read";
            this.btn_Attr14Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr14Read.TabIndex = 2;
            this.btn_Attr14Read.Text = "Read";
            this.btn_Attr14Read.UseVisualStyleBackColor = true;
            this.btn_Attr14Read.Click += new System.EventHandler(this.btn_Attr14Read_Click);
            // 
            // btn_Attr14Set
            // 
            this.btn_Attr14Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr14Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr14Set.Name = "btn_Attr14Set";
            this.btn_Attr14Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr14Set.TabIndex = 4;
            this.btn_Attr14Set.Text = "Set";
            this.btn_Attr14Set.UseVisualStyleBackColor = true;
            this.btn_Attr14Set.Click += new System.EventHandler(this.btn_Attr14Set_Click);
            // 
            // tb_Attr14
            // 
            this.tb_Attr14.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr14.Name = "tb_Attr14";
            this.tb_Attr14.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr14.TabIndex = 1;
            // 
            // lbl_Attr14
            // 
            this.lbl_Attr14.AutoSize = true;
            this.lbl_Attr14.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr14.Name = "lbl_Attr14";
            this.lbl_Attr14.Size = new System.Drawing.Size(64, 16);
            this.lbl_Attr14.TabIndex = 0;
            this.lbl_Attr14.Text = "Join state";
            // 
            // pl_Attr13_Bitstring
            // 
            this.pl_Attr13_Bitstring.Controls.Add(this.flowLayoutPanel13);
            this.pl_Attr13_Bitstring.Controls.Add(this.tb_Attr13_Bitstring);
            this.pl_Attr13_Bitstring.Controls.Add(this.lbl_Attr13_Bitstring);
            this.pl_Attr13_Bitstring.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr13_Bitstring.Location = new System.Drawing.Point(3, 583);
            this.pl_Attr13_Bitstring.Name = "pl_Attr13_Bitstring";
            this.pl_Attr13_Bitstring.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr13_Bitstring.TabIndex = 12;
            // 
            // flowLayoutPanel13
            // 
            this.flowLayoutPanel13.AutoSize = true;
            this.flowLayoutPanel13.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel13.Controls.Add(this.btn_Attr13Read_Bitstring);
            this.flowLayoutPanel13.Controls.Add(this.btn_Attr13Set_Bitstring);
            this.flowLayoutPanel13.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel13.Name = "flowLayoutPanel13";
            this.flowLayoutPanel13.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel13.TabIndex = 3;
            // 
            // btn_Attr13Read_Bitstring
            // 
            this.btn_Attr13Read_Bitstring.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr13Read_Bitstring.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr13Read_Bitstring.Name = "btn_Attr13Read_Bitstring";
            this.btn_Attr13Read_Bitstring.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr13Read_Bitstring.TabIndex = 2;
            this.btn_Attr13Read_Bitstring.Text = "Read";
            this.btn_Attr13Read_Bitstring.UseVisualStyleBackColor = true;
            this.btn_Attr13Read_Bitstring.Click += new System.EventHandler(this.btn_Attr13Read_Bitstring_Click);
            // 
            // btn_Attr13Set_Bitstring
            // 
            this.btn_Attr13Set_Bitstring.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr13Set_Bitstring.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr13Set_Bitstring.Name = "btn_Attr13Set_Bitstring";
            this.btn_Attr13Set_Bitstring.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr13Set_Bitstring.TabIndex = 4;
            this.btn_Attr13Set_Bitstring.Text = "Set";
            this.btn_Attr13Set_Bitstring.UseVisualStyleBackColor = true;
            this.btn_Attr13Set_Bitstring.Click += new System.EventHandler(this.btn_Attr13Set_Bitstring_Click);
            // 
            // tb_Attr13_Bitstring
            // 
            this.tb_Attr13_Bitstring.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr13_Bitstring.Name = "tb_Attr13_Bitstring";
            this.tb_Attr13_Bitstring.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr13_Bitstring.TabIndex = 1;
            // 
            // lbl_Attr13_Bitstring
            // 
            this.lbl_Attr13_Bitstring.AutoSize = true;
            this.lbl_Attr13_Bitstring.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr13_Bitstring.Name = "lbl_Attr13_Bitstring";
            this.lbl_Attr13_Bitstring.Size = new System.Drawing.Size(118, 16);
            this.lbl_Attr13_Bitstring.TabIndex = 0;
            this.lbl_Attr13_Bitstring.Text = "Excluded channels";
            // 
            // pl_Attr12
            // 
            this.pl_Attr12.Controls.Add(this.flowLayoutPanel11);
            this.pl_Attr12.Controls.Add(this.tb_Attr12);
            this.pl_Attr12.Controls.Add(this.lbl_Attr12);
            this.pl_Attr12.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr12.Location = new System.Drawing.Point(3, 525);
            this.pl_Attr12.Name = "pl_Attr12";
            this.pl_Attr12.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr12.TabIndex = 10;
            // 
            // flowLayoutPanel11
            // 
            this.flowLayoutPanel11.AutoSize = true;
            this.flowLayoutPanel11.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel11.Controls.Add(this.btn_Attr12Read);
            this.flowLayoutPanel11.Controls.Add(this.btn_Attr12Set);
            this.flowLayoutPanel11.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel11.Name = "flowLayoutPanel11";
            this.flowLayoutPanel11.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel11.TabIndex = 3;
            // 
            // btn_Attr12Read
            // 
            this.btn_Attr12Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr12Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr12Read.Name = "btn_Attr12Read";
            this.btn_Attr12Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr12Read.TabIndex = 2;
            this.btn_Attr12Read.Text = "Read";
            this.btn_Attr12Read.UseVisualStyleBackColor = true;
            this.btn_Attr12Read.Click += new System.EventHandler(this.btn_Attr12Read_Click);
            // 
            // btn_Attr12Set
            // 
            this.btn_Attr12Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr12Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr12Set.Name = "btn_Attr12Set";
            this.btn_Attr12Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr12Set.TabIndex = 4;
            this.btn_Attr12Set.Text = "Set";
            this.btn_Attr12Set.UseVisualStyleBackColor = true;
            this.btn_Attr12Set.Click += new System.EventHandler(this.btn_Attr12Set_Click);
            // 
            // tb_Attr12
            // 
            this.tb_Attr12.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr12.Name = "tb_Attr12";
            this.tb_Attr12.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr12.TabIndex = 1;
            // 
            // lbl_Attr12
            // 
            this.lbl_Attr12.AutoSize = true;
            this.lbl_Attr12.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr12.Name = "lbl_Attr12";
            this.lbl_Attr12.Size = new System.Drawing.Size(104, 16);
            this.lbl_Attr12.TabIndex = 0;
            this.lbl_Attr12.Text = "Channel function";
            // 
            // pl_Attr10
            // 
            this.pl_Attr10.Controls.Add(this.flowLayoutPanel10);
            this.pl_Attr10.Controls.Add(this.tb_Attr10);
            this.pl_Attr10.Controls.Add(this.lbl_Attr10);
            this.pl_Attr10.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr10.Location = new System.Drawing.Point(3, 467);
            this.pl_Attr10.Name = "pl_Attr10";
            this.pl_Attr10.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr10.TabIndex = 9;
            // 
            // flowLayoutPanel10
            // 
            this.flowLayoutPanel10.AutoSize = true;
            this.flowLayoutPanel10.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel10.Controls.Add(this.btn_Attr10Read);
            this.flowLayoutPanel10.Controls.Add(this.btn_Attr10Set);
            this.flowLayoutPanel10.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel10.Name = "flowLayoutPanel10";
            this.flowLayoutPanel10.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel10.TabIndex = 3;
            // 
            // btn_Attr10Read
            // 
            this.btn_Attr10Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr10Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr10Read.Name = "btn_Attr10Read";
            this.btn_Attr10Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr10Read.TabIndex = 2;
            this.btn_Attr10Read.Text = "Read";
            this.btn_Attr10Read.UseVisualStyleBackColor = true;
            this.btn_Attr10Read.Click += new System.EventHandler(this.btn_Attr10Read_Click);
            // 
            // btn_Attr10Set
            // 
            this.btn_Attr10Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr10Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr10Set.Name = "btn_Attr10Set";
            this.btn_Attr10Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr10Set.TabIndex = 4;
            this.btn_Attr10Set.Text = "Set";
            this.btn_Attr10Set.UseVisualStyleBackColor = true;
            this.btn_Attr10Set.Click += new System.EventHandler(this.btn_Attr10Set_Click);
            // 
            // tb_Attr10
            // 
            this.tb_Attr10.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr10.Name = "tb_Attr10";
            this.tb_Attr10.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr10.TabIndex = 1;
            // 
            // lbl_Attr10
            // 
            this.lbl_Attr10.AutoSize = true;
            this.lbl_Attr10.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr10.Name = "lbl_Attr10";
            this.lbl_Attr10.Size = new System.Drawing.Size(172, 16);
            this.lbl_Attr10.TabIndex = 0;
            this.lbl_Attr10.Text = "Default dio interval doublings";
            // 
            // pl_Attr9
            // 
            this.pl_Attr9.Controls.Add(this.flowLayoutPanel9);
            this.pl_Attr9.Controls.Add(this.tb_Attr9);
            this.pl_Attr9.Controls.Add(this.lbl_Attr9);
            this.pl_Attr9.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr9.Location = new System.Drawing.Point(3, 409);
            this.pl_Attr9.Name = "pl_Attr9";
            this.pl_Attr9.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr9.TabIndex = 8;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Controls.Add(this.btn_Attr9Read);
            this.flowLayoutPanel9.Controls.Add(this.btn_Attr9Set);
            this.flowLayoutPanel9.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel9.TabIndex = 3;
            // 
            // btn_Attr9Read
            // 
            this.btn_Attr9Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr9Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr9Read.Name = "btn_Attr9Read";
            this.btn_Attr9Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr9Read.TabIndex = 2;
            this.btn_Attr9Read.Text = "Read";
            this.btn_Attr9Read.UseVisualStyleBackColor = true;
            this.btn_Attr9Read.Click += new System.EventHandler(this.btn_Attr9Read_Click);
            // 
            // btn_Attr9Set
            // 
            this.btn_Attr9Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr9Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr9Set.Name = "btn_Attr9Set";
            this.btn_Attr9Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr9Set.TabIndex = 4;
            this.btn_Attr9Set.Text = "Set";
            this.btn_Attr9Set.UseVisualStyleBackColor = true;
            this.btn_Attr9Set.Click += new System.EventHandler(this.btn_Attr9Set_Click);
            // 
            // tb_Attr9
            // 
            this.tb_Attr9.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr9.Name = "tb_Attr9";
            this.tb_Attr9.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr9.TabIndex = 1;
            // 
            // lbl_Attr9
            // 
            this.lbl_Attr9.AutoSize = true;
            this.lbl_Attr9.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr9.Name = "lbl_Attr9";
            this.lbl_Attr9.Size = new System.Drawing.Size(138, 16);
            this.lbl_Attr9.TabIndex = 0;
            this.lbl_Attr9.Text = "Default dio interval min";
            // 
            // pl_Attr8
            // 
            this.pl_Attr8.Controls.Add(this.flowLayoutPanel8);
            this.pl_Attr8.Controls.Add(this.tb_Attr8);
            this.pl_Attr8.Controls.Add(this.lbl_Attr8);
            this.pl_Attr8.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr8.Location = new System.Drawing.Point(3, 351);
            this.pl_Attr8.Name = "pl_Attr8";
            this.pl_Attr8.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr8.TabIndex = 7;
            // 
            // flowLayoutPanel8
            // 
            this.flowLayoutPanel8.AutoSize = true;
            this.flowLayoutPanel8.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel8.Controls.Add(this.btn_Attr8Read);
            this.flowLayoutPanel8.Controls.Add(this.btn_Attr8Set);
            this.flowLayoutPanel8.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel8.Name = "flowLayoutPanel8";
            this.flowLayoutPanel8.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel8.TabIndex = 3;
            // 
            // btn_Attr8Read
            // 
            this.btn_Attr8Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr8Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr8Read.Name = "btn_Attr8Read";
            this.btn_Attr8Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr8Read.TabIndex = 2;
            this.btn_Attr8Read.Text = "Read";
            this.btn_Attr8Read.UseVisualStyleBackColor = true;
            this.btn_Attr8Read.Click += new System.EventHandler(this.btn_Attr8Read_Click);
            // 
            // btn_Attr8Set
            // 
            this.btn_Attr8Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr8Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr8Set.Name = "btn_Attr8Set";
            this.btn_Attr8Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr8Set.TabIndex = 4;
            this.btn_Attr8Set.Text = "Set";
            this.btn_Attr8Set.UseVisualStyleBackColor = true;
            this.btn_Attr8Set.Click += new System.EventHandler(this.btn_Attr8Set_Click);
            // 
            // tb_Attr8
            // 
            this.tb_Attr8.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr8.Name = "tb_Attr8";
            this.tb_Attr8.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr8.TabIndex = 1;
            // 
            // lbl_Attr8
            // 
            this.lbl_Attr8.AutoSize = true;
            this.lbl_Attr8.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr8.Name = "lbl_Attr8";
            this.lbl_Attr8.Size = new System.Drawing.Size(124, 16);
            this.lbl_Attr8.TabIndex = 0;
            this.lbl_Attr8.Text = "Data message imax";
            // 
            // pl_Attr7
            // 
            this.pl_Attr7.Controls.Add(this.flowLayoutPanel7);
            this.pl_Attr7.Controls.Add(this.tb_Attr7);
            this.pl_Attr7.Controls.Add(this.lbl_Attr7);
            this.pl_Attr7.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr7.Location = new System.Drawing.Point(3, 293);
            this.pl_Attr7.Name = "pl_Attr7";
            this.pl_Attr7.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr7.TabIndex = 6;
            // 
            // flowLayoutPanel7
            // 
            this.flowLayoutPanel7.AutoSize = true;
            this.flowLayoutPanel7.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel7.Controls.Add(this.btn_Attr7Read);
            this.flowLayoutPanel7.Controls.Add(this.btn_Attr7Set);
            this.flowLayoutPanel7.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel7.Name = "flowLayoutPanel7";
            this.flowLayoutPanel7.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel7.TabIndex = 3;
            // 
            // btn_Attr7Read
            // 
            this.btn_Attr7Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr7Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr7Read.Name = "btn_Attr7Read";
            this.btn_Attr7Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr7Read.TabIndex = 2;
            this.btn_Attr7Read.Text = "Read";
            this.btn_Attr7Read.UseVisualStyleBackColor = true;
            this.btn_Attr7Read.Click += new System.EventHandler(this.btn_Attr7Read_Click);
            // 
            // btn_Attr7Set
            // 
            this.btn_Attr7Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr7Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr7Set.Name = "btn_Attr7Set";
            this.btn_Attr7Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr7Set.TabIndex = 4;
            this.btn_Attr7Set.Text = "Set";
            this.btn_Attr7Set.UseVisualStyleBackColor = true;
            this.btn_Attr7Set.Click += new System.EventHandler(this.btn_Attr7Set_Click);
            // 
            // tb_Attr7
            // 
            this.tb_Attr7.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr7.Name = "tb_Attr7";
            this.tb_Attr7.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr7.TabIndex = 1;
            // 
            // lbl_Attr7
            // 
            this.lbl_Attr7.AutoSize = true;
            this.lbl_Attr7.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr7.Name = "lbl_Attr7";
            this.lbl_Attr7.Size = new System.Drawing.Size(120, 16);
            this.lbl_Attr7.TabIndex = 0;
            this.lbl_Attr7.Text = "Data message imin";
            // 
            // pl_Attr6
            // 
            this.pl_Attr6.Controls.Add(this.flowLayoutPanel6);
            this.pl_Attr6.Controls.Add(this.tb_Attr6);
            this.pl_Attr6.Controls.Add(this.lbl_Attr6);
            this.pl_Attr6.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr6.Location = new System.Drawing.Point(3, 235);
            this.pl_Attr6.Name = "pl_Attr6";
            this.pl_Attr6.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr6.TabIndex = 5;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6Read);
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6Set);
            this.flowLayoutPanel6.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel6.TabIndex = 3;
            // 
            // btn_Attr6Read
            // 
            this.btn_Attr6Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr6Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr6Read.Name = "btn_Attr6Read";
            this.btn_Attr6Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr6Read.TabIndex = 2;
            this.btn_Attr6Read.Text = "Read";
            this.btn_Attr6Read.UseVisualStyleBackColor = true;
            this.btn_Attr6Read.Click += new System.EventHandler(this.btn_Attr6Read_Click);
            // 
            // btn_Attr6Set
            // 
            this.btn_Attr6Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr6Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr6Set.Name = "btn_Attr6Set";
            this.btn_Attr6Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr6Set.TabIndex = 4;
            this.btn_Attr6Set.Text = "Set";
            this.btn_Attr6Set.UseVisualStyleBackColor = true;
            this.btn_Attr6Set.Click += new System.EventHandler(this.btn_Attr6Set_Click);
            // 
            // tb_Attr6
            // 
            this.tb_Attr6.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr6.Name = "tb_Attr6";
            this.tb_Attr6.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr6.TabIndex = 1;
            // 
            // lbl_Attr6
            // 
            this.lbl_Attr6.AutoSize = true;
            this.lbl_Attr6.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr6.Name = "lbl_Attr6";
            this.lbl_Attr6.Size = new System.Drawing.Size(66, 16);
            this.lbl_Attr6.TabIndex = 0;
            this.lbl_Attr6.Text = "Disc imax";
            // 
            // pl_Attr5
            // 
            this.pl_Attr5.Controls.Add(this.flowLayoutPanel4);
            this.pl_Attr5.Controls.Add(this.tb_Attr5);
            this.pl_Attr5.Controls.Add(this.lbl_Attr5);
            this.pl_Attr5.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr5.Location = new System.Drawing.Point(3, 177);
            this.pl_Attr5.Name = "pl_Attr5";
            this.pl_Attr5.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr5.TabIndex = 4;
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr5Read);
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr5Set);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel4.TabIndex = 3;
            // 
            // btn_Attr5Read
            // 
            this.btn_Attr5Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr5Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr5Read.Name = "btn_Attr5Read";
            this.btn_Attr5Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr5Read.TabIndex = 2;
            this.btn_Attr5Read.Text = "Read";
            this.btn_Attr5Read.UseVisualStyleBackColor = true;
            this.btn_Attr5Read.Click += new System.EventHandler(this.btn_Attr5Read_Click);
            // 
            // btn_Attr5Set
            // 
            this.btn_Attr5Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr5Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr5Set.Name = "btn_Attr5Set";
            this.btn_Attr5Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr5Set.TabIndex = 4;
            this.btn_Attr5Set.Text = "Set";
            this.btn_Attr5Set.UseVisualStyleBackColor = true;
            this.btn_Attr5Set.Click += new System.EventHandler(this.btn_Attr5Set_Click);
            // 
            // tb_Attr5
            // 
            this.tb_Attr5.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr5.Name = "tb_Attr5";
            this.tb_Attr5.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr5.TabIndex = 1;
            // 
            // lbl_Attr5
            // 
            this.lbl_Attr5.AutoSize = true;
            this.lbl_Attr5.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr5.Name = "lbl_Attr5";
            this.lbl_Attr5.Size = new System.Drawing.Size(62, 16);
            this.lbl_Attr5.TabIndex = 0;
            this.lbl_Attr5.Text = "Disc imin";
            // 
            // pl_Attr4
            // 
            this.pl_Attr4.Controls.Add(this.flowLayoutPanel3);
            this.pl_Attr4.Controls.Add(this.tb_Attr4);
            this.pl_Attr4.Controls.Add(this.lbl_Attr4);
            this.pl_Attr4.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr4.Location = new System.Drawing.Point(3, 119);
            this.pl_Attr4.Name = "pl_Attr4";
            this.pl_Attr4.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr4.TabIndex = 3;
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr4Read);
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr4Set);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel3.TabIndex = 3;
            // 
            // btn_Attr4Read
            // 
            this.btn_Attr4Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr4Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr4Read.Name = "btn_Attr4Read";
            this.btn_Attr4Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr4Read.TabIndex = 2;
            this.btn_Attr4Read.Text = "Read";
            this.btn_Attr4Read.UseVisualStyleBackColor = true;
            this.btn_Attr4Read.Click += new System.EventHandler(this.btn_Attr4Read_Click);
            // 
            // btn_Attr4Set
            // 
            this.btn_Attr4Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr4Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr4Set.Name = "btn_Attr4Set";
            this.btn_Attr4Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr4Set.TabIndex = 4;
            this.btn_Attr4Set.Text = "Set";
            this.btn_Attr4Set.UseVisualStyleBackColor = true;
            this.btn_Attr4Set.Click += new System.EventHandler(this.btn_Attr4Set_Click);
            // 
            // tb_Attr4
            // 
            this.tb_Attr4.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr4.Name = "tb_Attr4";
            this.tb_Attr4.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr4.TabIndex = 1;
            // 
            // lbl_Attr4
            // 
            this.lbl_Attr4.AutoSize = true;
            this.lbl_Attr4.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr4.Name = "lbl_Attr4";
            this.lbl_Attr4.Size = new System.Drawing.Size(45, 16);
            this.lbl_Attr4.TabIndex = 0;
            this.lbl_Attr4.Text = "Pan id";
            // 
            // pl_Attr3
            // 
            this.pl_Attr3.Controls.Add(this.flowLayoutPanel2);
            this.pl_Attr3.Controls.Add(this.tb_Attr3);
            this.pl_Attr3.Controls.Add(this.lbl_Attr3);
            this.pl_Attr3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr3.Location = new System.Drawing.Point(3, 61);
            this.pl_Attr3.Name = "pl_Attr3";
            this.pl_Attr3.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr3.TabIndex = 2;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr3Read);
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr3Set);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // btn_Attr3Read
            // 
            this.btn_Attr3Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr3Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr3Read.Name = "btn_Attr3Read";
            this.btn_Attr3Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3Read.TabIndex = 2;
            this.btn_Attr3Read.Text = "Read";
            this.btn_Attr3Read.UseVisualStyleBackColor = true;
            this.btn_Attr3Read.Click += new System.EventHandler(this.btn_Attr3Read_Click);
            // 
            // btn_Attr3Set
            // 
            this.btn_Attr3Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr3Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr3Set.Name = "btn_Attr3Set";
            this.btn_Attr3Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3Set.TabIndex = 4;
            this.btn_Attr3Set.Text = "Set";
            this.btn_Attr3Set.UseVisualStyleBackColor = true;
            this.btn_Attr3Set.Click += new System.EventHandler(this.btn_Attr3Set_Click);
            // 
            // tb_Attr3
            // 
            this.tb_Attr3.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr3.Name = "tb_Attr3";
            this.tb_Attr3.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr3.TabIndex = 1;
            // 
            // lbl_Attr3
            // 
            this.lbl_Attr3.AutoSize = true;
            this.lbl_Attr3.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr3.Name = "lbl_Attr3";
            this.lbl_Attr3.Size = new System.Drawing.Size(99, 16);
            this.lbl_Attr3.TabIndex = 0;
            this.lbl_Attr3.Text = "Routing method";
            // 
            // pl_Attr2
            // 
            this.pl_Attr2.Controls.Add(this.flowLayoutPanel1);
            this.pl_Attr2.Controls.Add(this.tb_Attr2);
            this.pl_Attr2.Controls.Add(this.lbl_Attr2);
            this.pl_Attr2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr2.Location = new System.Drawing.Point(3, 3);
            this.pl_Attr2.Name = "pl_Attr2";
            this.pl_Attr2.Size = new System.Drawing.Size(689, 58);
            this.pl_Attr2.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btn_Attr2Read);
            this.flowLayoutPanel1.Controls.Add(this.btn_Attr2Set);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(405, 29);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btn_Attr2Read
            // 
            this.btn_Attr2Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr2Read.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.btn_Attr2Read.Name = "btn_Attr2Read";
            this.btn_Attr2Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2Read.TabIndex = 2;
            this.btn_Attr2Read.Text = "Read";
            this.btn_Attr2Read.UseVisualStyleBackColor = true;
            this.btn_Attr2Read.Click += new System.EventHandler(this.btn_Attr2Read_Click);
            // 
            // btn_Attr2Set
            // 
            this.btn_Attr2Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr2Set.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr2Set.Name = "btn_Attr2Set";
            this.btn_Attr2Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2Set.TabIndex = 4;
            this.btn_Attr2Set.Text = "Set";
            this.btn_Attr2Set.UseVisualStyleBackColor = true;
            this.btn_Attr2Set.Click += new System.EventHandler(this.btn_Attr2Set_Click);
            // 
            // tb_Attr2
            // 
            this.tb_Attr2.Location = new System.Drawing.Point(35, 29);
            this.tb_Attr2.Name = "tb_Attr2";
            this.tb_Attr2.Size = new System.Drawing.Size(367, 22);
            this.tb_Attr2.TabIndex = 1;
            // 
            // lbl_Attr2
            // 
            this.lbl_Attr2.AutoSize = true;
            this.lbl_Attr2.Location = new System.Drawing.Point(32, 10);
            this.lbl_Attr2.Name = "lbl_Attr2";
            this.lbl_Attr2.Size = new System.Drawing.Size(91, 16);
            this.lbl_Attr2.TabIndex = 0;
            this.lbl_Attr2.Text = "Network name";
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(3, 705);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(585, 10);
            this.panel1.TabIndex = 0;
            // 
            // tp_Structure
            // 
            this.tp_Structure.AutoScroll = true;
            this.tp_Structure.Controls.Add(this.pl_Attr15);
            this.tp_Structure.Controls.Add(this.pl_Attr13_Structure);
            this.tp_Structure.Controls.Add(this.pl_Attr11);
            this.tp_Structure.Controls.Add(this.panel15);
            this.tp_Structure.Location = new System.Drawing.Point(4, 28);
            this.tp_Structure.Name = "tp_Structure";
            this.tp_Structure.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Structure.Size = new System.Drawing.Size(712, 446);
            this.tp_Structure.TabIndex = 1;
            this.tp_Structure.Text = "Structure";
            this.tp_Structure.UseVisualStyleBackColor = true;
            // 
            // pl_Attr15
            // 
            this.pl_Attr15.Controls.Add(this.gb_Attr15);
            this.pl_Attr15.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr15.Location = new System.Drawing.Point(3, 490);
            this.pl_Attr15.Name = "pl_Attr15";
            this.pl_Attr15.Size = new System.Drawing.Size(689, 166);
            this.pl_Attr15.TabIndex = 6;
            // 
            // gb_Attr15
            // 
            this.gb_Attr15.Controls.Add(this.flowLayoutPanel12);
            this.gb_Attr15.Controls.Add(this.tb_Attr15_Ec);
            this.gb_Attr15.Controls.Add(this.label11);
            this.gb_Attr15.Controls.Add(this.tb_Attr15_Nc);
            this.gb_Attr15.Controls.Add(this.label18);
            this.gb_Attr15.Location = new System.Drawing.Point(29, 6);
            this.gb_Attr15.Name = "gb_Attr15";
            this.gb_Attr15.Size = new System.Drawing.Size(550, 154);
            this.gb_Attr15.TabIndex = 3;
            this.gb_Attr15.TabStop = false;
            this.gb_Attr15.Text = "Reg channel exclusions";
            // 
            // flowLayoutPanel12
            // 
            this.flowLayoutPanel12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel12.Controls.Add(this.btn_Attr15Set);
            this.flowLayoutPanel12.Controls.Add(this.btn_Attr15Read);
            this.flowLayoutPanel12.Location = new System.Drawing.Point(382, 120);
            this.flowLayoutPanel12.Name = "flowLayoutPanel12";
            this.flowLayoutPanel12.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel12.Size = new System.Drawing.Size(162, 29);
            this.flowLayoutPanel12.TabIndex = 4;
            // 
            // btn_Attr15Set
            // 
            this.btn_Attr15Set.Location = new System.Drawing.Point(84, 3);
            this.btn_Attr15Set.Name = "btn_Attr15Set";
            this.btn_Attr15Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr15Set.TabIndex = 0;
            this.btn_Attr15Set.Text = "Set";
            this.btn_Attr15Set.UseVisualStyleBackColor = true;
            this.btn_Attr15Set.Click += new System.EventHandler(this.btn_Attr15Set_Click);
            // 
            // btn_Attr15Read
            // 
            this.btn_Attr15Read.Location = new System.Drawing.Point(3, 3);
            this.btn_Attr15Read.Name = "btn_Attr15Read";
            this.btn_Attr15Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr15Read.TabIndex = 1;
            this.btn_Attr15Read.Text = "Read";
            this.btn_Attr15Read.UseVisualStyleBackColor = true;
            this.btn_Attr15Read.Click += new System.EventHandler(this.btn_Attr15Read_Click);
            // 
            // tb_Attr15_Ec
            // 
            this.tb_Attr15_Ec.Location = new System.Drawing.Point(22, 92);
            this.tb_Attr15_Ec.Name = "tb_Attr15_Ec";
            this.tb_Attr15_Ec.Size = new System.Drawing.Size(522, 22);
            this.tb_Attr15_Ec.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 16);
            this.label11.TabIndex = 2;
            this.label11.Text = "Excluded channels";
            // 
            // tb_Attr15_Nc
            // 
            this.tb_Attr15_Nc.Location = new System.Drawing.Point(22, 48);
            this.tb_Attr15_Nc.Name = "tb_Attr15_Nc";
            this.tb_Attr15_Nc.Size = new System.Drawing.Size(522, 22);
            this.tb_Attr15_Nc.TabIndex = 1;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(19, 29);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 16);
            this.label18.TabIndex = 0;
            this.label18.Text = "Num channels";
            // 
            // pl_Attr13_Structure
            // 
            this.pl_Attr13_Structure.Controls.Add(this.gb_Attr13_Structure);
            this.pl_Attr13_Structure.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr13_Structure.Location = new System.Drawing.Point(3, 167);
            this.pl_Attr13_Structure.Name = "pl_Attr13_Structure";
            this.pl_Attr13_Structure.Size = new System.Drawing.Size(689, 323);
            this.pl_Attr13_Structure.TabIndex = 5;
            // 
            // gb_Attr13_Structure
            // 
            this.gb_Attr13_Structure.Controls.Add(this.dgv_Rl);
            this.gb_Attr13_Structure.Controls.Add(this.flowLayoutPanel17);
            this.gb_Attr13_Structure.Controls.Add(this.label16);
            this.gb_Attr13_Structure.Controls.Add(this.tb_Attr13_Nor);
            this.gb_Attr13_Structure.Controls.Add(this.label17);
            this.gb_Attr13_Structure.Location = new System.Drawing.Point(29, 6);
            this.gb_Attr13_Structure.Name = "gb_Attr13_Structure";
            this.gb_Attr13_Structure.Size = new System.Drawing.Size(550, 313);
            this.gb_Attr13_Structure.TabIndex = 2;
            this.gb_Attr13_Structure.TabStop = false;
            this.gb_Attr13_Structure.Text = "Excluded channels";
            // 
            // dgv_Rl
            // 
            this.dgv_Rl.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Rl.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgv_Rl.Location = new System.Drawing.Point(22, 92);
            this.dgv_Rl.Name = "dgv_Rl";
            this.dgv_Rl.RowTemplate.Height = 23;
            this.dgv_Rl.Size = new System.Drawing.Size(522, 180);
            this.dgv_Rl.TabIndex = 5;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Start channel number";
            this.Column1.Name = "Column1";
            this.Column1.Width = 200;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "End channel number";
            this.Column2.Name = "Column2";
            this.Column2.Width = 200;
            // 
            // flowLayoutPanel17
            // 
            this.flowLayoutPanel17.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel17.Controls.Add(this.btn_Attr13Set_Structure);
            this.flowLayoutPanel17.Controls.Add(this.btn_Attr13Read_Structure);
            this.flowLayoutPanel17.Location = new System.Drawing.Point(382, 278);
            this.flowLayoutPanel17.Name = "flowLayoutPanel17";
            this.flowLayoutPanel17.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel17.Size = new System.Drawing.Size(162, 29);
            this.flowLayoutPanel17.TabIndex = 4;
            // 
            // btn_Attr13Set_Structure
            // 
            this.btn_Attr13Set_Structure.Location = new System.Drawing.Point(84, 3);
            this.btn_Attr13Set_Structure.Name = "btn_Attr13Set_Structure";
            this.btn_Attr13Set_Structure.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr13Set_Structure.TabIndex = 0;
            this.btn_Attr13Set_Structure.Text = "Set";
            this.btn_Attr13Set_Structure.UseVisualStyleBackColor = true;
            this.btn_Attr13Set_Structure.Click += new System.EventHandler(this.btn_Attr13Set_Structure_Click);
            // 
            // btn_Attr13Read_Structure
            // 
            this.btn_Attr13Read_Structure.Location = new System.Drawing.Point(3, 3);
            this.btn_Attr13Read_Structure.Name = "btn_Attr13Read_Structure";
            this.btn_Attr13Read_Structure.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr13Read_Structure.TabIndex = 1;
            this.btn_Attr13Read_Structure.Text = "Read";
            this.btn_Attr13Read_Structure.UseVisualStyleBackColor = true;
            this.btn_Attr13Read_Structure.Click += new System.EventHandler(this.btn_Attr13Read_Structure_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 73);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(73, 16);
            this.label16.TabIndex = 2;
            this.label16.Text = "Ranges list";
            // 
            // tb_Attr13_Nor
            // 
            this.tb_Attr13_Nor.Location = new System.Drawing.Point(22, 48);
            this.tb_Attr13_Nor.Name = "tb_Attr13_Nor";
            this.tb_Attr13_Nor.Size = new System.Drawing.Size(522, 22);
            this.tb_Attr13_Nor.TabIndex = 1;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 29);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 16);
            this.label17.TabIndex = 0;
            this.label17.Text = "Number of ranges";
            // 
            // pl_Attr11
            // 
            this.pl_Attr11.Controls.Add(this.gb_Attr11);
            this.pl_Attr11.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr11.Location = new System.Drawing.Point(3, 3);
            this.pl_Attr11.Name = "pl_Attr11";
            this.pl_Attr11.Size = new System.Drawing.Size(689, 164);
            this.pl_Attr11.TabIndex = 4;
            // 
            // gb_Attr11
            // 
            this.gb_Attr11.Controls.Add(this.flowLayoutPanel16);
            this.gb_Attr11.Controls.Add(this.tb_Attr11_Ocd);
            this.gb_Attr11.Controls.Add(this.label15);
            this.gb_Attr11.Controls.Add(this.tb_Attr11_Rdi);
            this.gb_Attr11.Controls.Add(this.label14);
            this.gb_Attr11.Location = new System.Drawing.Point(29, 7);
            this.gb_Attr11.Name = "gb_Attr11";
            this.gb_Attr11.Size = new System.Drawing.Size(550, 154);
            this.gb_Attr11.TabIndex = 1;
            this.gb_Attr11.TabStop = false;
            this.gb_Attr11.Text = "Channel plan";
            // 
            // flowLayoutPanel16
            // 
            this.flowLayoutPanel16.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel16.Controls.Add(this.btn_Attr11Set);
            this.flowLayoutPanel16.Controls.Add(this.btn_Attr11Read);
            this.flowLayoutPanel16.Location = new System.Drawing.Point(382, 120);
            this.flowLayoutPanel16.Name = "flowLayoutPanel16";
            this.flowLayoutPanel16.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel16.Size = new System.Drawing.Size(162, 29);
            this.flowLayoutPanel16.TabIndex = 4;
            // 
            // btn_Attr11Set
            // 
            this.btn_Attr11Set.Location = new System.Drawing.Point(84, 3);
            this.btn_Attr11Set.Name = "btn_Attr11Set";
            this.btn_Attr11Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr11Set.TabIndex = 0;
            this.btn_Attr11Set.Text = "Set";
            this.btn_Attr11Set.UseVisualStyleBackColor = true;
            this.btn_Attr11Set.Click += new System.EventHandler(this.btn_Attr11Set_Click);
            // 
            // btn_Attr11Read
            // 
            this.btn_Attr11Read.Location = new System.Drawing.Point(3, 3);
            this.btn_Attr11Read.Name = "btn_Attr11Read";
            this.btn_Attr11Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr11Read.TabIndex = 1;
            this.btn_Attr11Read.Text = "Read";
            this.btn_Attr11Read.UseVisualStyleBackColor = true;
            this.btn_Attr11Read.Click += new System.EventHandler(this.btn_Attr11Read_Click);
            // 
            // tb_Attr11_Ocd
            // 
            this.tb_Attr11_Ocd.Location = new System.Drawing.Point(22, 92);
            this.tb_Attr11_Ocd.Name = "tb_Attr11_Ocd";
            this.tb_Attr11_Ocd.Size = new System.Drawing.Size(522, 22);
            this.tb_Attr11_Ocd.TabIndex = 3;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 73);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(163, 16);
            this.label15.TabIndex = 2;
            this.label15.Text = "Operating class designator";
            // 
            // tb_Attr11_Rdi
            // 
            this.tb_Attr11_Rdi.Location = new System.Drawing.Point(22, 48);
            this.tb_Attr11_Rdi.Name = "tb_Attr11_Rdi";
            this.tb_Attr11_Rdi.Size = new System.Drawing.Size(522, 22);
            this.tb_Attr11_Rdi.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 29);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(168, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "Regulatory domain identifier";
            // 
            // panel15
            // 
            this.panel15.Location = new System.Drawing.Point(6, 656);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(576, 17);
            this.panel15.TabIndex = 0;
            // 
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.btn_Method1);
            this.flowLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(264, 48);
            this.flowLayoutPanel15.TabIndex = 1;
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
            this.btn_Method1.TabIndex = 7;
            this.btn_Method1.Text = "Reset join sate";
            this.btn_Method1.UseVisualStyleBackColor = true;
            this.btn_Method1.Click += new System.EventHandler(this.btn_Method1_Click);
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.btn_exit);
            this.flowLayoutPanel5.Controls.Add(this.btn_Set);
            this.flowLayoutPanel5.Controls.Add(this.btn_read);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(365, 0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel5.Size = new System.Drawing.Size(355, 48);
            this.flowLayoutPanel5.TabIndex = 0;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(241, 5);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 8;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(124, 5);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 7;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(7, 5);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 6;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.flowLayoutPanel15);
            this.panel2.Controls.Add(this.flowLayoutPanel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 478);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(720, 48);
            this.panel2.TabIndex = 2;
            // 
            // WiSUNSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(720, 526);
            this.Controls.Add(this.tabControl2);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WiSUNSetupForm";
            this.Text = "WiSUNSetupForm";
            this.Load += new System.EventHandler(this.WiSUNSetupForm_Load);
            this.tabControl2.ResumeLayout(false);
            this.tp_General.ResumeLayout(false);
            this.pl_Attr14.ResumeLayout(false);
            this.pl_Attr14.PerformLayout();
            this.flowLayoutPanel14.ResumeLayout(false);
            this.pl_Attr13_Bitstring.ResumeLayout(false);
            this.pl_Attr13_Bitstring.PerformLayout();
            this.flowLayoutPanel13.ResumeLayout(false);
            this.pl_Attr12.ResumeLayout(false);
            this.pl_Attr12.PerformLayout();
            this.flowLayoutPanel11.ResumeLayout(false);
            this.pl_Attr10.ResumeLayout(false);
            this.pl_Attr10.PerformLayout();
            this.flowLayoutPanel10.ResumeLayout(false);
            this.pl_Attr9.ResumeLayout(false);
            this.pl_Attr9.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.pl_Attr8.ResumeLayout(false);
            this.pl_Attr8.PerformLayout();
            this.flowLayoutPanel8.ResumeLayout(false);
            this.pl_Attr7.ResumeLayout(false);
            this.pl_Attr7.PerformLayout();
            this.flowLayoutPanel7.ResumeLayout(false);
            this.pl_Attr6.ResumeLayout(false);
            this.pl_Attr6.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.pl_Attr5.ResumeLayout(false);
            this.pl_Attr5.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.pl_Attr4.ResumeLayout(false);
            this.pl_Attr4.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.pl_Attr3.ResumeLayout(false);
            this.pl_Attr3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pl_Attr2.ResumeLayout(false);
            this.pl_Attr2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tp_Structure.ResumeLayout(false);
            this.pl_Attr15.ResumeLayout(false);
            this.gb_Attr15.ResumeLayout(false);
            this.gb_Attr15.PerformLayout();
            this.flowLayoutPanel12.ResumeLayout(false);
            this.pl_Attr13_Structure.ResumeLayout(false);
            this.gb_Attr13_Structure.ResumeLayout(false);
            this.gb_Attr13_Structure.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Rl)).EndInit();
            this.flowLayoutPanel17.ResumeLayout(false);
            this.pl_Attr11.ResumeLayout(false);
            this.gb_Attr11.ResumeLayout(false);
            this.gb_Attr11.PerformLayout();
            this.flowLayoutPanel16.ResumeLayout(false);
            this.flowLayoutPanel15.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tp_General;
        private System.Windows.Forms.TabPage tp_Structure;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pl_Attr2;
        private System.Windows.Forms.Label lbl_Attr2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Attr2Read;
        private System.Windows.Forms.TextBox tb_Attr2;
        private System.Windows.Forms.Button btn_Attr2Set;
        private System.Windows.Forms.Panel pl_Attr3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btn_Attr3Read;
        private System.Windows.Forms.Button btn_Attr3Set;
        private System.Windows.Forms.TextBox tb_Attr3;
        private System.Windows.Forms.Label lbl_Attr3;
        private System.Windows.Forms.Panel pl_Attr4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Button btn_Attr4Read;
        private System.Windows.Forms.Button btn_Attr4Set;
        private System.Windows.Forms.TextBox tb_Attr4;
        private System.Windows.Forms.Label lbl_Attr4;
        private System.Windows.Forms.Panel pl_Attr5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btn_Attr5Read;
        private System.Windows.Forms.Button btn_Attr5Set;
        private System.Windows.Forms.TextBox tb_Attr5;
        private System.Windows.Forms.Label lbl_Attr5;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel pl_Attr6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button btn_Attr6Read;
        private System.Windows.Forms.Button btn_Attr6Set;
        private System.Windows.Forms.TextBox tb_Attr6;
        private System.Windows.Forms.Label lbl_Attr6;
        private System.Windows.Forms.Panel pl_Attr7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel7;
        private System.Windows.Forms.Button btn_Attr7Read;
        private System.Windows.Forms.Button btn_Attr7Set;
        private System.Windows.Forms.TextBox tb_Attr7;
        private System.Windows.Forms.Label lbl_Attr7;
        private System.Windows.Forms.Panel pl_Attr8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel8;
        private System.Windows.Forms.Button btn_Attr8Read;
        private System.Windows.Forms.Button btn_Attr8Set;
        private System.Windows.Forms.TextBox tb_Attr8;
        private System.Windows.Forms.Label lbl_Attr8;
        private System.Windows.Forms.Panel pl_Attr9;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.Button btn_Attr9Read;
        private System.Windows.Forms.Button btn_Attr9Set;
        private System.Windows.Forms.TextBox tb_Attr9;
        private System.Windows.Forms.Label lbl_Attr9;
        private System.Windows.Forms.Panel pl_Attr10;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel10;
        private System.Windows.Forms.Button btn_Attr10Read;
        private System.Windows.Forms.Button btn_Attr10Set;
        private System.Windows.Forms.TextBox tb_Attr10;
        private System.Windows.Forms.Label lbl_Attr10;
        private System.Windows.Forms.Panel pl_Attr12;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel11;
        private System.Windows.Forms.Button btn_Attr12Read;
        private System.Windows.Forms.Button btn_Attr12Set;
        private System.Windows.Forms.TextBox tb_Attr12;
        private System.Windows.Forms.Label lbl_Attr12;
        private System.Windows.Forms.Panel pl_Attr13_Bitstring;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel13;
        private System.Windows.Forms.Button btn_Attr13Read_Bitstring;
        private System.Windows.Forms.Button btn_Attr13Set_Bitstring;
        private System.Windows.Forms.TextBox tb_Attr13_Bitstring;
        private System.Windows.Forms.Label lbl_Attr13_Bitstring;
        private System.Windows.Forms.Panel pl_Attr14;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel14;
        private System.Windows.Forms.Button btn_Attr14Read;
        private System.Windows.Forms.Button btn_Attr14Set;
        private System.Windows.Forms.TextBox tb_Attr14;
        private System.Windows.Forms.Label lbl_Attr14;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        protected System.Windows.Forms.Button btn_Method1;
        private System.Windows.Forms.GroupBox gb_Attr11;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_Attr11_Ocd;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_Attr11_Rdi;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel16;
        private System.Windows.Forms.Button btn_Attr11Set;
        private System.Windows.Forms.Button btn_Attr11Read;
        private System.Windows.Forms.GroupBox gb_Attr13_Structure;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel17;
        private System.Windows.Forms.Button btn_Attr13Set_Structure;
        private System.Windows.Forms.Button btn_Attr13Read_Structure;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_Attr13_Nor;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.DataGridView dgv_Rl;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.GroupBox gb_Attr15;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel12;
        private System.Windows.Forms.Button btn_Attr15Set;
        private System.Windows.Forms.Button btn_Attr15Read;
        private System.Windows.Forms.TextBox tb_Attr15_Ec;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_Attr15_Nc;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel pl_Attr11;
        private System.Windows.Forms.Panel pl_Attr15;
        private System.Windows.Forms.Panel pl_Attr13_Structure;
        private System.Windows.Forms.Panel panel2;
    }
}
