namespace SmartSet.Forms.Dcu
{
    partial class ScheduleForm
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
            this.components = new System.ComponentModel.Container();
            this.lv_Entries = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_ScheduleTableEntry = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lab_LastIndex = new System.Windows.Forms.Label();
            this.tb_LastIndex = new System.Windows.Forms.TextBox();
            this.lab_FirstIndex = new System.Windows.Forms.Label();
            this.tb_FirstIndex = new System.Windows.Forms.TextBox();
            this.btn_Delete = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_LastIndexB = new System.Windows.Forms.Label();
            this.tb_LastIndexB = new System.Windows.Forms.TextBox();
            this.lab_FirstIndexB = new System.Windows.Forms.Label();
            this.tb_FirstIndexB = new System.Windows.Forms.TextBox();
            this.lab_LastIndexA = new System.Windows.Forms.Label();
            this.btn_EnableDisable = new System.Windows.Forms.Button();
            this.tb_LastIndexA = new System.Windows.Forms.TextBox();
            this.lab_FirstIndexA = new System.Windows.Forms.Label();
            this.tb_FirstIndexA = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_ScriptLogicalName = new OBISCodeControlLib.OBISControl();
            this.btn_DelSchedule = new System.Windows.Forms.Button();
            this.cdt_BeginDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.lab_SwitchTime = new System.Windows.Forms.Label();
            this.btn_ModifySchedule = new System.Windows.Forms.Button();
            this.cdt_EndDate = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.cdt_SwitchTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.btn_AddSchedule = new System.Windows.Forms.Button();
            this.lab_Index = new System.Windows.Forms.Label();
            this.tb_Index = new System.Windows.Forms.TextBox();
            this.btn_Insert = new System.Windows.Forms.Button();
            this.ck_Enable = new System.Windows.Forms.CheckBox();
            this.lab_ScriptLogicalName = new System.Windows.Forms.Label();
            this.lab_EndDate = new System.Windows.Forms.Label();
            this.tb_ExecWeekdays = new System.Windows.Forms.TextBox();
            this.lab_BeginDate = new System.Windows.Forms.Label();
            this.tb_ExecSpecdays = new System.Windows.Forms.TextBox();
            this.lab_ExecSpecdays = new System.Windows.Forms.Label();
            this.lab_ScriptSelector = new System.Windows.Forms.Label();
            this.tb_ScriptSelector = new System.Windows.Forms.TextBox();
            this.lab_ExecWeekdays = new System.Windows.Forms.Label();
            this.tb_ValidityWindow = new System.Windows.Forms.TextBox();
            this.lab_ValidityWindow = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.gb_ScheduleTableEntry.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(535, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(297, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(418, 4);
            this.btn_Set.Visible = false;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_Entries);
            this.tabPage1.Controls.Add(this.gb_ScheduleTableEntry);
            this.tabPage1.Text = "Event Poll Interval";
            // 
            // lv_Entries
            // 
            this.lv_Entries.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.lv_Entries.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_Entries.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Entries.FullRowSelect = true;
            this.lv_Entries.GridLines = true;
            this.lv_Entries.HideSelection = false;
            this.lv_Entries.Location = new System.Drawing.Point(3, 3);
            this.lv_Entries.Name = "lv_Entries";
            this.lv_Entries.Size = new System.Drawing.Size(636, 200);
            this.lv_Entries.TabIndex = 1;
            this.lv_Entries.UseCompatibleStateImageBehavior = false;
            this.lv_Entries.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Index";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Enable";
            this.columnHeader2.Width = 55;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Script_logical_name";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Script_selector";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Switch_time";
            this.columnHeader5.Width = 84;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Validity_window";
            this.columnHeader6.Width = 66;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Exec_weekdays";
            this.columnHeader7.Width = 104;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Exec_specdays";
            this.columnHeader8.Width = 38;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Begin_date";
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "End_date";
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
            // gb_ScheduleTableEntry
            // 
            this.gb_ScheduleTableEntry.Controls.Add(this.groupBox3);
            this.gb_ScheduleTableEntry.Controls.Add(this.groupBox2);
            this.gb_ScheduleTableEntry.Controls.Add(this.groupBox1);
            this.gb_ScheduleTableEntry.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_ScheduleTableEntry.Location = new System.Drawing.Point(3, 203);
            this.gb_ScheduleTableEntry.Name = "gb_ScheduleTableEntry";
            this.gb_ScheduleTableEntry.Size = new System.Drawing.Size(636, 284);
            this.gb_ScheduleTableEntry.TabIndex = 2;
            this.gb_ScheduleTableEntry.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lab_LastIndex);
            this.groupBox3.Controls.Add(this.tb_LastIndex);
            this.groupBox3.Controls.Add(this.lab_FirstIndex);
            this.groupBox3.Controls.Add(this.tb_FirstIndex);
            this.groupBox3.Controls.Add(this.btn_Delete);
            this.groupBox3.Location = new System.Drawing.Point(403, 200);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(227, 78);
            this.groupBox3.TabIndex = 39;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Delete";
            // 
            // lab_LastIndex
            // 
            this.lab_LastIndex.AutoSize = true;
            this.lab_LastIndex.Location = new System.Drawing.Point(9, 49);
            this.lab_LastIndex.Name = "lab_LastIndex";
            this.lab_LastIndex.Size = new System.Drawing.Size(64, 16);
            this.lab_LastIndex.TabIndex = 43;
            this.lab_LastIndex.Text = "LastIndex";
            // 
            // tb_LastIndex
            // 
            this.tb_LastIndex.Location = new System.Drawing.Point(83, 46);
            this.tb_LastIndex.MaxLength = 4;
            this.tb_LastIndex.Name = "tb_LastIndex";
            this.tb_LastIndex.Size = new System.Drawing.Size(52, 22);
            this.tb_LastIndex.TabIndex = 44;
            this.tb_LastIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_FirstIndex
            // 
            this.lab_FirstIndex.AutoSize = true;
            this.lab_FirstIndex.Location = new System.Drawing.Point(8, 21);
            this.lab_FirstIndex.Name = "lab_FirstIndex";
            this.lab_FirstIndex.Size = new System.Drawing.Size(65, 16);
            this.lab_FirstIndex.TabIndex = 41;
            this.lab_FirstIndex.Text = "FirstIndex";
            // 
            // tb_FirstIndex
            // 
            this.tb_FirstIndex.Location = new System.Drawing.Point(83, 18);
            this.tb_FirstIndex.MaxLength = 4;
            this.tb_FirstIndex.Name = "tb_FirstIndex";
            this.tb_FirstIndex.Size = new System.Drawing.Size(52, 22);
            this.tb_FirstIndex.TabIndex = 42;
            this.tb_FirstIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // btn_Delete
            // 
            this.btn_Delete.Location = new System.Drawing.Point(142, 24);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.Size = new System.Drawing.Size(77, 30);
            this.btn_Delete.TabIndex = 35;
            this.btn_Delete.Text = "Delete";
            this.btn_Delete.UseVisualStyleBackColor = true;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lab_LastIndexB);
            this.groupBox2.Controls.Add(this.tb_LastIndexB);
            this.groupBox2.Controls.Add(this.lab_FirstIndexB);
            this.groupBox2.Controls.Add(this.tb_FirstIndexB);
            this.groupBox2.Controls.Add(this.lab_LastIndexA);
            this.groupBox2.Controls.Add(this.btn_EnableDisable);
            this.groupBox2.Controls.Add(this.tb_LastIndexA);
            this.groupBox2.Controls.Add(this.lab_FirstIndexA);
            this.groupBox2.Controls.Add(this.tb_FirstIndexA);
            this.groupBox2.Location = new System.Drawing.Point(5, 200);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(392, 78);
            this.groupBox2.TabIndex = 38;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Enable/disable";
            // 
            // lab_LastIndexB
            // 
            this.lab_LastIndexB.AutoSize = true;
            this.lab_LastIndexB.Location = new System.Drawing.Point(149, 49);
            this.lab_LastIndexB.Name = "lab_LastIndexB";
            this.lab_LastIndexB.Size = new System.Drawing.Size(73, 16);
            this.lab_LastIndexB.TabIndex = 43;
            this.lab_LastIndexB.Text = "LastIndexB";
            // 
            // tb_LastIndexB
            // 
            this.tb_LastIndexB.Location = new System.Drawing.Point(227, 46);
            this.tb_LastIndexB.MaxLength = 4;
            this.tb_LastIndexB.Name = "tb_LastIndexB";
            this.tb_LastIndexB.Size = new System.Drawing.Size(52, 22);
            this.tb_LastIndexB.TabIndex = 44;
            this.tb_LastIndexB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_FirstIndexB
            // 
            this.lab_FirstIndexB.AutoSize = true;
            this.lab_FirstIndexB.Location = new System.Drawing.Point(148, 21);
            this.lab_FirstIndexB.Name = "lab_FirstIndexB";
            this.lab_FirstIndexB.Size = new System.Drawing.Size(74, 16);
            this.lab_FirstIndexB.TabIndex = 41;
            this.lab_FirstIndexB.Text = "FirstIndexB";
            // 
            // tb_FirstIndexB
            // 
            this.tb_FirstIndexB.Location = new System.Drawing.Point(227, 18);
            this.tb_FirstIndexB.MaxLength = 4;
            this.tb_FirstIndexB.Name = "tb_FirstIndexB";
            this.tb_FirstIndexB.Size = new System.Drawing.Size(52, 22);
            this.tb_FirstIndexB.TabIndex = 42;
            this.tb_FirstIndexB.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_LastIndexA
            // 
            this.lab_LastIndexA.AutoSize = true;
            this.lab_LastIndexA.Location = new System.Drawing.Point(6, 49);
            this.lab_LastIndexA.Name = "lab_LastIndexA";
            this.lab_LastIndexA.Size = new System.Drawing.Size(73, 16);
            this.lab_LastIndexA.TabIndex = 39;
            this.lab_LastIndexA.Text = "LastIndexA";
            // 
            // btn_EnableDisable
            // 
            this.btn_EnableDisable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_EnableDisable.Location = new System.Drawing.Point(287, 24);
            this.btn_EnableDisable.Name = "btn_EnableDisable";
            this.btn_EnableDisable.Size = new System.Drawing.Size(99, 30);
            this.btn_EnableDisable.TabIndex = 36;
            this.btn_EnableDisable.Text = "Enable/disable";
            this.btn_EnableDisable.UseVisualStyleBackColor = true;
            this.btn_EnableDisable.Click += new System.EventHandler(this.btn_EnableDisable_Click);
            // 
            // tb_LastIndexA
            // 
            this.tb_LastIndexA.Location = new System.Drawing.Point(84, 46);
            this.tb_LastIndexA.MaxLength = 4;
            this.tb_LastIndexA.Name = "tb_LastIndexA";
            this.tb_LastIndexA.Size = new System.Drawing.Size(52, 22);
            this.tb_LastIndexA.TabIndex = 40;
            this.tb_LastIndexA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_FirstIndexA
            // 
            this.lab_FirstIndexA.AutoSize = true;
            this.lab_FirstIndexA.Location = new System.Drawing.Point(5, 21);
            this.lab_FirstIndexA.Name = "lab_FirstIndexA";
            this.lab_FirstIndexA.Size = new System.Drawing.Size(74, 16);
            this.lab_FirstIndexA.TabIndex = 37;
            this.lab_FirstIndexA.Text = "FirstIndexA";
            // 
            // tb_FirstIndexA
            // 
            this.tb_FirstIndexA.Location = new System.Drawing.Point(84, 18);
            this.tb_FirstIndexA.MaxLength = 4;
            this.tb_FirstIndexA.Name = "tb_FirstIndexA";
            this.tb_FirstIndexA.Size = new System.Drawing.Size(52, 22);
            this.tb_FirstIndexA.TabIndex = 38;
            this.tb_FirstIndexA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_ScriptLogicalName);
            this.groupBox1.Controls.Add(this.btn_DelSchedule);
            this.groupBox1.Controls.Add(this.cdt_BeginDate);
            this.groupBox1.Controls.Add(this.lab_SwitchTime);
            this.groupBox1.Controls.Add(this.btn_ModifySchedule);
            this.groupBox1.Controls.Add(this.cdt_EndDate);
            this.groupBox1.Controls.Add(this.cdt_SwitchTime);
            this.groupBox1.Controls.Add(this.btn_AddSchedule);
            this.groupBox1.Controls.Add(this.lab_Index);
            this.groupBox1.Controls.Add(this.tb_Index);
            this.groupBox1.Controls.Add(this.btn_Insert);
            this.groupBox1.Controls.Add(this.ck_Enable);
            this.groupBox1.Controls.Add(this.lab_ScriptLogicalName);
            this.groupBox1.Controls.Add(this.lab_EndDate);
            this.groupBox1.Controls.Add(this.tb_ExecWeekdays);
            this.groupBox1.Controls.Add(this.lab_BeginDate);
            this.groupBox1.Controls.Add(this.tb_ExecSpecdays);
            this.groupBox1.Controls.Add(this.lab_ExecSpecdays);
            this.groupBox1.Controls.Add(this.lab_ScriptSelector);
            this.groupBox1.Controls.Add(this.tb_ScriptSelector);
            this.groupBox1.Controls.Add(this.lab_ExecWeekdays);
            this.groupBox1.Controls.Add(this.tb_ValidityWindow);
            this.groupBox1.Controls.Add(this.lab_ValidityWindow);
            this.groupBox1.Location = new System.Drawing.Point(5, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(627, 192);
            this.groupBox1.TabIndex = 37;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Insert";
            // 
            // tb_ScriptLogicalName
            // 
            this.tb_ScriptLogicalName.AllowInternalTab = true;
            this.tb_ScriptLogicalName.AutoHeight = true;
            this.tb_ScriptLogicalName.BackColor = System.Drawing.SystemColors.Window;
            this.tb_ScriptLogicalName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tb_ScriptLogicalName.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.tb_ScriptLogicalName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ScriptLogicalName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.tb_ScriptLogicalName.IsHex = false;
            this.tb_ScriptLogicalName.Location = new System.Drawing.Point(336, 15);
            this.tb_ScriptLogicalName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_ScriptLogicalName.MinimumSize = new System.Drawing.Size(152, 22);
            this.tb_ScriptLogicalName.Name = "tb_ScriptLogicalName";
            this.tb_ScriptLogicalName.ReadOnly = false;
            this.tb_ScriptLogicalName.Size = new System.Drawing.Size(189, 22);
            this.tb_ScriptLogicalName.TabIndex = 46;
            this.tb_ScriptLogicalName.Text = ".....";
            this.tb_ScriptLogicalName.Value = ".....";
            // 
            // btn_DelSchedule
            // 
            this.btn_DelSchedule.Location = new System.Drawing.Point(437, 154);
            this.btn_DelSchedule.Name = "btn_DelSchedule";
            this.btn_DelSchedule.Size = new System.Drawing.Size(75, 32);
            this.btn_DelSchedule.TabIndex = 45;
            this.btn_DelSchedule.Text = "Del";
            this.btn_DelSchedule.UseVisualStyleBackColor = true;
            this.btn_DelSchedule.Visible = false;
            this.btn_DelSchedule.Click += new System.EventHandler(this.btn_DelSchedule_Click);
            // 
            // cdt_BeginDate
            // 
            this.cdt_BeginDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_BeginDate.IsPersian = false;
            this.cdt_BeginDate.Location = new System.Drawing.Point(101, 109);
            this.cdt_BeginDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_BeginDate.MaxDay = 31;
            this.cdt_BeginDate.Name = "cdt_BeginDate";
            this.cdt_BeginDate.ShowDay = true;
            this.cdt_BeginDate.ShowMonth = true;
            this.cdt_BeginDate.ShowWeek = false;
            this.cdt_BeginDate.ShowYear = true;
            this.cdt_BeginDate.Size = new System.Drawing.Size(154, 38);
            this.cdt_BeginDate.TabIndex = 42;
            this.cdt_BeginDate.YearCount = 90;
            this.cdt_BeginDate.YearStart = 2010;
            // 
            // lab_SwitchTime
            // 
            this.lab_SwitchTime.AutoSize = true;
            this.lab_SwitchTime.Location = new System.Drawing.Point(433, 66);
            this.lab_SwitchTime.Name = "lab_SwitchTime";
            this.lab_SwitchTime.Size = new System.Drawing.Size(79, 16);
            this.lab_SwitchTime.TabIndex = 7;
            this.lab_SwitchTime.Text = "Switch_time";
            // 
            // btn_ModifySchedule
            // 
            this.btn_ModifySchedule.Location = new System.Drawing.Point(347, 154);
            this.btn_ModifySchedule.Name = "btn_ModifySchedule";
            this.btn_ModifySchedule.Size = new System.Drawing.Size(75, 32);
            this.btn_ModifySchedule.TabIndex = 44;
            this.btn_ModifySchedule.Text = "Modify";
            this.btn_ModifySchedule.UseVisualStyleBackColor = true;
            this.btn_ModifySchedule.Visible = false;
            this.btn_ModifySchedule.Click += new System.EventHandler(this.btn_ModifySchedule_Click);
            // 
            // cdt_EndDate
            // 
            this.cdt_EndDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_EndDate.IsPersian = false;
            this.cdt_EndDate.Location = new System.Drawing.Point(454, 109);
            this.cdt_EndDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_EndDate.MaxDay = 31;
            this.cdt_EndDate.Name = "cdt_EndDate";
            this.cdt_EndDate.ShowDay = true;
            this.cdt_EndDate.ShowMonth = true;
            this.cdt_EndDate.ShowWeek = false;
            this.cdt_EndDate.ShowYear = true;
            this.cdt_EndDate.Size = new System.Drawing.Size(154, 38);
            this.cdt_EndDate.TabIndex = 41;
            this.cdt_EndDate.YearCount = 90;
            this.cdt_EndDate.YearStart = 2010;
            // 
            // cdt_SwitchTime
            // 
            this.cdt_SwitchTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_SwitchTime.IsPersian = false;
            this.cdt_SwitchTime.Location = new System.Drawing.Point(502, 51);
            this.cdt_SwitchTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_SwitchTime.MaxDay = 31;
            this.cdt_SwitchTime.Name = "cdt_SwitchTime";
            this.cdt_SwitchTime.ShowDay = false;
            this.cdt_SwitchTime.ShowMonth = false;
            this.cdt_SwitchTime.ShowWeek = false;
            this.cdt_SwitchTime.ShowYear = false;
            this.cdt_SwitchTime.Size = new System.Drawing.Size(102, 38);
            this.cdt_SwitchTime.TabIndex = 39;
            this.cdt_SwitchTime.YearCount = 20;
            this.cdt_SwitchTime.YearStart = 2018;
            // 
            // btn_AddSchedule
            // 
            this.btn_AddSchedule.Location = new System.Drawing.Point(255, 154);
            this.btn_AddSchedule.Name = "btn_AddSchedule";
            this.btn_AddSchedule.Size = new System.Drawing.Size(75, 32);
            this.btn_AddSchedule.TabIndex = 43;
            this.btn_AddSchedule.Text = "Add";
            this.btn_AddSchedule.UseVisualStyleBackColor = true;
            this.btn_AddSchedule.Visible = false;
            this.btn_AddSchedule.Click += new System.EventHandler(this.btn_AddSchedule_Click);
            // 
            // lab_Index
            // 
            this.lab_Index.AutoSize = true;
            this.lab_Index.Location = new System.Drawing.Point(7, 18);
            this.lab_Index.Name = "lab_Index";
            this.lab_Index.Size = new System.Drawing.Size(90, 16);
            this.lab_Index.TabIndex = 0;
            this.lab_Index.Text = "Index(1..9999)";
            // 
            // tb_Index
            // 
            this.tb_Index.Location = new System.Drawing.Point(114, 15);
            this.tb_Index.MaxLength = 4;
            this.tb_Index.Name = "tb_Index";
            this.tb_Index.Size = new System.Drawing.Size(70, 22);
            this.tb_Index.TabIndex = 0;
            this.tb_Index.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // btn_Insert
            // 
            this.btn_Insert.Location = new System.Drawing.Point(531, 154);
            this.btn_Insert.Name = "btn_Insert";
            this.btn_Insert.Size = new System.Drawing.Size(77, 30);
            this.btn_Insert.TabIndex = 34;
            this.btn_Insert.Text = "Insert";
            this.btn_Insert.UseVisualStyleBackColor = true;
            this.btn_Insert.Click += new System.EventHandler(this.btn_Insert_Click);
            // 
            // ck_Enable
            // 
            this.ck_Enable.AutoSize = true;
            this.ck_Enable.Location = new System.Drawing.Point(11, 152);
            this.ck_Enable.Name = "ck_Enable";
            this.ck_Enable.Size = new System.Drawing.Size(67, 20);
            this.ck_Enable.TabIndex = 2;
            this.ck_Enable.Text = "Enable";
            this.ck_Enable.UseVisualStyleBackColor = true;
            // 
            // lab_ScriptLogicalName
            // 
            this.lab_ScriptLogicalName.AutoSize = true;
            this.lab_ScriptLogicalName.Location = new System.Drawing.Point(205, 18);
            this.lab_ScriptLogicalName.Name = "lab_ScriptLogicalName";
            this.lab_ScriptLogicalName.Size = new System.Drawing.Size(125, 16);
            this.lab_ScriptLogicalName.TabIndex = 3;
            this.lab_ScriptLogicalName.Text = "Script_logical_name";
            // 
            // lab_EndDate
            // 
            this.lab_EndDate.AutoSize = true;
            this.lab_EndDate.Location = new System.Drawing.Point(395, 117);
            this.lab_EndDate.Name = "lab_EndDate";
            this.lab_EndDate.Size = new System.Drawing.Size(63, 16);
            this.lab_EndDate.TabIndex = 17;
            this.lab_EndDate.Text = "End_date";
            // 
            // tb_ExecWeekdays
            // 
            this.tb_ExecWeekdays.Location = new System.Drawing.Point(114, 48);
            this.tb_ExecWeekdays.Name = "tb_ExecWeekdays";
            this.tb_ExecWeekdays.Size = new System.Drawing.Size(70, 22);
            this.tb_ExecWeekdays.TabIndex = 2;
            this.tb_ExecWeekdays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_BeginDate
            // 
            this.lab_BeginDate.AutoSize = true;
            this.lab_BeginDate.Location = new System.Drawing.Point(7, 117);
            this.lab_BeginDate.Name = "lab_BeginDate";
            this.lab_BeginDate.Size = new System.Drawing.Size(73, 16);
            this.lab_BeginDate.TabIndex = 15;
            this.lab_BeginDate.Text = "Begin_date";
            // 
            // tb_ExecSpecdays
            // 
            this.tb_ExecSpecdays.Location = new System.Drawing.Point(114, 81);
            this.tb_ExecSpecdays.Name = "tb_ExecSpecdays";
            this.tb_ExecSpecdays.Size = new System.Drawing.Size(70, 22);
            this.tb_ExecSpecdays.TabIndex = 4;
            this.tb_ExecSpecdays.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_ExecSpecdays
            // 
            this.lab_ExecSpecdays.AutoSize = true;
            this.lab_ExecSpecdays.Location = new System.Drawing.Point(7, 84);
            this.lab_ExecSpecdays.Name = "lab_ExecSpecdays";
            this.lab_ExecSpecdays.Size = new System.Drawing.Size(101, 16);
            this.lab_ExecSpecdays.TabIndex = 13;
            this.lab_ExecSpecdays.Text = "Exec_specdays";
            // 
            // lab_ScriptSelector
            // 
            this.lab_ScriptSelector.AutoSize = true;
            this.lab_ScriptSelector.Location = new System.Drawing.Point(205, 51);
            this.lab_ScriptSelector.Name = "lab_ScriptSelector";
            this.lab_ScriptSelector.Size = new System.Drawing.Size(95, 16);
            this.lab_ScriptSelector.TabIndex = 5;
            this.lab_ScriptSelector.Text = "Script_selector";
            // 
            // tb_ScriptSelector
            // 
            this.tb_ScriptSelector.Location = new System.Drawing.Point(334, 48);
            this.tb_ScriptSelector.Name = "tb_ScriptSelector";
            this.tb_ScriptSelector.Size = new System.Drawing.Size(62, 22);
            this.tb_ScriptSelector.TabIndex = 3;
            // 
            // lab_ExecWeekdays
            // 
            this.lab_ExecWeekdays.AutoSize = true;
            this.lab_ExecWeekdays.Location = new System.Drawing.Point(7, 51);
            this.lab_ExecWeekdays.Name = "lab_ExecWeekdays";
            this.lab_ExecWeekdays.Size = new System.Drawing.Size(103, 16);
            this.lab_ExecWeekdays.TabIndex = 11;
            this.lab_ExecWeekdays.Text = "Exec_weekdays";
            // 
            // tb_ValidityWindow
            // 
            this.tb_ValidityWindow.Location = new System.Drawing.Point(334, 81);
            this.tb_ValidityWindow.Name = "tb_ValidityWindow";
            this.tb_ValidityWindow.Size = new System.Drawing.Size(62, 22);
            this.tb_ValidityWindow.TabIndex = 5;
            this.tb_ValidityWindow.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_ScriptLogicalName_KeyPress);
            // 
            // lab_ValidityWindow
            // 
            this.lab_ValidityWindow.AutoSize = true;
            this.lab_ValidityWindow.Location = new System.Drawing.Point(205, 84);
            this.lab_ValidityWindow.Name = "lab_ValidityWindow";
            this.lab_ValidityWindow.Size = new System.Drawing.Size(99, 16);
            this.lab_ValidityWindow.TabIndex = 9;
            this.lab_ValidityWindow.Text = "Validity_window";
            // 
            // ScheduleForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "ScheduleForm";
            this.Load += new System.EventHandler(this.ScheduleForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.gb_ScheduleTableEntry.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox gb_ScheduleTableEntry;
        private System.Windows.Forms.ListView lv_Entries;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.CheckBox ck_Enable;
        private System.Windows.Forms.TextBox tb_Index;
        private System.Windows.Forms.Label lab_Index;
        private System.Windows.Forms.Label lab_ScriptLogicalName;
        private System.Windows.Forms.TextBox tb_ScriptSelector;
        private System.Windows.Forms.Label lab_ScriptSelector;
        private System.Windows.Forms.Label lab_SwitchTime;
        private System.Windows.Forms.TextBox tb_ValidityWindow;
        private System.Windows.Forms.Label lab_ValidityWindow;
        private System.Windows.Forms.Label lab_BeginDate;
        private System.Windows.Forms.TextBox tb_ExecSpecdays;
        private System.Windows.Forms.Label lab_ExecSpecdays;
        private System.Windows.Forms.TextBox tb_ExecWeekdays;
        private System.Windows.Forms.Label lab_ExecWeekdays;
        private System.Windows.Forms.Label lab_EndDate;
        private System.Windows.Forms.Button btn_Delete;
        private System.Windows.Forms.Button btn_Insert;
        private System.Windows.Forms.Button btn_EnableDisable;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lab_FirstIndexA;
        private System.Windows.Forms.TextBox tb_FirstIndexA;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lab_LastIndex;
        private System.Windows.Forms.TextBox tb_LastIndex;
        private System.Windows.Forms.Label lab_FirstIndex;
        private System.Windows.Forms.TextBox tb_FirstIndex;
        private System.Windows.Forms.Label lab_LastIndexB;
        private System.Windows.Forms.TextBox tb_LastIndexB;
        private System.Windows.Forms.Label lab_FirstIndexB;
        private System.Windows.Forms.TextBox tb_FirstIndexB;
        private System.Windows.Forms.Label lab_LastIndexA;
        private System.Windows.Forms.TextBox tb_LastIndexA;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_SwitchTime;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_EndDate;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_BeginDate;
        private System.Windows.Forms.Button btn_AddSchedule;
        private System.Windows.Forms.Button btn_DelSchedule;
        private System.Windows.Forms.Button btn_ModifySchedule;
        protected OBISCodeControlLib.OBISControl tb_ScriptLogicalName;
    }
}
