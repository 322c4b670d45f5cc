namespace SmartSet.Forms.Dcu
{
    partial class CamelDcuLoadProfileOfMeterForm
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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bt_ReadAll = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tab_AccessByTimeAndDevice = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.clb_LogicalDeviceNo = new System.Windows.Forms.CheckedListBox();
            this.cms_CheckAll = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_CheckAll = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_FromTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_ToTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tc_LoadProfile = new System.Windows.Forms.TabControl();
            this.tp_Detial = new System.Windows.Forms.TabPage();
            this.lv_DCU = new System.Windows.Forms.ListView();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.tp_WC = new System.Windows.Forms.TabPage();
            this.lv_WC = new System.Windows.Forms.ListView();
            this.columnHeader75 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader87 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader54 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader55 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader56 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader57 = new System.Windows.Forms.ColumnHeader();
            this.tp_CT = new System.Windows.Forms.TabPage();
            this.lv_CT = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.tab_Range = new System.Windows.Forms.TabPage();
            this.dp_EndTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.dp_StartTime = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tb_EndTime = new System.Windows.Forms.TextBox();
            this.tb_StartTime = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_dataindex = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_Attribute = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_obis = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_class = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_toMeterNo = new System.Windows.Forms.TextBox();
            this.tb_fromMeterNo = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_AccessByTimeAndDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cms_CheckAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tc_LoadProfile.SuspendLayout();
            this.tp_Detial.SuspendLayout();
            this.tp_WC.SuspendLayout();
            this.tp_CT.SuspendLayout();
            this.tab_Range.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_AccessByTimeAndDevice);
            this.tc_SelectAccess.Controls.Add(this.tab_Range);
            this.tc_SelectAccess.Location = new System.Drawing.Point(3, 0);
            this.tc_SelectAccess.Size = new System.Drawing.Size(490, 142);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_Range, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_AccessByTimeAndDevice, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByEntry, 0);
            this.tc_SelectAccess.Controls.SetChildIndex(this.tab_ByTime, 0);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(482, 113);
            // 
            // rb_total
            // 
            this.rb_total.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_total.Location = new System.Drawing.Point(393, 83);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_userdefine.Location = new System.Drawing.Point(22, 5);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_storevalue.Location = new System.Drawing.Point(276, 83);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.groupBox1.Location = new System.Drawing.Point(11, 5);
            this.groupBox1.Size = new System.Drawing.Size(255, 104);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(182, 50);
            this.btn_Save.Size = new System.Drawing.Size(59, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 55);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 25);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(66, 22);
            this.fdp_from.Size = new System.Drawing.Size(107, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(66, 53);
            this.fdp_to.Size = new System.Drawing.Size(107, 20);
            // 
            // rb_today
            // 
            this.rb_today.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_today.Location = new System.Drawing.Point(393, 49);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_lastweek.Location = new System.Drawing.Point(276, 49);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_yesterday.Location = new System.Drawing.Point(393, 15);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.rb_lastmonth.Location = new System.Drawing.Point(276, 15);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(482, 113);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(272, 4);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(11, 7);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(163, 6);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(11, 32);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(319, 83);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(11, 82);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(163, 83);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(11, 57);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(163, 56);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(287, 86);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(163, 31);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(66, 78);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_ReadAll);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 141);
            this.panel1.TabIndex = 20;
            // 
            // bt_ReadAll
            // 
            this.bt_ReadAll.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_ReadAll.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ReadAll.Location = new System.Drawing.Point(514, 105);
            this.bt_ReadAll.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_ReadAll.Name = "bt_ReadAll";
            this.bt_ReadAll.Size = new System.Drawing.Size(90, 28);
            this.bt_ReadAll.TabIndex = 4;
            this.bt_ReadAll.Text = "Read All";
            this.bt_ReadAll.UseVisualStyleBackColor = true;
            this.bt_ReadAll.Click += new System.EventHandler(this.bt_ReadAll_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(514, 61);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 36);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(514, 15);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(90, 36);
            this.btn_read.TabIndex = 2;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(163, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // tab_AccessByTimeAndDevice
            // 
            this.tab_AccessByTimeAndDevice.Controls.Add(this.splitContainer1);
            this.tab_AccessByTimeAndDevice.Location = new System.Drawing.Point(4, 25);
            this.tab_AccessByTimeAndDevice.Name = "tab_AccessByTimeAndDevice";
            this.tab_AccessByTimeAndDevice.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AccessByTimeAndDevice.Size = new System.Drawing.Size(551, 179);
            this.tab_AccessByTimeAndDevice.TabIndex = 2;
            this.tab_AccessByTimeAndDevice.Text = "Access by device & time";
            this.tab_AccessByTimeAndDevice.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clb_LogicalDeviceNo);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox2);
            this.splitContainer1.Size = new System.Drawing.Size(545, 173);
            this.splitContainer1.SplitterDistance = 314;
            this.splitContainer1.TabIndex = 1;
            // 
            // clb_LogicalDeviceNo
            // 
            this.clb_LogicalDeviceNo.ContextMenuStrip = this.cms_CheckAll;
            this.clb_LogicalDeviceNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_LogicalDeviceNo.FormattingEnabled = true;
            this.clb_LogicalDeviceNo.Location = new System.Drawing.Point(0, 0);
            this.clb_LogicalDeviceNo.Name = "clb_LogicalDeviceNo";
            this.clb_LogicalDeviceNo.Size = new System.Drawing.Size(314, 173);
            this.clb_LogicalDeviceNo.TabIndex = 0;
            // 
            // cms_CheckAll
            // 
            this.cms_CheckAll.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_CheckAll,
            this.refreshToolStripMenuItem});
            this.cms_CheckAll.Name = "cms_CheckAll";
            this.cms_CheckAll.Size = new System.Drawing.Size(129, 48);
            // 
            // tsmi_CheckAll
            // 
            this.tsmi_CheckAll.Name = "tsmi_CheckAll";
            this.tsmi_CheckAll.Size = new System.Drawing.Size(128, 22);
            this.tsmi_CheckAll.Text = "Check all";
            this.tsmi_CheckAll.Click += new System.EventHandler(this.tsmi_CheckAll_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.refreshToolStripMenuItem.Text = "Refresh";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ck_AccessByTime);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.fdp_FromTime);
            this.groupBox2.Controls.Add(this.fdp_ToTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(227, 173);
            this.groupBox2.TabIndex = 30;
            this.groupBox2.TabStop = false;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Checked = true;
            this.ck_AccessByTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_AccessByTime.Location = new System.Drawing.Point(10, -1);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(121, 20);
            this.ck_AccessByTime.TabIndex = 9;
            this.ck_AccessByTime.Text = "Access by Time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            this.ck_AccessByTime.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(15, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 27;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(15, 28);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 26;
            this.label6.Text = "From:";
            // 
            // fdp_FromTime
            // 
            this.fdp_FromTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_FromTime.IsNull = false;
            this.fdp_FromTime.Location = new System.Drawing.Point(74, 26);
            this.fdp_FromTime.Name = "fdp_FromTime";
            this.fdp_FromTime.Readonly = true;
            this.fdp_FromTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_FromTime.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_FromTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_FromTime.TabIndex = 7;
            this.fdp_FromTime.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_ToTime
            // 
            this.fdp_ToTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_ToTime.IsNull = false;
            this.fdp_ToTime.Location = new System.Drawing.Point(74, 67);
            this.fdp_ToTime.Name = "fdp_ToTime";
            this.fdp_ToTime.Readonly = true;
            this.fdp_ToTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_ToTime.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_ToTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_ToTime.TabIndex = 8;
            this.fdp_ToTime.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // tc_LoadProfile
            // 
            this.tc_LoadProfile.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_LoadProfile.Controls.Add(this.tp_Detial);
            this.tc_LoadProfile.Controls.Add(this.tp_WC);
            this.tc_LoadProfile.Controls.Add(this.tp_CT);
            this.tc_LoadProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_LoadProfile.Location = new System.Drawing.Point(0, 141);
            this.tc_LoadProfile.Name = "tc_LoadProfile";
            this.tc_LoadProfile.SelectedIndex = 0;
            this.tc_LoadProfile.Size = new System.Drawing.Size(625, 390);
            this.tc_LoadProfile.TabIndex = 22;
            // 
            // tp_Detial
            // 
            this.tp_Detial.Controls.Add(this.lv_DCU);
            this.tp_Detial.Location = new System.Drawing.Point(4, 28);
            this.tp_Detial.Name = "tp_Detial";
            this.tp_Detial.Size = new System.Drawing.Size(617, 358);
            this.tp_Detial.TabIndex = 2;
            this.tp_Detial.Text = "Detial";
            this.tp_Detial.UseVisualStyleBackColor = true;
            // 
            // lv_DCU
            // 
            this.lv_DCU.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader31,
            this.columnHeader32,
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36,
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39});
            this.lv_DCU.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_DCU.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_DCU.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_DCU.FullRowSelect = true;
            this.lv_DCU.GridLines = true;
            this.lv_DCU.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_DCU.Location = new System.Drawing.Point(0, 0);
            this.lv_DCU.Name = "lv_DCU";
            this.lv_DCU.ShowItemToolTips = true;
            this.lv_DCU.Size = new System.Drawing.Size(617, 358);
            this.lv_DCU.TabIndex = 2;
            this.lv_DCU.UseCompatibleStateImageBehavior = false;
            this.lv_DCU.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Meter No.";
            this.columnHeader20.Width = 80;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "Billing Datetime";
            this.columnHeader21.Width = 131;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "T0";
            this.columnHeader22.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader22.Width = 57;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "T1";
            this.columnHeader23.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader23.Width = 58;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "T2";
            this.columnHeader24.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader24.Width = 57;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "T3";
            this.columnHeader25.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader25.Width = 56;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "T4";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader31.Width = 57;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "T5";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "T6";
            this.columnHeader33.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "T7";
            this.columnHeader34.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "T8";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "T9";
            this.columnHeader36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "T10";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "T11";
            this.columnHeader38.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "T12";
            this.columnHeader39.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tp_WC
            // 
            this.tp_WC.BackColor = System.Drawing.SystemColors.Control;
            this.tp_WC.Controls.Add(this.lv_WC);
            this.tp_WC.Location = new System.Drawing.Point(4, 28);
            this.tp_WC.Name = "tp_WC";
            this.tp_WC.Padding = new System.Windows.Forms.Padding(3);
            this.tp_WC.Size = new System.Drawing.Size(617, 358);
            this.tp_WC.TabIndex = 0;
            this.tp_WC.Text = "WC";
            // 
            // lv_WC
            // 
            this.lv_WC.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader75,
            this.columnHeader87,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28,
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader54,
            this.columnHeader55,
            this.columnHeader56,
            this.columnHeader57});
            this.lv_WC.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_WC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_WC.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_WC.FullRowSelect = true;
            this.lv_WC.GridLines = true;
            this.lv_WC.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_WC.Location = new System.Drawing.Point(3, 3);
            this.lv_WC.Name = "lv_WC";
            this.lv_WC.ShowItemToolTips = true;
            this.lv_WC.Size = new System.Drawing.Size(611, 352);
            this.lv_WC.TabIndex = 1;
            this.lv_WC.UseCompatibleStateImageBehavior = false;
            this.lv_WC.View = System.Windows.Forms.View.Details;
            this.lv_WC.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_LoadProflie_ColumnClick);
            // 
            // columnHeader75
            // 
            this.columnHeader75.Text = "Meter No.";
            this.columnHeader75.Width = 80;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Billing Datetime";
            this.columnHeader87.Width = 131;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "T0";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 57;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "T1";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 58;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "T2";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 57;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "T3";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader5.Width = 56;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "T4";
            this.columnHeader26.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader26.Width = 57;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "T5";
            this.columnHeader27.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "T6";
            this.columnHeader28.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "T7";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "T8";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader54
            // 
            this.columnHeader54.Text = "T9";
            this.columnHeader54.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader55
            // 
            this.columnHeader55.Text = "T10";
            this.columnHeader55.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader56
            // 
            this.columnHeader56.Text = "T11";
            this.columnHeader56.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader57
            // 
            this.columnHeader57.Text = "T12";
            this.columnHeader57.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tp_CT
            // 
            this.tp_CT.Controls.Add(this.lv_CT);
            this.tp_CT.Location = new System.Drawing.Point(4, 28);
            this.tp_CT.Name = "tp_CT";
            this.tp_CT.Size = new System.Drawing.Size(617, 358);
            this.tp_CT.TabIndex = 1;
            this.tp_CT.Text = "CT";
            this.tp_CT.UseVisualStyleBackColor = true;
            // 
            // lv_CT
            // 
            this.lv_CT.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19});
            this.lv_CT.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_CT.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CT.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_CT.FullRowSelect = true;
            this.lv_CT.GridLines = true;
            this.lv_CT.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lv_CT.Location = new System.Drawing.Point(0, 0);
            this.lv_CT.Name = "lv_CT";
            this.lv_CT.ShowItemToolTips = true;
            this.lv_CT.Size = new System.Drawing.Size(617, 358);
            this.lv_CT.TabIndex = 2;
            this.lv_CT.UseCompatibleStateImageBehavior = false;
            this.lv_CT.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Meter No.";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Billing Datetime";
            this.columnHeader6.Width = 131;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "T0";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 57;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T1";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 58;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "T2";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 57;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "T3";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 56;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "T4";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader11.Width = 57;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "T5";
            this.columnHeader12.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "T6";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "T7";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "T8";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "T9";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "T10";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "T11";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "T12";
            this.columnHeader19.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tab_Range
            // 
            this.tab_Range.Controls.Add(this.dp_EndTime);
            this.tab_Range.Controls.Add(this.dp_StartTime);
            this.tab_Range.Controls.Add(this.tb_EndTime);
            this.tab_Range.Controls.Add(this.tb_StartTime);
            this.tab_Range.Controls.Add(this.label7);
            this.tab_Range.Controls.Add(this.label12);
            this.tab_Range.Controls.Add(this.tb_dataindex);
            this.tab_Range.Controls.Add(this.label11);
            this.tab_Range.Controls.Add(this.tb_Attribute);
            this.tab_Range.Controls.Add(this.label10);
            this.tab_Range.Controls.Add(this.tb_obis);
            this.tab_Range.Controls.Add(this.label9);
            this.tab_Range.Controls.Add(this.tb_class);
            this.tab_Range.Controls.Add(this.label8);
            this.tab_Range.Controls.Add(this.tb_toMeterNo);
            this.tab_Range.Controls.Add(this.tb_fromMeterNo);
            this.tab_Range.Controls.Add(this.label3);
            this.tab_Range.Controls.Add(this.label4);
            this.tab_Range.Location = new System.Drawing.Point(4, 25);
            this.tab_Range.Name = "tab_Range";
            this.tab_Range.Size = new System.Drawing.Size(482, 113);
            this.tab_Range.TabIndex = 3;
            this.tab_Range.Text = "Access by Range";
            this.tab_Range.UseVisualStyleBackColor = true;
            // 
            // dp_EndTime
            // 
            this.dp_EndTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)2;
            this.dp_EndTime.IsNull = false;
            this.dp_EndTime.Location = new System.Drawing.Point(138, 89);
            this.dp_EndTime.Name = "dp_EndTime";
            this.dp_EndTime.Readonly = true;
            this.dp_EndTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.dp_EndTime.SelectedDateTime = new System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            this.dp_EndTime.Size = new System.Drawing.Size(138, 20);
            this.dp_EndTime.TabIndex = 26;
            this.dp_EndTime.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // dp_StartTime
            // 
            this.dp_StartTime.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)2;
            this.dp_StartTime.IsNull = false;
            this.dp_StartTime.Location = new System.Drawing.Point(138, 61);
            this.dp_StartTime.Name = "dp_StartTime";
            this.dp_StartTime.Readonly = true;
            this.dp_StartTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.dp_StartTime.SelectedDateTime = new System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.dp_StartTime.Size = new System.Drawing.Size(138, 20);
            this.dp_StartTime.TabIndex = 25;
            this.dp_StartTime.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // tb_EndTime
            // 
            this.tb_EndTime.Location = new System.Drawing.Point(102, 90);
            this.tb_EndTime.Name = "tb_EndTime";
            this.tb_EndTime.Size = new System.Drawing.Size(13, 22);
            this.tb_EndTime.TabIndex = 24;
            this.tb_EndTime.Visible = false;
            // 
            // tb_StartTime
            // 
            this.tb_StartTime.Location = new System.Drawing.Point(102, 61);
            this.tb_StartTime.Name = "tb_StartTime";
            this.tb_StartTime.Size = new System.Drawing.Size(13, 22);
            this.tb_StartTime.TabIndex = 23;
            this.tb_StartTime.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(20, 93);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(67, 16);
            this.label7.TabIndex = 22;
            this.label7.Text = "End Time:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 64);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(72, 16);
            this.label12.TabIndex = 21;
            this.label12.Text = "Start Time:";
            // 
            // tb_dataindex
            // 
            this.tb_dataindex.Location = new System.Drawing.Point(443, 98);
            this.tb_dataindex.Name = "tb_dataindex";
            this.tb_dataindex.Size = new System.Drawing.Size(25, 22);
            this.tb_dataindex.TabIndex = 20;
            this.tb_dataindex.Text = "0";
            this.tb_dataindex.Visible = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(363, 101);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(74, 16);
            this.label11.TabIndex = 19;
            this.label11.Text = "Data index:";
            this.label11.Visible = false;
            // 
            // tb_Attribute
            // 
            this.tb_Attribute.Location = new System.Drawing.Point(325, 98);
            this.tb_Attribute.Name = "tb_Attribute";
            this.tb_Attribute.Size = new System.Drawing.Size(32, 22);
            this.tb_Attribute.TabIndex = 18;
            this.tb_Attribute.Text = "2";
            this.tb_Attribute.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(258, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 16);
            this.label10.TabIndex = 17;
            this.label10.Text = "Atrribute:";
            this.label10.Visible = false;
            // 
            // tb_obis
            // 
            this.tb_obis.Location = new System.Drawing.Point(119, 98);
            this.tb_obis.Name = "tb_obis";
            this.tb_obis.Size = new System.Drawing.Size(133, 22);
            this.tb_obis.TabIndex = 16;
            this.tb_obis.Visible = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(83, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 16);
            this.label9.TabIndex = 15;
            this.label9.Text = "Obis:";
            this.label9.Visible = false;
            // 
            // tb_class
            // 
            this.tb_class.Location = new System.Drawing.Point(47, 98);
            this.tb_class.Name = "tb_class";
            this.tb_class.Size = new System.Drawing.Size(23, 22);
            this.tb_class.TabIndex = 14;
            this.tb_class.Text = "7";
            this.tb_class.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(7, 101);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 13;
            this.label8.Text = "Class:";
            this.label8.Visible = false;
            // 
            // tb_toMeterNo
            // 
            this.tb_toMeterNo.Location = new System.Drawing.Point(138, 33);
            this.tb_toMeterNo.Name = "tb_toMeterNo";
            this.tb_toMeterNo.Size = new System.Drawing.Size(321, 22);
            this.tb_toMeterNo.TabIndex = 11;
            // 
            // tb_fromMeterNo
            // 
            this.tb_fromMeterNo.Location = new System.Drawing.Point(138, 4);
            this.tb_fromMeterNo.Name = "tb_fromMeterNo";
            this.tb_fromMeterNo.Size = new System.Drawing.Size(321, 22);
            this.tb_fromMeterNo.TabIndex = 10;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 36);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 16);
            this.label3.TabIndex = 9;
            this.label3.Text = "To MeterNo:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(20, 7);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 16);
            this.label4.TabIndex = 8;
            this.label4.Text = "From MeterNo:";
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // CamelDcuLoadProfileOfMeterForm
            // 
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tc_LoadProfile);
            this.Controls.Add(this.panel1);
            this.Name = "CamelDcuLoadProfileOfMeterForm";
            this.Load += new System.EventHandler(this.DcuMultiBillingDataForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tc_LoadProfile, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.tab_AccessByTimeAndDevice.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cms_CheckAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tc_LoadProfile.ResumeLayout(false);
            this.tp_Detial.ResumeLayout(false);
            this.tp_WC.ResumeLayout(false);
            this.tp_CT.ResumeLayout(false);
            this.tab_Range.ResumeLayout(false);
            this.tab_Range.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tab_AccessByTimeAndDevice;
        private System.Windows.Forms.CheckedListBox clb_LogicalDeviceNo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        public System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox ck_AccessByTime;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_FromTime;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_ToTime;
        private System.Windows.Forms.ContextMenuStrip cms_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem tsmi_CheckAll;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.TabControl tc_LoadProfile;
        private System.Windows.Forms.TabPage tp_WC;
        private System.Windows.Forms.ListView lv_WC;
        private System.Windows.Forms.ColumnHeader columnHeader75;
        private System.Windows.Forms.ColumnHeader columnHeader87;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader54;
        private System.Windows.Forms.ColumnHeader columnHeader55;
        private System.Windows.Forms.ColumnHeader columnHeader56;
        private System.Windows.Forms.ColumnHeader columnHeader57;
        private System.Windows.Forms.TabPage tab_Range;
        public System.Windows.Forms.TextBox tb_toMeterNo;
        public System.Windows.Forms.TextBox tb_fromMeterNo;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_dataindex;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_Attribute;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_obis;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_class;
        private System.Windows.Forms.Label label8;
        public System.Windows.Forms.TextBox tb_EndTime;
        public System.Windows.Forms.TextBox tb_StartTime;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label12;
        public FarsiLibrary.Win.Controls.FADatePicker dp_EndTime;
        public FarsiLibrary.Win.Controls.FADatePicker dp_StartTime;
        private System.Windows.Forms.Button bt_ReadAll;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.TabPage tp_CT;
        private System.Windows.Forms.ListView lv_CT;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.TabPage tp_Detial;
        private System.Windows.Forms.ListView lv_DCU;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
    }
}
