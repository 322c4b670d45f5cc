namespace SmartSet.Forms.Read
{
    partial class DcuLoadProfileOfMeterForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        private System.Windows.Forms.TabPage tab_LoadProfile;
        private System.Windows.Forms.ListView lv_LoadProflie;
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

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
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
            this.tab_LoadProfile = new System.Windows.Forms.TabPage();
            this.lv_LoadProflie = new System.Windows.Forms.ListView();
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
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.panel1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.tab_AccessByTimeAndDevice.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cms_CheckAll.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tc_LoadProfile.SuspendLayout();
            this.tab_LoadProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_AccessByTimeAndDevice);
            this.tc_SelectAccess.Location = new System.Drawing.Point(3, 0);
            this.tc_SelectAccess.Size = new System.Drawing.Size(490, 142);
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
            this.rb_total.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_total.Location = new System.Drawing.Point(393, 83);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_userdefine.Location = new System.Drawing.Point(22, 5);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_storevalue.Location = new System.Drawing.Point(276, 83);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            this.rb_today.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_today.Location = new System.Drawing.Point(393, 49);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_lastweek.Location = new System.Drawing.Point(276, 49);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.rb_yesterday.Location = new System.Drawing.Point(393, 15);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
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
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 141);
            this.panel1.TabIndex = 20;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(515, 76);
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
            this.btn_read.Location = new System.Drawing.Point(515, 28);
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
            this.tab_AccessByTimeAndDevice.Size = new System.Drawing.Size(482, 113);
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
            this.splitContainer1.Size = new System.Drawing.Size(476, 107);
            this.splitContainer1.SplitterDistance = 279;
            this.splitContainer1.TabIndex = 1;
            // 
            // clb_LogicalDeviceNo
            // 
            this.clb_LogicalDeviceNo.ContextMenuStrip = this.cms_CheckAll;
            this.clb_LogicalDeviceNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clb_LogicalDeviceNo.FormattingEnabled = true;
            this.clb_LogicalDeviceNo.Location = new System.Drawing.Point(0, 0);
            this.clb_LogicalDeviceNo.Name = "clb_LogicalDeviceNo";
            this.clb_LogicalDeviceNo.Size = new System.Drawing.Size(279, 107);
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
            this.groupBox2.Size = new System.Drawing.Size(193, 107);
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
            this.fdp_FromTime.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DateYearMonthDay;
            this.fdp_FromTime.IsNull = false;
            this.fdp_FromTime.Location = new System.Drawing.Point(74, 26);
            this.fdp_FromTime.Name = "fdp_FromTime";
            this.fdp_FromTime.Readonly = true;
            this.fdp_FromTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_FromTime.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_FromTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_FromTime.TabIndex = 7;
            this.fdp_FromTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.MistyRose;
            // 
            // fdp_ToTime
            // 
            this.fdp_ToTime.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.DateYearMonthDay;
            this.fdp_ToTime.IsNull = false;
            this.fdp_ToTime.Location = new System.Drawing.Point(74, 67);
            this.fdp_ToTime.Name = "fdp_ToTime";
            this.fdp_ToTime.Readonly = true;
            this.fdp_ToTime.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_ToTime.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_ToTime.Size = new System.Drawing.Size(103, 20);
            this.fdp_ToTime.TabIndex = 8;
            this.fdp_ToTime.Theme = FarsiLibrary.Win.Enums.ThemeTypes.MistyRose;
            // 
            // tc_LoadProfile
            // 
            this.tc_LoadProfile.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_LoadProfile.Controls.Add(this.tab_LoadProfile);
            this.tc_LoadProfile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_LoadProfile.Location = new System.Drawing.Point(0, 141);
            this.tc_LoadProfile.Name = "tc_LoadProfile";
            this.tc_LoadProfile.SelectedIndex = 0;
            this.tc_LoadProfile.Size = new System.Drawing.Size(625, 390);
            this.tc_LoadProfile.TabIndex = 22;
            // 
            // tab_LoadProfile
            // 
            this.tab_LoadProfile.BackColor = System.Drawing.SystemColors.Control;
            this.tab_LoadProfile.Controls.Add(this.lv_LoadProflie);
            this.tab_LoadProfile.Location = new System.Drawing.Point(4, 28);
            this.tab_LoadProfile.Name = "tab_LoadProfile";
            this.tab_LoadProfile.Padding = new System.Windows.Forms.Padding(3);
            this.tab_LoadProfile.Size = new System.Drawing.Size(617, 358);
            this.tab_LoadProfile.TabIndex = 0;
            this.tab_LoadProfile.Text = "Detail";
            // 
            // lv_LoadProflie
            // 
            this.lv_LoadProflie.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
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
            this.lv_LoadProflie.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_LoadProflie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_LoadProflie.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_LoadProflie.FullRowSelect = true;
            this.lv_LoadProflie.GridLines = true;
            this.lv_LoadProflie.Location = new System.Drawing.Point(3, 3);
            this.lv_LoadProflie.Name = "lv_LoadProflie";
            this.lv_LoadProflie.ShowItemToolTips = true;
            this.lv_LoadProflie.Size = new System.Drawing.Size(611, 352);
            this.lv_LoadProflie.TabIndex = 1;
            this.lv_LoadProflie.UseCompatibleStateImageBehavior = false;
            this.lv_LoadProflie.View = System.Windows.Forms.View.Details;
            this.lv_LoadProflie.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_LoadProflie_ColumnClick);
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
            // DcuLoadProfileOfMeterForm
            // 
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tc_LoadProfile);
            this.Controls.Add(this.panel1);
            this.Name = "DcuLoadProfileOfMeterForm";
            this.Load += new System.EventHandler(this.DcuMultiBillingDataForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.Controls.SetChildIndex(this.tc_LoadProfile, 0);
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
            this.splitContainer1.ResumeLayout(false);
            this.cms_CheckAll.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tc_LoadProfile.ResumeLayout(false);
            this.tab_LoadProfile.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
