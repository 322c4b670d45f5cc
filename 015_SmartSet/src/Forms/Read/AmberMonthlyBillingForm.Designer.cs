namespace SmartSet.Forms.Read
{
    partial class AmberMonthlyBillingForm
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
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_mbus = new System.Windows.Forms.ListView();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.lv_energyactive = new System.Windows.Forms.ListView();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.lv_energyreactive = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.tc_Filter = new System.Windows.Forms.TabControl();
            this.tab_ByTime = new System.Windows.Forms.TabPage();
            this.pnl_bytime = new System.Windows.Forms.Panel();
            this.rb_userdefine = new System.Windows.Forms.RadioButton();
            this.groupBox_DefineTime = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.btn_Save = new System.Windows.Forms.Button();
            this.rb_lastweek = new System.Windows.Forms.RadioButton();
            this.rb_yesterday = new System.Windows.Forms.RadioButton();
            this.rb_lastmonth = new System.Windows.Forms.RadioButton();
            this.rb_storevalue = new System.Windows.Forms.RadioButton();
            this.rb_today = new System.Windows.Forms.RadioButton();
            this.rb_total = new System.Windows.Forms.RadioButton();
            this.tab_ByEntry = new System.Windows.Forms.TabPage();
            this.btn_readtotalentry = new System.Windows.Forms.Button();
            this.tb_totalentry = new System.Windows.Forms.TextBox();
            this.tb_toentry = new System.Windows.Forms.TextBox();
            this.tb_fromentry = new System.Windows.Forms.TextBox();
            this.tb_earlyentry = new System.Windows.Forms.TextBox();
            this.tb_lateentry = new System.Windows.Forms.TextBox();
            this.lab_toentry = new System.Windows.Forms.Label();
            this.rb_allentry = new System.Windows.Forms.RadioButton();
            this.rb_earlyentry = new System.Windows.Forms.RadioButton();
            this.rb_fromto = new System.Windows.Forms.RadioButton();
            this.rb_lateentry = new System.Windows.Forms.RadioButton();
            this.btn_Read = new System.Windows.Forms.Button();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tc_Filter.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.pnl_bytime.SuspendLayout();
            this.groupBox_DefineTime.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.lv_mbus);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(650, 365);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "MBus";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_mbus
            // 
            this.lv_mbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader36});
            this.lv_mbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mbus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_mbus.FullRowSelect = true;
            this.lv_mbus.GridLines = true;
            this.lv_mbus.HoverSelection = true;
            this.lv_mbus.Location = new System.Drawing.Point(3, 3);
            this.lv_mbus.Name = "lv_mbus";
            this.lv_mbus.ShowItemToolTips = true;
            this.lv_mbus.Size = new System.Drawing.Size(644, 359);
            this.lv_mbus.TabIndex = 3;
            this.lv_mbus.UseCompatibleStateImageBehavior = false;
            this.lv_mbus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Period";
            this.columnHeader16.Width = 83;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Billing datetime";
            this.columnHeader17.Width = 140;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Value 1";
            this.columnHeader18.Width = 100;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Value 2";
            this.columnHeader19.Width = 100;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Value 3";
            this.columnHeader20.Width = 100;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "Value 4";
            this.columnHeader36.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "T1";
            this.columnHeader3.Width = 106;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "T2";
            this.columnHeader4.Width = 106;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Billing datetime";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 83;
            // 
            // lv_energyactive
            // 
            this.lv_energyactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_energyactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_energyactive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_energyactive.FullRowSelect = true;
            this.lv_energyactive.GridLines = true;
            this.lv_energyactive.Location = new System.Drawing.Point(3, 3);
            this.lv_energyactive.Name = "lv_energyactive";
            this.lv_energyactive.ShowItemToolTips = true;
            this.lv_energyactive.Size = new System.Drawing.Size(630, 322);
            this.lv_energyactive.TabIndex = 1;
            this.lv_energyactive.UseCompatibleStateImageBehavior = false;
            this.lv_energyactive.View = System.Windows.Forms.View.Details;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.lv_energyactive);
            this.tabPage3.Location = new System.Drawing.Point(4, 27);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(636, 328);
            this.tabPage3.TabIndex = 0;
            this.tabPage3.Text = "Active +";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 151);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(658, 394);
            this.panel1.TabIndex = 9;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(658, 394);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(650, 365);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Energy";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tabPage3);
            this.tabControl2.Controls.Add(this.tabPage4);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(644, 359);
            this.tabControl2.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage4.Controls.Add(this.lv_energyreactive);
            this.tabPage4.Location = new System.Drawing.Point(4, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(636, 328);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Active -";
            // 
            // lv_energyreactive
            // 
            this.lv_energyreactive.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9});
            this.lv_energyreactive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_energyreactive.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_energyreactive.FullRowSelect = true;
            this.lv_energyreactive.GridLines = true;
            this.lv_energyreactive.Location = new System.Drawing.Point(3, 3);
            this.lv_energyreactive.Name = "lv_energyreactive";
            this.lv_energyreactive.ShowItemToolTips = true;
            this.lv_energyreactive.Size = new System.Drawing.Size(630, 322);
            this.lv_energyreactive.TabIndex = 2;
            this.lv_energyreactive.UseCompatibleStateImageBehavior = false;
            this.lv_energyreactive.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Period";
            this.columnHeader6.Width = 83;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Billing datetime";
            this.columnHeader7.Width = 140;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T1";
            this.columnHeader8.Width = 106;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "T2";
            this.columnHeader9.Width = 106;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Exit);
            this.panel2.Controls.Add(this.tc_Filter);
            this.panel2.Controls.Add(this.btn_Read);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(658, 151);
            this.panel2.TabIndex = 8;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(552, 93);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(92, 36);
            this.btn_Exit.TabIndex = 39;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // tc_Filter
            // 
            this.tc_Filter.Controls.Add(this.tab_ByTime);
            this.tc_Filter.Controls.Add(this.tab_ByEntry);
            this.tc_Filter.Dock = System.Windows.Forms.DockStyle.Left;
            this.tc_Filter.Location = new System.Drawing.Point(0, 0);
            this.tc_Filter.Name = "tc_Filter";
            this.tc_Filter.SelectedIndex = 0;
            this.tc_Filter.Size = new System.Drawing.Size(531, 151);
            this.tc_Filter.TabIndex = 10;
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByTime.Controls.Add(this.pnl_bytime);
            this.tab_ByTime.Location = new System.Drawing.Point(4, 25);
            this.tab_ByTime.Name = "tab_ByTime";
            this.tab_ByTime.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByTime.Size = new System.Drawing.Size(523, 122);
            this.tab_ByTime.TabIndex = 0;
            this.tab_ByTime.Text = "Access by time";
            // 
            // pnl_bytime
            // 
            this.pnl_bytime.Controls.Add(this.rb_userdefine);
            this.pnl_bytime.Controls.Add(this.groupBox_DefineTime);
            this.pnl_bytime.Controls.Add(this.rb_lastweek);
            this.pnl_bytime.Controls.Add(this.rb_yesterday);
            this.pnl_bytime.Controls.Add(this.rb_lastmonth);
            this.pnl_bytime.Controls.Add(this.rb_storevalue);
            this.pnl_bytime.Controls.Add(this.rb_today);
            this.pnl_bytime.Controls.Add(this.rb_total);
            this.pnl_bytime.Location = new System.Drawing.Point(10, 6);
            this.pnl_bytime.Name = "pnl_bytime";
            this.pnl_bytime.Size = new System.Drawing.Size(499, 107);
            this.pnl_bytime.TabIndex = 41;
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_userdefine.AutoSize = true;
            this.rb_userdefine.Checked = true;
            this.rb_userdefine.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_userdefine.Location = new System.Drawing.Point(21, 3);
            this.rb_userdefine.Name = "rb_userdefine";
            this.rb_userdefine.Size = new System.Drawing.Size(91, 20);
            this.rb_userdefine.TabIndex = 37;
            this.rb_userdefine.TabStop = true;
            this.rb_userdefine.Text = "User define";
            this.rb_userdefine.UseVisualStyleBackColor = true;
            this.rb_userdefine.Click += new System.EventHandler(this.rb_userdefine_Click);
            // 
            // groupBox_DefineTime
            // 
            this.groupBox_DefineTime.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupBox_DefineTime.Controls.Add(this.label2);
            this.groupBox_DefineTime.Controls.Add(this.label1);
            this.groupBox_DefineTime.Controls.Add(this.fdp_to);
            this.groupBox_DefineTime.Controls.Add(this.fdp_from);
            this.groupBox_DefineTime.Controls.Add(this.btn_Save);
            this.groupBox_DefineTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_DefineTime.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox_DefineTime.Location = new System.Drawing.Point(10, 6);
            this.groupBox_DefineTime.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_DefineTime.Name = "groupBox_DefineTime";
            this.groupBox_DefineTime.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_DefineTime.Size = new System.Drawing.Size(260, 95);
            this.groupBox_DefineTime.TabIndex = 3;
            this.groupBox_DefineTime.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(10, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 16);
            this.label2.TabIndex = 35;
            this.label2.Text = "To:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(10, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 16);
            this.label1.TabIndex = 34;
            this.label1.Text = "From:";
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(59, 64);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 4, 2, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(130, 20);
            this.fdp_to.TabIndex = 30;
            this.fdp_to.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(59, 26);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 4, 2, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(130, 20);
            this.fdp_from.TabIndex = 29;
            this.fdp_from.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // btn_Save
            // 
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.ForeColor = System.Drawing.Color.Black;
            this.btn_Save.Location = new System.Drawing.Point(195, 60);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(4);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(46, 26);
            this.btn_Save.TabIndex = 12;
            this.btn_Save.Text = "Save";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_lastweek.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_lastweek.Location = new System.Drawing.Point(287, 8);
            this.rb_lastweek.Name = "rb_lastweek";
            this.rb_lastweek.Size = new System.Drawing.Size(102, 24);
            this.rb_lastweek.TabIndex = 22;
            this.rb_lastweek.Text = "Last Week";
            this.rb_lastweek.UseVisualStyleBackColor = true;
            this.rb_lastweek.Click += new System.EventHandler(this.rb_lastweek_Click);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_yesterday.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_yesterday.Location = new System.Drawing.Point(407, 8);
            this.rb_yesterday.Name = "rb_yesterday";
            this.rb_yesterday.Size = new System.Drawing.Size(86, 24);
            this.rb_yesterday.TabIndex = 23;
            this.rb_yesterday.Text = "Yesterday";
            this.rb_yesterday.UseVisualStyleBackColor = true;
            this.rb_yesterday.Click += new System.EventHandler(this.rb_yesterday_Click);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_lastmonth.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_lastmonth.Location = new System.Drawing.Point(287, 42);
            this.rb_lastmonth.Name = "rb_lastmonth";
            this.rb_lastmonth.Size = new System.Drawing.Size(102, 24);
            this.rb_lastmonth.TabIndex = 21;
            this.rb_lastmonth.Text = "Last Month";
            this.rb_lastmonth.UseVisualStyleBackColor = true;
            this.rb_lastmonth.Click += new System.EventHandler(this.rb_lastmonth_Click);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_storevalue.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_storevalue.Location = new System.Drawing.Point(287, 76);
            this.rb_storevalue.Name = "rb_storevalue";
            this.rb_storevalue.Size = new System.Drawing.Size(102, 24);
            this.rb_storevalue.TabIndex = 25;
            this.rb_storevalue.Text = "Stored Value";
            this.rb_storevalue.UseVisualStyleBackColor = true;
            this.rb_storevalue.Click += new System.EventHandler(this.rb_storevalue_Click);
            // 
            // rb_today
            // 
            this.rb_today.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_today.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_today.Location = new System.Drawing.Point(407, 42);
            this.rb_today.Name = "rb_today";
            this.rb_today.Size = new System.Drawing.Size(86, 24);
            this.rb_today.TabIndex = 24;
            this.rb_today.Text = "Today";
            this.rb_today.UseVisualStyleBackColor = true;
            this.rb_today.Click += new System.EventHandler(this.rb_today_Click);
            // 
            // rb_total
            // 
            this.rb_total.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rb_total.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.rb_total.Location = new System.Drawing.Point(407, 76);
            this.rb_total.Name = "rb_total";
            this.rb_total.Size = new System.Drawing.Size(86, 24);
            this.rb_total.TabIndex = 33;
            this.rb_total.Text = "Total";
            this.rb_total.UseVisualStyleBackColor = true;
            this.rb_total.Click += new System.EventHandler(this.rb_total_Click);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ByEntry.Controls.Add(this.btn_readtotalentry);
            this.tab_ByEntry.Controls.Add(this.tb_totalentry);
            this.tab_ByEntry.Controls.Add(this.tb_toentry);
            this.tab_ByEntry.Controls.Add(this.tb_fromentry);
            this.tab_ByEntry.Controls.Add(this.tb_earlyentry);
            this.tab_ByEntry.Controls.Add(this.tb_lateentry);
            this.tab_ByEntry.Controls.Add(this.lab_toentry);
            this.tab_ByEntry.Controls.Add(this.rb_allentry);
            this.tab_ByEntry.Controls.Add(this.rb_earlyentry);
            this.tab_ByEntry.Controls.Add(this.rb_fromto);
            this.tab_ByEntry.Controls.Add(this.rb_lateentry);
            this.tab_ByEntry.Location = new System.Drawing.Point(4, 25);
            this.tab_ByEntry.Name = "tab_ByEntry";
            this.tab_ByEntry.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ByEntry.Size = new System.Drawing.Size(523, 122);
            this.tab_ByEntry.TabIndex = 1;
            this.tab_ByEntry.Text = "Access by entry";
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readtotalentry.ForeColor = System.Drawing.Color.Black;
            this.btn_readtotalentry.Location = new System.Drawing.Point(279, 8);
            this.btn_readtotalentry.Margin = new System.Windows.Forms.Padding(4);
            this.btn_readtotalentry.Name = "btn_readtotalentry";
            this.btn_readtotalentry.Size = new System.Drawing.Size(78, 26);
            this.btn_readtotalentry.TabIndex = 48;
            this.btn_readtotalentry.Text = "Read";
            this.btn_readtotalentry.UseVisualStyleBackColor = true;
            this.btn_readtotalentry.Click += new System.EventHandler(this.btn_readtotalentry_Click);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(165, 10);
            this.tb_totalentry.Name = "tb_totalentry";
            this.tb_totalentry.ReadOnly = true;
            this.tb_totalentry.Size = new System.Drawing.Size(100, 22);
            this.tb_totalentry.TabIndex = 47;
            // 
            // tb_toentry
            // 
            this.tb_toentry.Enabled = false;
            this.tb_toentry.Location = new System.Drawing.Point(318, 93);
            this.tb_toentry.Name = "tb_toentry";
            this.tb_toentry.Size = new System.Drawing.Size(100, 22);
            this.tb_toentry.TabIndex = 40;
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Enabled = false;
            this.tb_fromentry.Location = new System.Drawing.Point(165, 93);
            this.tb_fromentry.Name = "tb_fromentry";
            this.tb_fromentry.Size = new System.Drawing.Size(100, 22);
            this.tb_fromentry.TabIndex = 39;
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Enabled = false;
            this.tb_earlyentry.Location = new System.Drawing.Point(165, 64);
            this.tb_earlyentry.Name = "tb_earlyentry";
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 22);
            this.tb_earlyentry.TabIndex = 46;
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Enabled = false;
            this.tb_lateentry.Location = new System.Drawing.Point(165, 37);
            this.tb_lateentry.Name = "tb_lateentry";
            this.tb_lateentry.Size = new System.Drawing.Size(100, 22);
            this.tb_lateentry.TabIndex = 45;
            // 
            // lab_toentry
            // 
            this.lab_toentry.AutoSize = true;
            this.lab_toentry.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_toentry.Location = new System.Drawing.Point(282, 96);
            this.lab_toentry.Name = "lab_toentry";
            this.lab_toentry.Size = new System.Drawing.Size(22, 16);
            this.lab_toentry.TabIndex = 44;
            this.lab_toentry.Text = "To";
            // 
            // rb_allentry
            // 
            this.rb_allentry.AutoSize = true;
            this.rb_allentry.Checked = true;
            this.rb_allentry.Location = new System.Drawing.Point(26, 11);
            this.rb_allentry.Name = "rb_allentry";
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            this.rb_allentry.TabIndex = 43;
            this.rb_allentry.TabStop = true;
            this.rb_allentry.Text = "Total entries";
            this.rb_allentry.UseVisualStyleBackColor = true;
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.AutoSize = true;
            this.rb_earlyentry.Location = new System.Drawing.Point(26, 65);
            this.rb_earlyentry.Name = "rb_earlyentry";
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            this.rb_earlyentry.TabIndex = 42;
            this.rb_earlyentry.Text = "The earliest entries";
            this.rb_earlyentry.UseVisualStyleBackColor = true;
            this.rb_earlyentry.CheckedChanged += new System.EventHandler(this.rb_earlyentry_CheckedChanged);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(26, 92);
            this.rb_fromto.Name = "rb_fromto";
            this.rb_fromto.Size = new System.Drawing.Size(95, 24);
            this.rb_fromto.TabIndex = 38;
            this.rb_fromto.Text = "From entry";
            this.rb_fromto.UseVisualStyleBackColor = true;
            this.rb_fromto.CheckedChanged += new System.EventHandler(this.rb_fromto_CheckedChanged);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.AutoSize = true;
            this.rb_lateentry.Location = new System.Drawing.Point(26, 38);
            this.rb_lateentry.Name = "rb_lateentry";
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            this.rb_lateentry.TabIndex = 41;
            this.rb_lateentry.Text = "The latest entries";
            this.rb_lateentry.UseVisualStyleBackColor = true;
            this.rb_lateentry.CheckedChanged += new System.EventHandler(this.rb_lateentry_CheckedChanged);
            // 
            // btn_Read
            // 
            this.btn_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Read.Location = new System.Drawing.Point(552, 47);
            this.btn_Read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(92, 36);
            this.btn_Read.TabIndex = 13;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            this.btn_Read.Click += new System.EventHandler(this.btn_Read_Click);
            // 
            // AmberMonthlyBillingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(658, 545);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberMonthlyBillingForm";
            this.Text = "AmberMonthlyBillingForm";
            this.Load += new System.EventHandler(this.AmberMonthlyBillingForm_Load);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tc_Filter.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.pnl_bytime.ResumeLayout(false);
            this.pnl_bytime.PerformLayout();
            this.groupBox_DefineTime.ResumeLayout(false);
            this.groupBox_DefineTime.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_mbus;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ListView lv_energyactive;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lv_energyreactive;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        public System.Windows.Forms.TabPage tabPage2;
        public System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_Read;
        private System.Windows.Forms.Panel pnl_bytime;
        protected System.Windows.Forms.RadioButton rb_userdefine;
        private System.Windows.Forms.GroupBox groupBox_DefineTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.RadioButton rb_lastweek;
        private System.Windows.Forms.RadioButton rb_yesterday;
        private System.Windows.Forms.RadioButton rb_lastmonth;
        private System.Windows.Forms.RadioButton rb_storevalue;
        private System.Windows.Forms.RadioButton rb_today;
        protected System.Windows.Forms.RadioButton rb_total;
        private System.Windows.Forms.TabControl tc_Filter;
        private System.Windows.Forms.TabPage tab_ByTime;
        private System.Windows.Forms.TabPage tab_ByEntry;
        private System.Windows.Forms.Button btn_readtotalentry;
        private System.Windows.Forms.TextBox tb_totalentry;
        private System.Windows.Forms.TextBox tb_toentry;
        private System.Windows.Forms.TextBox tb_fromentry;
        private System.Windows.Forms.TextBox tb_earlyentry;
        private System.Windows.Forms.TextBox tb_lateentry;
        private System.Windows.Forms.Label lab_toentry;
        protected System.Windows.Forms.RadioButton rb_allentry;
        protected System.Windows.Forms.RadioButton rb_earlyentry;
        protected System.Windows.Forms.RadioButton rb_fromto;
        protected System.Windows.Forms.RadioButton rb_lateentry;
    }
}
