namespace SmartSet.Forms.Read
{
    partial class AccessSelectorCtrl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TabControl tc_SelectAccess;
        public System.Windows.Forms.TabPage tab_ByTime;
        public System.Windows.Forms.RadioButton rb_total;
        public System.Windows.Forms.RadioButton rb_userdefine;
        public System.Windows.Forms.RadioButton rb_storevalue;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.DateTimePicker dtp_from;
        public System.Windows.Forms.DateTimePicker dtp_to;
        public System.Windows.Forms.CheckBox ck_daylightactive;
        public System.Windows.Forms.Button btn_Save;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label1;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        public System.Windows.Forms.RadioButton rb_today;
        public System.Windows.Forms.RadioButton rb_lastweek;
        public System.Windows.Forms.RadioButton rb_yesterday;
        public System.Windows.Forms.RadioButton rb_lastmonth;
        public System.Windows.Forms.TabPage tab_ByEntry;
        public System.Windows.Forms.Button btn_readtotalentry;
        public System.Windows.Forms.RadioButton rb_allentry;
        public System.Windows.Forms.TextBox tb_totalentry;
        public System.Windows.Forms.RadioButton rb_lateentry;
        public System.Windows.Forms.TextBox tb_toentry;
        public System.Windows.Forms.RadioButton rb_fromto;
        public System.Windows.Forms.TextBox tb_fromentry;
        public System.Windows.Forms.RadioButton rb_earlyentry;
        public System.Windows.Forms.TextBox tb_earlyentry;
        public System.Windows.Forms.Label lab_toentry;
        public System.Windows.Forms.TextBox tb_lateentry;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom;
        public System.Windows.Forms.ComboBox cb_CaptureObjects;
        public System.Windows.Forms.TabPage tab_ByRange;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tb_toValue;
        public System.Windows.Forms.TextBox tb_fromValue;
        private System.Windows.Forms.Panel pnl_CustomCaptureObject;
        public System.Windows.Forms.TextBox tb_dataindex;
        private System.Windows.Forms.Label label11;
        public System.Windows.Forms.TextBox tb_Obis;
        private System.Windows.Forms.Label label12;
        public System.Windows.Forms.TextBox tb_Attribute;
        private System.Windows.Forms.Label label10;
        public System.Windows.Forms.TextBox tb_classID;
        private System.Windows.Forms.Label label9;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所必需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_SelectAccess = new System.Windows.Forms.TabControl();
            this.tab_ByTime = new System.Windows.Forms.TabPage();
            this.rb_total = new System.Windows.Forms.RadioButton();
            this.rb_userdefine = new System.Windows.Forms.RadioButton();
            this.rb_storevalue = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtp_TimeTo = new System.Windows.Forms.DateTimePicker();
            this.dtp_TimeFrom = new System.Windows.Forms.DateTimePicker();
            this.ck_daylightactive = new System.Windows.Forms.CheckBox();
            this.btn_Save = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.rb_today = new System.Windows.Forms.RadioButton();
            this.rb_lastweek = new System.Windows.Forms.RadioButton();
            this.rb_yesterday = new System.Windows.Forms.RadioButton();
            this.rb_lastmonth = new System.Windows.Forms.RadioButton();
            this.tab_ByEntry = new System.Windows.Forms.TabPage();
            this.btn_readtotalentry = new System.Windows.Forms.Button();
            this.rb_allentry = new System.Windows.Forms.RadioButton();
            this.tb_totalentry = new System.Windows.Forms.TextBox();
            this.rb_lateentry = new System.Windows.Forms.RadioButton();
            this.tb_toentry = new System.Windows.Forms.TextBox();
            this.rb_fromto = new System.Windows.Forms.RadioButton();
            this.tb_fromentry = new System.Windows.Forms.TextBox();
            this.rb_earlyentry = new System.Windows.Forms.RadioButton();
            this.tb_earlyentry = new System.Windows.Forms.TextBox();
            this.lab_toentry = new System.Windows.Forms.Label();
            this.tb_lateentry = new System.Windows.Forms.TextBox();
            this.tab_ByRange = new System.Windows.Forms.TabPage();
            this.pnl_CustomCaptureObject = new System.Windows.Forms.Panel();
            this.tb_dataindex = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_Obis = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_Attribute = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_classID = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_toValue = new System.Windows.Forms.TextBox();
            this.tb_fromValue = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cb_CaptureObjects = new System.Windows.Forms.ComboBox();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tab_ByRange.SuspendLayout();
            this.pnl_CustomCaptureObject.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Controls.Add(this.tab_ByTime);
            this.tc_SelectAccess.Controls.Add(this.tab_ByEntry);
            this.tc_SelectAccess.Controls.Add(this.tab_ByRange);
            this.tc_SelectAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_SelectAccess.Location = new System.Drawing.Point(0, 0);
            this.tc_SelectAccess.Name = "tc_SelectAccess";
            this.tc_SelectAccess.SelectedIndex = 0;
            this.tc_SelectAccess.Size = new System.Drawing.Size(564, 187);
            this.tc_SelectAccess.TabIndex = 20;
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByTime.Controls.Add(this.rb_total);
            this.tab_ByTime.Controls.Add(this.rb_userdefine);
            this.tab_ByTime.Controls.Add(this.rb_storevalue);
            this.tab_ByTime.Controls.Add(this.groupBox1);
            this.tab_ByTime.Controls.Add(this.rb_today);
            this.tab_ByTime.Controls.Add(this.rb_lastweek);
            this.tab_ByTime.Controls.Add(this.rb_yesterday);
            this.tab_ByTime.Controls.Add(this.rb_lastmonth);
            this.tab_ByTime.Location = new System.Drawing.Point(4, 25);
            this.tab_ByTime.Name = "tab_ByTime";
            this.tab_ByTime.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByTime.Size = new System.Drawing.Size(556, 158);
            this.tab_ByTime.TabIndex = 0;
            this.tab_ByTime.Text = "Access by time";
            // 
            // rb_total
            // 
            this.rb_total.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_total.AutoSize = true;
            this.rb_total.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_total.Location = new System.Drawing.Point(346, 134);
            this.rb_total.Name = "rb_total";
            this.rb_total.Size = new System.Drawing.Size(53, 20);
            this.rb_total.TabIndex = 6;
            this.rb_total.Text = "Total";
            this.rb_total.UseVisualStyleBackColor = true;
            this.rb_total.Click += new System.EventHandler(this.rb_total_Click);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_userdefine.AutoSize = true;
            this.rb_userdefine.Checked = true;
            this.rb_userdefine.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_userdefine.Location = new System.Drawing.Point(79, 1);
            this.rb_userdefine.Name = "rb_userdefine";
            this.rb_userdefine.Size = new System.Drawing.Size(91, 20);
            this.rb_userdefine.TabIndex = 0;
            this.rb_userdefine.TabStop = true;
            this.rb_userdefine.Text = "User define";
            this.rb_userdefine.UseVisualStyleBackColor = true;
            this.rb_userdefine.Click += new System.EventHandler(this.rb_userdefine_Click);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_storevalue.AutoSize = true;
            this.rb_storevalue.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_storevalue.Location = new System.Drawing.Point(346, 102);
            this.rb_storevalue.Name = "rb_storevalue";
            this.rb_storevalue.Size = new System.Drawing.Size(103, 20);
            this.rb_storevalue.TabIndex = 3;
            this.rb_storevalue.Text = "Stored period";
            this.rb_storevalue.UseVisualStyleBackColor = true;
            this.rb_storevalue.Click += new System.EventHandler(this.rb_storevalue_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.dtp_TimeTo);
            this.groupBox1.Controls.Add(this.dtp_TimeFrom);
            this.groupBox1.Controls.Add(this.ck_daylightactive);
            this.groupBox1.Controls.Add(this.btn_Save);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.fdp_from);
            this.groupBox1.Controls.Add(this.fdp_to);
            this.groupBox1.Location = new System.Drawing.Point(55, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(442, 94);
            this.groupBox1.TabIndex = 29;
            this.groupBox1.TabStop = false;
            // 
            // dtp_TimeTo
            // 
            this.dtp_TimeTo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo.Location = new System.Drawing.Point(167, 65);
            this.dtp_TimeTo.Name = "dtp_TimeTo";
            this.dtp_TimeTo.ShowUpDown = true;
            this.dtp_TimeTo.Size = new System.Drawing.Size(96, 20);
            this.dtp_TimeTo.TabIndex = 41;
            this.dtp_TimeTo.Value = new System.DateTime(2013, 4, 15, 23, 59, 59, 0);
            // 
            // dtp_TimeFrom
            // 
            this.dtp_TimeFrom.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom.Location = new System.Drawing.Point(167, 28);
            this.dtp_TimeFrom.Name = "dtp_TimeFrom";
            this.dtp_TimeFrom.ShowUpDown = true;
            this.dtp_TimeFrom.Size = new System.Drawing.Size(96, 20);
            this.dtp_TimeFrom.TabIndex = 40;
            this.dtp_TimeFrom.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.AutoSize = true;
            this.ck_daylightactive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_daylightactive.Location = new System.Drawing.Point(271, 28);
            this.ck_daylightactive.Name = "ck_daylightactive";
            this.ck_daylightactive.Size = new System.Drawing.Size(151, 20);
            this.ck_daylightactive.TabIndex = 37;
            this.ck_daylightactive.Text = "Daylight saving active";
            this.ck_daylightactive.UseVisualStyleBackColor = true;
            this.ck_daylightactive.Visible = false;
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.Black;
            this.btn_Save.Location = new System.Drawing.Point(270, 61);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(83, 26);
            this.btn_Save.TabIndex = 0;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(17, 67);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 16);
            this.label2.TabIndex = 27;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(17, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 26;
            this.label1.Text = "From:";
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.EN;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(63, 28);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(98, 20);
            this.fdp_from.TabIndex = 7;
            this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdp_from.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fdp_from_KeyPress);
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.EN;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(63, 65);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(98, 20);
            this.fdp_to.TabIndex = 8;
            this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2003;
            this.fdp_to.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.fdp_to_KeyPress);
            // 
            // rb_today
            // 
            this.rb_today.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_today.AutoSize = true;
            this.rb_today.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_today.Location = new System.Drawing.Point(211, 134);
            this.rb_today.Name = "rb_today";
            this.rb_today.Size = new System.Drawing.Size(60, 20);
            this.rb_today.TabIndex = 5;
            this.rb_today.Text = "Today";
            this.rb_today.UseVisualStyleBackColor = true;
            this.rb_today.Click += new System.EventHandler(this.rb_today_Click);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_lastweek.AutoSize = true;
            this.rb_lastweek.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_lastweek.Location = new System.Drawing.Point(211, 102);
            this.rb_lastweek.Name = "rb_lastweek";
            this.rb_lastweek.Size = new System.Drawing.Size(85, 20);
            this.rb_lastweek.TabIndex = 2;
            this.rb_lastweek.Text = "Last week";
            this.rb_lastweek.UseVisualStyleBackColor = true;
            this.rb_lastweek.Click += new System.EventHandler(this.rb_lastweek_Click);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_yesterday.AutoSize = true;
            this.rb_yesterday.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_yesterday.Location = new System.Drawing.Point(76, 134);
            this.rb_yesterday.Name = "rb_yesterday";
            this.rb_yesterday.Size = new System.Drawing.Size(84, 20);
            this.rb_yesterday.TabIndex = 4;
            this.rb_yesterday.Text = "Yesterday";
            this.rb_yesterday.UseVisualStyleBackColor = true;
            this.rb_yesterday.Click += new System.EventHandler(this.rb_yesterday_Click);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_lastmonth.AutoSize = true;
            this.rb_lastmonth.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_lastmonth.Location = new System.Drawing.Point(76, 102);
            this.rb_lastmonth.Name = "rb_lastmonth";
            this.rb_lastmonth.Size = new System.Drawing.Size(91, 20);
            this.rb_lastmonth.TabIndex = 1;
            this.rb_lastmonth.Text = "Last month";
            this.rb_lastmonth.UseVisualStyleBackColor = true;
            this.rb_lastmonth.Click += new System.EventHandler(this.rb_lastmonth_Click);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByEntry.Controls.Add(this.btn_readtotalentry);
            this.tab_ByEntry.Controls.Add(this.rb_allentry);
            this.tab_ByEntry.Controls.Add(this.tb_totalentry);
            this.tab_ByEntry.Controls.Add(this.rb_lateentry);
            this.tab_ByEntry.Controls.Add(this.tb_toentry);
            this.tab_ByEntry.Controls.Add(this.rb_fromto);
            this.tab_ByEntry.Controls.Add(this.tb_fromentry);
            this.tab_ByEntry.Controls.Add(this.rb_earlyentry);
            this.tab_ByEntry.Controls.Add(this.tb_earlyentry);
            this.tab_ByEntry.Controls.Add(this.lab_toentry);
            this.tab_ByEntry.Controls.Add(this.tb_lateentry);
            this.tab_ByEntry.Location = new System.Drawing.Point(4, 25);
            this.tab_ByEntry.Name = "tab_ByEntry";
            this.tab_ByEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByEntry.Size = new System.Drawing.Size(556, 158);
            this.tab_ByEntry.TabIndex = 1;
            this.tab_ByEntry.Text = "Access by entry";
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_readtotalentry.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readtotalentry.ForeColor = System.Drawing.Color.Black;
            this.btn_readtotalentry.Location = new System.Drawing.Point(309, 7);
            this.btn_readtotalentry.Margin = new System.Windows.Forms.Padding(4);
            this.btn_readtotalentry.Name = "btn_readtotalentry";
            this.btn_readtotalentry.Size = new System.Drawing.Size(78, 26);
            this.btn_readtotalentry.TabIndex = 37;
            this.btn_readtotalentry.Text = "Read";
            this.btn_readtotalentry.UseVisualStyleBackColor = true;
            this.btn_readtotalentry.Visible = false;
            // 
            // rb_allentry
            // 
            this.rb_allentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_allentry.AutoSize = true;
            this.rb_allentry.Checked = true;
            this.rb_allentry.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_allentry.ForeColor = System.Drawing.Color.Black;
            this.rb_allentry.Location = new System.Drawing.Point(48, 10);
            this.rb_allentry.Name = "rb_allentry";
            this.rb_allentry.Size = new System.Drawing.Size(104, 20);
            this.rb_allentry.TabIndex = 18;
            this.rb_allentry.TabStop = true;
            this.rb_allentry.Text = "Total entries";
            this.rb_allentry.UseVisualStyleBackColor = true;
            this.rb_allentry.CheckedChanged += new System.EventHandler(this.rb_allentry_CheckedChanged);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_totalentry.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tb_totalentry.Location = new System.Drawing.Point(200, 13);
            this.tb_totalentry.Name = "tb_totalentry";
            this.tb_totalentry.ReadOnly = true;
            this.tb_totalentry.Size = new System.Drawing.Size(100, 15);
            this.tb_totalentry.TabIndex = 36;
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_lateentry.AutoSize = true;
            this.rb_lateentry.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rb_lateentry.ForeColor = System.Drawing.Color.Black;
            this.rb_lateentry.Location = new System.Drawing.Point(48, 49);
            this.rb_lateentry.Name = "rb_lateentry";
            this.rb_lateentry.Size = new System.Drawing.Size(126, 20);
            this.rb_lateentry.TabIndex = 15;
            this.rb_lateentry.Text = "The latest entries";
            this.rb_lateentry.UseVisualStyleBackColor = true;
            this.rb_lateentry.CheckedChanged += new System.EventHandler(this.rb_lateentry_CheckedChanged);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_toentry.Enabled = false;
            this.tb_toentry.Location = new System.Drawing.Point(402, 128);
            this.tb_toentry.Name = "tb_toentry";
            this.tb_toentry.Size = new System.Drawing.Size(100, 22);
            this.tb_toentry.TabIndex = 2;
            // 
            // rb_fromto
            // 
            this.rb_fromto.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_fromto.ForeColor = System.Drawing.Color.Black;
            this.rb_fromto.Location = new System.Drawing.Point(48, 127);
            this.rb_fromto.Name = "rb_fromto";
            this.rb_fromto.Size = new System.Drawing.Size(95, 24);
            this.rb_fromto.TabIndex = 0;
            this.rb_fromto.Text = "From entry";
            this.rb_fromto.UseVisualStyleBackColor = true;
            this.rb_fromto.CheckedChanged += new System.EventHandler(this.rb_fromto_CheckedChanged);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_fromentry.Enabled = false;
            this.tb_fromentry.Location = new System.Drawing.Point(224, 128);
            this.tb_fromentry.Name = "tb_fromentry";
            this.tb_fromentry.Size = new System.Drawing.Size(100, 22);
            this.tb_fromentry.TabIndex = 1;
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.rb_earlyentry.AutoSize = true;
            this.rb_earlyentry.ForeColor = System.Drawing.Color.Black;
            this.rb_earlyentry.Location = new System.Drawing.Point(48, 88);
            this.rb_earlyentry.Name = "rb_earlyentry";
            this.rb_earlyentry.Size = new System.Drawing.Size(136, 20);
            this.rb_earlyentry.TabIndex = 17;
            this.rb_earlyentry.Text = "The earliest entries";
            this.rb_earlyentry.UseVisualStyleBackColor = true;
            this.rb_earlyentry.CheckedChanged += new System.EventHandler(this.rb_earlyentry_CheckedChanged);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_earlyentry.Enabled = false;
            this.tb_earlyentry.Location = new System.Drawing.Point(224, 87);
            this.tb_earlyentry.Name = "tb_earlyentry";
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 22);
            this.tb_earlyentry.TabIndex = 33;
            // 
            // lab_toentry
            // 
            this.lab_toentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_toentry.AutoSize = true;
            this.lab_toentry.ForeColor = System.Drawing.Color.Black;
            this.lab_toentry.Location = new System.Drawing.Point(337, 131);
            this.lab_toentry.Name = "lab_toentry";
            this.lab_toentry.Size = new System.Drawing.Size(21, 16);
            this.lab_toentry.TabIndex = 27;
            this.lab_toentry.Text = "To";
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_lateentry.Enabled = false;
            this.tb_lateentry.Location = new System.Drawing.Point(224, 48);
            this.tb_lateentry.Name = "tb_lateentry";
            this.tb_lateentry.Size = new System.Drawing.Size(100, 22);
            this.tb_lateentry.TabIndex = 32;
            // 
            // tab_ByRange
            // 
            this.tab_ByRange.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByRange.Controls.Add(this.pnl_CustomCaptureObject);
            this.tab_ByRange.Controls.Add(this.tb_toValue);
            this.tab_ByRange.Controls.Add(this.tb_fromValue);
            this.tab_ByRange.Controls.Add(this.label5);
            this.tab_ByRange.Controls.Add(this.label4);
            this.tab_ByRange.Controls.Add(this.label3);
            this.tab_ByRange.Controls.Add(this.cb_CaptureObjects);
            this.tab_ByRange.Location = new System.Drawing.Point(4, 25);
            this.tab_ByRange.Name = "tab_ByRange";
            this.tab_ByRange.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByRange.Size = new System.Drawing.Size(556, 158);
            this.tab_ByRange.TabIndex = 2;
            this.tab_ByRange.Text = "Access by range";
            // 
            // pnl_CustomCaptureObject
            // 
            this.pnl_CustomCaptureObject.Controls.Add(this.tb_dataindex);
            this.pnl_CustomCaptureObject.Controls.Add(this.label11);
            this.pnl_CustomCaptureObject.Controls.Add(this.tb_Obis);
            this.pnl_CustomCaptureObject.Controls.Add(this.label12);
            this.pnl_CustomCaptureObject.Controls.Add(this.tb_Attribute);
            this.pnl_CustomCaptureObject.Controls.Add(this.label10);
            this.pnl_CustomCaptureObject.Controls.Add(this.tb_classID);
            this.pnl_CustomCaptureObject.Controls.Add(this.label9);
            this.pnl_CustomCaptureObject.Location = new System.Drawing.Point(51, 33);
            this.pnl_CustomCaptureObject.Name = "pnl_CustomCaptureObject";
            this.pnl_CustomCaptureObject.Size = new System.Drawing.Size(489, 74);
            this.pnl_CustomCaptureObject.TabIndex = 28;
            this.pnl_CustomCaptureObject.Visible = false;
            // 
            // tb_dataindex
            // 
            this.tb_dataindex.Location = new System.Drawing.Point(301, 40);
            this.tb_dataindex.Name = "tb_dataindex";
            this.tb_dataindex.Size = new System.Drawing.Size(100, 22);
            this.tb_dataindex.TabIndex = 35;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(228, 43);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(70, 16);
            this.label11.TabIndex = 34;
            this.label11.Text = "Data index";
            // 
            // tb_Obis
            // 
            this.tb_Obis.Location = new System.Drawing.Point(102, 43);
            this.tb_Obis.Name = "tb_Obis";
            this.tb_Obis.Size = new System.Drawing.Size(100, 22);
            this.tb_Obis.TabIndex = 33;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(35, 46);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 16);
            this.label12.TabIndex = 32;
            this.label12.Text = "Obis";
            // 
            // tb_Attribute
            // 
            this.tb_Attribute.Location = new System.Drawing.Point(301, 3);
            this.tb_Attribute.Name = "tb_Attribute";
            this.tb_Attribute.Size = new System.Drawing.Size(100, 22);
            this.tb_Attribute.TabIndex = 31;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(228, 3);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 16);
            this.label10.TabIndex = 30;
            this.label10.Text = "Attribute";
            // 
            // tb_classID
            // 
            this.tb_classID.Location = new System.Drawing.Point(102, 3);
            this.tb_classID.Name = "tb_classID";
            this.tb_classID.Size = new System.Drawing.Size(100, 22);
            this.tb_classID.TabIndex = 29;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(13, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(57, 16);
            this.label9.TabIndex = 28;
            this.label9.Text = "Class ID";
            // 
            // tb_toValue
            // 
            this.tb_toValue.Location = new System.Drawing.Point(352, 113);
            this.tb_toValue.Name = "tb_toValue";
            this.tb_toValue.Size = new System.Drawing.Size(100, 22);
            this.tb_toValue.TabIndex = 5;
            // 
            // tb_fromValue
            // 
            this.tb_fromValue.Location = new System.Drawing.Point(153, 113);
            this.tb_fromValue.Name = "tb_fromValue";
            this.tb_fromValue.Size = new System.Drawing.Size(100, 22);
            this.tb_fromValue.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(279, 119);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 16);
            this.label5.TabIndex = 3;
            this.label5.Text = "ToValue";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(51, 119);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 16);
            this.label4.TabIndex = 2;
            this.label4.Text = "FromValue";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(48, 14);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 16);
            this.label3.TabIndex = 1;
            this.label3.Text = "CaptureObject";
            // 
            // cb_CaptureObjects
            // 
            this.cb_CaptureObjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_CaptureObjects.FormattingEnabled = true;
            this.cb_CaptureObjects.Location = new System.Drawing.Point(153, 6);
            this.cb_CaptureObjects.Name = "cb_CaptureObjects";
            this.cb_CaptureObjects.Size = new System.Drawing.Size(164, 24);
            this.cb_CaptureObjects.TabIndex = 0;
            // 
            // AccessSelectorCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tc_SelectAccess);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AccessSelectorCtrl";
            this.Size = new System.Drawing.Size(564, 187);
            this.Load += new System.EventHandler(this.AccessSelectorCtrl_Load);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tab_ByRange.ResumeLayout(false);
            this.tab_ByRange.PerformLayout();
            this.pnl_CustomCaptureObject.ResumeLayout(false);
            this.pnl_CustomCaptureObject.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
