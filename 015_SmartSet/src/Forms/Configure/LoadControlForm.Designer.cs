namespace SmartSet.Forms.Configure
{
    partial class LoadControlForm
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
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb_EmergencyTime = new System.Windows.Forms.GroupBox();
            this.faTimeEmergencyEnd = new System.Windows.Forms.DateTimePicker();
            this.faTimeEmergencyStart = new System.Windows.Forms.DateTimePicker();
            this.faDateEmergencyEnd = new FarsiLibrary.Win.Controls.FADatePicker();
            this.faDateEmergencyStart = new FarsiLibrary.Win.Controls.FADatePicker();
            this.btnSetEmergency = new System.Windows.Forms.Button();
            this.btnReadEmergency = new System.Windows.Forms.Button();
            this.label69 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.gb_Others = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rb_ButtonConnectEnable = new System.Windows.Forms.RadioButton();
            this.rb_ButtonConnectDisable = new System.Windows.Forms.RadioButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.rbDisable = new System.Windows.Forms.RadioButton();
            this.rbEnable = new System.Windows.Forms.RadioButton();
            this.btnSetLoadTwo = new System.Windows.Forms.Button();
            this.btnReadLoadTwo = new System.Windows.Forms.Button();
            this.lab_ButtonConnect = new System.Windows.Forms.Label();
            this.lab_PermanentlyOpen = new System.Windows.Forms.Label();
            this.gb_LoadControlConfig = new System.Windows.Forms.GroupBox();
            this.pnl_pp = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.numDemandAlg_Emergency = new System.Windows.Forms.NumericUpDown();
            this.label63 = new System.Windows.Forms.Label();
            this.numDemandAlg_Normal = new System.Windows.Forms.NumericUpDown();
            this.label67 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.numCurrentNormal_Y = new System.Windows.Forms.NumericUpDown();
            this.label35 = new System.Windows.Forms.Label();
            this.numCurrentEmergency_Y = new System.Windows.Forms.NumericUpDown();
            this.btnSetLoadcontrol = new System.Windows.Forms.Button();
            this.btnReadLoadcontrol = new System.Windows.Forms.Button();
            this.numDemandAlgN1 = new System.Windows.Forms.NumericUpDown();
            this.label41 = new System.Windows.Forms.Label();
            this.numDemandAlgT1 = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.numDemandAlgN2 = new System.Windows.Forms.NumericUpDown();
            this.label46 = new System.Windows.Forms.Label();
            this.numDemandAlgT2 = new System.Windows.Forms.NumericUpDown();
            this.label44 = new System.Windows.Forms.Label();
            this.pnl_sp = new System.Windows.Forms.Panel();
            this.labY = new System.Windows.Forms.Label();
            this.cbCurrentEmergency_Y = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.cbCurrentNormal_Y = new System.Windows.Forms.ComboBox();
            this.numCurrentEmergency_X = new System.Windows.Forms.NumericUpDown();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.labS = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.numCurrentNormal_X = new System.Windows.Forms.NumericUpDown();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_SetPowerLevelEmergency = new System.Windows.Forms.Button();
            this.btn_ReadPowerLevel = new System.Windows.Forms.Button();
            this.tb_PowerLevelEmergency = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_PowerLevelNormal = new System.Windows.Forms.TextBox();
            this.lb_normal = new System.Windows.Forms.Label();
            this.fdp_PowerLevelActivateTime = new System.Windows.Forms.DateTimePicker();
            this.fdp_PowerLevelActivateDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SetScheduledReconnect = new System.Windows.Forms.Button();
            this.btn_ReadScheduledReconnect = new System.Windows.Forms.Button();
            this.btn_SetScheduledDisconnect = new System.Windows.Forms.Button();
            this.btn_ReadScheduledDisconnect = new System.Windows.Forms.Button();
            this.fdp_ScheduledReconnectTime = new System.Windows.Forms.DateTimePicker();
            this.fdp_ScheduledReconnectDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.label4 = new System.Windows.Forms.Label();
            this.fdp_ScheduledDisconnectTime = new System.Windows.Forms.DateTimePicker();
            this.fdp_ScheduledDisconnectDate = new FarsiLibrary.Win.Controls.FADatePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_EmergencyTime.SuspendLayout();
            this.gb_Others.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.gb_LoadControlConfig.SuspendLayout();
            this.pnl_pp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlg_Emergency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlg_Normal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentNormal_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentEmergency_Y)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgN1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgT1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgN2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgT2)).BeginInit();
            this.pnl_sp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentEmergency_X)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentNormal_X)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gb_EmergencyTime);
            this.tabPage1.Controls.Add(this.gb_Others);
            this.tabPage1.Controls.Add(this.gb_LoadControlConfig);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Load Control";
            // 
            // gb_EmergencyTime
            // 
            this.gb_EmergencyTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_EmergencyTime.Controls.Add(this.faTimeEmergencyEnd);
            this.gb_EmergencyTime.Controls.Add(this.faTimeEmergencyStart);
            this.gb_EmergencyTime.Controls.Add(this.faDateEmergencyEnd);
            this.gb_EmergencyTime.Controls.Add(this.faDateEmergencyStart);
            this.gb_EmergencyTime.Controls.Add(this.btnSetEmergency);
            this.gb_EmergencyTime.Controls.Add(this.btnReadEmergency);
            this.gb_EmergencyTime.Controls.Add(this.label69);
            this.gb_EmergencyTime.Controls.Add(this.label70);
            this.gb_EmergencyTime.Location = new System.Drawing.Point(25, 216);
            this.gb_EmergencyTime.Name = "gb_EmergencyTime";
            this.gb_EmergencyTime.Size = new System.Drawing.Size(568, 99);
            this.gb_EmergencyTime.TabIndex = 2;
            this.gb_EmergencyTime.TabStop = false;
            this.gb_EmergencyTime.Text = "Emergency time";
            // 
            // faTimeEmergencyEnd
            // 
            this.faTimeEmergencyEnd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faTimeEmergencyEnd.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.faTimeEmergencyEnd.Location = new System.Drawing.Point(245, 66);
            this.faTimeEmergencyEnd.Name = "faTimeEmergencyEnd";
            this.faTimeEmergencyEnd.ShowUpDown = true;
            this.faTimeEmergencyEnd.Size = new System.Drawing.Size(89, 21);
            this.faTimeEmergencyEnd.TabIndex = 102;
            // 
            // faTimeEmergencyStart
            // 
            this.faTimeEmergencyStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faTimeEmergencyStart.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.faTimeEmergencyStart.Location = new System.Drawing.Point(245, 28);
            this.faTimeEmergencyStart.Name = "faTimeEmergencyStart";
            this.faTimeEmergencyStart.ShowUpDown = true;
            this.faTimeEmergencyStart.Size = new System.Drawing.Size(89, 21);
            this.faTimeEmergencyStart.TabIndex = 101;
            // 
            // faDateEmergencyEnd
            // 
            this.faDateEmergencyEnd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDateEmergencyEnd.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.faDateEmergencyEnd.IsNull = false;
            this.faDateEmergencyEnd.Location = new System.Drawing.Point(142, 66);
            this.faDateEmergencyEnd.Multiline = true;
            this.faDateEmergencyEnd.Name = "faDateEmergencyEnd";
            this.faDateEmergencyEnd.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.faDateEmergencyEnd.SelectedDateTime = new System.DateTime(2011, 8, 25, 0, 0, 0, 0);
            this.faDateEmergencyEnd.Size = new System.Drawing.Size(96, 20);
            this.faDateEmergencyEnd.TabIndex = 100;
            this.faDateEmergencyEnd.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // faDateEmergencyStart
            // 
            this.faDateEmergencyStart.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.faDateEmergencyStart.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.faDateEmergencyStart.IsNull = false;
            this.faDateEmergencyStart.Location = new System.Drawing.Point(142, 28);
            this.faDateEmergencyStart.Multiline = true;
            this.faDateEmergencyStart.Name = "faDateEmergencyStart";
            this.faDateEmergencyStart.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.faDateEmergencyStart.SelectedDateTime = new System.DateTime(2011, 8, 25, 0, 0, 0, 0);
            this.faDateEmergencyStart.Size = new System.Drawing.Size(96, 20);
            this.faDateEmergencyStart.TabIndex = 99;
            this.faDateEmergencyStart.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // btnSetEmergency
            // 
            this.btnSetEmergency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetEmergency.Location = new System.Drawing.Point(449, 40);
            this.btnSetEmergency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetEmergency.Name = "btnSetEmergency";
            this.btnSetEmergency.Size = new System.Drawing.Size(87, 29);
            this.btnSetEmergency.TabIndex = 98;
            this.btnSetEmergency.Text = "Set";
            this.btnSetEmergency.UseVisualStyleBackColor = true;
            this.btnSetEmergency.Click += new System.EventHandler(this.btnSetEmergency_Click);
            // 
            // btnReadEmergency
            // 
            this.btnReadEmergency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadEmergency.Location = new System.Drawing.Point(352, 40);
            this.btnReadEmergency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReadEmergency.Name = "btnReadEmergency";
            this.btnReadEmergency.Size = new System.Drawing.Size(87, 29);
            this.btnReadEmergency.TabIndex = 97;
            this.btnReadEmergency.Text = "Read";
            this.btnReadEmergency.UseVisualStyleBackColor = true;
            this.btnReadEmergency.Click += new System.EventHandler(this.btnReadEmergency_Click);
            // 
            // label69
            // 
            this.label69.AutoSize = true;
            this.label69.Location = new System.Drawing.Point(31, 28);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(69, 16);
            this.label69.TabIndex = 95;
            this.label69.Text = "Start time:";
            // 
            // label70
            // 
            this.label70.AutoSize = true;
            this.label70.Location = new System.Drawing.Point(31, 69);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(64, 16);
            this.label70.TabIndex = 96;
            this.label70.Text = "End time:";
            // 
            // gb_Others
            // 
            this.gb_Others.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_Others.Controls.Add(this.panel2);
            this.gb_Others.Controls.Add(this.panel3);
            this.gb_Others.Controls.Add(this.btnSetLoadTwo);
            this.gb_Others.Controls.Add(this.btnReadLoadTwo);
            this.gb_Others.Controls.Add(this.lab_ButtonConnect);
            this.gb_Others.Controls.Add(this.lab_PermanentlyOpen);
            this.gb_Others.Location = new System.Drawing.Point(25, 332);
            this.gb_Others.Name = "gb_Others";
            this.gb_Others.Size = new System.Drawing.Size(568, 95);
            this.gb_Others.TabIndex = 1;
            this.gb_Others.TabStop = false;
            this.gb_Others.Text = "Others";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.rb_ButtonConnectEnable);
            this.panel2.Controls.Add(this.rb_ButtonConnectDisable);
            this.panel2.Location = new System.Drawing.Point(153, 58);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(170, 29);
            this.panel2.TabIndex = 69;
            // 
            // rb_ButtonConnectEnable
            // 
            this.rb_ButtonConnectEnable.AutoSize = true;
            this.rb_ButtonConnectEnable.Checked = true;
            this.rb_ButtonConnectEnable.Location = new System.Drawing.Point(91, 4);
            this.rb_ButtonConnectEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ButtonConnectEnable.Name = "rb_ButtonConnectEnable";
            this.rb_ButtonConnectEnable.Size = new System.Drawing.Size(66, 20);
            this.rb_ButtonConnectEnable.TabIndex = 61;
            this.rb_ButtonConnectEnable.TabStop = true;
            this.rb_ButtonConnectEnable.Text = "Enable";
            this.rb_ButtonConnectEnable.UseVisualStyleBackColor = true;
            // 
            // rb_ButtonConnectDisable
            // 
            this.rb_ButtonConnectDisable.AutoSize = true;
            this.rb_ButtonConnectDisable.Location = new System.Drawing.Point(3, 4);
            this.rb_ButtonConnectDisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rb_ButtonConnectDisable.Name = "rb_ButtonConnectDisable";
            this.rb_ButtonConnectDisable.Size = new System.Drawing.Size(69, 20);
            this.rb_ButtonConnectDisable.TabIndex = 59;
            this.rb_ButtonConnectDisable.Text = "Disable";
            this.rb_ButtonConnectDisable.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.rbDisable);
            this.panel3.Controls.Add(this.rbEnable);
            this.panel3.Location = new System.Drawing.Point(153, 21);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(170, 29);
            this.panel3.TabIndex = 68;
            // 
            // rbDisable
            // 
            this.rbDisable.AutoSize = true;
            this.rbDisable.Location = new System.Drawing.Point(5, 4);
            this.rbDisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.Size = new System.Drawing.Size(69, 20);
            this.rbDisable.TabIndex = 54;
            this.rbDisable.Text = "Disable";
            this.rbDisable.UseVisualStyleBackColor = true;
            // 
            // rbEnable
            // 
            this.rbEnable.AutoSize = true;
            this.rbEnable.Checked = true;
            this.rbEnable.Location = new System.Drawing.Point(92, 4);
            this.rbEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbEnable.Name = "rbEnable";
            this.rbEnable.Size = new System.Drawing.Size(66, 20);
            this.rbEnable.TabIndex = 56;
            this.rbEnable.TabStop = true;
            this.rbEnable.Text = "Enable";
            this.rbEnable.UseVisualStyleBackColor = true;
            // 
            // btnSetLoadTwo
            // 
            this.btnSetLoadTwo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetLoadTwo.Location = new System.Drawing.Point(449, 39);
            this.btnSetLoadTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetLoadTwo.Name = "btnSetLoadTwo";
            this.btnSetLoadTwo.Size = new System.Drawing.Size(87, 29);
            this.btnSetLoadTwo.TabIndex = 66;
            this.btnSetLoadTwo.Text = "Set";
            this.btnSetLoadTwo.UseVisualStyleBackColor = true;
            this.btnSetLoadTwo.Click += new System.EventHandler(this.btnSetLoadTwo_Click);
            // 
            // btnReadLoadTwo
            // 
            this.btnReadLoadTwo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadLoadTwo.Location = new System.Drawing.Point(352, 39);
            this.btnReadLoadTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReadLoadTwo.Name = "btnReadLoadTwo";
            this.btnReadLoadTwo.Size = new System.Drawing.Size(87, 29);
            this.btnReadLoadTwo.TabIndex = 65;
            this.btnReadLoadTwo.Text = "Read";
            this.btnReadLoadTwo.UseVisualStyleBackColor = true;
            this.btnReadLoadTwo.Click += new System.EventHandler(this.btnReadLoadTwo_Click);
            // 
            // lab_ButtonConnect
            // 
            this.lab_ButtonConnect.AutoSize = true;
            this.lab_ButtonConnect.Location = new System.Drawing.Point(31, 63);
            this.lab_ButtonConnect.Name = "lab_ButtonConnect";
            this.lab_ButtonConnect.Size = new System.Drawing.Size(100, 16);
            this.lab_ButtonConnect.TabIndex = 67;
            this.lab_ButtonConnect.Text = "Button connect:";
            // 
            // lab_PermanentlyOpen
            // 
            this.lab_PermanentlyOpen.AutoSize = true;
            this.lab_PermanentlyOpen.Location = new System.Drawing.Point(31, 28);
            this.lab_PermanentlyOpen.Name = "lab_PermanentlyOpen";
            this.lab_PermanentlyOpen.Size = new System.Drawing.Size(117, 16);
            this.lab_PermanentlyOpen.TabIndex = 64;
            this.lab_PermanentlyOpen.Text = "Permanently open:";
            // 
            // gb_LoadControlConfig
            // 
            this.gb_LoadControlConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_LoadControlConfig.Controls.Add(this.pnl_pp);
            this.gb_LoadControlConfig.Controls.Add(this.label67);
            this.gb_LoadControlConfig.Controls.Add(this.label29);
            this.gb_LoadControlConfig.Controls.Add(this.label7);
            this.gb_LoadControlConfig.Controls.Add(this.label6);
            this.gb_LoadControlConfig.Controls.Add(this.label30);
            this.gb_LoadControlConfig.Controls.Add(this.numCurrentNormal_Y);
            this.gb_LoadControlConfig.Controls.Add(this.label35);
            this.gb_LoadControlConfig.Controls.Add(this.numCurrentEmergency_Y);
            this.gb_LoadControlConfig.Controls.Add(this.btnSetLoadcontrol);
            this.gb_LoadControlConfig.Controls.Add(this.btnReadLoadcontrol);
            this.gb_LoadControlConfig.Controls.Add(this.numDemandAlgN1);
            this.gb_LoadControlConfig.Controls.Add(this.label41);
            this.gb_LoadControlConfig.Controls.Add(this.numDemandAlgT1);
            this.gb_LoadControlConfig.Controls.Add(this.label43);
            this.gb_LoadControlConfig.Controls.Add(this.numDemandAlgN2);
            this.gb_LoadControlConfig.Controls.Add(this.label46);
            this.gb_LoadControlConfig.Controls.Add(this.numDemandAlgT2);
            this.gb_LoadControlConfig.Controls.Add(this.label44);
            this.gb_LoadControlConfig.Controls.Add(this.pnl_sp);
            this.gb_LoadControlConfig.Location = new System.Drawing.Point(25, 28);
            this.gb_LoadControlConfig.Name = "gb_LoadControlConfig";
            this.gb_LoadControlConfig.Size = new System.Drawing.Size(568, 173);
            this.gb_LoadControlConfig.TabIndex = 0;
            this.gb_LoadControlConfig.TabStop = false;
            this.gb_LoadControlConfig.Text = "Control algorithm config";
            // 
            // pnl_pp
            // 
            this.pnl_pp.Controls.Add(this.label2);
            this.pnl_pp.Controls.Add(this.label1);
            this.pnl_pp.Controls.Add(this.label65);
            this.pnl_pp.Controls.Add(this.numDemandAlg_Emergency);
            this.pnl_pp.Controls.Add(this.label63);
            this.pnl_pp.Controls.Add(this.numDemandAlg_Normal);
            this.pnl_pp.Location = new System.Drawing.Point(135, 16);
            this.pnl_pp.Name = "pnl_pp";
            this.pnl_pp.Size = new System.Drawing.Size(202, 107);
            this.pnl_pp.TabIndex = 100;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 16);
            this.label2.TabIndex = 95;
            this.label2.Text = "Threshold";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(40, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 16);
            this.label1.TabIndex = 94;
            this.label1.Text = "Threshold";
            // 
            // label65
            // 
            this.label65.AutoSize = true;
            this.label65.Location = new System.Drawing.Point(113, 83);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(54, 16);
            this.label65.TabIndex = 54;
            this.label65.Text = "(0.5kW)";
            // 
            // numDemandAlg_Emergency
            // 
            this.numDemandAlg_Emergency.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlg_Emergency.Location = new System.Drawing.Point(35, 80);
            this.numDemandAlg_Emergency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlg_Emergency.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numDemandAlg_Emergency.Name = "numDemandAlg_Emergency";
            this.numDemandAlg_Emergency.Size = new System.Drawing.Size(72, 22);
            this.numDemandAlg_Emergency.TabIndex = 53;
            this.numDemandAlg_Emergency.Value = new decimal(new int[] { 20, 0, 0, 0 });
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(113, 27);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(54, 16);
            this.label63.TabIndex = 52;
            this.label63.Text = "(0.5kW)";
            // 
            // numDemandAlg_Normal
            // 
            this.numDemandAlg_Normal.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlg_Normal.Location = new System.Drawing.Point(35, 24);
            this.numDemandAlg_Normal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlg_Normal.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
            this.numDemandAlg_Normal.Name = "numDemandAlg_Normal";
            this.numDemandAlg_Normal.Size = new System.Drawing.Size(72, 22);
            this.numDemandAlg_Normal.TabIndex = 51;
            this.numDemandAlg_Normal.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label67
            // 
            this.label67.AutoSize = true;
            this.label67.Location = new System.Drawing.Point(437, 79);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(24, 16);
            this.label67.TabIndex = 96;
            this.label67.Text = "N2";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(341, 79);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(22, 16);
            this.label29.TabIndex = 95;
            this.label29.Text = "T2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(437, 21);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(24, 16);
            this.label7.TabIndex = 94;
            this.label7.Text = "N1";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(341, 21);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(22, 16);
            this.label6.TabIndex = 93;
            this.label6.Text = "T1";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(31, 39);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(53, 16);
            this.label30.TabIndex = 69;
            this.label30.Text = "Normal:";
            // 
            // numCurrentNormal_Y
            // 
            this.numCurrentNormal_Y.BackColor = System.Drawing.SystemColors.Window;
            this.numCurrentNormal_Y.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCurrentNormal_Y.Location = new System.Drawing.Point(170, 17);
            this.numCurrentNormal_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numCurrentNormal_Y.Maximum = new decimal(new int[] { 102, 0, 0, 0 });
            this.numCurrentNormal_Y.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCurrentNormal_Y.Name = "numCurrentNormal_Y";
            this.numCurrentNormal_Y.ReadOnly = true;
            this.numCurrentNormal_Y.Size = new System.Drawing.Size(44, 22);
            this.numCurrentNormal_Y.TabIndex = 72;
            this.numCurrentNormal_Y.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numCurrentNormal_Y.Visible = false;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(31, 96);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(78, 16);
            this.label35.TabIndex = 76;
            this.label35.Text = "Emergency:";
            // 
            // numCurrentEmergency_Y
            // 
            this.numCurrentEmergency_Y.BackColor = System.Drawing.SystemColors.Window;
            this.numCurrentEmergency_Y.Increment = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCurrentEmergency_Y.Location = new System.Drawing.Point(140, 133);
            this.numCurrentEmergency_Y.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numCurrentEmergency_Y.Maximum = new decimal(new int[] { 102, 0, 0, 0 });
            this.numCurrentEmergency_Y.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.numCurrentEmergency_Y.Name = "numCurrentEmergency_Y";
            this.numCurrentEmergency_Y.ReadOnly = true;
            this.numCurrentEmergency_Y.Size = new System.Drawing.Size(44, 22);
            this.numCurrentEmergency_Y.TabIndex = 79;
            this.numCurrentEmergency_Y.Value = new decimal(new int[] { 40, 0, 0, 0 });
            this.numCurrentEmergency_Y.Visible = false;
            // 
            // btnSetLoadcontrol
            // 
            this.btnSetLoadcontrol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetLoadcontrol.Location = new System.Drawing.Point(449, 133);
            this.btnSetLoadcontrol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnSetLoadcontrol.Name = "btnSetLoadcontrol";
            this.btnSetLoadcontrol.Size = new System.Drawing.Size(87, 29);
            this.btnSetLoadcontrol.TabIndex = 92;
            this.btnSetLoadcontrol.Text = "Set";
            this.btnSetLoadcontrol.UseVisualStyleBackColor = true;
            this.btnSetLoadcontrol.Click += new System.EventHandler(this.btnSetLoadcontrol_Click);
            // 
            // btnReadLoadcontrol
            // 
            this.btnReadLoadcontrol.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadLoadcontrol.Location = new System.Drawing.Point(352, 133);
            this.btnReadLoadcontrol.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnReadLoadcontrol.Name = "btnReadLoadcontrol";
            this.btnReadLoadcontrol.Size = new System.Drawing.Size(87, 29);
            this.btnReadLoadcontrol.TabIndex = 91;
            this.btnReadLoadcontrol.Text = "Read";
            this.btnReadLoadcontrol.UseVisualStyleBackColor = true;
            this.btnReadLoadcontrol.Click += new System.EventHandler(this.btnReadLoadcontrol_Click);
            // 
            // numDemandAlgN1
            // 
            this.numDemandAlgN1.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlgN1.Location = new System.Drawing.Point(437, 40);
            this.numDemandAlgN1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlgN1.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numDemandAlgN1.Name = "numDemandAlgN1";
            this.numDemandAlgN1.ReadOnly = true;
            this.numDemandAlgN1.Size = new System.Drawing.Size(47, 22);
            this.numDemandAlgN1.TabIndex = 83;
            this.numDemandAlgN1.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(488, 43);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(48, 16);
            this.label41.TabIndex = 84;
            this.label41.Text = "(times)";
            // 
            // numDemandAlgT1
            // 
            this.numDemandAlgT1.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlgT1.Location = new System.Drawing.Point(341, 40);
            this.numDemandAlgT1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlgT1.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numDemandAlgT1.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDemandAlgT1.Name = "numDemandAlgT1";
            this.numDemandAlgT1.ReadOnly = true;
            this.numDemandAlgT1.Size = new System.Drawing.Size(47, 22);
            this.numDemandAlgT1.TabIndex = 85;
            this.numDemandAlgT1.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(391, 43);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 16);
            this.label43.TabIndex = 86;
            this.label43.Text = "(sec)";
            // 
            // numDemandAlgN2
            // 
            this.numDemandAlgN2.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlgN2.Location = new System.Drawing.Point(437, 97);
            this.numDemandAlgN2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlgN2.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numDemandAlgN2.Name = "numDemandAlgN2";
            this.numDemandAlgN2.ReadOnly = true;
            this.numDemandAlgN2.Size = new System.Drawing.Size(47, 22);
            this.numDemandAlgN2.TabIndex = 87;
            this.numDemandAlgN2.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(488, 100);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(48, 16);
            this.label46.TabIndex = 88;
            this.label46.Text = "(times)";
            // 
            // numDemandAlgT2
            // 
            this.numDemandAlgT2.BackColor = System.Drawing.SystemColors.Window;
            this.numDemandAlgT2.Location = new System.Drawing.Point(341, 97);
            this.numDemandAlgT2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numDemandAlgT2.Maximum = new decimal(new int[] { 180, 0, 0, 0 });
            this.numDemandAlgT2.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numDemandAlgT2.Name = "numDemandAlgT2";
            this.numDemandAlgT2.ReadOnly = true;
            this.numDemandAlgT2.Size = new System.Drawing.Size(47, 22);
            this.numDemandAlgT2.TabIndex = 89;
            this.numDemandAlgT2.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(391, 100);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(37, 16);
            this.label44.TabIndex = 90;
            this.label44.Text = "(sec)";
            // 
            // pnl_sp
            // 
            this.pnl_sp.Controls.Add(this.labY);
            this.pnl_sp.Controls.Add(this.cbCurrentEmergency_Y);
            this.pnl_sp.Controls.Add(this.label36);
            this.pnl_sp.Controls.Add(this.cbCurrentNormal_Y);
            this.pnl_sp.Controls.Add(this.numCurrentEmergency_X);
            this.pnl_sp.Controls.Add(this.label37);
            this.pnl_sp.Controls.Add(this.label38);
            this.pnl_sp.Controls.Add(this.labS);
            this.pnl_sp.Controls.Add(this.label34);
            this.pnl_sp.Controls.Add(this.numCurrentNormal_X);
            this.pnl_sp.Controls.Add(this.label33);
            this.pnl_sp.Controls.Add(this.label32);
            this.pnl_sp.Location = new System.Drawing.Point(135, 16);
            this.pnl_sp.Name = "pnl_sp";
            this.pnl_sp.Size = new System.Drawing.Size(202, 107);
            this.pnl_sp.TabIndex = 99;
            // 
            // labY
            // 
            this.labY.AutoSize = true;
            this.labY.Location = new System.Drawing.Point(5, 5);
            this.labY.Name = "labY";
            this.labY.Size = new System.Drawing.Size(17, 16);
            this.labY.TabIndex = 70;
            this.labY.Text = "Y";
            // 
            // cbCurrentEmergency_Y
            // 
            this.cbCurrentEmergency_Y.FormattingEnabled = true;
            this.cbCurrentEmergency_Y.Location = new System.Drawing.Point(4, 80);
            this.cbCurrentEmergency_Y.Name = "cbCurrentEmergency_Y";
            this.cbCurrentEmergency_Y.Size = new System.Drawing.Size(63, 24);
            this.cbCurrentEmergency_Y.TabIndex = 98;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(160, 84);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(37, 16);
            this.label36.TabIndex = 82;
            this.label36.Text = "(sec)";
            // 
            // cbCurrentNormal_Y
            // 
            this.cbCurrentNormal_Y.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cbCurrentNormal_Y.FormattingEnabled = true;
            this.cbCurrentNormal_Y.Location = new System.Drawing.Point(5, 23);
            this.cbCurrentNormal_Y.Name = "cbCurrentNormal_Y";
            this.cbCurrentNormal_Y.Size = new System.Drawing.Size(63, 24);
            this.cbCurrentNormal_Y.TabIndex = 97;
            // 
            // numCurrentEmergency_X
            // 
            this.numCurrentEmergency_X.BackColor = System.Drawing.SystemColors.Window;
            this.numCurrentEmergency_X.Location = new System.Drawing.Point(108, 81);
            this.numCurrentEmergency_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numCurrentEmergency_X.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numCurrentEmergency_X.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numCurrentEmergency_X.Name = "numCurrentEmergency_X";
            this.numCurrentEmergency_X.ReadOnly = true;
            this.numCurrentEmergency_X.Size = new System.Drawing.Size(48, 22);
            this.numCurrentEmergency_X.TabIndex = 81;
            this.numCurrentEmergency_X.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(70, 84);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(25, 16);
            this.label37.TabIndex = 80;
            this.label37.Text = "(A)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(108, 63);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(17, 16);
            this.label38.TabIndex = 78;
            this.label38.Text = "K";
            // 
            // labS
            // 
            this.labS.AutoSize = true;
            this.labS.Location = new System.Drawing.Point(5, 63);
            this.labS.Name = "labS";
            this.labS.Size = new System.Drawing.Size(17, 16);
            this.labS.TabIndex = 77;
            this.labS.Text = "S";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(160, 27);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(37, 16);
            this.label34.TabIndex = 75;
            this.label34.Text = "(sec)";
            // 
            // numCurrentNormal_X
            // 
            this.numCurrentNormal_X.BackColor = System.Drawing.SystemColors.Window;
            this.numCurrentNormal_X.Location = new System.Drawing.Point(108, 24);
            this.numCurrentNormal_X.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numCurrentNormal_X.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.numCurrentNormal_X.Minimum = new decimal(new int[] { 30, 0, 0, 0 });
            this.numCurrentNormal_X.Name = "numCurrentNormal_X";
            this.numCurrentNormal_X.ReadOnly = true;
            this.numCurrentNormal_X.Size = new System.Drawing.Size(48, 22);
            this.numCurrentNormal_X.TabIndex = 74;
            this.numCurrentNormal_X.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(70, 27);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(25, 16);
            this.label33.TabIndex = 73;
            this.label33.Text = "(A)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(108, 5);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(15, 16);
            this.label32.TabIndex = 71;
            this.label32.Text = "X";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.groupBox1);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(617, 456);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Scheduled Load Control Para";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_SetPowerLevelEmergency);
            this.groupBox2.Controls.Add(this.btn_ReadPowerLevel);
            this.groupBox2.Controls.Add(this.tb_PowerLevelEmergency);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.tb_PowerLevelNormal);
            this.groupBox2.Controls.Add(this.lb_normal);
            this.groupBox2.Controls.Add(this.fdp_PowerLevelActivateTime);
            this.groupBox2.Controls.Add(this.fdp_PowerLevelActivateDate);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(45, 246);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(524, 207);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scheduled set power level:";
            // 
            // btn_SetPowerLevelEmergency
            // 
            this.btn_SetPowerLevelEmergency.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPowerLevelEmergency.Location = new System.Drawing.Point(400, 139);
            this.btn_SetPowerLevelEmergency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SetPowerLevelEmergency.Name = "btn_SetPowerLevelEmergency";
            this.btn_SetPowerLevelEmergency.Size = new System.Drawing.Size(62, 29);
            this.btn_SetPowerLevelEmergency.TabIndex = 113;
            this.btn_SetPowerLevelEmergency.Text = "Set";
            this.btn_SetPowerLevelEmergency.UseVisualStyleBackColor = true;
            this.btn_SetPowerLevelEmergency.Click += new System.EventHandler(this.btn_SetPowerLevelEmergency_Click);
            // 
            // btn_ReadPowerLevel
            // 
            this.btn_ReadPowerLevel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPowerLevel.Location = new System.Drawing.Point(332, 139);
            this.btn_ReadPowerLevel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ReadPowerLevel.Name = "btn_ReadPowerLevel";
            this.btn_ReadPowerLevel.Size = new System.Drawing.Size(62, 29);
            this.btn_ReadPowerLevel.TabIndex = 112;
            this.btn_ReadPowerLevel.Text = "Read";
            this.btn_ReadPowerLevel.UseVisualStyleBackColor = true;
            this.btn_ReadPowerLevel.Click += new System.EventHandler(this.btn_ReadPowerLevel_Click);
            // 
            // tb_PowerLevelEmergency
            // 
            this.tb_PowerLevelEmergency.Location = new System.Drawing.Point(198, 146);
            this.tb_PowerLevelEmergency.Name = "tb_PowerLevelEmergency";
            this.tb_PowerLevelEmergency.Size = new System.Drawing.Size(100, 22);
            this.tb_PowerLevelEmergency.TabIndex = 111;
            this.tb_PowerLevelEmergency.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PowerLevelEmergency_KeyPress);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(86, 146);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 16);
            this.label9.TabIndex = 110;
            this.label9.Text = "Emergency";
            // 
            // tb_PowerLevelNormal
            // 
            this.tb_PowerLevelNormal.Location = new System.Drawing.Point(198, 103);
            this.tb_PowerLevelNormal.Name = "tb_PowerLevelNormal";
            this.tb_PowerLevelNormal.Size = new System.Drawing.Size(100, 22);
            this.tb_PowerLevelNormal.TabIndex = 109;
            this.tb_PowerLevelNormal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PowerLevelNormal_KeyPress);
            // 
            // lb_normal
            // 
            this.lb_normal.AutoSize = true;
            this.lb_normal.Location = new System.Drawing.Point(86, 106);
            this.lb_normal.Name = "lb_normal";
            this.lb_normal.Size = new System.Drawing.Size(49, 16);
            this.lb_normal.TabIndex = 108;
            this.lb_normal.Text = "Normal";
            // 
            // fdp_PowerLevelActivateTime
            // 
            this.fdp_PowerLevelActivateTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_PowerLevelActivateTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.fdp_PowerLevelActivateTime.Location = new System.Drawing.Point(198, 59);
            this.fdp_PowerLevelActivateTime.Name = "fdp_PowerLevelActivateTime";
            this.fdp_PowerLevelActivateTime.ShowUpDown = true;
            this.fdp_PowerLevelActivateTime.Size = new System.Drawing.Size(96, 21);
            this.fdp_PowerLevelActivateTime.TabIndex = 107;
            // 
            // fdp_PowerLevelActivateDate
            // 
            this.fdp_PowerLevelActivateDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_PowerLevelActivateDate.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.fdp_PowerLevelActivateDate.IsNull = false;
            this.fdp_PowerLevelActivateDate.Location = new System.Drawing.Point(198, 33);
            this.fdp_PowerLevelActivateDate.Multiline = true;
            this.fdp_PowerLevelActivateDate.Name = "fdp_PowerLevelActivateDate";
            this.fdp_PowerLevelActivateDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fdp_PowerLevelActivateDate.SelectedDateTime = new System.DateTime(2011, 8, 25, 0, 0, 0, 0);
            this.fdp_PowerLevelActivateDate.Size = new System.Drawing.Size(96, 20);
            this.fdp_PowerLevelActivateDate.TabIndex = 106;
            this.fdp_PowerLevelActivateDate.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(86, 33);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(86, 16);
            this.label5.TabIndex = 105;
            this.label5.Text = "Activate Time";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_SetScheduledReconnect);
            this.groupBox1.Controls.Add(this.btn_ReadScheduledReconnect);
            this.groupBox1.Controls.Add(this.btn_SetScheduledDisconnect);
            this.groupBox1.Controls.Add(this.btn_ReadScheduledDisconnect);
            this.groupBox1.Controls.Add(this.fdp_ScheduledReconnectTime);
            this.groupBox1.Controls.Add(this.fdp_ScheduledReconnectDate);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.fdp_ScheduledDisconnectTime);
            this.groupBox1.Controls.Add(this.fdp_ScheduledDisconnectDate);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(45, 18);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 213);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scheduled disconnect and reconnect";
            // 
            // btn_SetScheduledReconnect
            // 
            this.btn_SetScheduledReconnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScheduledReconnect.Location = new System.Drawing.Point(400, 146);
            this.btn_SetScheduledReconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SetScheduledReconnect.Name = "btn_SetScheduledReconnect";
            this.btn_SetScheduledReconnect.Size = new System.Drawing.Size(62, 29);
            this.btn_SetScheduledReconnect.TabIndex = 111;
            this.btn_SetScheduledReconnect.Text = "Set";
            this.btn_SetScheduledReconnect.UseVisualStyleBackColor = true;
            this.btn_SetScheduledReconnect.Click += new System.EventHandler(this.btn_SetScheduledReconnect_Click);
            // 
            // btn_ReadScheduledReconnect
            // 
            this.btn_ReadScheduledReconnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScheduledReconnect.Location = new System.Drawing.Point(332, 146);
            this.btn_ReadScheduledReconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ReadScheduledReconnect.Name = "btn_ReadScheduledReconnect";
            this.btn_ReadScheduledReconnect.Size = new System.Drawing.Size(62, 29);
            this.btn_ReadScheduledReconnect.TabIndex = 110;
            this.btn_ReadScheduledReconnect.Text = "Read";
            this.btn_ReadScheduledReconnect.UseVisualStyleBackColor = true;
            this.btn_ReadScheduledReconnect.Click += new System.EventHandler(this.btn_ReadScheduledReconnect_Click);
            // 
            // btn_SetScheduledDisconnect
            // 
            this.btn_SetScheduledDisconnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScheduledDisconnect.Location = new System.Drawing.Point(400, 54);
            this.btn_SetScheduledDisconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SetScheduledDisconnect.Name = "btn_SetScheduledDisconnect";
            this.btn_SetScheduledDisconnect.Size = new System.Drawing.Size(62, 29);
            this.btn_SetScheduledDisconnect.TabIndex = 109;
            this.btn_SetScheduledDisconnect.Text = "Set";
            this.btn_SetScheduledDisconnect.UseVisualStyleBackColor = true;
            this.btn_SetScheduledDisconnect.Click += new System.EventHandler(this.btn_SetScheduledDisconnect_Click);
            // 
            // btn_ReadScheduledDisconnect
            // 
            this.btn_ReadScheduledDisconnect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScheduledDisconnect.Location = new System.Drawing.Point(332, 54);
            this.btn_ReadScheduledDisconnect.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ReadScheduledDisconnect.Name = "btn_ReadScheduledDisconnect";
            this.btn_ReadScheduledDisconnect.Size = new System.Drawing.Size(62, 29);
            this.btn_ReadScheduledDisconnect.TabIndex = 108;
            this.btn_ReadScheduledDisconnect.Text = "Read";
            this.btn_ReadScheduledDisconnect.UseVisualStyleBackColor = true;
            this.btn_ReadScheduledDisconnect.Click += new System.EventHandler(this.btn_ReadScheduledDisconnect_Click);
            // 
            // fdp_ScheduledReconnectTime
            // 
            this.fdp_ScheduledReconnectTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_ScheduledReconnectTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.fdp_ScheduledReconnectTime.Location = new System.Drawing.Point(198, 168);
            this.fdp_ScheduledReconnectTime.Name = "fdp_ScheduledReconnectTime";
            this.fdp_ScheduledReconnectTime.ShowUpDown = true;
            this.fdp_ScheduledReconnectTime.Size = new System.Drawing.Size(96, 21);
            this.fdp_ScheduledReconnectTime.TabIndex = 107;
            // 
            // fdp_ScheduledReconnectDate
            // 
            this.fdp_ScheduledReconnectDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_ScheduledReconnectDate.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.fdp_ScheduledReconnectDate.IsNull = false;
            this.fdp_ScheduledReconnectDate.Location = new System.Drawing.Point(198, 132);
            this.fdp_ScheduledReconnectDate.Multiline = true;
            this.fdp_ScheduledReconnectDate.Name = "fdp_ScheduledReconnectDate";
            this.fdp_ScheduledReconnectDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fdp_ScheduledReconnectDate.SelectedDateTime = new System.DateTime(2011, 8, 25, 0, 0, 0, 0);
            this.fdp_ScheduledReconnectDate.Size = new System.Drawing.Size(96, 20);
            this.fdp_ScheduledReconnectDate.TabIndex = 106;
            this.fdp_ScheduledReconnectDate.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 132);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(163, 16);
            this.label4.TabIndex = 105;
            this.label4.Text = "Scheduled reconnect time:";
            // 
            // fdp_ScheduledDisconnectTime
            // 
            this.fdp_ScheduledDisconnectTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_ScheduledDisconnectTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.fdp_ScheduledDisconnectTime.Location = new System.Drawing.Point(198, 75);
            this.fdp_ScheduledDisconnectTime.MinDate = new System.DateTime(1753, 12, 10, 0, 0, 0, 0);
            this.fdp_ScheduledDisconnectTime.Name = "fdp_ScheduledDisconnectTime";
            this.fdp_ScheduledDisconnectTime.ShowUpDown = true;
            this.fdp_ScheduledDisconnectTime.Size = new System.Drawing.Size(96, 21);
            this.fdp_ScheduledDisconnectTime.TabIndex = 104;
            // 
            // fdp_ScheduledDisconnectDate
            // 
            this.fdp_ScheduledDisconnectDate.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fdp_ScheduledDisconnectDate.FormatInfo = ((FarsiLibrary.Win.Enums.FormatInfoTypes)(6));
            this.fdp_ScheduledDisconnectDate.IsNull = false;
            this.fdp_ScheduledDisconnectDate.Location = new System.Drawing.Point(198, 40);
            this.fdp_ScheduledDisconnectDate.Multiline = true;
            this.fdp_ScheduledDisconnectDate.Name = "fdp_ScheduledDisconnectDate";
            this.fdp_ScheduledDisconnectDate.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fdp_ScheduledDisconnectDate.SelectedDateTime = new System.DateTime(2011, 8, 25, 0, 0, 0, 0);
            this.fdp_ScheduledDisconnectDate.Size = new System.Drawing.Size(96, 20);
            this.fdp_ScheduledDisconnectDate.TabIndex = 103;
            this.fdp_ScheduledDisconnectDate.Theme = ((FarsiLibrary.Win.Enums.ThemeTypes)(1));
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(169, 16);
            this.label3.TabIndex = 102;
            this.label3.Text = "Scheduled disconnect time:";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(505, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // LoadControlForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "LoadControlForm";
            this.Text = "LoadControlForm";
            this.Load += new System.EventHandler(this.LoadControlForm_Load);
            this.Leave += new System.EventHandler(this.LoadControlForm_Leave);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_EmergencyTime.ResumeLayout(false);
            this.gb_EmergencyTime.PerformLayout();
            this.gb_Others.ResumeLayout(false);
            this.gb_Others.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.gb_LoadControlConfig.ResumeLayout(false);
            this.gb_LoadControlConfig.PerformLayout();
            this.pnl_pp.ResumeLayout(false);
            this.pnl_pp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlg_Emergency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlg_Normal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentNormal_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentEmergency_Y)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgN1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgT1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgN2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numDemandAlgT2)).EndInit();
            this.pnl_sp.ResumeLayout(false);
            this.pnl_sp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentEmergency_X)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCurrentNormal_X)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label labY;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.NumericUpDown numCurrentNormal_Y;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnSetLoadcontrol;
        private System.Windows.Forms.Button btnReadLoadcontrol;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.GroupBox gb_Others;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rb_ButtonConnectEnable;
        private System.Windows.Forms.RadioButton rb_ButtonConnectDisable;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.RadioButton rbDisable;
        private System.Windows.Forms.RadioButton rbEnable;
        private System.Windows.Forms.Button btnSetLoadTwo;
        private System.Windows.Forms.Button btnReadLoadTwo;
        private System.Windows.Forms.Label lab_PermanentlyOpen;
        private System.Windows.Forms.Label lab_ButtonConnect;
        private System.Windows.Forms.GroupBox gb_EmergencyTime;
        private System.Windows.Forms.DateTimePicker faTimeEmergencyEnd;
        private System.Windows.Forms.DateTimePicker faTimeEmergencyStart;
        private FarsiLibrary.Win.Controls.FADatePicker faDateEmergencyEnd;
        private FarsiLibrary.Win.Controls.FADatePicker faDateEmergencyStart;
        private System.Windows.Forms.Button btnSetEmergency;
        private System.Windows.Forms.Button btnReadEmergency;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label labS;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel pnl_sp;
        protected System.Windows.Forms.GroupBox gb_LoadControlConfig;
        protected System.Windows.Forms.Label label65;
        protected System.Windows.Forms.NumericUpDown numDemandAlg_Emergency;
        protected System.Windows.Forms.Label label63;
        protected System.Windows.Forms.NumericUpDown numDemandAlg_Normal;
        protected System.Windows.Forms.NumericUpDown numDemandAlgN1;
        protected System.Windows.Forms.NumericUpDown numDemandAlgT1;
        protected System.Windows.Forms.NumericUpDown numDemandAlgN2;
        protected System.Windows.Forms.NumericUpDown numDemandAlgT2;
        protected System.Windows.Forms.NumericUpDown numCurrentEmergency_Y;
        protected System.Windows.Forms.NumericUpDown numCurrentEmergency_X;
        protected System.Windows.Forms.ComboBox cbCurrentNormal_Y;
        protected System.Windows.Forms.ComboBox cbCurrentEmergency_Y;
        protected System.Windows.Forms.NumericUpDown numCurrentNormal_X;
        protected System.Windows.Forms.Panel pnl_pp;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_SetScheduledReconnect;
        private System.Windows.Forms.Button btn_ReadScheduledReconnect;
        private System.Windows.Forms.Button btn_SetScheduledDisconnect;
        private System.Windows.Forms.Button btn_ReadScheduledDisconnect;
        private System.Windows.Forms.DateTimePicker fdp_ScheduledReconnectTime;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_ScheduledReconnectDate;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker fdp_ScheduledDisconnectTime;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_ScheduledDisconnectDate;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DateTimePicker fdp_PowerLevelActivateTime;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_PowerLevelActivateDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btn_SetPowerLevelEmergency;
        private System.Windows.Forms.Button btn_ReadPowerLevel;
        private System.Windows.Forms.TextBox tb_PowerLevelEmergency;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_PowerLevelNormal;
        private System.Windows.Forms.Label lb_normal;
    }
}
