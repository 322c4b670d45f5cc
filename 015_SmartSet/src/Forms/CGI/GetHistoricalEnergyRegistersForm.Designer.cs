namespace SmartSet.Forms.CGI
{
partial class GetHistoricalEnergyRegistersForm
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
		if (disposing && (components != null)) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	#region Windows Form Designer generated code
	
	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
			this.tabControl2 = new System.Windows.Forms.TabControl();
			this.tab_DailyBillingProfile = new System.Windows.Forms.TabPage();
			this.ck_sel = new System.Windows.Forms.CheckBox();
			this.btn_refresh = new System.Windows.Forms.Button();
			this.btn_ReadBuffer = new System.Windows.Forms.Button();
			this.tc_SelectAccess = new System.Windows.Forms.TabControl();
			this.tab_ByTime = new System.Windows.Forms.TabPage();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.ck_ByTime = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
			this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
			this.tab_ByEntry = new System.Windows.Forms.TabPage();
			this.splitContainer4 = new System.Windows.Forms.SplitContainer();
			this.tb_totalentry = new System.Windows.Forms.TextBox();
			this.rb_allentry = new System.Windows.Forms.RadioButton();
			this.rb_earlyentry = new System.Windows.Forms.RadioButton();
			this.tb_earlyentry = new System.Windows.Forms.TextBox();
			this.splitContainer5 = new System.Windows.Forms.SplitContainer();
			this.rb_lateentry = new System.Windows.Forms.RadioButton();
			this.tb_fromentry = new System.Windows.Forms.TextBox();
			this.rb_fromto = new System.Windows.Forms.RadioButton();
			this.tb_lateentry = new System.Windows.Forms.TextBox();
			this.lab_toentry = new System.Windows.Forms.Label();
			this.tb_toentry = new System.Windows.Forms.TextBox();
			this.lv_CaptureObjects = new System.Windows.Forms.ListView();
			this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.tab_View = new System.Windows.Forms.TabPage();
			this.lv_loadprofile = new System.Windows.Forms.ListView();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.cb_EnergyType = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainer3 = new System.Windows.Forms.SplitContainer();
			this.tb_Scaler = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_ReadScaleUnit = new System.Windows.Forms.Button();
			this.tb_Unit = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabControl2.SuspendLayout();
			this.tab_DailyBillingProfile.SuspendLayout();
			this.tc_SelectAccess.SuspendLayout();
			this.tab_ByTime.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.tab_ByEntry.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.tab_View.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.SuspendLayout();
			// 
			// cb_LogicalDevice
			// 
			this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
			// 
			// cb_Client
			// 
			this.cb_Client.Size = new System.Drawing.Size(165, 24);
			// 
			// label3
			// 
			this.label3.Visible = false;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.splitContainer2);
			this.tabPage1.Controls.Add(this.tabControl2);
			this.tabPage1.Text = "Get Historical Energy Registers";
			this.tabPage1.Controls.SetChildIndex(this.label3, 0);
			this.tabPage1.Controls.SetChildIndex(this.tabControl2, 0);
			this.tabPage1.Controls.SetChildIndex(this.splitContainer2, 0);
			// 
			// tabControl2
			// 
			this.tabControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl2.Controls.Add(this.tab_DailyBillingProfile);
			this.tabControl2.Controls.Add(this.tab_View);
			this.tabControl2.Location = new System.Drawing.Point(4, 74);
			this.tabControl2.Name = "tabControl2";
			this.tabControl2.SelectedIndex = 0;
			this.tabControl2.Size = new System.Drawing.Size(634, 364);
			this.tabControl2.TabIndex = 3;
			// 
			// tab_DailyBillingProfile
			// 
			this.tab_DailyBillingProfile.BackColor = System.Drawing.SystemColors.Control;
			this.tab_DailyBillingProfile.Controls.Add(this.ck_sel);
			this.tab_DailyBillingProfile.Controls.Add(this.btn_refresh);
			this.tab_DailyBillingProfile.Controls.Add(this.btn_ReadBuffer);
			this.tab_DailyBillingProfile.Controls.Add(this.tc_SelectAccess);
			this.tab_DailyBillingProfile.Controls.Add(this.lv_CaptureObjects);
			this.tab_DailyBillingProfile.Location = new System.Drawing.Point(4, 25);
			this.tab_DailyBillingProfile.Name = "tab_DailyBillingProfile";
			this.tab_DailyBillingProfile.Padding = new System.Windows.Forms.Padding(3);
			this.tab_DailyBillingProfile.Size = new System.Drawing.Size(626, 335);
			this.tab_DailyBillingProfile.TabIndex = 0;
			this.tab_DailyBillingProfile.Text = "Daily Billing Profile";
			// 
			// ck_sel
			// 
			this.ck_sel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.ck_sel.AutoSize = true;
			this.ck_sel.Location = new System.Drawing.Point(7, 210);
			this.ck_sel.Name = "ck_sel";
			this.ck_sel.Size = new System.Drawing.Size(83, 20);
			this.ck_sel.TabIndex = 23;
			this.ck_sel.Text = "Check All";
			this.ck_sel.UseVisualStyleBackColor = true;
			this.ck_sel.CheckedChanged += new System.EventHandler(this.ck_sel_CheckedChanged);
			// 
			// btn_refresh
			// 
			this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_refresh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.btn_refresh.ForeColor = System.Drawing.Color.Black;
			this.btn_refresh.Location = new System.Drawing.Point(526, 209);
			this.btn_refresh.Margin = new System.Windows.Forms.Padding(4);
			this.btn_refresh.Name = "btn_refresh";
			this.btn_refresh.Size = new System.Drawing.Size(97, 26);
			this.btn_refresh.TabIndex = 24;
			this.btn_refresh.Text = "Get Channels";
			this.btn_refresh.UseVisualStyleBackColor = true;
			this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
			// 
			// btn_ReadBuffer
			// 
			this.btn_ReadBuffer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ReadBuffer.Location = new System.Drawing.Point(548, 258);
			this.btn_ReadBuffer.Name = "btn_ReadBuffer";
			this.btn_ReadBuffer.Size = new System.Drawing.Size(75, 29);
			this.btn_ReadBuffer.TabIndex = 22;
			this.btn_ReadBuffer.Text = "Read";
			this.btn_ReadBuffer.UseVisualStyleBackColor = true;
			this.btn_ReadBuffer.Click += new System.EventHandler(this.btn_ReadBuffer_Click);
			// 
			// tc_SelectAccess
			// 
			this.tc_SelectAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tc_SelectAccess.Controls.Add(this.tab_ByTime);
			this.tc_SelectAccess.Controls.Add(this.tab_ByEntry);
			this.tc_SelectAccess.Location = new System.Drawing.Point(3, 234);
			this.tc_SelectAccess.Name = "tc_SelectAccess";
			this.tc_SelectAccess.SelectedIndex = 0;
			this.tc_SelectAccess.Size = new System.Drawing.Size(540, 98);
			this.tc_SelectAccess.TabIndex = 21;
			// 
			// tab_ByTime
			// 
			this.tab_ByTime.BackColor = System.Drawing.SystemColors.Control;
			this.tab_ByTime.Controls.Add(this.groupBox2);
			this.tab_ByTime.Location = new System.Drawing.Point(4, 25);
			this.tab_ByTime.Name = "tab_ByTime";
			this.tab_ByTime.Padding = new System.Windows.Forms.Padding(3);
			this.tab_ByTime.Size = new System.Drawing.Size(532, 69);
			this.tab_ByTime.TabIndex = 0;
			this.tab_ByTime.Text = "Access by Time";
			// 
			// groupBox2
			// 
			this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.groupBox2.Controls.Add(this.ck_ByTime);
			this.groupBox2.Controls.Add(this.label5);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.fdp_from);
			this.groupBox2.Controls.Add(this.fdp_to);
			this.groupBox2.Location = new System.Drawing.Point(10, 2);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(513, 62);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			// 
			// ck_ByTime
			// 
			this.ck_ByTime.AutoSize = true;
			this.ck_ByTime.Location = new System.Drawing.Point(6, -2);
			this.ck_ByTime.Name = "ck_ByTime";
			this.ck_ByTime.Size = new System.Drawing.Size(121, 20);
			this.ck_ByTime.TabIndex = 9;
			this.ck_ByTime.Text = "Access by Time";
			this.ck_ByTime.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label5.Location = new System.Drawing.Point(298, 30);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(26, 16);
			this.label5.TabIndex = 27;
			this.label5.Text = "To:";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label6.Location = new System.Drawing.Point(34, 30);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(42, 16);
			this.label6.TabIndex = 26;
			this.label6.Text = "From:";
			// 
			// fdp_from
			// 
			this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Full;
			this.fdp_from.IsNull = false;
			this.fdp_from.Location = new System.Drawing.Point(96, 28);
			this.fdp_from.Name = "fdp_from";
			this.fdp_from.Readonly = true;
			this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
			this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
			this.fdp_from.Size = new System.Drawing.Size(136, 20);
			this.fdp_from.TabIndex = 7;
			this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
			// 
			// fdp_to
			// 
			this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Full;
			this.fdp_to.IsNull = false;
			this.fdp_to.Location = new System.Drawing.Point(347, 28);
			this.fdp_to.Name = "fdp_to";
			this.fdp_to.Readonly = true;
			this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
			this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
			this.fdp_to.Size = new System.Drawing.Size(136, 20);
			this.fdp_to.TabIndex = 8;
			this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
			// 
			// tab_ByEntry
			// 
			this.tab_ByEntry.BackColor = System.Drawing.SystemColors.Control;
			this.tab_ByEntry.Controls.Add(this.splitContainer4);
			this.tab_ByEntry.Location = new System.Drawing.Point(4, 25);
			this.tab_ByEntry.Name = "tab_ByEntry";
			this.tab_ByEntry.Padding = new System.Windows.Forms.Padding(3);
			this.tab_ByEntry.Size = new System.Drawing.Size(532, 69);
			this.tab_ByEntry.TabIndex = 1;
			this.tab_ByEntry.Text = "Access by Entry";
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.Location = new System.Drawing.Point(3, 3);
			this.splitContainer4.Name = "splitContainer4";
			// 
			// splitContainer4.Panel1
			// 
			this.splitContainer4.Panel1.Controls.Add(this.rb_earlyentry);
			this.splitContainer4.Panel1.Controls.Add(this.tb_earlyentry);
			this.splitContainer4.Panel1Collapsed = true;
			// 
			// splitContainer4.Panel2
			// 
			this.splitContainer4.Panel2.Controls.Add(this.splitContainer5);
			this.splitContainer4.Size = new System.Drawing.Size(526, 63);
			this.splitContainer4.SplitterDistance = 219;
			this.splitContainer4.TabIndex = 37;
			// 
			// tb_totalentry
			// 
			this.tb_totalentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_totalentry.Location = new System.Drawing.Point(146, 5);
			this.tb_totalentry.Name = "tb_totalentry";
			this.tb_totalentry.ReadOnly = true;
			this.tb_totalentry.Size = new System.Drawing.Size(94, 22);
			this.tb_totalentry.TabIndex = 36;
			// 
			// rb_allentry
			// 
			this.rb_allentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rb_allentry.AutoSize = true;
			this.rb_allentry.Checked = true;
			this.rb_allentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.rb_allentry.Location = new System.Drawing.Point(22, 6);
			this.rb_allentry.Name = "rb_allentry";
			this.rb_allentry.Size = new System.Drawing.Size(99, 20);
			this.rb_allentry.TabIndex = 18;
			this.rb_allentry.TabStop = true;
			this.rb_allentry.Text = "Total Entries";
			this.rb_allentry.UseVisualStyleBackColor = true;
			this.rb_allentry.CheckedChanged += new System.EventHandler(this.rb_allentry_CheckedChanged);
			// 
			// rb_earlyentry
			// 
			this.rb_earlyentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rb_earlyentry.AutoSize = true;
			this.rb_earlyentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.rb_earlyentry.Location = new System.Drawing.Point(7, 36);
			this.rb_earlyentry.Name = "rb_earlyentry";
			this.rb_earlyentry.Size = new System.Drawing.Size(140, 20);
			this.rb_earlyentry.TabIndex = 17;
			this.rb_earlyentry.Text = "The Earliest Entries";
			this.rb_earlyentry.UseVisualStyleBackColor = true;
			this.rb_earlyentry.Visible = false;
			this.rb_earlyentry.CheckedChanged += new System.EventHandler(this.rb_earlyentry_CheckedChanged);
			// 
			// tb_earlyentry
			// 
			this.tb_earlyentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_earlyentry.Enabled = false;
			this.tb_earlyentry.Location = new System.Drawing.Point(154, 35);
			this.tb_earlyentry.Name = "tb_earlyentry";
			this.tb_earlyentry.Size = new System.Drawing.Size(54, 22);
			this.tb_earlyentry.TabIndex = 33;
			this.tb_earlyentry.Visible = false;
			// 
			// splitContainer5
			// 
			this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer5.Location = new System.Drawing.Point(0, 0);
			this.splitContainer5.Name = "splitContainer5";
			// 
			// splitContainer5.Panel1
			// 
			this.splitContainer5.Panel1.Controls.Add(this.tb_totalentry);
			this.splitContainer5.Panel1.Controls.Add(this.rb_lateentry);
			this.splitContainer5.Panel1.Controls.Add(this.rb_allentry);
			this.splitContainer5.Panel1.Controls.Add(this.tb_fromentry);
			this.splitContainer5.Panel1.Controls.Add(this.rb_fromto);
			this.splitContainer5.Panel1.Controls.Add(this.tb_lateentry);
			// 
			// splitContainer5.Panel2
			// 
			this.splitContainer5.Panel2.Controls.Add(this.lab_toentry);
			this.splitContainer5.Panel2.Controls.Add(this.tb_toentry);
			this.splitContainer5.Size = new System.Drawing.Size(526, 63);
			this.splitContainer5.SplitterDistance = 277;
			this.splitContainer5.TabIndex = 33;
			// 
			// rb_lateentry
			// 
			this.rb_lateentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rb_lateentry.AutoSize = true;
			this.rb_lateentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.rb_lateentry.Location = new System.Drawing.Point(8, -13);
			this.rb_lateentry.Name = "rb_lateentry";
			this.rb_lateentry.Size = new System.Drawing.Size(132, 20);
			this.rb_lateentry.TabIndex = 15;
			this.rb_lateentry.Text = "The Latest Entries";
			this.rb_lateentry.UseVisualStyleBackColor = true;
			this.rb_lateentry.Visible = false;
			this.rb_lateentry.CheckedChanged += new System.EventHandler(this.rb_lateentry_CheckedChanged);
			// 
			// tb_fromentry
			// 
			this.tb_fromentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_fromentry.Enabled = false;
			this.tb_fromentry.Location = new System.Drawing.Point(146, 35);
			this.tb_fromentry.Name = "tb_fromentry";
			this.tb_fromentry.Size = new System.Drawing.Size(94, 22);
			this.tb_fromentry.TabIndex = 1;
			// 
			// rb_fromto
			// 
			this.rb_fromto.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.rb_fromto.AutoSize = true;
			this.rb_fromto.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.rb_fromto.Location = new System.Drawing.Point(22, 36);
			this.rb_fromto.Name = "rb_fromto";
			this.rb_fromto.Size = new System.Drawing.Size(91, 20);
			this.rb_fromto.TabIndex = 0;
			this.rb_fromto.Text = "From Entry";
			this.rb_fromto.UseVisualStyleBackColor = true;
			this.rb_fromto.CheckedChanged += new System.EventHandler(this.rb_fromto_CheckedChanged);
			// 
			// tb_lateentry
			// 
			this.tb_lateentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_lateentry.Enabled = false;
			this.tb_lateentry.Location = new System.Drawing.Point(146, -14);
			this.tb_lateentry.Name = "tb_lateentry";
			this.tb_lateentry.Size = new System.Drawing.Size(127, 22);
			this.tb_lateentry.TabIndex = 32;
			this.tb_lateentry.Visible = false;
			// 
			// lab_toentry
			// 
			this.lab_toentry.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lab_toentry.AutoSize = true;
			this.lab_toentry.ForeColor = System.Drawing.SystemColors.ActiveCaption;
			this.lab_toentry.Location = new System.Drawing.Point(12, 38);
			this.lab_toentry.Name = "lab_toentry";
			this.lab_toentry.Size = new System.Drawing.Size(22, 16);
			this.lab_toentry.TabIndex = 27;
			this.lab_toentry.Text = "To";
			// 
			// tb_toentry
			// 
			this.tb_toentry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_toentry.Enabled = false;
			this.tb_toentry.Location = new System.Drawing.Point(41, 35);
			this.tb_toentry.Name = "tb_toentry";
			this.tb_toentry.Size = new System.Drawing.Size(94, 22);
			this.tb_toentry.TabIndex = 2;
			// 
			// lv_CaptureObjects
			// 
			this.lv_CaptureObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lv_CaptureObjects.CheckBoxes = true;
			this.lv_CaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
									this.columnHeader5,
									this.columnHeader1,
									this.columnHeader4,
									this.columnHeader2,
									this.columnHeader6,
									this.columnHeader3});
			this.lv_CaptureObjects.FullRowSelect = true;
			this.lv_CaptureObjects.GridLines = true;
			this.lv_CaptureObjects.Location = new System.Drawing.Point(3, 0);
			this.lv_CaptureObjects.MultiSelect = false;
			this.lv_CaptureObjects.Name = "lv_CaptureObjects";
			this.lv_CaptureObjects.ShowItemToolTips = true;
			this.lv_CaptureObjects.Size = new System.Drawing.Size(622, 207);
			this.lv_CaptureObjects.TabIndex = 2;
			this.lv_CaptureObjects.UseCompatibleStateImageBehavior = false;
			this.lv_CaptureObjects.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "NO.";
			this.columnHeader5.Width = 48;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Class ID";
			this.columnHeader1.Width = 64;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Object ID";
			this.columnHeader4.Width = 125;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Attribute";
			this.columnHeader2.Width = 70;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Data Index";
			this.columnHeader6.Width = 78;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Description";
			this.columnHeader3.Width = 300;
			// 
			// tab_View
			// 
			this.tab_View.Controls.Add(this.lv_loadprofile);
			this.tab_View.Location = new System.Drawing.Point(4, 25);
			this.tab_View.Name = "tab_View";
			this.tab_View.Padding = new System.Windows.Forms.Padding(3);
			this.tab_View.Size = new System.Drawing.Size(626, 335);
			this.tab_View.TabIndex = 1;
			this.tab_View.Text = "View";
			this.tab_View.UseVisualStyleBackColor = true;
			// 
			// lv_loadprofile
			// 
			this.lv_loadprofile.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lv_loadprofile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lv_loadprofile.FullRowSelect = true;
			this.lv_loadprofile.GridLines = true;
			this.lv_loadprofile.Location = new System.Drawing.Point(3, 3);
			this.lv_loadprofile.Name = "lv_loadprofile";
			this.lv_loadprofile.Size = new System.Drawing.Size(620, 329);
			this.lv_loadprofile.TabIndex = 8;
			this.lv_loadprofile.UseCompatibleStateImageBehavior = false;
			this.lv_loadprofile.View = System.Windows.Forms.View.Details;
			// 
			// splitContainer2
			// 
			this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.splitContainer2.Location = new System.Drawing.Point(3, 443);
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.cb_EnergyType);
			this.splitContainer2.Panel1.Controls.Add(this.label1);
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
			this.splitContainer2.Size = new System.Drawing.Size(636, 44);
			this.splitContainer2.SplitterDistance = 263;
			this.splitContainer2.TabIndex = 4;
			// 
			// cb_EnergyType
			// 
			this.cb_EnergyType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cb_EnergyType.FormattingEnabled = true;
			this.cb_EnergyType.Location = new System.Drawing.Point(99, 9);
			this.cb_EnergyType.Name = "cb_EnergyType";
			this.cb_EnergyType.Size = new System.Drawing.Size(153, 24);
			this.cb_EnergyType.TabIndex = 1;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 13);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(81, 16);
			this.label1.TabIndex = 0;
			this.label1.Text = "Energy Type";
			// 
			// splitContainer3
			// 
			this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer3.Location = new System.Drawing.Point(0, 0);
			this.splitContainer3.Name = "splitContainer3";
			// 
			// splitContainer3.Panel1
			// 
			this.splitContainer3.Panel1.Controls.Add(this.tb_Scaler);
			this.splitContainer3.Panel1.Controls.Add(this.label2);
			// 
			// splitContainer3.Panel2
			// 
			this.splitContainer3.Panel2.Controls.Add(this.btn_ReadScaleUnit);
			this.splitContainer3.Panel2.Controls.Add(this.tb_Unit);
			this.splitContainer3.Panel2.Controls.Add(this.label4);
			this.splitContainer3.Size = new System.Drawing.Size(369, 44);
			this.splitContainer3.SplitterDistance = 154;
			this.splitContainer3.TabIndex = 0;
			// 
			// tb_Scaler
			// 
			this.tb_Scaler.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Scaler.Location = new System.Drawing.Point(80, 10);
			this.tb_Scaler.Name = "tb_Scaler";
			this.tb_Scaler.Size = new System.Drawing.Size(61, 22);
			this.tb_Scaler.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(23, 13);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(45, 16);
			this.label2.TabIndex = 1;
			this.label2.Text = "Scaler";
			// 
			// btn_ReadScaleUnit
			// 
			this.btn_ReadScaleUnit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
			this.btn_ReadScaleUnit.Location = new System.Drawing.Point(128, 7);
			this.btn_ReadScaleUnit.Name = "btn_ReadScaleUnit";
			this.btn_ReadScaleUnit.Size = new System.Drawing.Size(75, 29);
			this.btn_ReadScaleUnit.TabIndex = 6;
			this.btn_ReadScaleUnit.Text = "Read";
			this.btn_ReadScaleUnit.UseVisualStyleBackColor = true;
			this.btn_ReadScaleUnit.Click += new System.EventHandler(this.btn_ReadScaleUnit_Click);
			// 
			// tb_Unit
			// 
			this.tb_Unit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.tb_Unit.Location = new System.Drawing.Point(57, 10);
			this.tb_Unit.Name = "tb_Unit";
			this.tb_Unit.Size = new System.Drawing.Size(61, 22);
			this.tb_Unit.TabIndex = 4;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(16, 13);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(31, 16);
			this.label4.TabIndex = 3;
			this.label4.Text = "Unit";
			// 
			// GetHistoricalEnergyRegistersForm
			// 
			this.ClientSize = new System.Drawing.Size(650, 565);
			this.Name = "GetHistoricalEnergyRegistersForm";
			this.Load += new System.EventHandler(this.GetHistoricalEnergyRegistersForm_Load);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabControl2.ResumeLayout(false);
			this.tab_DailyBillingProfile.ResumeLayout(false);
			this.tab_DailyBillingProfile.PerformLayout();
			this.tc_SelectAccess.ResumeLayout(false);
			this.tab_ByTime.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.tab_ByEntry.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel1.PerformLayout();
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.splitContainer5.Panel1.ResumeLayout(false);
			this.splitContainer5.Panel1.PerformLayout();
			this.splitContainer5.Panel2.ResumeLayout(false);
			this.splitContainer5.Panel2.PerformLayout();
			this.splitContainer5.ResumeLayout(false);
			this.tab_View.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel1.PerformLayout();
			this.splitContainer2.Panel2.ResumeLayout(false);
			this.splitContainer2.ResumeLayout(false);
			this.splitContainer3.Panel1.ResumeLayout(false);
			this.splitContainer3.Panel1.PerformLayout();
			this.splitContainer3.Panel2.ResumeLayout(false);
			this.splitContainer3.Panel2.PerformLayout();
			this.splitContainer3.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
