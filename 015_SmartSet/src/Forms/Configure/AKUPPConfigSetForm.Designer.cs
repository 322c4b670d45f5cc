namespace SmartSet.Forms.Configure
{
    partial class AKUPPConfigSetForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AKUPPConfigSetForm));
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_sethhu = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.btn_modify = new System.Windows.Forms.Button();
            this.btn_delete = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.cb_ButtonBillingControl = new System.Windows.Forms.ComboBox();
            this.cb_CommandBillingControl = new System.Windows.Forms.ComboBox();
            this.txtButtonDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.txtSrollingDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.tb_DemandResetDay = new System.Windows.Forms.NumericUpDown();
            this.ck_ButtonDisplayTime = new System.Windows.Forms.CheckBox();
            this.ck_displayList = new System.Windows.Forms.CheckBox();
            this.ck_ActivityCalendar = new System.Windows.Forms.CheckBox();
            this.cbxScrollingDisplayTime = new System.Windows.Forms.CheckBox();
            this.pnl_ActivtyCalendar = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.ck_actdate = new System.Windows.Forms.CheckBox();
            this.fdp_actdate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.dtp_acttime = new System.Windows.Forms.DateTimePicker();
            this.label6 = new System.Windows.Forms.Label();
            this.pnl_tariff = new System.Windows.Forms.Panel();
            this.pnl_TOD8 = new System.Windows.Forms.Panel();
            this.cb_t8 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.starttime8 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD7 = new System.Windows.Forms.Panel();
            this.cb_t7 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.starttime7 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD6 = new System.Windows.Forms.Panel();
            this.cb_t6 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.starttime6 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD4 = new System.Windows.Forms.Panel();
            this.cb_t4 = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.starttime4 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD3 = new System.Windows.Forms.Panel();
            this.cb_t3 = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.starttime3 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD5 = new System.Windows.Forms.Panel();
            this.cb_t5 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.starttime5 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD2 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.cb_t2 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.starttime2 = new System.Windows.Forms.DateTimePicker();
            this.pnl_TOD1 = new System.Windows.Forms.Panel();
            this.cb_t1 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.starttime1 = new System.Windows.Forms.DateTimePicker();
            this.cb_todnum = new System.Windows.Forms.ComboBox();
            this.cb_tnum = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.ck_ButtonBilling = new System.Windows.Forms.CheckBox();
            this.ck_ProfileCapturePeriod = new System.Windows.Forms.CheckBox();
            this.ck_DemandPeriod = new System.Windows.Forms.CheckBox();
            this.ck_DateTime = new System.Windows.Forms.CheckBox();
            this.tb_MeterSerialNo = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.pnl_displaylist = new System.Windows.Forms.SplitContainer();
            this.groupBox19 = new System.Windows.Forms.GroupBox();
            this.lvDisplayListItems = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rb_BtnDisplay = new System.Windows.Forms.RadioButton();
            this.rb_ScrollDisplay = new System.Windows.Forms.RadioButton();
            this.rb_ProgOrEventParam = new System.Windows.Forms.RadioButton();
            this.gb_ScrollDisplay = new System.Windows.Forms.GroupBox();
            this.lv_ScrollDisplay = new System.Windows.Forms.ListView();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.gb_BtnDisplay = new System.Windows.Forms.GroupBox();
            this.lv_BtnDisplay = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cb_Sel = new System.Windows.Forms.CheckBox();
            this.btnAddDisplay = new System.Windows.Forms.Button();
            this.btnDelDisplay = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_myExit = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtButtonDisplayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrollingDisplayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_DemandResetDay)).BeginInit();
            this.pnl_ActivtyCalendar.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.panel9.SuspendLayout();
            this.pnl_tariff.SuspendLayout();
            this.pnl_TOD8.SuspendLayout();
            this.pnl_TOD7.SuspendLayout();
            this.pnl_TOD6.SuspendLayout();
            this.pnl_TOD4.SuspendLayout();
            this.pnl_TOD3.SuspendLayout();
            this.pnl_TOD5.SuspendLayout();
            this.pnl_TOD2.SuspendLayout();
            this.pnl_TOD1.SuspendLayout();
            this.pnl_displaylist.Panel1.SuspendLayout();
            this.pnl_displaylist.Panel2.SuspendLayout();
            this.pnl_displaylist.SuspendLayout();
            this.groupBox19.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_ScrollDisplay.SuspendLayout();
            this.gb_BtnDisplay.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_myExit);
            this.panel1.Controls.Add(this.btn_save);
            this.panel1.Controls.Add(this.btn_delete);
            this.panel1.Controls.Add(this.btn_modify);
            this.panel1.Controls.Add(this.btn_sethhu);
            this.panel1.Controls.Add(this.btn_Add);
            this.panel1.Location = new System.Drawing.Point(0, 590);
            this.panel1.Size = new System.Drawing.Size(1007, 46);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Add, 0);
            this.panel1.Controls.SetChildIndex(this.btn_sethhu, 0);
            this.panel1.Controls.SetChildIndex(this.btn_modify, 0);
            this.panel1.Controls.SetChildIndex(this.btn_delete, 0);
            this.panel1.Controls.SetChildIndex(this.btn_save, 0);
            this.panel1.Controls.SetChildIndex(this.btn_myExit, 0);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(4051, 4);
            this.btn_exit.Size = new System.Drawing.Size(91, 35);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(13798, 6);
            this.btn_read.Size = new System.Drawing.Size(82, 32);
            this.btn_read.Text = "Modify";
            this.btn_read.Click += new System.EventHandler(this.btn_modifiy_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(13909, 8);
            this.btn_Set.Size = new System.Drawing.Size(82, 32);
            this.btn_Set.Text = "Delete";
            this.btn_Set.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(1007, 590);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.splitContainer3);
            this.tabPage1.Size = new System.Drawing.Size(999, 561);
            this.tabPage1.Text = "Config File";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Add.Location = new System.Drawing.Point(38, 8);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(82, 32);
            this.btn_Add.TabIndex = 3;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_sethhu
            // 
            this.btn_sethhu.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_sethhu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_sethhu.Location = new System.Drawing.Point(342, 8);
            this.btn_sethhu.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_sethhu.Name = "btn_sethhu";
            this.btn_sethhu.Size = new System.Drawing.Size(91, 32);
            this.btn_sethhu.TabIndex = 7;
            this.btn_sethhu.Text = "Send to HHU";
            this.btn_sethhu.UseVisualStyleBackColor = true;
            this.btn_sethhu.Click += new System.EventHandler(this.btn_sethhu_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(200, 100);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.Location = new System.Drawing.Point(0, 0);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(104, 24);
            this.radioButton1.TabIndex = 0;
            // 
            // radioButton2
            // 
            this.radioButton2.Location = new System.Drawing.Point(0, 0);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(104, 24);
            this.radioButton2.TabIndex = 0;
            // 
            // radioButton3
            // 
            this.radioButton3.Location = new System.Drawing.Point(0, 0);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(104, 24);
            this.radioButton3.TabIndex = 0;
            // 
            // btn_modify
            // 
            this.btn_modify.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_modify.Location = new System.Drawing.Point(137, 8);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(82, 32);
            this.btn_modify.TabIndex = 12;
            this.btn_modify.Text = "Modify";
            this.btn_modify.UseVisualStyleBackColor = true;
            this.btn_modify.Click += new System.EventHandler(this.btn_modifiy_Click);
            // 
            // btn_delete
            // 
            this.btn_delete.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_delete.Location = new System.Drawing.Point(236, 8);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(82, 32);
            this.btn_delete.TabIndex = 13;
            this.btn_delete.Text = "Delete";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2.Controls.Add(this.pnl_displaylist);
            this.splitContainer3.Size = new System.Drawing.Size(993, 555);
            this.splitContainer3.SplitterDistance = 607;
            this.splitContainer3.TabIndex = 1;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.listView1);
            this.splitContainer4.Panel2.Controls.Add(this.panel7);
            this.splitContainer4.Size = new System.Drawing.Size(607, 555);
            this.splitContainer4.SplitterDistance = 248;
            this.splitContainer4.TabIndex = 0;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24,
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader1,
            this.columnHeader27,
            this.columnHeader2,
            this.columnHeader3});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(0, 0);
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(607, 248);
            this.listView1.TabIndex = 3;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Meter serial NO.";
            this.columnHeader22.Width = 119;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Datetime";
            this.columnHeader23.Width = 68;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Demand Rese Day";
            this.columnHeader24.Width = 103;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Command Billing Control";
            this.columnHeader25.Width = 121;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "Button Billing Control";
            this.columnHeader26.Width = 80;
            // 
            // columnHeader1
            // 
            this.columnHeader1.DisplayIndex = 6;
            this.columnHeader1.Text = "Display Time";
            // 
            // columnHeader27
            // 
            this.columnHeader27.DisplayIndex = 5;
            this.columnHeader27.Text = "Activity calendar";
            this.columnHeader27.Width = 127;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Srolling Display List";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Button Display List";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupBox6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel7.Location = new System.Drawing.Point(0, 0);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(607, 303);
            this.panel7.TabIndex = 2;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cb_ButtonBillingControl);
            this.groupBox6.Controls.Add(this.cb_CommandBillingControl);
            this.groupBox6.Controls.Add(this.txtButtonDisplayTime);
            this.groupBox6.Controls.Add(this.txtSrollingDisplayTime);
            this.groupBox6.Controls.Add(this.tb_DemandResetDay);
            this.groupBox6.Controls.Add(this.ck_ButtonDisplayTime);
            this.groupBox6.Controls.Add(this.ck_displayList);
            this.groupBox6.Controls.Add(this.ck_ActivityCalendar);
            this.groupBox6.Controls.Add(this.cbxScrollingDisplayTime);
            this.groupBox6.Controls.Add(this.pnl_ActivtyCalendar);
            this.groupBox6.Controls.Add(this.ck_ButtonBilling);
            this.groupBox6.Controls.Add(this.ck_ProfileCapturePeriod);
            this.groupBox6.Controls.Add(this.ck_DemandPeriod);
            this.groupBox6.Controls.Add(this.ck_DateTime);
            this.groupBox6.Controls.Add(this.tb_MeterSerialNo);
            this.groupBox6.Controls.Add(this.label25);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(0, 0);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(607, 303);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Config item";
            // 
            // cb_ButtonBillingControl
            // 
            this.cb_ButtonBillingControl.FormattingEnabled = true;
            this.cb_ButtonBillingControl.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_ButtonBillingControl.Location = new System.Drawing.Point(212, 154);
            this.cb_ButtonBillingControl.Name = "cb_ButtonBillingControl";
            this.cb_ButtonBillingControl.Size = new System.Drawing.Size(62, 24);
            this.cb_ButtonBillingControl.TabIndex = 21;
            this.cb_ButtonBillingControl.Text = "Disable";
            // 
            // cb_CommandBillingControl
            // 
            this.cb_CommandBillingControl.FormattingEnabled = true;
            this.cb_CommandBillingControl.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_CommandBillingControl.Location = new System.Drawing.Point(212, 120);
            this.cb_CommandBillingControl.Name = "cb_CommandBillingControl";
            this.cb_CommandBillingControl.Size = new System.Drawing.Size(62, 24);
            this.cb_CommandBillingControl.TabIndex = 20;
            this.cb_CommandBillingControl.Text = "Disable";
            // 
            // txtButtonDisplayTime
            // 
            this.txtButtonDisplayTime.Location = new System.Drawing.Point(220, 215);
            this.txtButtonDisplayTime.Name = "txtButtonDisplayTime";
            this.txtButtonDisplayTime.Size = new System.Drawing.Size(54, 22);
            this.txtButtonDisplayTime.TabIndex = 19;
            this.txtButtonDisplayTime.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // txtSrollingDisplayTime
            // 
            this.txtSrollingDisplayTime.Location = new System.Drawing.Point(220, 184);
            this.txtSrollingDisplayTime.Name = "txtSrollingDisplayTime";
            this.txtSrollingDisplayTime.Size = new System.Drawing.Size(54, 22);
            this.txtSrollingDisplayTime.TabIndex = 18;
            this.txtSrollingDisplayTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // tb_DemandResetDay
            // 
            this.tb_DemandResetDay.Location = new System.Drawing.Point(220, 88);
            this.tb_DemandResetDay.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.tb_DemandResetDay.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.tb_DemandResetDay.Name = "tb_DemandResetDay";
            this.tb_DemandResetDay.Size = new System.Drawing.Size(54, 22);
            this.tb_DemandResetDay.TabIndex = 17;
            this.tb_DemandResetDay.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ck_ButtonDisplayTime
            // 
            this.ck_ButtonDisplayTime.AutoSize = true;
            this.ck_ButtonDisplayTime.Checked = true;
            this.ck_ButtonDisplayTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ButtonDisplayTime.Location = new System.Drawing.Point(18, 213);
            this.ck_ButtonDisplayTime.Name = "ck_ButtonDisplayTime";
            this.ck_ButtonDisplayTime.Size = new System.Drawing.Size(144, 20);
            this.ck_ButtonDisplayTime.TabIndex = 15;
            this.ck_ButtonDisplayTime.Text = "Button Display Time";
            this.ck_ButtonDisplayTime.UseVisualStyleBackColor = true;
            // 
            // ck_displayList
            // 
            this.ck_displayList.AutoSize = true;
            this.ck_displayList.Location = new System.Drawing.Point(18, 274);
            this.ck_displayList.Name = "ck_displayList";
            this.ck_displayList.Size = new System.Drawing.Size(95, 20);
            this.ck_displayList.TabIndex = 14;
            this.ck_displayList.Text = "Display List";
            this.ck_displayList.UseVisualStyleBackColor = true;
            this.ck_displayList.CheckedChanged += new System.EventHandler(this.ck_displayList_CheckedChanged);
            // 
            // ck_ActivityCalendar
            // 
            this.ck_ActivityCalendar.AutoSize = true;
            this.ck_ActivityCalendar.Checked = true;
            this.ck_ActivityCalendar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ActivityCalendar.Location = new System.Drawing.Point(18, 243);
            this.ck_ActivityCalendar.Name = "ck_ActivityCalendar";
            this.ck_ActivityCalendar.Size = new System.Drawing.Size(122, 20);
            this.ck_ActivityCalendar.TabIndex = 13;
            this.ck_ActivityCalendar.Text = "Activity calendar";
            this.ck_ActivityCalendar.UseVisualStyleBackColor = true;
            this.ck_ActivityCalendar.CheckedChanged += new System.EventHandler(this.ck_ActivityCalendar_CheckedChanged);
            // 
            // cbxScrollingDisplayTime
            // 
            this.cbxScrollingDisplayTime.AutoSize = true;
            this.cbxScrollingDisplayTime.Checked = true;
            this.cbxScrollingDisplayTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbxScrollingDisplayTime.Location = new System.Drawing.Point(18, 185);
            this.cbxScrollingDisplayTime.Name = "cbxScrollingDisplayTime";
            this.cbxScrollingDisplayTime.Size = new System.Drawing.Size(156, 20);
            this.cbxScrollingDisplayTime.TabIndex = 11;
            this.cbxScrollingDisplayTime.Text = "Scrolling Display Time";
            this.cbxScrollingDisplayTime.UseVisualStyleBackColor = true;
            this.cbxScrollingDisplayTime.CheckedChanged += new System.EventHandler(this.cbxDisplayTime_CheckedChanged);
            // 
            // pnl_ActivtyCalendar
            // 
            this.pnl_ActivtyCalendar.Controls.Add(this.groupBox7);
            this.pnl_ActivtyCalendar.Location = new System.Drawing.Point(290, 21);
            this.pnl_ActivtyCalendar.Name = "pnl_ActivtyCalendar";
            this.pnl_ActivtyCalendar.Size = new System.Drawing.Size(312, 273);
            this.pnl_ActivtyCalendar.TabIndex = 10;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.panel9);
            this.groupBox7.Controls.Add(this.label6);
            this.groupBox7.Controls.Add(this.pnl_tariff);
            this.groupBox7.Controls.Add(this.cb_todnum);
            this.groupBox7.Controls.Add(this.cb_tnum);
            this.groupBox7.Controls.Add(this.label23);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Location = new System.Drawing.Point(0, 0);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(312, 273);
            this.groupBox7.TabIndex = 113;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Activity calendar";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.ck_actdate);
            this.panel9.Controls.Add(this.fdp_actdate);
            this.panel9.Controls.Add(this.dtp_acttime);
            this.panel9.Location = new System.Drawing.Point(6, 224);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(302, 28);
            this.panel9.TabIndex = 111;
            // 
            // ck_actdate
            // 
            this.ck_actdate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.ck_actdate.AutoSize = true;
            this.ck_actdate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_actdate.Location = new System.Drawing.Point(2, 4);
            this.ck_actdate.Name = "ck_actdate";
            this.ck_actdate.Size = new System.Drawing.Size(143, 19);
            this.ck_actdate.TabIndex = 19;
            this.ck_actdate.Text = "Activate passive time:";
            this.ck_actdate.UseVisualStyleBackColor = true;
            // 
            // fdp_actdate
            // 
            this.fdp_actdate.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.fdp_actdate.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)6;
            this.fdp_actdate.IsNull = false;
            this.fdp_actdate.Location = new System.Drawing.Point(146, 3);
            this.fdp_actdate.Name = "fdp_actdate";
            this.fdp_actdate.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_actdate.SelectedDateTime = new System.DateTime(2011, 4, 2, 0, 0, 0, 0);
            this.fdp_actdate.Size = new System.Drawing.Size(93, 22);
            this.fdp_actdate.TabIndex = 0;
            this.fdp_actdate.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // dtp_acttime
            // 
            this.dtp_acttime.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.dtp_acttime.CustomFormat = "HH:mm";
            this.dtp_acttime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_acttime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_acttime.Location = new System.Drawing.Point(242, 3);
            this.dtp_acttime.Name = "dtp_acttime";
            this.dtp_acttime.ShowUpDown = true;
            this.dtp_acttime.Size = new System.Drawing.Size(56, 21);
            this.dtp_acttime.TabIndex = 17;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(10, 43);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 16);
            this.label6.TabIndex = 108;
            this.label6.Text = "TOD num:";
            // 
            // pnl_tariff
            // 
            this.pnl_tariff.AutoScroll = true;
            this.pnl_tariff.Controls.Add(this.pnl_TOD8);
            this.pnl_tariff.Controls.Add(this.pnl_TOD7);
            this.pnl_tariff.Controls.Add(this.pnl_TOD6);
            this.pnl_tariff.Controls.Add(this.pnl_TOD4);
            this.pnl_tariff.Controls.Add(this.pnl_TOD3);
            this.pnl_tariff.Controls.Add(this.pnl_TOD5);
            this.pnl_tariff.Controls.Add(this.pnl_TOD2);
            this.pnl_tariff.Controls.Add(this.pnl_TOD1);
            this.pnl_tariff.Location = new System.Drawing.Point(3, 80);
            this.pnl_tariff.Name = "pnl_tariff";
            this.pnl_tariff.Size = new System.Drawing.Size(312, 136);
            this.pnl_tariff.TabIndex = 110;
            // 
            // pnl_TOD8
            // 
            this.pnl_TOD8.Controls.Add(this.cb_t8);
            this.pnl_TOD8.Controls.Add(this.label7);
            this.pnl_TOD8.Controls.Add(this.starttime8);
            this.pnl_TOD8.Location = new System.Drawing.Point(160, 106);
            this.pnl_TOD8.Name = "pnl_TOD8";
            this.pnl_TOD8.Size = new System.Drawing.Size(142, 26);
            this.pnl_TOD8.TabIndex = 7;
            this.pnl_TOD8.Visible = false;
            // 
            // cb_t8
            // 
            this.cb_t8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t8.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t8.FormattingEnabled = true;
            this.cb_t8.Location = new System.Drawing.Point(88, 2);
            this.cb_t8.Name = "cb_t8";
            this.cb_t8.Size = new System.Drawing.Size(46, 23);
            this.cb_t8.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(14, 15);
            this.label7.TabIndex = 0;
            this.label7.Text = "8";
            // 
            // starttime8
            // 
            this.starttime8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime8.CustomFormat = "HH:  mm";
            this.starttime8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime8.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime8.Location = new System.Drawing.Point(20, 3);
            this.starttime8.Name = "starttime8";
            this.starttime8.ShowUpDown = true;
            this.starttime8.Size = new System.Drawing.Size(65, 21);
            this.starttime8.TabIndex = 114;
            this.starttime8.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD7
            // 
            this.pnl_TOD7.Controls.Add(this.cb_t7);
            this.pnl_TOD7.Controls.Add(this.label9);
            this.pnl_TOD7.Controls.Add(this.starttime7);
            this.pnl_TOD7.Location = new System.Drawing.Point(5, 106);
            this.pnl_TOD7.Name = "pnl_TOD7";
            this.pnl_TOD7.Size = new System.Drawing.Size(149, 26);
            this.pnl_TOD7.TabIndex = 6;
            this.pnl_TOD7.Visible = false;
            // 
            // cb_t7
            // 
            this.cb_t7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t7.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t7.FormattingEnabled = true;
            this.cb_t7.Location = new System.Drawing.Point(93, 2);
            this.cb_t7.Name = "cb_t7";
            this.cb_t7.Size = new System.Drawing.Size(46, 23);
            this.cb_t7.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(8, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(14, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "7";
            // 
            // starttime7
            // 
            this.starttime7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime7.CustomFormat = "HH:  mm";
            this.starttime7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime7.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime7.Location = new System.Drawing.Point(25, 3);
            this.starttime7.Name = "starttime7";
            this.starttime7.ShowUpDown = true;
            this.starttime7.Size = new System.Drawing.Size(65, 21);
            this.starttime7.TabIndex = 114;
            this.starttime7.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD6
            // 
            this.pnl_TOD6.Controls.Add(this.cb_t6);
            this.pnl_TOD6.Controls.Add(this.label11);
            this.pnl_TOD6.Controls.Add(this.starttime6);
            this.pnl_TOD6.Location = new System.Drawing.Point(160, 77);
            this.pnl_TOD6.Name = "pnl_TOD6";
            this.pnl_TOD6.Size = new System.Drawing.Size(142, 26);
            this.pnl_TOD6.TabIndex = 5;
            this.pnl_TOD6.Visible = false;
            // 
            // cb_t6
            // 
            this.cb_t6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t6.FormattingEnabled = true;
            this.cb_t6.Location = new System.Drawing.Point(88, 2);
            this.cb_t6.Name = "cb_t6";
            this.cb_t6.Size = new System.Drawing.Size(46, 23);
            this.cb_t6.TabIndex = 1;
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(4, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(14, 15);
            this.label11.TabIndex = 0;
            this.label11.Text = "6";
            // 
            // starttime6
            // 
            this.starttime6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime6.CustomFormat = "HH:  mm";
            this.starttime6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime6.Location = new System.Drawing.Point(20, 3);
            this.starttime6.Name = "starttime6";
            this.starttime6.ShowUpDown = true;
            this.starttime6.Size = new System.Drawing.Size(65, 21);
            this.starttime6.TabIndex = 114;
            this.starttime6.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD4
            // 
            this.pnl_TOD4.Controls.Add(this.cb_t4);
            this.pnl_TOD4.Controls.Add(this.label13);
            this.pnl_TOD4.Controls.Add(this.starttime4);
            this.pnl_TOD4.Location = new System.Drawing.Point(160, 47);
            this.pnl_TOD4.Name = "pnl_TOD4";
            this.pnl_TOD4.Size = new System.Drawing.Size(142, 26);
            this.pnl_TOD4.TabIndex = 3;
            this.pnl_TOD4.Visible = false;
            // 
            // cb_t4
            // 
            this.cb_t4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t4.FormattingEnabled = true;
            this.cb_t4.Location = new System.Drawing.Point(88, 2);
            this.cb_t4.Name = "cb_t4";
            this.cb_t4.Size = new System.Drawing.Size(46, 23);
            this.cb_t4.TabIndex = 1;
            // 
            // label13
            // 
            this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(4, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(14, 15);
            this.label13.TabIndex = 0;
            this.label13.Text = "4";
            // 
            // starttime4
            // 
            this.starttime4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime4.CustomFormat = "HH:  mm";
            this.starttime4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime4.Location = new System.Drawing.Point(20, 3);
            this.starttime4.Name = "starttime4";
            this.starttime4.ShowUpDown = true;
            this.starttime4.Size = new System.Drawing.Size(65, 21);
            this.starttime4.TabIndex = 114;
            this.starttime4.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD3
            // 
            this.pnl_TOD3.Controls.Add(this.cb_t3);
            this.pnl_TOD3.Controls.Add(this.label14);
            this.pnl_TOD3.Controls.Add(this.starttime3);
            this.pnl_TOD3.Location = new System.Drawing.Point(5, 48);
            this.pnl_TOD3.Name = "pnl_TOD3";
            this.pnl_TOD3.Size = new System.Drawing.Size(149, 26);
            this.pnl_TOD3.TabIndex = 2;
            this.pnl_TOD3.Visible = false;
            // 
            // cb_t3
            // 
            this.cb_t3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t3.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t3.FormattingEnabled = true;
            this.cb_t3.Location = new System.Drawing.Point(93, 2);
            this.cb_t3.Name = "cb_t3";
            this.cb_t3.Size = new System.Drawing.Size(46, 23);
            this.cb_t3.TabIndex = 1;
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(8, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(14, 15);
            this.label14.TabIndex = 0;
            this.label14.Text = "3";
            // 
            // starttime3
            // 
            this.starttime3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime3.CustomFormat = "HH:  mm";
            this.starttime3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime3.Location = new System.Drawing.Point(25, 3);
            this.starttime3.Name = "starttime3";
            this.starttime3.ShowUpDown = true;
            this.starttime3.Size = new System.Drawing.Size(65, 21);
            this.starttime3.TabIndex = 114;
            this.starttime3.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD5
            // 
            this.pnl_TOD5.Controls.Add(this.cb_t5);
            this.pnl_TOD5.Controls.Add(this.label16);
            this.pnl_TOD5.Controls.Add(this.starttime5);
            this.pnl_TOD5.Location = new System.Drawing.Point(5, 77);
            this.pnl_TOD5.Name = "pnl_TOD5";
            this.pnl_TOD5.Size = new System.Drawing.Size(149, 26);
            this.pnl_TOD5.TabIndex = 4;
            this.pnl_TOD5.Visible = false;
            // 
            // cb_t5
            // 
            this.cb_t5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t5.FormattingEnabled = true;
            this.cb_t5.Location = new System.Drawing.Point(93, 2);
            this.cb_t5.Name = "cb_t5";
            this.cb_t5.Size = new System.Drawing.Size(46, 23);
            this.cb_t5.TabIndex = 1;
            // 
            // label16
            // 
            this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(14, 15);
            this.label16.TabIndex = 0;
            this.label16.Text = "5";
            // 
            // starttime5
            // 
            this.starttime5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime5.CustomFormat = "HH:  mm";
            this.starttime5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime5.Location = new System.Drawing.Point(25, 3);
            this.starttime5.Name = "starttime5";
            this.starttime5.ShowUpDown = true;
            this.starttime5.Size = new System.Drawing.Size(65, 21);
            this.starttime5.TabIndex = 114;
            this.starttime5.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD2
            // 
            this.pnl_TOD2.Controls.Add(this.label17);
            this.pnl_TOD2.Controls.Add(this.cb_t2);
            this.pnl_TOD2.Controls.Add(this.label19);
            this.pnl_TOD2.Controls.Add(this.starttime2);
            this.pnl_TOD2.Location = new System.Drawing.Point(160, 4);
            this.pnl_TOD2.Name = "pnl_TOD2";
            this.pnl_TOD2.Size = new System.Drawing.Size(142, 40);
            this.pnl_TOD2.TabIndex = 1;
            this.pnl_TOD2.Visible = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(104, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(14, 15);
            this.label17.TabIndex = 9;
            this.label17.Text = "T";
            // 
            // cb_t2
            // 
            this.cb_t2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t2.FormattingEnabled = true;
            this.cb_t2.Location = new System.Drawing.Point(88, 16);
            this.cb_t2.Name = "cb_t2";
            this.cb_t2.Size = new System.Drawing.Size(46, 23);
            this.cb_t2.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(4, 20);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 15);
            this.label19.TabIndex = 0;
            this.label19.Text = "2";
            // 
            // starttime2
            // 
            this.starttime2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime2.CustomFormat = "HH:  mm";
            this.starttime2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime2.Location = new System.Drawing.Point(20, 17);
            this.starttime2.Name = "starttime2";
            this.starttime2.ShowUpDown = true;
            this.starttime2.Size = new System.Drawing.Size(65, 21);
            this.starttime2.TabIndex = 114;
            this.starttime2.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // pnl_TOD1
            // 
            this.pnl_TOD1.Controls.Add(this.cb_t1);
            this.pnl_TOD1.Controls.Add(this.label20);
            this.pnl_TOD1.Controls.Add(this.label22);
            this.pnl_TOD1.Controls.Add(this.starttime1);
            this.pnl_TOD1.Location = new System.Drawing.Point(5, 5);
            this.pnl_TOD1.Name = "pnl_TOD1";
            this.pnl_TOD1.Size = new System.Drawing.Size(149, 40);
            this.pnl_TOD1.TabIndex = 0;
            this.pnl_TOD1.Visible = false;
            // 
            // cb_t1
            // 
            this.cb_t1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_t1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_t1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_t1.FormattingEnabled = true;
            this.cb_t1.Location = new System.Drawing.Point(93, 16);
            this.cb_t1.Name = "cb_t1";
            this.cb_t1.Size = new System.Drawing.Size(46, 23);
            this.cb_t1.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(104, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(14, 15);
            this.label20.TabIndex = 8;
            this.label20.Text = "T";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label22.Location = new System.Drawing.Point(8, 20);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(14, 15);
            this.label22.TabIndex = 0;
            this.label22.Text = "1";
            // 
            // starttime1
            // 
            this.starttime1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.starttime1.CustomFormat = "HH:  mm";
            this.starttime1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.starttime1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.starttime1.Location = new System.Drawing.Point(25, 17);
            this.starttime1.Name = "starttime1";
            this.starttime1.ShowUpDown = true;
            this.starttime1.Size = new System.Drawing.Size(65, 21);
            this.starttime1.TabIndex = 114;
            this.starttime1.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // cb_todnum
            // 
            this.cb_todnum.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_todnum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_todnum.FormattingEnabled = true;
            this.cb_todnum.Location = new System.Drawing.Point(89, 39);
            this.cb_todnum.Name = "cb_todnum";
            this.cb_todnum.Size = new System.Drawing.Size(58, 22);
            this.cb_todnum.TabIndex = 106;
            this.cb_todnum.SelectedIndexChanged += new System.EventHandler(this.cb_todnum_SelectedIndexChanged);
            // 
            // cb_tnum
            // 
            this.cb_tnum.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_tnum.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_tnum.FormattingEnabled = true;
            this.cb_tnum.Location = new System.Drawing.Point(250, 39);
            this.cb_tnum.Name = "cb_tnum";
            this.cb_tnum.Size = new System.Drawing.Size(58, 22);
            this.cb_tnum.TabIndex = 107;
            this.cb_tnum.Visible = false;
            this.cb_tnum.SelectedIndexChanged += new System.EventHandler(this.cb_tnum_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(179, 41);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(65, 15);
            this.label23.TabIndex = 109;
            this.label23.Text = "Tariff num:";
            this.label23.Visible = false;
            // 
            // ck_ButtonBilling
            // 
            this.ck_ButtonBilling.AutoSize = true;
            this.ck_ButtonBilling.Checked = true;
            this.ck_ButtonBilling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ButtonBilling.Location = new System.Drawing.Point(18, 154);
            this.ck_ButtonBilling.Name = "ck_ButtonBilling";
            this.ck_ButtonBilling.Size = new System.Drawing.Size(149, 20);
            this.ck_ButtonBilling.TabIndex = 7;
            this.ck_ButtonBilling.Text = "Button Billing Control";
            this.ck_ButtonBilling.UseVisualStyleBackColor = true;
            // 
            // ck_ProfileCapturePeriod
            // 
            this.ck_ProfileCapturePeriod.AutoSize = true;
            this.ck_ProfileCapturePeriod.Checked = true;
            this.ck_ProfileCapturePeriod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ProfileCapturePeriod.Location = new System.Drawing.Point(18, 121);
            this.ck_ProfileCapturePeriod.Name = "ck_ProfileCapturePeriod";
            this.ck_ProfileCapturePeriod.Size = new System.Drawing.Size(170, 20);
            this.ck_ProfileCapturePeriod.TabIndex = 5;
            this.ck_ProfileCapturePeriod.Text = "Command Billing Control";
            this.ck_ProfileCapturePeriod.UseVisualStyleBackColor = true;
            // 
            // ck_DemandPeriod
            // 
            this.ck_DemandPeriod.AutoSize = true;
            this.ck_DemandPeriod.Checked = true;
            this.ck_DemandPeriod.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_DemandPeriod.Location = new System.Drawing.Point(18, 89);
            this.ck_DemandPeriod.Name = "ck_DemandPeriod";
            this.ck_DemandPeriod.Size = new System.Drawing.Size(140, 20);
            this.ck_DemandPeriod.TabIndex = 3;
            this.ck_DemandPeriod.Text = "Demand Reset Day";
            this.ck_DemandPeriod.UseVisualStyleBackColor = true;
            this.ck_DemandPeriod.CheckedChanged += new System.EventHandler(this.ck_DemandPeriod_CheckedChanged);
            // 
            // ck_DateTime
            // 
            this.ck_DateTime.AutoSize = true;
            this.ck_DateTime.Checked = true;
            this.ck_DateTime.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_DateTime.Location = new System.Drawing.Point(18, 60);
            this.ck_DateTime.Name = "ck_DateTime";
            this.ck_DateTime.Size = new System.Drawing.Size(79, 20);
            this.ck_DateTime.TabIndex = 2;
            this.ck_DateTime.Text = "Datetime";
            this.ck_DateTime.UseVisualStyleBackColor = true;
            // 
            // tb_MeterSerialNo
            // 
            this.tb_MeterSerialNo.Location = new System.Drawing.Point(155, 28);
            this.tb_MeterSerialNo.Name = "tb_MeterSerialNo";
            this.tb_MeterSerialNo.Size = new System.Drawing.Size(119, 22);
            this.tb_MeterSerialNo.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(15, 31);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(103, 16);
            this.label25.TabIndex = 0;
            this.label25.Text = "Meter serial NO.";
            // 
            // pnl_displaylist
            // 
            this.pnl_displaylist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_displaylist.Location = new System.Drawing.Point(0, 0);
            this.pnl_displaylist.Name = "pnl_displaylist";
            this.pnl_displaylist.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.pnl_displaylist.Panel1.Controls.Add(this.groupBox19);
            this.pnl_displaylist.Panel2.Controls.Add(this.gb_ScrollDisplay);
            this.pnl_displaylist.Panel2.Controls.Add(this.gb_BtnDisplay);
            this.pnl_displaylist.Panel2.Controls.Add(this.panel6);
            this.pnl_displaylist.Size = new System.Drawing.Size(382, 555);
            this.pnl_displaylist.SplitterDistance = 288;
            this.pnl_displaylist.TabIndex = 15;
            // 
            // groupBox19
            // 
            this.groupBox19.Controls.Add(this.lvDisplayListItems);
            this.groupBox19.Controls.Add(this.panel3);
            this.groupBox19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox19.Location = new System.Drawing.Point(0, 0);
            this.groupBox19.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox19.Name = "groupBox19";
            this.groupBox19.Padding = new System.Windows.Forms.Padding(3, 8, 3, 4);
            this.groupBox19.Size = new System.Drawing.Size(382, 288);
            this.groupBox19.TabIndex = 8;
            this.groupBox19.TabStop = false;
            this.groupBox19.Text = "Display items";
            // 
            // lvDisplayListItems
            // 
            this.lvDisplayListItems.AllowColumnReorder = true;
            this.lvDisplayListItems.CheckBoxes = true;
            this.lvDisplayListItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvDisplayListItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDisplayListItems.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvDisplayListItems.FullRowSelect = true;
            this.lvDisplayListItems.GridLines = true;
            this.lvDisplayListItems.Location = new System.Drawing.Point(3, 47);
            this.lvDisplayListItems.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lvDisplayListItems.Name = "lvDisplayListItems";
            this.lvDisplayListItems.Size = new System.Drawing.Size(376, 237);
            this.lvDisplayListItems.TabIndex = 1;
            this.lvDisplayListItems.UseCompatibleStateImageBehavior = false;
            this.lvDisplayListItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "NO.";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "ID";
            this.columnHeader7.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Description";
            this.columnHeader8.Width = 485;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rb_BtnDisplay);
            this.panel3.Controls.Add(this.rb_ScrollDisplay);
            this.panel3.Controls.Add(this.rb_ProgOrEventParam);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 23);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(376, 24);
            this.panel3.TabIndex = 7;
            // 
            // rb_BtnDisplay
            // 
            this.rb_BtnDisplay.AutoSize = true;
            this.rb_BtnDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_BtnDisplay.Location = new System.Drawing.Point(152, 4);
            this.rb_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_BtnDisplay.Name = "rb_BtnDisplay";
            this.rb_BtnDisplay.Size = new System.Drawing.Size(102, 19);
            this.rb_BtnDisplay.TabIndex = 14;
            this.rb_BtnDisplay.Text = "Button display";
            this.rb_BtnDisplay.UseVisualStyleBackColor = true;
            this.rb_BtnDisplay.CheckedChanged += new System.EventHandler(this.rb_ScrollDisplay_CheckedChanged);
            // 
            // rb_ScrollDisplay
            // 
            this.rb_ScrollDisplay.AutoSize = true;
            this.rb_ScrollDisplay.Checked = true;
            this.rb_ScrollDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_ScrollDisplay.Location = new System.Drawing.Point(20, 2);
            this.rb_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ScrollDisplay.Name = "rb_ScrollDisplay";
            this.rb_ScrollDisplay.Size = new System.Drawing.Size(115, 19);
            this.rb_ScrollDisplay.TabIndex = 13;
            this.rb_ScrollDisplay.TabStop = true;
            this.rb_ScrollDisplay.Text = "Scrolling display";
            this.rb_ScrollDisplay.UseVisualStyleBackColor = true;
            this.rb_ScrollDisplay.CheckedChanged += new System.EventHandler(this.rb_ScrollDisplay_CheckedChanged);
            // 
            // rb_ProgOrEventParam
            // 
            this.rb_ProgOrEventParam.AutoSize = true;
            this.rb_ProgOrEventParam.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_ProgOrEventParam.Location = new System.Drawing.Point(487, 6);
            this.rb_ProgOrEventParam.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ProgOrEventParam.Name = "rb_ProgOrEventParam";
            this.rb_ProgOrEventParam.Size = new System.Drawing.Size(123, 18);
            this.rb_ProgOrEventParam.TabIndex = 5;
            this.rb_ProgOrEventParam.Text = "Programmable/event";
            this.rb_ProgOrEventParam.UseVisualStyleBackColor = true;
            // 
            // gb_ScrollDisplay
            // 
            this.gb_ScrollDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_ScrollDisplay.BackColor = System.Drawing.SystemColors.Control;
            this.gb_ScrollDisplay.Controls.Add(this.lv_ScrollDisplay);
            this.gb_ScrollDisplay.Location = new System.Drawing.Point(6, 29);
            this.gb_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ScrollDisplay.Name = "gb_ScrollDisplay";
            this.gb_ScrollDisplay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_ScrollDisplay.Size = new System.Drawing.Size(376, 237);
            this.gb_ScrollDisplay.TabIndex = 11;
            this.gb_ScrollDisplay.TabStop = false;
            this.gb_ScrollDisplay.Text = "Scrolling display items";
            // 
            // lv_ScrollDisplay
            // 
            this.lv_ScrollDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader12,
            this.columnHeader15,
            this.columnHeader16});
            this.lv_ScrollDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ScrollDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ScrollDisplay.FullRowSelect = true;
            this.lv_ScrollDisplay.GridLines = true;
            this.lv_ScrollDisplay.HideSelection = false;
            this.lv_ScrollDisplay.Location = new System.Drawing.Point(3, 19);
            this.lv_ScrollDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_ScrollDisplay.Name = "lv_ScrollDisplay";
            this.lv_ScrollDisplay.Size = new System.Drawing.Size(370, 214);
            this.lv_ScrollDisplay.TabIndex = 1;
            this.lv_ScrollDisplay.UseCompatibleStateImageBehavior = false;
            this.lv_ScrollDisplay.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "NO.";
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "ID";
            this.columnHeader15.Width = 0;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Description";
            this.columnHeader16.Width = 475;
            // 
            // gb_BtnDisplay
            // 
            this.gb_BtnDisplay.Controls.Add(this.lv_BtnDisplay);
            this.gb_BtnDisplay.Location = new System.Drawing.Point(5, 30);
            this.gb_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_BtnDisplay.Name = "gb_BtnDisplay";
            this.gb_BtnDisplay.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_BtnDisplay.Size = new System.Drawing.Size(382, 239);
            this.gb_BtnDisplay.TabIndex = 7;
            this.gb_BtnDisplay.TabStop = false;
            this.gb_BtnDisplay.Text = "Button display items";
            // 
            // lv_BtnDisplay
            // 
            this.lv_BtnDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.lv_BtnDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_BtnDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_BtnDisplay.FullRowSelect = true;
            this.lv_BtnDisplay.GridLines = true;
            this.lv_BtnDisplay.HideSelection = false;
            this.lv_BtnDisplay.Location = new System.Drawing.Point(3, 19);
            this.lv_BtnDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_BtnDisplay.Name = "lv_BtnDisplay";
            this.lv_BtnDisplay.Size = new System.Drawing.Size(376, 216);
            this.lv_BtnDisplay.TabIndex = 2;
            this.lv_BtnDisplay.UseCompatibleStateImageBehavior = false;
            this.lv_BtnDisplay.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "NO.";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "ID";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Description";
            this.columnHeader11.Width = 475;
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.SystemColors.Control;
            this.panel6.Controls.Add(this.cb_Sel);
            this.panel6.Controls.Add(this.btnAddDisplay);
            this.panel6.Controls.Add(this.btnDelDisplay);
            this.panel6.Location = new System.Drawing.Point(3, 3);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(386, 23);
            this.panel6.TabIndex = 4;
            // 
            // cb_Sel
            // 
            this.cb_Sel.AutoSize = true;
            this.cb_Sel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_Sel.Location = new System.Drawing.Point(11, 3);
            this.cb_Sel.Name = "cb_Sel";
            this.cb_Sel.Size = new System.Drawing.Size(77, 19);
            this.cb_Sel.TabIndex = 12;
            this.cb_Sel.Text = "Check all";
            this.cb_Sel.UseVisualStyleBackColor = true;
            this.cb_Sel.CheckedChanged += new System.EventHandler(this.cb_Sel_CheckedChanged);
            // 
            // btnAddDisplay
            // 
            this.btnAddDisplay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnAddDisplay.BackgroundImage")));
            this.btnAddDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAddDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAddDisplay.Location = new System.Drawing.Point(94, 2);
            this.btnAddDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnAddDisplay.Name = "btnAddDisplay";
            this.btnAddDisplay.Size = new System.Drawing.Size(24, 22);
            this.btnAddDisplay.TabIndex = 6;
            this.btnAddDisplay.UseVisualStyleBackColor = true;
            this.btnAddDisplay.Click += new System.EventHandler(this.btnAddDisplay_Click);
            // 
            // btnDelDisplay
            // 
            this.btnDelDisplay.BackColor = System.Drawing.Color.Transparent;
            this.btnDelDisplay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDelDisplay.BackgroundImage")));
            this.btnDelDisplay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelDisplay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelDisplay.Location = new System.Drawing.Point(124, 2);
            this.btnDelDisplay.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnDelDisplay.Name = "btnDelDisplay";
            this.btnDelDisplay.Size = new System.Drawing.Size(24, 22);
            this.btnDelDisplay.TabIndex = 5;
            this.btnDelDisplay.UseVisualStyleBackColor = false;
            this.btnDelDisplay.Click += new System.EventHandler(this.btnDelDisplay_Click);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_save.Location = new System.Drawing.Point(865, 5);
            this.btn_save.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(91, 35);
            this.btn_save.TabIndex = 14;
            this.btn_save.Text = "Save";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Visible = false;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_myExit
            // 
            this.btn_myExit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_myExit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_myExit.Location = new System.Drawing.Point(458, 8);
            this.btn_myExit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_myExit.Name = "btn_myExit";
            this.btn_myExit.Size = new System.Drawing.Size(85, 33);
            this.btn_myExit.TabIndex = 15;
            this.btn_myExit.Text = "Exit";
            this.btn_myExit.UseVisualStyleBackColor = true;
            this.btn_myExit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // AKUPPConfigSetForm
            // 
            this.ClientSize = new System.Drawing.Size(1007, 636);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Name = "AKUPPConfigSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Setting Parameter Configure";
            this.Load += new System.EventHandler(this.AKUPPConfigSetForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtButtonDisplayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrollingDisplayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tb_DemandResetDay)).EndInit();
            this.pnl_ActivtyCalendar.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.pnl_tariff.ResumeLayout(false);
            this.pnl_TOD8.ResumeLayout(false);
            this.pnl_TOD8.PerformLayout();
            this.pnl_TOD7.ResumeLayout(false);
            this.pnl_TOD7.PerformLayout();
            this.pnl_TOD6.ResumeLayout(false);
            this.pnl_TOD6.PerformLayout();
            this.pnl_TOD4.ResumeLayout(false);
            this.pnl_TOD4.PerformLayout();
            this.pnl_TOD3.ResumeLayout(false);
            this.pnl_TOD3.PerformLayout();
            this.pnl_TOD5.ResumeLayout(false);
            this.pnl_TOD5.PerformLayout();
            this.pnl_TOD2.ResumeLayout(false);
            this.pnl_TOD2.PerformLayout();
            this.pnl_TOD1.ResumeLayout(false);
            this.pnl_TOD1.PerformLayout();
            this.pnl_displaylist.Panel1.ResumeLayout(false);
            this.pnl_displaylist.Panel2.ResumeLayout(false);
            this.pnl_displaylist.ResumeLayout(false);
            this.groupBox19.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gb_ScrollDisplay.ResumeLayout(false);
            this.gb_BtnDisplay.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btn_Add;
        private System.Windows.Forms.Button btn_sethhu;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.Button btn_modify;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox ck_ActivityCalendar;
        private System.Windows.Forms.CheckBox cbxScrollingDisplayTime;
        private System.Windows.Forms.Panel pnl_ActivtyCalendar;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.CheckBox ck_actdate;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_actdate;
        private System.Windows.Forms.DateTimePicker dtp_acttime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel pnl_tariff;
        private System.Windows.Forms.Panel pnl_TOD8;
        private System.Windows.Forms.ComboBox cb_t8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker starttime8;
        private System.Windows.Forms.Panel pnl_TOD7;
        private System.Windows.Forms.ComboBox cb_t7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker starttime7;
        private System.Windows.Forms.Panel pnl_TOD6;
        private System.Windows.Forms.ComboBox cb_t6;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.DateTimePicker starttime6;
        private System.Windows.Forms.Panel pnl_TOD4;
        private System.Windows.Forms.ComboBox cb_t4;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.DateTimePicker starttime4;
        private System.Windows.Forms.Panel pnl_TOD3;
        private System.Windows.Forms.ComboBox cb_t3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.DateTimePicker starttime3;
        private System.Windows.Forms.Panel pnl_TOD5;
        private System.Windows.Forms.ComboBox cb_t5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DateTimePicker starttime5;
        private System.Windows.Forms.Panel pnl_TOD2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cb_t2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DateTimePicker starttime2;
        private System.Windows.Forms.Panel pnl_TOD1;
        private System.Windows.Forms.ComboBox cb_t1;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.DateTimePicker starttime1;
        private System.Windows.Forms.ComboBox cb_todnum;
        private System.Windows.Forms.ComboBox cb_tnum;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.CheckBox ck_ButtonBilling;
        private System.Windows.Forms.CheckBox ck_ProfileCapturePeriod;
        private System.Windows.Forms.CheckBox ck_DemandPeriod;
        private System.Windows.Forms.CheckBox ck_DateTime;
        private System.Windows.Forms.TextBox tb_MeterSerialNo;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.SplitContainer pnl_displaylist;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.CheckBox cb_Sel;
        private System.Windows.Forms.Button btnAddDisplay;
        private System.Windows.Forms.Button btnDelDisplay;
        private System.Windows.Forms.GroupBox gb_BtnDisplay;
        private System.Windows.Forms.GroupBox gb_ScrollDisplay;
        private System.Windows.Forms.ListView lv_ScrollDisplay;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ListView lv_BtnDisplay;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.CheckBox ck_displayList;
        private System.Windows.Forms.GroupBox groupBox19;
        private System.Windows.Forms.ListView lvDisplayListItems;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rb_BtnDisplay;
        private System.Windows.Forms.RadioButton rb_ScrollDisplay;
        private System.Windows.Forms.RadioButton rb_ProgOrEventParam;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.CheckBox ck_ButtonDisplayTime;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_myExit;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.NumericUpDown tb_DemandResetDay;
        private System.Windows.Forms.NumericUpDown txtButtonDisplayTime;
        private System.Windows.Forms.NumericUpDown txtSrollingDisplayTime;
        private System.Windows.Forms.ComboBox cb_ButtonBillingControl;
        private System.Windows.Forms.ComboBox cb_CommandBillingControl;
    }
}
