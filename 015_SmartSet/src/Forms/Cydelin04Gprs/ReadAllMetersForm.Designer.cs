namespace SmartSet.Forms.Cydelin04Gprs {
	partial class ReadAllMetersForm {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
				System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadAllMetersForm));
				this.lv_allMeterList = new System.Windows.Forms.ListView();
				this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
				this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
				this.splitContainer1 = new System.Windows.Forms.SplitContainer();
				this.panel4 = new System.Windows.Forms.Panel();
				this.ckb_CheckAll = new System.Windows.Forms.CheckBox();
				this.groupBox2 = new System.Windows.Forms.GroupBox();
				this.panel2 = new System.Windows.Forms.Panel();
				this.pnl_status = new System.Windows.Forms.Panel();
				this.lb_status = new System.Windows.Forms.ListBox();
				this.gb_Record = new System.Windows.Forms.GroupBox();
				this.panel3 = new System.Windows.Forms.Panel();
				this.btn_Clear = new System.Windows.Forms.Button();
				this.panel1 = new System.Windows.Forms.Panel();
				this.label3 = new System.Windows.Forms.Label();
				this.lb_RecordCount = new System.Windows.Forms.Label();
				this.lb_ShowNo = new System.Windows.Forms.Label();
				this.lb_currentID = new System.Windows.Forms.Label();
				this.lb_MeterNo = new System.Windows.Forms.Label();
				this.lb_ShowID = new System.Windows.Forms.Label();
				this.pnl_Button = new System.Windows.Forms.Panel();
				this.panel6 = new System.Windows.Forms.Panel();
				this.btn_Start = new System.Windows.Forms.Button();
				this.btn_stop = new System.Windows.Forms.Button();
				this.btn_Import = new System.Windows.Forms.Button();
				this.pnl_condition = new System.Windows.Forms.Panel();
				this.gb_Condition = new System.Windows.Forms.GroupBox();
				this.rb_UserChecked = new System.Windows.Forms.RadioButton();
				this.rb_Single = new System.Windows.Forms.RadioButton();
				this.tb_single = new System.Windows.Forms.TextBox();
				this.rb_Total = new System.Windows.Forms.RadioButton();
				this.tb_to = new System.Windows.Forms.TextBox();
				this.rb_Range = new System.Windows.Forms.RadioButton();
				this.label2 = new System.Windows.Forms.Label();
				this.tb_from = new System.Windows.Forms.TextBox();
				this.statusStrip1 = new System.Windows.Forms.StatusStrip();
				this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
				this.panel5 = new System.Windows.Forms.Panel();
				this.menuStrip1 = new System.Windows.Forms.MenuStrip();
				this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.cleanRecordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.wakeUpTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.rToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.queryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.cleanToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
				this.splitContainer1.Panel1.SuspendLayout();
				this.splitContainer1.Panel2.SuspendLayout();
				this.splitContainer1.SuspendLayout();
				this.panel4.SuspendLayout();
				this.groupBox2.SuspendLayout();
				this.panel2.SuspendLayout();
				this.pnl_status.SuspendLayout();
				this.gb_Record.SuspendLayout();
				this.panel3.SuspendLayout();
				this.panel1.SuspendLayout();
				this.pnl_Button.SuspendLayout();
				this.panel6.SuspendLayout();
				this.pnl_condition.SuspendLayout();
				this.gb_Condition.SuspendLayout();
				this.statusStrip1.SuspendLayout();
				this.panel5.SuspendLayout();
				this.menuStrip1.SuspendLayout();
				this.SuspendLayout();
				// 
				// lv_allMeterList
				// 
				this.lv_allMeterList.CheckBoxes = true;
				this.lv_allMeterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
										this.columnHeader1,
										this.columnHeader2});
				this.lv_allMeterList.Dock = System.Windows.Forms.DockStyle.Fill;
				this.lv_allMeterList.FullRowSelect = true;
				this.lv_allMeterList.GridLines = true;
				this.lv_allMeterList.Location = new System.Drawing.Point(3, 18);
				this.lv_allMeterList.Margin = new System.Windows.Forms.Padding(4);
				this.lv_allMeterList.Name = "lv_allMeterList";
				this.lv_allMeterList.Size = new System.Drawing.Size(188, 479);
				this.lv_allMeterList.TabIndex = 0;
				this.lv_allMeterList.UseCompatibleStateImageBehavior = false;
				this.lv_allMeterList.View = System.Windows.Forms.View.Details;
				// 
				// columnHeader1
				// 
				this.columnHeader1.Text = "ID";
				this.columnHeader1.Width = 41;
				// 
				// columnHeader2
				// 
				this.columnHeader2.Text = "Meter No";
				this.columnHeader2.Width = 123;
				// 
				// splitContainer1
				// 
				this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
				this.splitContainer1.Location = new System.Drawing.Point(0, 0);
				this.splitContainer1.Name = "splitContainer1";
				// 
				// splitContainer1.Panel1
				// 
				this.splitContainer1.Panel1.Controls.Add(this.panel4);
				this.splitContainer1.Panel1.Controls.Add(this.groupBox2);
				// 
				// splitContainer1.Panel2
				// 
				this.splitContainer1.Panel2.Controls.Add(this.panel2);
				this.splitContainer1.Size = new System.Drawing.Size(760, 500);
				this.splitContainer1.SplitterDistance = 194;
				this.splitContainer1.TabIndex = 1;
				// 
				// panel4
				// 
				this.panel4.Controls.Add(this.ckb_CheckAll);
				this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.panel4.Location = new System.Drawing.Point(0, 467);
				this.panel4.Name = "panel4";
				this.panel4.Size = new System.Drawing.Size(194, 33);
				this.panel4.TabIndex = 2;
				// 
				// ckb_CheckAll
				// 
				this.ckb_CheckAll.AutoSize = true;
				this.ckb_CheckAll.Location = new System.Drawing.Point(12, -2);
				this.ckb_CheckAll.Name = "ckb_CheckAll";
				this.ckb_CheckAll.Size = new System.Drawing.Size(79, 20);
				this.ckb_CheckAll.TabIndex = 0;
				this.ckb_CheckAll.Text = "CheckAll";
				this.ckb_CheckAll.UseVisualStyleBackColor = true;
				this.ckb_CheckAll.CheckedChanged += new System.EventHandler(this.ckb_CheckAll_CheckedChanged);
				// 
				// groupBox2
				// 
				this.groupBox2.Controls.Add(this.lv_allMeterList);
				this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
				this.groupBox2.Location = new System.Drawing.Point(0, 0);
				this.groupBox2.Name = "groupBox2";
				this.groupBox2.Size = new System.Drawing.Size(194, 500);
				this.groupBox2.TabIndex = 1;
				this.groupBox2.TabStop = false;
				this.groupBox2.Text = "Meter records";
				// 
				// panel2
				// 
				this.panel2.AutoScroll = true;
				this.panel2.Controls.Add(this.pnl_status);
				this.panel2.Controls.Add(this.gb_Record);
				this.panel2.Controls.Add(this.pnl_Button);
				this.panel2.Controls.Add(this.pnl_condition);
				this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panel2.Location = new System.Drawing.Point(0, 0);
				this.panel2.Name = "panel2";
				this.panel2.Size = new System.Drawing.Size(562, 500);
				this.panel2.TabIndex = 5;
				// 
				// pnl_status
				// 
				this.pnl_status.Controls.Add(this.lb_status);
				this.pnl_status.Dock = System.Windows.Forms.DockStyle.Fill;
				this.pnl_status.Location = new System.Drawing.Point(0, 211);
				this.pnl_status.Name = "pnl_status";
				this.pnl_status.Size = new System.Drawing.Size(562, 229);
				this.pnl_status.TabIndex = 7;
				// 
				// lb_status
				// 
				this.lb_status.Dock = System.Windows.Forms.DockStyle.Fill;
				this.lb_status.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.lb_status.FormattingEnabled = true;
				this.lb_status.ItemHeight = 15;
				this.lb_status.Location = new System.Drawing.Point(0, 0);
				this.lb_status.Name = "lb_status";
				this.lb_status.Size = new System.Drawing.Size(562, 229);
				this.lb_status.TabIndex = 0;
				this.lb_status.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.lb_status_DrawItem);
				// 
				// gb_Record
				// 
				this.gb_Record.Controls.Add(this.panel3);
				this.gb_Record.Controls.Add(this.panel1);
				this.gb_Record.Dock = System.Windows.Forms.DockStyle.Top;
				this.gb_Record.Location = new System.Drawing.Point(0, 129);
				this.gb_Record.Margin = new System.Windows.Forms.Padding(3, 33, 3, 3);
				this.gb_Record.Name = "gb_Record";
				this.gb_Record.Size = new System.Drawing.Size(562, 82);
				this.gb_Record.TabIndex = 2;
				this.gb_Record.TabStop = false;
				this.gb_Record.Text = "Record";
				// 
				// panel3
				// 
				this.panel3.Controls.Add(this.btn_Clear);
				this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
				this.panel3.Location = new System.Drawing.Point(495, 18);
				this.panel3.Name = "panel3";
				this.panel3.Size = new System.Drawing.Size(64, 61);
				this.panel3.TabIndex = 8;
				// 
				// btn_Clear
				// 
				this.btn_Clear.Location = new System.Drawing.Point(3, 20);
				this.btn_Clear.Margin = new System.Windows.Forms.Padding(3, 20, 20, 20);
				this.btn_Clear.Name = "btn_Clear";
				this.btn_Clear.Size = new System.Drawing.Size(51, 30);
				this.btn_Clear.TabIndex = 6;
				this.btn_Clear.Text = "Clear";
				this.btn_Clear.UseVisualStyleBackColor = true;
				this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
				// 
				// panel1
				// 
				this.panel1.Controls.Add(this.label3);
				this.panel1.Controls.Add(this.lb_RecordCount);
				this.panel1.Controls.Add(this.lb_ShowNo);
				this.panel1.Controls.Add(this.lb_currentID);
				this.panel1.Controls.Add(this.lb_MeterNo);
				this.panel1.Controls.Add(this.lb_ShowID);
				this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
				this.panel1.Location = new System.Drawing.Point(3, 18);
				this.panel1.Name = "panel1";
				this.panel1.Size = new System.Drawing.Size(336, 61);
				this.panel1.TabIndex = 7;
				// 
				// label3
				// 
				this.label3.AutoSize = true;
				this.label3.Location = new System.Drawing.Point(10, 5);
				this.label3.Name = "label3";
				this.label3.Size = new System.Drawing.Size(121, 16);
				this.label3.TabIndex = 4;
				this.label3.Text = "Meter record count:";
				// 
				// lb_RecordCount
				// 
				this.lb_RecordCount.AutoSize = true;
				this.lb_RecordCount.Location = new System.Drawing.Point(159, 5);
				this.lb_RecordCount.Name = "lb_RecordCount";
				this.lb_RecordCount.Size = new System.Drawing.Size(0, 16);
				this.lb_RecordCount.TabIndex = 5;
				// 
				// lb_ShowNo
				// 
				this.lb_ShowNo.AutoSize = true;
				this.lb_ShowNo.Location = new System.Drawing.Point(224, 33);
				this.lb_ShowNo.Name = "lb_ShowNo";
				this.lb_ShowNo.Size = new System.Drawing.Size(0, 16);
				this.lb_ShowNo.TabIndex = 3;
				// 
				// lb_currentID
				// 
				this.lb_currentID.AutoSize = true;
				this.lb_currentID.Location = new System.Drawing.Point(12, 33);
				this.lb_currentID.Name = "lb_currentID";
				this.lb_currentID.Size = new System.Drawing.Size(74, 16);
				this.lb_currentID.TabIndex = 0;
				this.lb_currentID.Text = "Current ID: ";
				// 
				// lb_MeterNo
				// 
				this.lb_MeterNo.AutoSize = true;
				this.lb_MeterNo.Location = new System.Drawing.Point(150, 33);
				this.lb_MeterNo.Name = "lb_MeterNo";
				this.lb_MeterNo.Size = new System.Drawing.Size(65, 16);
				this.lb_MeterNo.TabIndex = 1;
				this.lb_MeterNo.Text = "Meter No:";
				// 
				// lb_ShowID
				// 
				this.lb_ShowID.AutoSize = true;
				this.lb_ShowID.Location = new System.Drawing.Point(92, 33);
				this.lb_ShowID.Name = "lb_ShowID";
				this.lb_ShowID.Size = new System.Drawing.Size(0, 16);
				this.lb_ShowID.TabIndex = 2;
				// 
				// pnl_Button
				// 
				this.pnl_Button.Controls.Add(this.panel6);
				this.pnl_Button.Controls.Add(this.btn_Import);
				this.pnl_Button.Dock = System.Windows.Forms.DockStyle.Bottom;
				this.pnl_Button.Location = new System.Drawing.Point(0, 440);
				this.pnl_Button.Name = "pnl_Button";
				this.pnl_Button.Size = new System.Drawing.Size(562, 60);
				this.pnl_Button.TabIndex = 4;
				// 
				// panel6
				// 
				this.panel6.Controls.Add(this.btn_Start);
				this.panel6.Controls.Add(this.btn_stop);
				this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
				this.panel6.Location = new System.Drawing.Point(310, 0);
				this.panel6.Name = "panel6";
				this.panel6.Size = new System.Drawing.Size(252, 60);
				this.panel6.TabIndex = 6;
				// 
				// btn_Start
				// 
				this.btn_Start.Location = new System.Drawing.Point(140, 16);
				this.btn_Start.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
				this.btn_Start.Name = "btn_Start";
				this.btn_Start.Size = new System.Drawing.Size(93, 37);
				this.btn_Start.TabIndex = 3;
				this.btn_Start.Text = "Start";
				this.btn_Start.UseVisualStyleBackColor = true;
				this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
				// 
				// btn_stop
				// 
				this.btn_stop.Location = new System.Drawing.Point(40, 15);
				this.btn_stop.Margin = new System.Windows.Forms.Padding(3, 3, 3, 50);
				this.btn_stop.Name = "btn_stop";
				this.btn_stop.Size = new System.Drawing.Size(93, 37);
				this.btn_stop.TabIndex = 4;
				this.btn_stop.Text = "Stop";
				this.btn_stop.UseVisualStyleBackColor = true;
				this.btn_stop.Visible = false;
				this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
				// 
				// btn_Import
				// 
				this.btn_Import.Dock = System.Windows.Forms.DockStyle.Left;
				this.btn_Import.Location = new System.Drawing.Point(0, 0);
				this.btn_Import.Margin = new System.Windows.Forms.Padding(20);
				this.btn_Import.Name = "btn_Import";
				this.btn_Import.Size = new System.Drawing.Size(142, 60);
				this.btn_Import.TabIndex = 5;
				this.btn_Import.Text = "Import Sim number";
				this.btn_Import.UseVisualStyleBackColor = true;
				this.btn_Import.Visible = false;
				this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
				// 
				// pnl_condition
				// 
				this.pnl_condition.Controls.Add(this.gb_Condition);
				this.pnl_condition.Dock = System.Windows.Forms.DockStyle.Top;
				this.pnl_condition.Location = new System.Drawing.Point(0, 0);
				this.pnl_condition.Name = "pnl_condition";
				this.pnl_condition.Size = new System.Drawing.Size(562, 129);
				this.pnl_condition.TabIndex = 6;
				// 
				// gb_Condition
				// 
				this.gb_Condition.Controls.Add(this.rb_UserChecked);
				this.gb_Condition.Controls.Add(this.rb_Single);
				this.gb_Condition.Controls.Add(this.tb_single);
				this.gb_Condition.Controls.Add(this.rb_Total);
				this.gb_Condition.Controls.Add(this.tb_to);
				this.gb_Condition.Controls.Add(this.rb_Range);
				this.gb_Condition.Controls.Add(this.label2);
				this.gb_Condition.Controls.Add(this.tb_from);
				this.gb_Condition.Dock = System.Windows.Forms.DockStyle.Fill;
				this.gb_Condition.Location = new System.Drawing.Point(0, 0);
				this.gb_Condition.Name = "gb_Condition";
				this.gb_Condition.Size = new System.Drawing.Size(562, 129);
				this.gb_Condition.TabIndex = 13;
				this.gb_Condition.TabStop = false;
				this.gb_Condition.Text = "Please select a read type";
				// 
				// rb_UserChecked
				// 
				this.rb_UserChecked.AutoSize = true;
				this.rb_UserChecked.Checked = true;
				this.rb_UserChecked.Location = new System.Drawing.Point(28, 77);
				this.rb_UserChecked.Name = "rb_UserChecked";
				this.rb_UserChecked.Size = new System.Drawing.Size(106, 20);
				this.rb_UserChecked.TabIndex = 14;
				this.rb_UserChecked.TabStop = true;
				this.rb_UserChecked.Text = "User checked";
				this.rb_UserChecked.UseVisualStyleBackColor = true;
				// 
				// rb_Single
				// 
				this.rb_Single.AutoSize = true;
				this.rb_Single.Location = new System.Drawing.Point(28, 26);
				this.rb_Single.Name = "rb_Single";
				this.rb_Single.Size = new System.Drawing.Size(77, 20);
				this.rb_Single.TabIndex = 7;
				this.rb_Single.Text = "Meter no";
				this.rb_Single.UseVisualStyleBackColor = true;
				// 
				// tb_single
				// 
				this.tb_single.Location = new System.Drawing.Point(113, 24);
				this.tb_single.Name = "tb_single";
				this.tb_single.Size = new System.Drawing.Size(172, 22);
				this.tb_single.TabIndex = 12;
				// 
				// rb_Total
				// 
				this.rb_Total.AutoSize = true;
				this.rb_Total.Location = new System.Drawing.Point(165, 77);
				this.rb_Total.Name = "rb_Total";
				this.rb_Total.Size = new System.Drawing.Size(54, 20);
				this.rb_Total.TabIndex = 5;
				this.rb_Total.Text = "Total";
				this.rb_Total.UseVisualStyleBackColor = true;
				// 
				// tb_to
				// 
				this.tb_to.Enabled = false;
				this.tb_to.Location = new System.Drawing.Point(374, 70);
				this.tb_to.Name = "tb_to";
				this.tb_to.Size = new System.Drawing.Size(172, 22);
				this.tb_to.TabIndex = 11;
				// 
				// rb_Range
				// 
				this.rb_Range.AutoSize = true;
				this.rb_Range.Enabled = false;
				this.rb_Range.Location = new System.Drawing.Point(310, 27);
				this.rb_Range.Name = "rb_Range";
				this.rb_Range.Size = new System.Drawing.Size(56, 20);
				this.rb_Range.TabIndex = 6;
				this.rb_Range.Text = "From";
				this.rb_Range.UseVisualStyleBackColor = true;
				// 
				// label2
				// 
				this.label2.AutoSize = true;
				this.label2.Enabled = false;
				this.label2.Location = new System.Drawing.Point(333, 72);
				this.label2.Name = "label2";
				this.label2.Size = new System.Drawing.Size(22, 16);
				this.label2.TabIndex = 10;
				this.label2.Text = "To";
				// 
				// tb_from
				// 
				this.tb_from.Enabled = false;
				this.tb_from.Location = new System.Drawing.Point(372, 26);
				this.tb_from.Name = "tb_from";
				this.tb_from.Size = new System.Drawing.Size(172, 22);
				this.tb_from.TabIndex = 8;
				// 
				// statusStrip1
				// 
				this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
										this.toolStripStatusLabel1});
				this.statusStrip1.Location = new System.Drawing.Point(0, 524);
				this.statusStrip1.Name = "statusStrip1";
				this.statusStrip1.Size = new System.Drawing.Size(760, 22);
				this.statusStrip1.TabIndex = 2;
				this.statusStrip1.Text = "statusStrip1";
				// 
				// toolStripStatusLabel1
				// 
				this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
				this.toolStripStatusLabel1.Size = new System.Drawing.Size(47, 17);
				this.toolStripStatusLabel1.Text = "Welcome";
				// 
				// panel5
				// 
				this.panel5.Controls.Add(this.splitContainer1);
				this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
				this.panel5.Location = new System.Drawing.Point(0, 24);
				this.panel5.Name = "panel5";
				this.panel5.Size = new System.Drawing.Size(760, 500);
				this.panel5.TabIndex = 3;
				// 
				// menuStrip1
				// 
				this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
				this.menuStrip1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
										this.configToolStripMenuItem,
										this.wakeUpTypeToolStripMenuItem,
										this.rToolStripMenuItem});
				this.menuStrip1.Location = new System.Drawing.Point(0, 0);
				this.menuStrip1.Name = "menuStrip1";
				this.menuStrip1.Size = new System.Drawing.Size(760, 24);
				this.menuStrip1.TabIndex = 4;
				this.menuStrip1.Text = "menuStrip1";
				// 
				// configToolStripMenuItem
				// 
				this.configToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
										this.cleanRecordToolStripMenuItem,
										this.exitToolStripMenuItem});
				this.configToolStripMenuItem.Name = "configToolStripMenuItem";
				this.configToolStripMenuItem.Size = new System.Drawing.Size(41, 20);
				this.configToolStripMenuItem.Text = "&File";
				this.configToolStripMenuItem.Click += new System.EventHandler(this.configToolStripMenuItem_Click);
				// 
				// cleanRecordToolStripMenuItem
				// 
				this.cleanRecordToolStripMenuItem.Name = "cleanRecordToolStripMenuItem";
				this.cleanRecordToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
				this.cleanRecordToolStripMenuItem.Text = "&Import sim information";
				this.cleanRecordToolStripMenuItem.Click += new System.EventHandler(this.cleanRecordToolStripMenuItem_Click);
				// 
				// exitToolStripMenuItem
				// 
				this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
				this.exitToolStripMenuItem.Size = new System.Drawing.Size(204, 22);
				this.exitToolStripMenuItem.Text = "&Exit";
				this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
				// 
				// wakeUpTypeToolStripMenuItem
				// 
				this.wakeUpTypeToolStripMenuItem.Name = "wakeUpTypeToolStripMenuItem";
				this.wakeUpTypeToolStripMenuItem.Size = new System.Drawing.Size(106, 20);
				this.wakeUpTypeToolStripMenuItem.Text = "&Wake-Up Type";
				this.wakeUpTypeToolStripMenuItem.Click += new System.EventHandler(this.wakeUpTypeToolStripMenuItem_Click);
				// 
				// rToolStripMenuItem
				// 
				this.rToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
										this.queryToolStripMenuItem,
										this.cleanToolStripMenuItem});
				this.rToolStripMenuItem.Name = "rToolStripMenuItem";
				this.rToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
				this.rToolStripMenuItem.Text = "&Data";
				// 
				// queryToolStripMenuItem
				// 
				this.queryToolStripMenuItem.Name = "queryToolStripMenuItem";
				this.queryToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
				this.queryToolStripMenuItem.Text = "&Query";
				this.queryToolStripMenuItem.Click += new System.EventHandler(this.queryToolStripMenuItem_Click);
				// 
				// cleanToolStripMenuItem
				// 
				this.cleanToolStripMenuItem.Name = "cleanToolStripMenuItem";
				this.cleanToolStripMenuItem.Size = new System.Drawing.Size(111, 22);
				this.cleanToolStripMenuItem.Text = "&Clean";
				// 
				// ReadAllMetersForm
				// 
				this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
				this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
				this.ClientSize = new System.Drawing.Size(760, 546);
				this.Controls.Add(this.panel5);
				this.Controls.Add(this.statusStrip1);
				this.Controls.Add(this.menuStrip1);
				this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.MainMenuStrip = this.menuStrip1;
				this.Margin = new System.Windows.Forms.Padding(4);
				this.Name = "ReadAllMetersForm";
				this.Text = "Read Data";
				this.Load += new System.EventHandler(this.ReadAllMetersForm_Load);
				this.splitContainer1.Panel1.ResumeLayout(false);
				this.splitContainer1.Panel2.ResumeLayout(false);
				this.splitContainer1.ResumeLayout(false);
				this.panel4.ResumeLayout(false);
				this.panel4.PerformLayout();
				this.groupBox2.ResumeLayout(false);
				this.panel2.ResumeLayout(false);
				this.pnl_status.ResumeLayout(false);
				this.gb_Record.ResumeLayout(false);
				this.panel3.ResumeLayout(false);
				this.panel1.ResumeLayout(false);
				this.panel1.PerformLayout();
				this.pnl_Button.ResumeLayout(false);
				this.panel6.ResumeLayout(false);
				this.pnl_condition.ResumeLayout(false);
				this.gb_Condition.ResumeLayout(false);
				this.gb_Condition.PerformLayout();
				this.statusStrip1.ResumeLayout(false);
				this.statusStrip1.PerformLayout();
				this.panel5.ResumeLayout(false);
				this.menuStrip1.ResumeLayout(false);
				this.menuStrip1.PerformLayout();
				this.ResumeLayout(false);
				this.PerformLayout();

		}
		#endregion
		private System.Windows.Forms.ListView lv_allMeterList;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.Panel pnl_Button;
		private System.Windows.Forms.Button btn_stop;
		private System.Windows.Forms.Button btn_Start;
		private System.Windows.Forms.GroupBox gb_Record;
		private System.Windows.Forms.Label lb_MeterNo;
		private System.Windows.Forms.Label lb_currentID;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.ListBox lb_status;
		private System.Windows.Forms.Label lb_ShowNo;
		private System.Windows.Forms.Label lb_ShowID;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.Panel pnl_condition;
		private System.Windows.Forms.TextBox tb_to;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox tb_from;
		private System.Windows.Forms.RadioButton rb_Single;
		private System.Windows.Forms.RadioButton rb_Range;
		private System.Windows.Forms.RadioButton rb_Total;
		private System.Windows.Forms.GroupBox gb_Condition;
		private System.Windows.Forms.TextBox tb_single;
		private System.Windows.Forms.Label lb_RecordCount;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton rb_UserChecked;
		private System.Windows.Forms.Button btn_Import;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.CheckBox ckb_CheckAll;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btn_Clear;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem wakeUpTypeToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem rToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cleanRecordToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
		private System.Windows.Forms.Panel pnl_status;
		private System.Windows.Forms.ToolStripMenuItem queryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem cleanToolStripMenuItem;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel6;
	}
}
