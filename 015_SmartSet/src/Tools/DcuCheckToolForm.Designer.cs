namespace SmartSet.Tools
{
    partial class DcuCheckToolForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuCheckToolForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.lvDailyBillingData = new System.Windows.Forms.ListView();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.ckDailyBillingData = new System.Windows.Forms.CheckBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.lvMonthlyBillingData = new System.Windows.Forms.ListView();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.ckMonthlyBillingData = new System.Windows.Forms.CheckBox();
            this.panel14 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.label15 = new System.Windows.Forms.Label();
            this.listView3 = new System.Windows.Forms.ListView();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.label16 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.groupBox16 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker6 = new System.Windows.Forms.DateTimePicker();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.faDatePicker5 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.faDatePicker6 = new FarsiLibrary.Win.Controls.FADatePicker();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.panel13 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.pic_Meter = new System.Windows.Forms.PictureBox();
            this.lab_cntval_Meter = new System.Windows.Forms.Label();
            this.lv_eventMeter = new System.Windows.Forms.ListView();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.lab_cnt_Meter = new System.Windows.Forms.Label();
            this.ckEventLog_Meter = new System.Windows.Forms.CheckBox();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dtp_TimeTo_Meter = new System.Windows.Forms.DateTimePicker();
            this.dtp_TimeFrom_meter = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fdp_from_meter = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to_Meter = new FarsiLibrary.Win.Controls.FADatePicker();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.pic_Fraund = new System.Windows.Forms.PictureBox();
            this.lab_cntval_Fraund = new System.Windows.Forms.Label();
            this.lab_cnt_Fraund = new System.Windows.Forms.Label();
            this.lv_eventFraund = new System.Windows.Forms.ListView();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.ckEventLog_Fraund = new System.Windows.Forms.CheckBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.dtp_TimeTo_Fraund = new System.Windows.Forms.DateTimePicker();
            this.dtp_TimeFrom_Fraund = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fdp_from_Fraund = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to_Fraund = new FarsiLibrary.Win.Controls.FADatePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.pic_Standard = new System.Windows.Forms.PictureBox();
            this.lab_cntval_Standard = new System.Windows.Forms.Label();
            this.lv_eventStandard = new System.Windows.Forms.ListView();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.lab_cnt_Standard = new System.Windows.Forms.Label();
            this.ckEventLog_Standard = new System.Windows.Forms.CheckBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtp_TimeTo_Standard = new System.Windows.Forms.DateTimePicker();
            this.dtp_TimeFrom_Standard = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fdp_from_Standard = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to_Standard = new FarsiLibrary.Win.Controls.FADatePicker();
            this.ckEventLog = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvSftpServer = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.ckSftpServer = new System.Windows.Forms.CheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvStatusWord = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.ckStatusWord = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gbCommunication = new System.Windows.Forms.GroupBox();
            this.lvCommunication = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.ckCommunication = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.gbBasicInformation = new System.Windows.Forms.GroupBox();
            this.lvBasicInformation = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.ckBasicInformation = new System.Windows.Forms.CheckBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lvExport = new System.Windows.Forms.ListView();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnCheck = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox13.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel12.SuspendLayout();
            this.groupBox16.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Meter)).BeginInit();
            this.panel9.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Fraund)).BeginInit();
            this.panel8.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Standard)).BeginInit();
            this.panel7.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbCommunication.SuspendLayout();
            this.gbBasicInformation.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox11);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox13);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox5);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel1.Controls.Add(this.gbCommunication);
            this.splitContainer1.Panel1.Controls.Add(this.gbBasicInformation);
            this.splitContainer1.Panel2.Controls.Add(this.lvExport);
            this.splitContainer1.Panel2.Controls.Add(this.txtMemo);
            this.splitContainer1.Size = new System.Drawing.Size(642, 468);
            this.splitContainer1.SplitterDistance = 402;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.lvDailyBillingData);
            this.groupBox11.Controls.Add(this.ckDailyBillingData);
            this.groupBox11.Controls.Add(this.panel10);
            this.groupBox11.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox11.Location = new System.Drawing.Point(0, 659);
            this.groupBox11.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(623, 45);
            this.groupBox11.TabIndex = 150;
            this.groupBox11.TabStop = false;
            // 
            // lvDailyBillingData
            // 
            this.lvDailyBillingData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader29,
            this.columnHeader30,
            this.columnHeader31,
            this.columnHeader32});
            this.lvDailyBillingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvDailyBillingData.FullRowSelect = true;
            this.lvDailyBillingData.GridLines = true;
            this.lvDailyBillingData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvDailyBillingData.HideSelection = false;
            this.lvDailyBillingData.Location = new System.Drawing.Point(3, 28);
            this.lvDailyBillingData.Name = "lvDailyBillingData";
            this.lvDailyBillingData.Size = new System.Drawing.Size(617, 14);
            this.lvDailyBillingData.SmallImageList = this.imageList1;
            this.lvDailyBillingData.TabIndex = 142;
            this.lvDailyBillingData.UseCompatibleStateImageBehavior = false;
            this.lvDailyBillingData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "";
            this.columnHeader29.Width = 25;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "";
            this.columnHeader30.Width = 200;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "";
            this.columnHeader31.Width = 180;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "";
            this.columnHeader32.Width = 160;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "fail.bmp");
            this.imageList1.Images.SetKeyName(1, "pass.bmp");
            this.imageList1.Images.SetKeyName(2, "wait.bmp");
            // 
            // ckDailyBillingData
            // 
            this.ckDailyBillingData.AutoSize = true;
            this.ckDailyBillingData.Checked = true;
            this.ckDailyBillingData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckDailyBillingData.Location = new System.Drawing.Point(8, 5);
            this.ckDailyBillingData.Name = "ckDailyBillingData";
            this.ckDailyBillingData.Size = new System.Drawing.Size(126, 20);
            this.ckDailyBillingData.TabIndex = 143;
            this.ckDailyBillingData.Text = "Daily Billing Data";
            this.ckDailyBillingData.UseVisualStyleBackColor = true;
            this.ckDailyBillingData.CheckedChanged += new System.EventHandler(this.ckDailyBillingData_CheckedChanged);
            // 
            // panel10
            // 
            this.panel10.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel10.Location = new System.Drawing.Point(3, 18);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(617, 10);
            this.panel10.TabIndex = 0;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.lvMonthlyBillingData);
            this.groupBox13.Controls.Add(this.ckMonthlyBillingData);
            this.groupBox13.Controls.Add(this.panel14);
            this.groupBox13.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox13.Location = new System.Drawing.Point(0, 614);
            this.groupBox13.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(623, 45);
            this.groupBox13.TabIndex = 149;
            this.groupBox13.TabStop = false;
            // 
            // lvMonthlyBillingData
            // 
            this.lvMonthlyBillingData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader33,
            this.columnHeader34,
            this.columnHeader35,
            this.columnHeader36});
            this.lvMonthlyBillingData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMonthlyBillingData.FullRowSelect = true;
            this.lvMonthlyBillingData.GridLines = true;
            this.lvMonthlyBillingData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvMonthlyBillingData.HideSelection = false;
            this.lvMonthlyBillingData.Location = new System.Drawing.Point(3, 28);
            this.lvMonthlyBillingData.Name = "lvMonthlyBillingData";
            this.lvMonthlyBillingData.Size = new System.Drawing.Size(617, 14);
            this.lvMonthlyBillingData.SmallImageList = this.imageList1;
            this.lvMonthlyBillingData.TabIndex = 142;
            this.lvMonthlyBillingData.UseCompatibleStateImageBehavior = false;
            this.lvMonthlyBillingData.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "";
            this.columnHeader33.Width = 25;
            // 
            // columnHeader34
            // 
            this.columnHeader34.Text = "";
            this.columnHeader34.Width = 200;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "";
            this.columnHeader35.Width = 180;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "";
            this.columnHeader36.Width = 160;
            // 
            // ckMonthlyBillingData
            // 
            this.ckMonthlyBillingData.AutoSize = true;
            this.ckMonthlyBillingData.Checked = true;
            this.ckMonthlyBillingData.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMonthlyBillingData.Location = new System.Drawing.Point(8, 5);
            this.ckMonthlyBillingData.Name = "ckMonthlyBillingData";
            this.ckMonthlyBillingData.Size = new System.Drawing.Size(143, 20);
            this.ckMonthlyBillingData.TabIndex = 143;
            this.ckMonthlyBillingData.Text = "Monthly Billing Data";
            this.ckMonthlyBillingData.UseVisualStyleBackColor = true;
            this.ckMonthlyBillingData.CheckedChanged += new System.EventHandler(this.ckMonthlyBillingData_CheckedChanged);
            // 
            // panel14
            // 
            this.panel14.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel14.Location = new System.Drawing.Point(3, 18);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(617, 10);
            this.panel14.TabIndex = 0;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox15);
            this.groupBox5.Controls.Add(this.checkBox4);
            this.groupBox5.Controls.Add(this.panel13);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 480);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(623, 134);
            this.groupBox5.TabIndex = 147;
            this.groupBox5.TabStop = false;
            this.groupBox5.Visible = false;
            // 
            // groupBox15
            // 
            this.groupBox15.Controls.Add(this.pictureBox3);
            this.groupBox15.Controls.Add(this.label15);
            this.groupBox15.Controls.Add(this.listView3);
            this.groupBox15.Controls.Add(this.label16);
            this.groupBox15.Controls.Add(this.checkBox3);
            this.groupBox15.Controls.Add(this.panel12);
            this.groupBox15.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox15.Location = new System.Drawing.Point(3, 28);
            this.groupBox15.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(617, 90);
            this.groupBox15.TabIndex = 146;
            this.groupBox15.TabStop = false;
            // 
            // pictureBox3
            // 
            this.pictureBox3.Location = new System.Drawing.Point(9, 5);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(16, 16);
            this.pictureBox3.TabIndex = 144;
            this.pictureBox3.TabStop = false;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label15.Location = new System.Drawing.Point(326, 4);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(15, 16);
            this.label15.TabIndex = 42;
            this.label15.Text = "0";
            // 
            // listView3
            // 
            this.listView3.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader37,
            this.columnHeader38,
            this.columnHeader39,
            this.columnHeader40});
            this.listView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView3.FullRowSelect = true;
            this.listView3.GridLines = true;
            this.listView3.HideSelection = false;
            this.listView3.Location = new System.Drawing.Point(3, 63);
            this.listView3.Name = "listView3";
            this.listView3.Size = new System.Drawing.Size(611, 24);
            this.listView3.SmallImageList = this.imageList1;
            this.listView3.TabIndex = 142;
            this.listView3.UseCompatibleStateImageBehavior = false;
            this.listView3.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "";
            this.columnHeader37.Width = 25;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "";
            this.columnHeader38.Width = 200;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "";
            this.columnHeader39.Width = 180;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "";
            this.columnHeader40.Width = 160;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label16.Location = new System.Drawing.Point(229, 4);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 16);
            this.label16.TabIndex = 41;
            this.label16.Text = "Record Count:";
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(29, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(122, 20);
            this.checkBox3.TabIndex = 143;
            this.checkBox3.Text = "Standard Events";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.groupBox16);
            this.panel12.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel12.Location = new System.Drawing.Point(3, 18);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(611, 45);
            this.panel12.TabIndex = 0;
            // 
            // groupBox16
            // 
            this.groupBox16.Controls.Add(this.dateTimePicker5);
            this.groupBox16.Controls.Add(this.dateTimePicker6);
            this.groupBox16.Controls.Add(this.label17);
            this.groupBox16.Controls.Add(this.label18);
            this.groupBox16.Controls.Add(this.faDatePicker5);
            this.groupBox16.Controls.Add(this.faDatePicker6);
            this.groupBox16.Location = new System.Drawing.Point(32, 0);
            this.groupBox16.Name = "groupBox16";
            this.groupBox16.Size = new System.Drawing.Size(489, 40);
            this.groupBox16.TabIndex = 1;
            this.groupBox16.TabStop = false;
            // 
            // dateTimePicker5
            // 
            this.dateTimePicker5.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker5.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker5.Location = new System.Drawing.Point(395, 14);
            this.dateTimePicker5.Name = "dateTimePicker5";
            this.dateTimePicker5.ShowUpDown = true;
            this.dateTimePicker5.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker5.TabIndex = 47;
            this.dateTimePicker5.Value = new System.DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // dateTimePicker6
            // 
            this.dateTimePicker6.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dateTimePicker6.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dateTimePicker6.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dateTimePicker6.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dateTimePicker6.Location = new System.Drawing.Point(152, 14);
            this.dateTimePicker6.Name = "dateTimePicker6";
            this.dateTimePicker6.ShowUpDown = true;
            this.dateTimePicker6.Size = new System.Drawing.Size(81, 20);
            this.dateTimePicker6.TabIndex = 46;
            this.dateTimePicker6.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label17.Location = new System.Drawing.Point(269, 16);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(25, 16);
            this.label17.TabIndex = 45;
            this.label17.Text = "To:";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label18.Location = new System.Drawing.Point(10, 16);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(42, 16);
            this.label18.TabIndex = 44;
            this.label18.Text = "From:";
            // 
            // faDatePicker5
            // 
            this.faDatePicker5.IsNull = false;
            this.faDatePicker5.Location = new System.Drawing.Point(56, 14);
            this.faDatePicker5.Name = "faDatePicker5";
            this.faDatePicker5.Readonly = true;
            this.faDatePicker5.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.faDatePicker5.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.faDatePicker5.Size = new System.Drawing.Size(91, 20);
            this.faDatePicker5.TabIndex = 42;
            this.faDatePicker5.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // faDatePicker6
            // 
            this.faDatePicker6.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.faDatePicker6.IsNull = false;
            this.faDatePicker6.Location = new System.Drawing.Point(299, 14);
            this.faDatePicker6.Name = "faDatePicker6";
            this.faDatePicker6.Readonly = true;
            this.faDatePicker6.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.faDatePicker6.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.faDatePicker6.Size = new System.Drawing.Size(91, 20);
            this.faDatePicker6.TabIndex = 43;
            this.faDatePicker6.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Location = new System.Drawing.Point(8, 5);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(179, 20);
            this.checkBox4.TabIndex = 143;
            this.checkBox4.Text = "Meter Connect Information";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // panel13
            // 
            this.panel13.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel13.Location = new System.Drawing.Point(3, 18);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(617, 10);
            this.panel13.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.groupBox9);
            this.groupBox3.Controls.Add(this.groupBox7);
            this.groupBox3.Controls.Add(this.groupBox6);
            this.groupBox3.Controls.Add(this.ckEventLog);
            this.groupBox3.Controls.Add(this.panel6);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 180);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(623, 300);
            this.groupBox3.TabIndex = 146;
            this.groupBox3.TabStop = false;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.pic_Meter);
            this.groupBox9.Controls.Add(this.lab_cntval_Meter);
            this.groupBox9.Controls.Add(this.lv_eventMeter);
            this.groupBox9.Controls.Add(this.lab_cnt_Meter);
            this.groupBox9.Controls.Add(this.ckEventLog_Meter);
            this.groupBox9.Controls.Add(this.panel9);
            this.groupBox9.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox9.Location = new System.Drawing.Point(3, 208);
            this.groupBox9.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(617, 90);
            this.groupBox9.TabIndex = 148;
            this.groupBox9.TabStop = false;
            // 
            // pic_Meter
            // 
            this.pic_Meter.Location = new System.Drawing.Point(9, 5);
            this.pic_Meter.Name = "pic_Meter";
            this.pic_Meter.Size = new System.Drawing.Size(16, 16);
            this.pic_Meter.TabIndex = 148;
            this.pic_Meter.TabStop = false;
            // 
            // lab_cntval_Meter
            // 
            this.lab_cntval_Meter.AutoSize = true;
            this.lab_cntval_Meter.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_cntval_Meter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cntval_Meter.Location = new System.Drawing.Point(326, 4);
            this.lab_cntval_Meter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cntval_Meter.Name = "lab_cntval_Meter";
            this.lab_cntval_Meter.Size = new System.Drawing.Size(15, 16);
            this.lab_cntval_Meter.TabIndex = 147;
            this.lab_cntval_Meter.Text = "0";
            // 
            // lv_eventMeter
            // 
            this.lv_eventMeter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader25,
            this.columnHeader26,
            this.columnHeader27,
            this.columnHeader28});
            this.lv_eventMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_eventMeter.FullRowSelect = true;
            this.lv_eventMeter.GridLines = true;
            this.lv_eventMeter.HideSelection = false;
            this.lv_eventMeter.Location = new System.Drawing.Point(3, 63);
            this.lv_eventMeter.Name = "lv_eventMeter";
            this.lv_eventMeter.Size = new System.Drawing.Size(611, 24);
            this.lv_eventMeter.SmallImageList = this.imageList1;
            this.lv_eventMeter.TabIndex = 142;
            this.lv_eventMeter.UseCompatibleStateImageBehavior = false;
            this.lv_eventMeter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "";
            this.columnHeader25.Width = 25;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "";
            this.columnHeader26.Width = 200;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "";
            this.columnHeader27.Width = 180;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "";
            this.columnHeader28.Width = 160;
            // 
            // lab_cnt_Meter
            // 
            this.lab_cnt_Meter.AutoSize = true;
            this.lab_cnt_Meter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cnt_Meter.Location = new System.Drawing.Point(229, 4);
            this.lab_cnt_Meter.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cnt_Meter.Name = "lab_cnt_Meter";
            this.lab_cnt_Meter.Size = new System.Drawing.Size(91, 16);
            this.lab_cnt_Meter.TabIndex = 146;
            this.lab_cnt_Meter.Text = "Record Count:";
            // 
            // ckEventLog_Meter
            // 
            this.ckEventLog_Meter.AutoSize = true;
            this.ckEventLog_Meter.Location = new System.Drawing.Point(29, 3);
            this.ckEventLog_Meter.Name = "ckEventLog_Meter";
            this.ckEventLog_Meter.Size = new System.Drawing.Size(103, 20);
            this.ckEventLog_Meter.TabIndex = 143;
            this.ckEventLog_Meter.Text = "Meter Events";
            this.ckEventLog_Meter.UseVisualStyleBackColor = true;
            this.ckEventLog_Meter.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.groupBox10);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Location = new System.Drawing.Point(3, 18);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(611, 45);
            this.panel9.TabIndex = 0;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.dtp_TimeTo_Meter);
            this.groupBox10.Controls.Add(this.dtp_TimeFrom_meter);
            this.groupBox10.Controls.Add(this.label5);
            this.groupBox10.Controls.Add(this.label6);
            this.groupBox10.Controls.Add(this.fdp_from_meter);
            this.groupBox10.Controls.Add(this.fdp_to_Meter);
            this.groupBox10.Location = new System.Drawing.Point(32, 0);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(489, 40);
            this.groupBox10.TabIndex = 1;
            this.groupBox10.TabStop = false;
            // 
            // dtp_TimeTo_Meter
            // 
            this.dtp_TimeTo_Meter.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo_Meter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo_Meter.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo_Meter.Location = new System.Drawing.Point(395, 14);
            this.dtp_TimeTo_Meter.Name = "dtp_TimeTo_Meter";
            this.dtp_TimeTo_Meter.ShowUpDown = true;
            this.dtp_TimeTo_Meter.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeTo_Meter.TabIndex = 47;
            this.dtp_TimeTo_Meter.Value = new System.DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // dtp_TimeFrom_meter
            // 
            this.dtp_TimeFrom_meter.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom_meter.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom_meter.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom_meter.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom_meter.Location = new System.Drawing.Point(152, 14);
            this.dtp_TimeFrom_meter.Name = "dtp_TimeFrom_meter";
            this.dtp_TimeFrom_meter.ShowUpDown = true;
            this.dtp_TimeFrom_meter.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeFrom_meter.TabIndex = 46;
            this.dtp_TimeFrom_meter.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(269, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 16);
            this.label5.TabIndex = 45;
            this.label5.Text = "To:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label6.Location = new System.Drawing.Point(10, 16);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 44;
            this.label6.Text = "From:";
            // 
            // fdp_from_meter
            // 
            this.fdp_from_meter.IsNull = false;
            this.fdp_from_meter.Location = new System.Drawing.Point(56, 14);
            this.fdp_from_meter.Name = "fdp_from_meter";
            this.fdp_from_meter.Readonly = true;
            this.fdp_from_meter.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from_meter.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from_meter.Size = new System.Drawing.Size(91, 20);
            this.fdp_from_meter.TabIndex = 42;
            this.fdp_from_meter.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_to_Meter
            // 
            this.fdp_to_Meter.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.fdp_to_Meter.IsNull = false;
            this.fdp_to_Meter.Location = new System.Drawing.Point(299, 14);
            this.fdp_to_Meter.Name = "fdp_to_Meter";
            this.fdp_to_Meter.Readonly = true;
            this.fdp_to_Meter.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to_Meter.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to_Meter.Size = new System.Drawing.Size(91, 20);
            this.fdp_to_Meter.TabIndex = 43;
            this.fdp_to_Meter.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.pic_Fraund);
            this.groupBox7.Controls.Add(this.lab_cntval_Fraund);
            this.groupBox7.Controls.Add(this.lab_cnt_Fraund);
            this.groupBox7.Controls.Add(this.lv_eventFraund);
            this.groupBox7.Controls.Add(this.ckEventLog_Fraund);
            this.groupBox7.Controls.Add(this.panel8);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox7.Location = new System.Drawing.Point(3, 118);
            this.groupBox7.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(617, 90);
            this.groupBox7.TabIndex = 147;
            this.groupBox7.TabStop = false;
            // 
            // pic_Fraund
            // 
            this.pic_Fraund.Location = new System.Drawing.Point(9, 5);
            this.pic_Fraund.Name = "pic_Fraund";
            this.pic_Fraund.Size = new System.Drawing.Size(16, 16);
            this.pic_Fraund.TabIndex = 146;
            this.pic_Fraund.TabStop = false;
            // 
            // lab_cntval_Fraund
            // 
            this.lab_cntval_Fraund.AutoSize = true;
            this.lab_cntval_Fraund.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_cntval_Fraund.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cntval_Fraund.Location = new System.Drawing.Point(326, 4);
            this.lab_cntval_Fraund.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cntval_Fraund.Name = "lab_cntval_Fraund";
            this.lab_cntval_Fraund.Size = new System.Drawing.Size(15, 16);
            this.lab_cntval_Fraund.TabIndex = 145;
            this.lab_cntval_Fraund.Text = "0";
            // 
            // lab_cnt_Fraund
            // 
            this.lab_cnt_Fraund.AutoSize = true;
            this.lab_cnt_Fraund.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cnt_Fraund.Location = new System.Drawing.Point(229, 4);
            this.lab_cnt_Fraund.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cnt_Fraund.Name = "lab_cnt_Fraund";
            this.lab_cnt_Fraund.Size = new System.Drawing.Size(91, 16);
            this.lab_cnt_Fraund.TabIndex = 144;
            this.lab_cnt_Fraund.Text = "Record Count:";
            // 
            // lv_eventFraund
            // 
            this.lv_eventFraund.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lv_eventFraund.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_eventFraund.FullRowSelect = true;
            this.lv_eventFraund.GridLines = true;
            this.lv_eventFraund.HideSelection = false;
            this.lv_eventFraund.Location = new System.Drawing.Point(3, 63);
            this.lv_eventFraund.Name = "lv_eventFraund";
            this.lv_eventFraund.Size = new System.Drawing.Size(611, 24);
            this.lv_eventFraund.SmallImageList = this.imageList1;
            this.lv_eventFraund.TabIndex = 142;
            this.lv_eventFraund.UseCompatibleStateImageBehavior = false;
            this.lv_eventFraund.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "";
            this.columnHeader17.Width = 25;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "";
            this.columnHeader18.Width = 200;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "";
            this.columnHeader19.Width = 180;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "";
            this.columnHeader20.Width = 160;
            // 
            // ckEventLog_Fraund
            // 
            this.ckEventLog_Fraund.AutoSize = true;
            this.ckEventLog_Fraund.Location = new System.Drawing.Point(29, 3);
            this.ckEventLog_Fraund.Name = "ckEventLog_Fraund";
            this.ckEventLog_Fraund.Size = new System.Drawing.Size(110, 20);
            this.ckEventLog_Fraund.TabIndex = 143;
            this.ckEventLog_Fraund.Text = "Fraund Events";
            this.ckEventLog_Fraund.UseVisualStyleBackColor = true;
            this.ckEventLog_Fraund.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.groupBox8);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Location = new System.Drawing.Point(3, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(611, 45);
            this.panel8.TabIndex = 0;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.dtp_TimeTo_Fraund);
            this.groupBox8.Controls.Add(this.dtp_TimeFrom_Fraund);
            this.groupBox8.Controls.Add(this.label3);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.fdp_from_Fraund);
            this.groupBox8.Controls.Add(this.fdp_to_Fraund);
            this.groupBox8.Location = new System.Drawing.Point(32, 0);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(489, 40);
            this.groupBox8.TabIndex = 1;
            this.groupBox8.TabStop = false;
            // 
            // dtp_TimeTo_Fraund
            // 
            this.dtp_TimeTo_Fraund.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo_Fraund.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo_Fraund.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo_Fraund.Location = new System.Drawing.Point(395, 14);
            this.dtp_TimeTo_Fraund.Name = "dtp_TimeTo_Fraund";
            this.dtp_TimeTo_Fraund.ShowUpDown = true;
            this.dtp_TimeTo_Fraund.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeTo_Fraund.TabIndex = 47;
            this.dtp_TimeTo_Fraund.Value = new System.DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // dtp_TimeFrom_Fraund
            // 
            this.dtp_TimeFrom_Fraund.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom_Fraund.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom_Fraund.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom_Fraund.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom_Fraund.Location = new System.Drawing.Point(152, 14);
            this.dtp_TimeFrom_Fraund.Name = "dtp_TimeFrom_Fraund";
            this.dtp_TimeFrom_Fraund.ShowUpDown = true;
            this.dtp_TimeFrom_Fraund.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeFrom_Fraund.TabIndex = 46;
            this.dtp_TimeFrom_Fraund.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(269, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 16);
            this.label3.TabIndex = 45;
            this.label3.Text = "To:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(10, 16);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 44;
            this.label4.Text = "From:";
            // 
            // fdp_from_Fraund
            // 
            this.fdp_from_Fraund.IsNull = false;
            this.fdp_from_Fraund.Location = new System.Drawing.Point(56, 14);
            this.fdp_from_Fraund.Name = "fdp_from_Fraund";
            this.fdp_from_Fraund.Readonly = true;
            this.fdp_from_Fraund.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from_Fraund.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from_Fraund.Size = new System.Drawing.Size(91, 20);
            this.fdp_from_Fraund.TabIndex = 42;
            this.fdp_from_Fraund.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_to_Fraund
            // 
            this.fdp_to_Fraund.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.fdp_to_Fraund.IsNull = false;
            this.fdp_to_Fraund.Location = new System.Drawing.Point(299, 14);
            this.fdp_to_Fraund.Name = "fdp_to_Fraund";
            this.fdp_to_Fraund.Readonly = true;
            this.fdp_to_Fraund.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to_Fraund.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to_Fraund.Size = new System.Drawing.Size(91, 20);
            this.fdp_to_Fraund.TabIndex = 43;
            this.fdp_to_Fraund.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.pic_Standard);
            this.groupBox6.Controls.Add(this.lab_cntval_Standard);
            this.groupBox6.Controls.Add(this.lv_eventStandard);
            this.groupBox6.Controls.Add(this.lab_cnt_Standard);
            this.groupBox6.Controls.Add(this.ckEventLog_Standard);
            this.groupBox6.Controls.Add(this.panel7);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox6.Location = new System.Drawing.Point(3, 28);
            this.groupBox6.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(617, 90);
            this.groupBox6.TabIndex = 146;
            this.groupBox6.TabStop = false;
            // 
            // pic_Standard
            // 
            this.pic_Standard.Location = new System.Drawing.Point(9, 5);
            this.pic_Standard.Name = "pic_Standard";
            this.pic_Standard.Size = new System.Drawing.Size(16, 16);
            this.pic_Standard.TabIndex = 144;
            this.pic_Standard.TabStop = false;
            // 
            // lab_cntval_Standard
            // 
            this.lab_cntval_Standard.AutoSize = true;
            this.lab_cntval_Standard.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_cntval_Standard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cntval_Standard.Location = new System.Drawing.Point(326, 4);
            this.lab_cntval_Standard.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cntval_Standard.Name = "lab_cntval_Standard";
            this.lab_cntval_Standard.Size = new System.Drawing.Size(15, 16);
            this.lab_cntval_Standard.TabIndex = 42;
            this.lab_cntval_Standard.Text = "0";
            // 
            // lv_eventStandard
            // 
            this.lv_eventStandard.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader21,
            this.columnHeader22,
            this.columnHeader23,
            this.columnHeader24});
            this.lv_eventStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_eventStandard.FullRowSelect = true;
            this.lv_eventStandard.GridLines = true;
            this.lv_eventStandard.HideSelection = false;
            this.lv_eventStandard.Location = new System.Drawing.Point(3, 63);
            this.lv_eventStandard.Name = "lv_eventStandard";
            this.lv_eventStandard.Size = new System.Drawing.Size(611, 24);
            this.lv_eventStandard.SmallImageList = this.imageList1;
            this.lv_eventStandard.TabIndex = 142;
            this.lv_eventStandard.UseCompatibleStateImageBehavior = false;
            this.lv_eventStandard.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "";
            this.columnHeader21.Width = 25;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "";
            this.columnHeader22.Width = 200;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "";
            this.columnHeader23.Width = 180;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "";
            this.columnHeader24.Width = 160;
            // 
            // lab_cnt_Standard
            // 
            this.lab_cnt_Standard.AutoSize = true;
            this.lab_cnt_Standard.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cnt_Standard.Location = new System.Drawing.Point(229, 4);
            this.lab_cnt_Standard.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cnt_Standard.Name = "lab_cnt_Standard";
            this.lab_cnt_Standard.Size = new System.Drawing.Size(91, 16);
            this.lab_cnt_Standard.TabIndex = 41;
            this.lab_cnt_Standard.Text = "Record Count:";
            // 
            // ckEventLog_Standard
            // 
            this.ckEventLog_Standard.AutoSize = true;
            this.ckEventLog_Standard.Location = new System.Drawing.Point(29, 3);
            this.ckEventLog_Standard.Name = "ckEventLog_Standard";
            this.ckEventLog_Standard.Size = new System.Drawing.Size(122, 20);
            this.ckEventLog_Standard.TabIndex = 143;
            this.ckEventLog_Standard.Text = "Standard Events";
            this.ckEventLog_Standard.UseVisualStyleBackColor = true;
            this.ckEventLog_Standard.CheckedChanged += new System.EventHandler(this.CheckedChanged);
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.groupBox4);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(611, 45);
            this.panel7.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtp_TimeTo_Standard);
            this.groupBox4.Controls.Add(this.dtp_TimeFrom_Standard);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.fdp_from_Standard);
            this.groupBox4.Controls.Add(this.fdp_to_Standard);
            this.groupBox4.Location = new System.Drawing.Point(32, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(489, 40);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            // 
            // dtp_TimeTo_Standard
            // 
            this.dtp_TimeTo_Standard.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo_Standard.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo_Standard.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo_Standard.Location = new System.Drawing.Point(395, 14);
            this.dtp_TimeTo_Standard.Name = "dtp_TimeTo_Standard";
            this.dtp_TimeTo_Standard.ShowUpDown = true;
            this.dtp_TimeTo_Standard.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeTo_Standard.TabIndex = 47;
            this.dtp_TimeTo_Standard.Value = new System.DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // dtp_TimeFrom_Standard
            // 
            this.dtp_TimeFrom_Standard.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom_Standard.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom_Standard.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom_Standard.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom_Standard.Location = new System.Drawing.Point(152, 14);
            this.dtp_TimeFrom_Standard.Name = "dtp_TimeFrom_Standard";
            this.dtp_TimeFrom_Standard.ShowUpDown = true;
            this.dtp_TimeFrom_Standard.Size = new System.Drawing.Size(81, 20);
            this.dtp_TimeFrom_Standard.TabIndex = 46;
            this.dtp_TimeFrom_Standard.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(269, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 16);
            this.label2.TabIndex = 45;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 44;
            this.label1.Text = "From:";
            // 
            // fdp_from_Standard
            // 
            this.fdp_from_Standard.IsNull = false;
            this.fdp_from_Standard.Location = new System.Drawing.Point(56, 14);
            this.fdp_from_Standard.Name = "fdp_from_Standard";
            this.fdp_from_Standard.Readonly = true;
            this.fdp_from_Standard.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from_Standard.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from_Standard.Size = new System.Drawing.Size(91, 20);
            this.fdp_from_Standard.TabIndex = 42;
            this.fdp_from_Standard.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // fdp_to_Standard
            // 
            this.fdp_to_Standard.FormatInfo = (FarsiLibrary.Win.Enums.FormatInfoTypes)5;
            this.fdp_to_Standard.IsNull = false;
            this.fdp_to_Standard.Location = new System.Drawing.Point(299, 14);
            this.fdp_to_Standard.Name = "fdp_to_Standard";
            this.fdp_to_Standard.Readonly = true;
            this.fdp_to_Standard.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to_Standard.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to_Standard.Size = new System.Drawing.Size(91, 20);
            this.fdp_to_Standard.TabIndex = 43;
            this.fdp_to_Standard.Theme = (FarsiLibrary.Win.Enums.ThemeTypes)1;
            // 
            // ckEventLog
            // 
            this.ckEventLog.AutoSize = true;
            this.ckEventLog.Checked = true;
            this.ckEventLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckEventLog.Location = new System.Drawing.Point(8, 5);
            this.ckEventLog.Name = "ckEventLog";
            this.ckEventLog.Size = new System.Drawing.Size(84, 20);
            this.ckEventLog.TabIndex = 143;
            this.ckEventLog.Text = "Event Log";
            this.ckEventLog.UseVisualStyleBackColor = true;
            this.ckEventLog.CheckedChanged += new System.EventHandler(this.ckEventLog_CheckedChanged);
            // 
            // panel6
            // 
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(617, 10);
            this.panel6.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvSftpServer);
            this.groupBox2.Controls.Add(this.ckSftpServer);
            this.groupBox2.Controls.Add(this.panel5);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 135);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(623, 45);
            this.groupBox2.TabIndex = 145;
            this.groupBox2.TabStop = false;
            // 
            // lvSftpServer
            // 
            this.lvSftpServer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16});
            this.lvSftpServer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvSftpServer.FullRowSelect = true;
            this.lvSftpServer.GridLines = true;
            this.lvSftpServer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvSftpServer.HideSelection = false;
            this.lvSftpServer.Location = new System.Drawing.Point(3, 28);
            this.lvSftpServer.Name = "lvSftpServer";
            this.lvSftpServer.Size = new System.Drawing.Size(617, 14);
            this.lvSftpServer.SmallImageList = this.imageList1;
            this.lvSftpServer.TabIndex = 142;
            this.lvSftpServer.UseCompatibleStateImageBehavior = false;
            this.lvSftpServer.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 25;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "";
            this.columnHeader14.Width = 200;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "";
            this.columnHeader15.Width = 180;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "";
            this.columnHeader16.Width = 160;
            // 
            // ckSftpServer
            // 
            this.ckSftpServer.AutoSize = true;
            this.ckSftpServer.Checked = true;
            this.ckSftpServer.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSftpServer.Location = new System.Drawing.Point(8, 5);
            this.ckSftpServer.Name = "ckSftpServer";
            this.ckSftpServer.Size = new System.Drawing.Size(114, 20);
            this.ckSftpServer.TabIndex = 143;
            this.ckSftpServer.Text = "Sftp Server Info";
            this.ckSftpServer.UseVisualStyleBackColor = true;
            this.ckSftpServer.CheckedChanged += new System.EventHandler(this.ckSftpServer_CheckedChanged);
            // 
            // panel5
            // 
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(617, 10);
            this.panel5.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvStatusWord);
            this.groupBox1.Controls.Add(this.ckStatusWord);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 90);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(623, 45);
            this.groupBox1.TabIndex = 144;
            this.groupBox1.TabStop = false;
            // 
            // lvStatusWord
            // 
            this.lvStatusWord.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.lvStatusWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvStatusWord.FullRowSelect = true;
            this.lvStatusWord.GridLines = true;
            this.lvStatusWord.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvStatusWord.HideSelection = false;
            this.lvStatusWord.Location = new System.Drawing.Point(3, 28);
            this.lvStatusWord.Name = "lvStatusWord";
            this.lvStatusWord.Size = new System.Drawing.Size(617, 14);
            this.lvStatusWord.SmallImageList = this.imageList1;
            this.lvStatusWord.TabIndex = 142;
            this.lvStatusWord.UseCompatibleStateImageBehavior = false;
            this.lvStatusWord.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 25;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "";
            this.columnHeader10.Width = 200;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 180;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "";
            this.columnHeader12.Width = 160;
            // 
            // ckStatusWord
            // 
            this.ckStatusWord.AutoSize = true;
            this.ckStatusWord.Checked = true;
            this.ckStatusWord.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckStatusWord.Location = new System.Drawing.Point(8, 5);
            this.ckStatusWord.Name = "ckStatusWord";
            this.ckStatusWord.Size = new System.Drawing.Size(100, 20);
            this.ckStatusWord.TabIndex = 143;
            this.ckStatusWord.Text = "Status Word";
            this.ckStatusWord.UseVisualStyleBackColor = true;
            this.ckStatusWord.CheckedChanged += new System.EventHandler(this.ckStatusWord_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(617, 10);
            this.panel4.TabIndex = 0;
            // 
            // gbCommunication
            // 
            this.gbCommunication.Controls.Add(this.lvCommunication);
            this.gbCommunication.Controls.Add(this.ckCommunication);
            this.gbCommunication.Controls.Add(this.panel3);
            this.gbCommunication.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbCommunication.Location = new System.Drawing.Point(0, 45);
            this.gbCommunication.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.gbCommunication.Name = "gbCommunication";
            this.gbCommunication.Size = new System.Drawing.Size(623, 45);
            this.gbCommunication.TabIndex = 143;
            this.gbCommunication.TabStop = false;
            // 
            // lvCommunication
            // 
            this.lvCommunication.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lvCommunication.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvCommunication.FullRowSelect = true;
            this.lvCommunication.GridLines = true;
            this.lvCommunication.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvCommunication.HideSelection = false;
            this.lvCommunication.Location = new System.Drawing.Point(3, 28);
            this.lvCommunication.Name = "lvCommunication";
            this.lvCommunication.Size = new System.Drawing.Size(617, 14);
            this.lvCommunication.SmallImageList = this.imageList1;
            this.lvCommunication.TabIndex = 142;
            this.lvCommunication.UseCompatibleStateImageBehavior = false;
            this.lvCommunication.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 25;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 200;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 180;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.Width = 160;
            // 
            // ckCommunication
            // 
            this.ckCommunication.AutoSize = true;
            this.ckCommunication.Checked = true;
            this.ckCommunication.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckCommunication.Location = new System.Drawing.Point(8, 5);
            this.ckCommunication.Name = "ckCommunication";
            this.ckCommunication.Size = new System.Drawing.Size(184, 20);
            this.ckCommunication.TabIndex = 143;
            this.ckCommunication.Text = "Communication Information";
            this.ckCommunication.UseVisualStyleBackColor = true;
            this.ckCommunication.CheckedChanged += new System.EventHandler(this.ckCommunication_CheckedChanged);
            // 
            // panel3
            // 
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(617, 10);
            this.panel3.TabIndex = 0;
            // 
            // gbBasicInformation
            // 
            this.gbBasicInformation.Controls.Add(this.lvBasicInformation);
            this.gbBasicInformation.Controls.Add(this.ckBasicInformation);
            this.gbBasicInformation.Controls.Add(this.panel2);
            this.gbBasicInformation.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbBasicInformation.Location = new System.Drawing.Point(0, 0);
            this.gbBasicInformation.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.gbBasicInformation.Name = "gbBasicInformation";
            this.gbBasicInformation.Size = new System.Drawing.Size(623, 45);
            this.gbBasicInformation.TabIndex = 142;
            this.gbBasicInformation.TabStop = false;
            // 
            // lvBasicInformation
            // 
            this.lvBasicInformation.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader1});
            this.lvBasicInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvBasicInformation.FullRowSelect = true;
            this.lvBasicInformation.GridLines = true;
            this.lvBasicInformation.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lvBasicInformation.HideSelection = false;
            this.lvBasicInformation.Location = new System.Drawing.Point(3, 28);
            this.lvBasicInformation.Name = "lvBasicInformation";
            this.lvBasicInformation.Size = new System.Drawing.Size(617, 14);
            this.lvBasicInformation.SmallImageList = this.imageList1;
            this.lvBasicInformation.TabIndex = 142;
            this.lvBasicInformation.UseCompatibleStateImageBehavior = false;
            this.lvBasicInformation.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 25;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 200;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 300;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 20;
            // 
            // ckBasicInformation
            // 
            this.ckBasicInformation.AutoSize = true;
            this.ckBasicInformation.Checked = true;
            this.ckBasicInformation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckBasicInformation.Location = new System.Drawing.Point(8, 5);
            this.ckBasicInformation.Name = "ckBasicInformation";
            this.ckBasicInformation.Size = new System.Drawing.Size(127, 20);
            this.ckBasicInformation.TabIndex = 143;
            this.ckBasicInformation.Text = "Basic Information";
            this.ckBasicInformation.UseVisualStyleBackColor = true;
            this.ckBasicInformation.CheckedChanged += new System.EventHandler(this.ckBasicInformation_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(617, 10);
            this.panel2.TabIndex = 0;
            // 
            // lvExport
            // 
            this.lvExport.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader41,
            this.columnHeader42,
            this.columnHeader43,
            this.columnHeader44});
            this.lvExport.Dock = System.Windows.Forms.DockStyle.Right;
            this.lvExport.FullRowSelect = true;
            this.lvExport.GridLines = true;
            this.lvExport.HideSelection = false;
            this.lvExport.Location = new System.Drawing.Point(271, 0);
            this.lvExport.Name = "lvExport";
            this.lvExport.Size = new System.Drawing.Size(369, 60);
            this.lvExport.SmallImageList = this.imageList1;
            this.lvExport.TabIndex = 147;
            this.lvExport.UseCompatibleStateImageBehavior = false;
            this.lvExport.View = System.Windows.Forms.View.Details;
            this.lvExport.Visible = false;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "";
            this.columnHeader41.Width = 25;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "";
            this.columnHeader42.Width = 200;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "";
            this.columnHeader43.Width = 180;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "";
            this.columnHeader44.Width = 160;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 0);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(640, 60);
            this.txtMemo.TabIndex = 23;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help});
            this.statusbar.Location = new System.Drawing.Point(0, 523);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(642, 22);
            this.statusbar.TabIndex = 12;
            this.statusbar.Text = "statusStrip1";
            // 
            // sl_meter
            // 
            this.sl_meter.Name = "sl_meter";
            this.sl_meter.Size = new System.Drawing.Size(0, 17);
            this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_midd
            // 
            this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
            this.sl_midd.Name = "sl_midd";
            this.sl_midd.Size = new System.Drawing.Size(500, 17);
            this.sl_midd.Spring = true;
            this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(127, 17);
            this.sl_text.Text = "Waiting for start check";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
            this.sb_rgbar.Step = 1;
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // tsddb_Help
            // 
            this.tsddb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddb_Help.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Help.Image")));
            this.tsddb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Help.Name = "tsddb_Help";
            this.tsddb_Help.ShowDropDownArrow = false;
            this.tsddb_Help.Size = new System.Drawing.Size(20, 20);
            this.tsddb_Help.Text = "Help";
            this.tsddb_Help.ToolTipText = "Help";
            this.tsddb_Help.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnCheck);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 468);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 55);
            this.panel1.TabIndex = 143;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(183, 9);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(108, 38);
            this.btnExport.TabIndex = 15;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(409, 9);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(108, 38);
            this.btnStop.TabIndex = 14;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCheck.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCheck.Location = new System.Drawing.Point(296, 9);
            this.btnCheck.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new System.Drawing.Size(108, 38);
            this.btnCheck.TabIndex = 12;
            this.btnCheck.Text = "Check";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 9);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(108, 38);
            this.btn_exit.TabIndex = 11;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // DcuCheckToolForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 545);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusbar);
            this.Name = "DcuCheckToolForm";
            this.Text = "DCU Check Tool";
            this.Load += new System.EventHandler(this.DcuCheckToolForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox15.ResumeLayout(false);
            this.groupBox15.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel12.ResumeLayout(false);
            this.groupBox16.ResumeLayout(false);
            this.groupBox16.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Meter)).EndInit();
            this.panel9.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Fraund)).EndInit();
            this.panel8.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_Standard)).EndInit();
            this.panel7.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gbCommunication.ResumeLayout(false);
            this.gbCommunication.PerformLayout();
            this.gbBasicInformation.ResumeLayout(false);
            this.gbBasicInformation.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        protected System.Windows.Forms.StatusStrip statusbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.GroupBox gbBasicInformation;
        private System.Windows.Forms.ListView lvBasicInformation;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnCheck;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.CheckBox ckBasicInformation;
        private System.Windows.Forms.GroupBox gbCommunication;
        private System.Windows.Forms.ListView lvCommunication;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.CheckBox ckCommunication;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ListView lvStatusWord;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.CheckBox ckStatusWord;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.ListView lvSftpServer;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.CheckBox ckSftpServer;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox ckEventLog;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.ListView lv_eventMeter;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.CheckBox ckEventLog_Meter;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox10;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo_Meter;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom_meter;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.Label label6;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from_meter;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to_Meter;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ListView lv_eventFraund;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.CheckBox ckEventLog_Fraund;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox8;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo_Fraund;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom_Fraund;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from_Fraund;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to_Fraund;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.ListView lv_eventStandard;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.CheckBox ckEventLog_Standard;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox4;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo_Standard;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom_Standard;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from_Standard;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to_Standard;
        protected System.Windows.Forms.Label lab_cntval_Meter;
        protected System.Windows.Forms.Label lab_cnt_Meter;
        protected System.Windows.Forms.Label lab_cntval_Fraund;
        protected System.Windows.Forms.Label lab_cnt_Fraund;
        protected System.Windows.Forms.Label lab_cntval_Standard;
        protected System.Windows.Forms.Label lab_cnt_Standard;
        private System.Windows.Forms.PictureBox pic_Meter;
        private System.Windows.Forms.PictureBox pic_Fraund;
        private System.Windows.Forms.PictureBox pic_Standard;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox15;
        private System.Windows.Forms.PictureBox pictureBox3;
        protected System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListView listView3;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        protected System.Windows.Forms.Label label16;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.GroupBox groupBox16;
        public System.Windows.Forms.DateTimePicker dateTimePicker5;
        public System.Windows.Forms.DateTimePicker dateTimePicker6;
        public System.Windows.Forms.Label label17;
        public System.Windows.Forms.Label label18;
        public FarsiLibrary.Win.Controls.FADatePicker faDatePicker5;
        public FarsiLibrary.Win.Controls.FADatePicker faDatePicker6;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.ListView lvMonthlyBillingData;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.CheckBox ckMonthlyBillingData;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.ListView lvDailyBillingData;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.CheckBox ckDailyBillingData;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ListView lvExport;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
    }
}
