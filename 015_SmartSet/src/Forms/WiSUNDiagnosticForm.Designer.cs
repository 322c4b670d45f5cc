namespace SmartSet.Forms
{
    partial class WiSUNDiagnosticForm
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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tp1 = new System.Windows.Forms.TabPage();
            this.tp_Attr4 = new System.Windows.Forms.TabPage();
            this.tp_Attr5 = new System.Windows.Forms.TabPage();
            this.tp_Attr6 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.flowLayoutPanel15 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Method1 = new System.Windows.Forms.Button();
            this.dgv_Attr4 = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr4Set = new System.Windows.Forms.Button();
            this.btn_Attr4Read = new System.Windows.Forms.Button();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr5Set = new System.Windows.Forms.Button();
            this.btn_Attr5Read = new System.Windows.Forms.Button();
            this.dgv_Attr5 = new System.Windows.Forms.DataGridView();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr6Set = new System.Windows.Forms.Button();
            this.btn_Attr6Read = new System.Windows.Forms.Button();
            this.dgv_Attr6 = new System.Windows.Forms.DataGridView();
            this.pl_Attr2 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr2Read = new System.Windows.Forms.Button();
            this.btn_Attr2Set = new System.Windows.Forms.Button();
            this.tb_Attr2 = new System.Windows.Forms.TextBox();
            this.lbl_Attr2 = new System.Windows.Forms.Label();
            this.pl_Attr3 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_Attr3Read = new System.Windows.Forms.Button();
            this.btn_Attr3Set = new System.Windows.Forms.Button();
            this.tb_Attr3 = new System.Windows.Forms.TextBox();
            this.lbl_Attr3 = new System.Windows.Forms.Label();
            this.Column21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column24 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column23 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tp1.SuspendLayout();
            this.tp_Attr4.SuspendLayout();
            this.tp_Attr5.SuspendLayout();
            this.tp_Attr6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.flowLayoutPanel15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr4)).BeginInit();
            this.flowLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr5)).BeginInit();
            this.flowLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr6)).BeginInit();
            this.pl_Attr2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.pl_Attr3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tp1);
            this.tabControl1.Controls.Add(this.tp_Attr4);
            this.tabControl1.Controls.Add(this.tp_Attr5);
            this.tabControl1.Controls.Add(this.tp_Attr6);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 507);
            this.tabControl1.TabIndex = 0;
            // 
            // tp1
            // 
            this.tp1.Controls.Add(this.pl_Attr3);
            this.tp1.Controls.Add(this.pl_Attr2);
            this.tp1.Location = new System.Drawing.Point(4, 28);
            this.tp1.Name = "tp1";
            this.tp1.Padding = new System.Windows.Forms.Padding(3);
            this.tp1.Size = new System.Drawing.Size(634, 475);
            this.tp1.TabIndex = 0;
            this.tp1.Text = "General";
            this.tp1.UseVisualStyleBackColor = true;
            // 
            // tp_Attr4
            // 
            this.tp_Attr4.Controls.Add(this.dgv_Attr4);
            this.tp_Attr4.Controls.Add(this.flowLayoutPanel3);
            this.tp_Attr4.Location = new System.Drawing.Point(4, 28);
            this.tp_Attr4.Name = "tp_Attr4";
            this.tp_Attr4.Padding = new System.Windows.Forms.Padding(3);
            this.tp_Attr4.Size = new System.Drawing.Size(634, 475);
            this.tp_Attr4.TabIndex = 1;
            this.tp_Attr4.Text = "Iftable";
            this.tp_Attr4.UseVisualStyleBackColor = true;
            // 
            // tp_Attr5
            // 
            this.tp_Attr5.Controls.Add(this.dgv_Attr5);
            this.tp_Attr5.Controls.Add(this.flowLayoutPanel4);
            this.tp_Attr5.Location = new System.Drawing.Point(4, 28);
            this.tp_Attr5.Name = "tp_Attr5";
            this.tp_Attr5.Size = new System.Drawing.Size(634, 475);
            this.tp_Attr5.TabIndex = 2;
            this.tp_Attr5.Text = "Neighbour table information";
            this.tp_Attr5.UseVisualStyleBackColor = true;
            // 
            // tp_Attr6
            // 
            this.tp_Attr6.Controls.Add(this.dgv_Attr6);
            this.tp_Attr6.Controls.Add(this.flowLayoutPanel6);
            this.tp_Attr6.Location = new System.Drawing.Point(4, 28);
            this.tp_Attr6.Name = "tp_Attr6";
            this.tp_Attr6.Size = new System.Drawing.Size(634, 475);
            this.tp_Attr6.TabIndex = 3;
            this.tp_Attr6.Text = "Transmission information";
            this.tp_Attr6.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.flowLayoutPanel15);
            this.panel1.Controls.Add(this.flowLayoutPanel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 507);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 47);
            this.panel1.TabIndex = 1;
            // 
            // flowLayoutPanel5
            // 
            this.flowLayoutPanel5.Controls.Add(this.btn_exit);
            this.flowLayoutPanel5.Controls.Add(this.btn_Set);
            this.flowLayoutPanel5.Controls.Add(this.btn_read);
            this.flowLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel5.Location = new System.Drawing.Point(285, 0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel5.Size = new System.Drawing.Size(355, 45);
            this.flowLayoutPanel5.TabIndex = 1;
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
            // flowLayoutPanel15
            // 
            this.flowLayoutPanel15.Controls.Add(this.btn_Method1);
            this.flowLayoutPanel15.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel15.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel15.Name = "flowLayoutPanel15";
            this.flowLayoutPanel15.Size = new System.Drawing.Size(132, 45);
            this.flowLayoutPanel15.TabIndex = 2;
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
            this.btn_Method1.Text = "Reset";
            this.btn_Method1.UseVisualStyleBackColor = true;
            this.btn_Method1.Click += new System.EventHandler(this.btn_Method1_Click);
            // 
            // dgv_Attr4
            // 
            this.dgv_Attr4.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Attr4.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column21,
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column24,
            this.Column11});
            this.dgv_Attr4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Attr4.Location = new System.Drawing.Point(3, 3);
            this.dgv_Attr4.Name = "dgv_Attr4";
            this.dgv_Attr4.RowTemplate.Height = 23;
            this.dgv_Attr4.Size = new System.Drawing.Size(628, 424);
            this.dgv_Attr4.TabIndex = 0;
            this.dgv_Attr4.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridViewRowAdded);
            this.dgv_Attr4.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DataGridViewRowRemoved);
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr4Set);
            this.flowLayoutPanel3.Controls.Add(this.btn_Attr4Read);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 427);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel3.Size = new System.Drawing.Size(628, 45);
            this.flowLayoutPanel3.TabIndex = 1;
            // 
            // btn_Attr4Set
            // 
            this.btn_Attr4Set.Location = new System.Drawing.Point(514, 3);
            this.btn_Attr4Set.Name = "btn_Attr4Set";
            this.btn_Attr4Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr4Set.TabIndex = 0;
            this.btn_Attr4Set.Text = "Set";
            this.btn_Attr4Set.UseVisualStyleBackColor = true;
            this.btn_Attr4Set.Click += new System.EventHandler(this.btn_Attr4Set_Click);
            // 
            // btn_Attr4Read
            // 
            this.btn_Attr4Read.Location = new System.Drawing.Point(397, 3);
            this.btn_Attr4Read.Name = "btn_Attr4Read";
            this.btn_Attr4Read.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr4Read.TabIndex = 1;
            this.btn_Attr4Read.Text = "Read";
            this.btn_Attr4Read.UseVisualStyleBackColor = true;
            this.btn_Attr4Read.Click += new System.EventHandler(this.btn_Attr4Read_Click);
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr5Set);
            this.flowLayoutPanel4.Controls.Add(this.btn_Attr5Read);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 430);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel4.Size = new System.Drawing.Size(634, 45);
            this.flowLayoutPanel4.TabIndex = 2;
            // 
            // btn_Attr5Set
            // 
            this.btn_Attr5Set.Location = new System.Drawing.Point(520, 3);
            this.btn_Attr5Set.Name = "btn_Attr5Set";
            this.btn_Attr5Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr5Set.TabIndex = 0;
            this.btn_Attr5Set.Text = "Set";
            this.btn_Attr5Set.UseVisualStyleBackColor = true;
            this.btn_Attr5Set.Click += new System.EventHandler(this.btn_Attr5Set_Click);
            // 
            // btn_Attr5Read
            // 
            this.btn_Attr5Read.Location = new System.Drawing.Point(403, 3);
            this.btn_Attr5Read.Name = "btn_Attr5Read";
            this.btn_Attr5Read.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr5Read.TabIndex = 1;
            this.btn_Attr5Read.Text = "Read";
            this.btn_Attr5Read.UseVisualStyleBackColor = true;
            this.btn_Attr5Read.Click += new System.EventHandler(this.btn_Attr5Read_Click);
            // 
            // dgv_Attr5
            // 
            this.dgv_Attr5.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Attr5.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column22,
            this.Column12,
            this.Column13,
            this.Column14,
            this.Column15,
            this.Column16});
            this.dgv_Attr5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Attr5.Location = new System.Drawing.Point(0, 0);
            this.dgv_Attr5.Name = "dgv_Attr5";
            this.dgv_Attr5.RowTemplate.Height = 23;
            this.dgv_Attr5.Size = new System.Drawing.Size(634, 430);
            this.dgv_Attr5.TabIndex = 3;
            this.dgv_Attr5.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.DataGridViewRowAdded);
            this.dgv_Attr5.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.DataGridViewRowRemoved);
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6Set);
            this.flowLayoutPanel6.Controls.Add(this.btn_Attr6Read);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(0, 430);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.flowLayoutPanel6.Size = new System.Drawing.Size(634, 45);
            this.flowLayoutPanel6.TabIndex = 3;
            // 
            // btn_Attr6Set
            // 
            this.btn_Attr6Set.Location = new System.Drawing.Point(520, 3);
            this.btn_Attr6Set.Name = "btn_Attr6Set";
            this.btn_Attr6Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr6Set.TabIndex = 0;
            this.btn_Attr6Set.Text = "Set";
            this.btn_Attr6Set.UseVisualStyleBackColor = true;
            this.btn_Attr6Set.Click += new System.EventHandler(this.btn_Attr6Set_Click);
            // 
            // btn_Attr6Read
            // 
            this.btn_Attr6Read.Location = new System.Drawing.Point(403, 3);
            this.btn_Attr6Read.Name = "btn_Attr6Read";
            this.btn_Attr6Read.Size = new System.Drawing.Size(111, 38);
            this.btn_Attr6Read.TabIndex = 1;
            this.btn_Attr6Read.Text = "Read";
            this.btn_Attr6Read.UseVisualStyleBackColor = true;
            this.btn_Attr6Read.Click += new System.EventHandler(this.btn_Attr6Read_Click);
            // 
            // dgv_Attr6
            // 
            this.dgv_Attr6.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_Attr6.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column23,
            this.Column17,
            this.Column18,
            this.Column19,
            this.Column20});
            this.dgv_Attr6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_Attr6.Location = new System.Drawing.Point(0, 0);
            this.dgv_Attr6.Name = "dgv_Attr6";
            this.dgv_Attr6.RowTemplate.Height = 23;
            this.dgv_Attr6.Size = new System.Drawing.Size(634, 430);
            this.dgv_Attr6.TabIndex = 4;
            // 
            // pl_Attr2
            // 
            this.pl_Attr2.Controls.Add(this.flowLayoutPanel1);
            this.pl_Attr2.Controls.Add(this.tb_Attr2);
            this.pl_Attr2.Controls.Add(this.lbl_Attr2);
            this.pl_Attr2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr2.Location = new System.Drawing.Point(3, 3);
            this.pl_Attr2.Name = "pl_Attr2";
            this.pl_Attr2.Size = new System.Drawing.Size(628, 78);
            this.pl_Attr2.TabIndex = 2;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btn_Attr2Read);
            this.flowLayoutPanel1.Controls.Add(this.btn_Attr2Set);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(457, 48);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // btn_Attr2Read
            // 
            this.btn_Attr2Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr2Read.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr2Read.Name = "btn_Attr2Read";
            this.btn_Attr2Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2Read.TabIndex = 0;
            this.btn_Attr2Read.Text = "Read";
            this.btn_Attr2Read.UseVisualStyleBackColor = true;
            this.btn_Attr2Read.Click += new System.EventHandler(this.btn_Attr2Read_Click);
            // 
            // btn_Attr2Set
            // 
            this.btn_Attr2Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr2Set.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btn_Attr2Set.Name = "btn_Attr2Set";
            this.btn_Attr2Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr2Set.TabIndex = 1;
            this.btn_Attr2Set.Text = "Set";
            this.btn_Attr2Set.UseVisualStyleBackColor = true;
            this.btn_Attr2Set.Click += new System.EventHandler(this.btn_Attr2Set_Click);
            // 
            // tb_Attr2
            // 
            this.tb_Attr2.Location = new System.Drawing.Point(21, 48);
            this.tb_Attr2.Name = "tb_Attr2";
            this.tb_Attr2.Size = new System.Drawing.Size(430, 22);
            this.tb_Attr2.TabIndex = 4;
            // 
            // lbl_Attr2
            // 
            this.lbl_Attr2.AutoSize = true;
            this.lbl_Attr2.Location = new System.Drawing.Point(18, 29);
            this.lbl_Attr2.Name = "lbl_Attr2";
            this.lbl_Attr2.Size = new System.Drawing.Size(63, 16);
            this.lbl_Attr2.TabIndex = 3;
            this.lbl_Attr2.Text = "Sysdescr";
            // 
            // pl_Attr3
            // 
            this.pl_Attr3.Controls.Add(this.flowLayoutPanel2);
            this.pl_Attr3.Controls.Add(this.tb_Attr3);
            this.pl_Attr3.Controls.Add(this.lbl_Attr3);
            this.pl_Attr3.Dock = System.Windows.Forms.DockStyle.Top;
            this.pl_Attr3.Location = new System.Drawing.Point(3, 81);
            this.pl_Attr3.Name = "pl_Attr3";
            this.pl_Attr3.Size = new System.Drawing.Size(628, 76);
            this.pl_Attr3.TabIndex = 3;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr3Read);
            this.flowLayoutPanel2.Controls.Add(this.btn_Attr3Set);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(457, 48);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(153, 23);
            this.flowLayoutPanel2.TabIndex = 5;
            // 
            // btn_Attr3Read
            // 
            this.btn_Attr3Read.Location = new System.Drawing.Point(0, 0);
            this.btn_Attr3Read.Margin = new System.Windows.Forms.Padding(0);
            this.btn_Attr3Read.Name = "btn_Attr3Read";
            this.btn_Attr3Read.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3Read.TabIndex = 0;
            this.btn_Attr3Read.Text = "Read";
            this.btn_Attr3Read.UseVisualStyleBackColor = true;
            this.btn_Attr3Read.Click += new System.EventHandler(this.btn_Attr3Read_Click);
            // 
            // btn_Attr3Set
            // 
            this.btn_Attr3Set.Location = new System.Drawing.Point(78, 0);
            this.btn_Attr3Set.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.btn_Attr3Set.Name = "btn_Attr3Set";
            this.btn_Attr3Set.Size = new System.Drawing.Size(75, 23);
            this.btn_Attr3Set.TabIndex = 1;
            this.btn_Attr3Set.Text = "Set";
            this.btn_Attr3Set.UseVisualStyleBackColor = true;
            this.btn_Attr3Set.Click += new System.EventHandler(this.btn_Attr3Set_Click);
            // 
            // tb_Attr3
            // 
            this.tb_Attr3.Location = new System.Drawing.Point(21, 48);
            this.tb_Attr3.Name = "tb_Attr3";
            this.tb_Attr3.Size = new System.Drawing.Size(430, 22);
            this.tb_Attr3.TabIndex = 4;
            // 
            // lbl_Attr3
            // 
            this.lbl_Attr3.AutoSize = true;
            this.lbl_Attr3.Location = new System.Drawing.Point(18, 29);
            this.lbl_Attr3.Name = "lbl_Attr3";
            this.lbl_Attr3.Size = new System.Drawing.Size(57, 16);
            this.lbl_Attr3.TabIndex = 3;
            this.lbl_Attr3.Text = "Ifnumber";
            // 
            // Column21
            // 
            this.Column21.HeaderText = "Index";
            this.Column21.Name = "Column21";
            this.Column21.ReadOnly = true;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Ifdescr";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Ifphysaddress";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Ifinoctets";
            this.Column3.Name = "Column3";
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Ifinucastpackets";
            this.Column4.Name = "Column4";
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Ifinnucastpackets";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column6
            // 
            this.Column6.HeaderText = "Ifinerrors";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column7
            // 
            this.Column7.HeaderText = "Ifinunknownprotos";
            this.Column7.Name = "Column7";
            this.Column7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column8
            // 
            this.Column8.HeaderText = "Ifoutoctets";
            this.Column8.Name = "Column8";
            this.Column8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Ifoutucastpackets";
            this.Column9.Name = "Column9";
            this.Column9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Ifoutnucastpackets";
            this.Column10.Name = "Column10";
            this.Column10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column24
            // 
            this.Column24.HeaderText = "Ifouterrors";
            this.Column24.Name = "Column24";
            this.Column24.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column11
            // 
            this.Column11.HeaderText = "IfoutQlen";
            this.Column11.Name = "Column11";
            this.Column11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column22
            // 
            this.Column22.HeaderText = "Index";
            this.Column22.Name = "Column22";
            this.Column22.ReadOnly = true;
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Neighbour id";
            this.Column12.Name = "Column12";
            this.Column12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Neighbour type";
            this.Column13.Name = "Column13";
            this.Column13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Device rank";
            this.Column14.Name = "Column14";
            this.Column14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Rssi";
            this.Column15.Name = "Column15";
            this.Column15.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Etx to parent";
            this.Column16.Name = "Column16";
            this.Column16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column23
            // 
            this.Column23.HeaderText = "Index";
            this.Column23.Name = "Column23";
            this.Column23.ReadOnly = true;
            // 
            // Column17
            // 
            this.Column17.HeaderText = "Neighbour id";
            this.Column17.Name = "Column17";
            this.Column17.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column18
            // 
            this.Column18.HeaderText = "Number of receptions";
            this.Column18.Name = "Column18";
            this.Column18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column19
            // 
            this.Column19.HeaderText = "Number of sucessful trans";
            this.Column19.Name = "Column19";
            this.Column19.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column20
            // 
            this.Column20.HeaderText = "Number of failed trans";
            this.Column20.Name = "Column20";
            this.Column20.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // WiSUNDiagnosticForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 554);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "WiSUNDiagnosticForm";
            this.Text = "WiSUNDiagnosticForm";
            this.Load += new System.EventHandler(this.WiSUNDiagnosticForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tp1.ResumeLayout(false);
            this.tp_Attr4.ResumeLayout(false);
            this.tp_Attr5.ResumeLayout(false);
            this.tp_Attr6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel15.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr4)).EndInit();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr5)).EndInit();
            this.flowLayoutPanel6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_Attr6)).EndInit();
            this.pl_Attr2.ResumeLayout(false);
            this.pl_Attr2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pl_Attr3.ResumeLayout(false);
            this.pl_Attr3.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tp1;
        private System.Windows.Forms.TabPage tp_Attr4;
        private System.Windows.Forms.TabPage tp_Attr5;
        private System.Windows.Forms.TabPage tp_Attr6;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel15;
        protected System.Windows.Forms.Button btn_Method1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.DataGridView dgv_Attr4;
        private System.Windows.Forms.Button btn_Attr4Set;
        private System.Windows.Forms.Button btn_Attr4Read;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Button btn_Attr5Set;
        private System.Windows.Forms.Button btn_Attr5Read;
        private System.Windows.Forms.DataGridView dgv_Attr5;
        private System.Windows.Forms.DataGridView dgv_Attr6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.Button btn_Attr6Set;
        private System.Windows.Forms.Button btn_Attr6Read;
        private System.Windows.Forms.Panel pl_Attr2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btn_Attr2Read;
        private System.Windows.Forms.Button btn_Attr2Set;
        private System.Windows.Forms.TextBox tb_Attr2;
        private System.Windows.Forms.Label lbl_Attr2;
        private System.Windows.Forms.Panel pl_Attr3;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btn_Attr3Read;
        private System.Windows.Forms.Button btn_Attr3Set;
        private System.Windows.Forms.TextBox tb_Attr3;
        private System.Windows.Forms.Label lbl_Attr3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column21;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column24;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column22;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column23;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column17;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column18;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column19;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column20;
    }
}
