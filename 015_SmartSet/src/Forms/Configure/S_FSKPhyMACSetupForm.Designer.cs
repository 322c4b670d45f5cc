namespace SmartSet.Forms.Configure
{
    partial class S_FSKPhyMACSetupForm
    {
        private void InitializeComponent()
        {
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb_SFSKPhyMACSetup = new System.Windows.Forms.GroupBox();
            this.rb_PhaseC = new System.Windows.Forms.RadioButton();
            this.rb_PhaseA = new System.Windows.Forms.RadioButton();
            this.rb_PhaseB = new System.Windows.Forms.RadioButton();
            this.btn_SetMacAddr01 = new System.Windows.Forms.Button();
            this.cb_TransSpeed = new System.Windows.Forms.ComboBox();
            this.lab_TransSpeed = new System.Windows.Forms.Label();
            this.btn_ReadTransSpeed = new System.Windows.Forms.Button();
            this.btn_SetTransSpeed = new System.Windows.Forms.Button();
            this.gb_Freq = new System.Windows.Forms.GroupBox();
            this.lab_SpaceFreq = new System.Windows.Forms.Label();
            this.tb_SpaceFreq = new System.Windows.Forms.TextBox();
            this.lab_MarkFreq = new System.Windows.Forms.Label();
            this.tb_MarkFreq = new System.Windows.Forms.TextBox();
            this.btn_ReadFreq = new System.Windows.Forms.Button();
            this.btn_SetFreq = new System.Windows.Forms.Button();
            this.gb_SynLock = new System.Windows.Forms.GroupBox();
            this.btn_ReadSynLock = new System.Windows.Forms.Button();
            this.rb_Unlock = new System.Windows.Forms.RadioButton();
            this.rb_Lock = new System.Windows.Forms.RadioButton();
            this.gb_RepeaterStatus = new System.Windows.Forms.GroupBox();
            this.btn_ReadRepeaterStatus = new System.Windows.Forms.Button();
            this.rb_NoRepeater = new System.Windows.Forms.RadioButton();
            this.rb_Repeater = new System.Windows.Forms.RadioButton();
            this.tb_InitMacAddr = new System.Windows.Forms.TextBox();
            this.lab_InitMacAddr = new System.Windows.Forms.Label();
            this.btn_ReadInitMacAddr = new System.Windows.Forms.Button();
            this.tb_MinDeltaCredit = new System.Windows.Forms.TextBox();
            this.lab_MinDeltaCredit = new System.Windows.Forms.Label();
            this.btn_ReadMinDeltaCredit = new System.Windows.Forms.Button();
            this.btn_SetMinDeltaCredit = new System.Windows.Forms.Button();
            this.cb_Repeater = new System.Windows.Forms.ComboBox();
            this.gb_GroupAddr = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_ID = new System.Windows.Forms.TextBox();
            this.btn_Del = new System.Windows.Forms.Button();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_SetGroupAddr = new System.Windows.Forms.Button();
            this.btn_ReadGroupAddr = new System.Windows.Forms.Button();
            this.lb_MacGroupAddr = new System.Windows.Forms.ListBox();
            this.lab_Repeater = new System.Windows.Forms.Label();
            this.btn_ReadRepeater = new System.Windows.Forms.Button();
            this.tb_MacAddr01 = new System.Windows.Forms.TextBox();
            this.lab_MacAddr01 = new System.Windows.Forms.Label();
            this.tb_SearchInitThreshold = new System.Windows.Forms.TextBox();
            this.lab_SearchInitThreshold = new System.Windows.Forms.Label();
            this.btn_ReadMaxTransGain = new System.Windows.Forms.Button();
            this.btn_SetMaxTransGain = new System.Windows.Forms.Button();
            this.tb_MaxTransGain = new System.Windows.Forms.TextBox();
            this.lab_MaxTransGain = new System.Windows.Forms.Label();
            this.btn_ReadMaxRecvGain = new System.Windows.Forms.Button();
            this.tb_MaxRecvGain = new System.Windows.Forms.TextBox();
            this.lab_MaxRecvGain = new System.Windows.Forms.Label();
            this.cb_DeltaElecPhase = new System.Windows.Forms.ComboBox();
            this.lab_DeltaElecPhase = new System.Windows.Forms.Label();
            this.cb_InitElecPhase = new System.Windows.Forms.ComboBox();
            this.btn_ReadMacAddr01 = new System.Windows.Forms.Button();
            this.btn_SetRepeater = new System.Windows.Forms.Button();
            this.btn_ReadSearchInitThreshold = new System.Windows.Forms.Button();
            this.btn_SetSearchInitThreshold = new System.Windows.Forms.Button();
            this.btn_ReadDeltaElecPhase = new System.Windows.Forms.Button();
            this.btn_ReadInitElecPhase = new System.Windows.Forms.Button();
            this.btn_SetMaxRecvGain = new System.Windows.Forms.Button();
            this.btn_SetInitElecPhase = new System.Windows.Forms.Button();
            this.lab_InitElecPhase = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.gb_ResetAction = new System.Windows.Forms.GroupBox();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btn_ReadCRCNokFrameCounter = new System.Windows.Forms.Button();
            this.tb_CRCNokFrameCounter = new System.Windows.Forms.TextBox();
            this.lab_CRCNokFrameCounter = new System.Windows.Forms.Label();
            this.btn_ReadCRCOKFrameCounter = new System.Windows.Forms.Button();
            this.tb_CRCOKFrameCounter = new System.Windows.Forms.TextBox();
            this.lab_CRCOKFrameCounter = new System.Windows.Forms.Label();
            this.btn_ReadTransCounter = new System.Windows.Forms.Button();
            this.btn_ReadRepetCounter = new System.Windows.Forms.Button();
            this.tb_TransCounter = new System.Windows.Forms.TextBox();
            this.lab_TransCounter = new System.Windows.Forms.Label();
            this.tb_RepetCounter = new System.Windows.Forms.TextBox();
            this.lab_RepetCounter = new System.Windows.Forms.Label();
            this.gb_BroadFramesCounter = new System.Windows.Forms.GroupBox();
            this.btn_ReadBroadFramesCounter = new System.Windows.Forms.Button();
            this.lv_BroadFramesCounter = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.gb_DesyList = new System.Windows.Forms.GroupBox();
            this.btn_ReadDesyList = new System.Windows.Forms.Button();
            this.tb_WrongInitDes = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_WriteReqDes = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tb_TimeOutFrameNotOkDes = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.tb_TimeOutNotAddrDes = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.tb_PhyLayDes = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.gb_SynRegister = new System.Windows.Forms.GroupBox();
            this.btn_ReadSynRegister = new System.Windows.Forms.Button();
            this.lv_SynRegister = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.groupBox15 = new System.Windows.Forms.GroupBox();
            this.gb_ReportSysList = new System.Windows.Forms.GroupBox();
            this.lb_ReportSysList = new System.Windows.Forms.ListBox();
            this.btn_ReadReportSysList = new System.Windows.Forms.Button();
            this.gb_IEC61334_4_32LLCsetup = new System.Windows.Forms.GroupBox();
            this.gb_ReplayStatusList = new System.Windows.Forms.GroupBox();
            this.btn_ReadReplyStatusList = new System.Windows.Forms.Button();
            this.lv_ReplayStatusList = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btn_ReadMaxFrameLen = new System.Windows.Forms.Button();
            this.tb_MaxFrameLen = new System.Windows.Forms.TextBox();
            this.lab_MaxFrameLen = new System.Windows.Forms.Label();
            this.btn_MaxFrameLen = new System.Windows.Forms.Button();
            this.gb_SFSKMACSynTimeouts = new System.Windows.Forms.GroupBox();
            this.btn_ReadTimeOutFrameNotOk = new System.Windows.Forms.Button();
            this.btn_SetTimeOutFrameNotOk = new System.Windows.Forms.Button();
            this.btn_ReadTimeOutNotAddr = new System.Windows.Forms.Button();
            this.btn_SetTimeOutNotAddr = new System.Windows.Forms.Button();
            this.btn_ReadSynConfirmTimeOut = new System.Windows.Forms.Button();
            this.btn_SetSynConfirmTimeOut = new System.Windows.Forms.Button();
            this.btn_ReadSearchInitTimeOut = new System.Windows.Forms.Button();
            this.btn_SetSearchInitTimeOut = new System.Windows.Forms.Button();
            this.tb_TimeOutFrameNotOk = new System.Windows.Forms.TextBox();
            this.lab_TimeOutFrameNotOk = new System.Windows.Forms.Label();
            this.tb_TimeOutNotAddr = new System.Windows.Forms.TextBox();
            this.lab_TimeOutNotAddr = new System.Windows.Forms.Label();
            this.tb_SynConfirmTimeOut = new System.Windows.Forms.TextBox();
            this.lab_SynConfirmTimeOut = new System.Windows.Forms.Label();
            this.tb_SearchInitTimeOut = new System.Windows.Forms.TextBox();
            this.lab_SearchInitTimeOut = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gb_Action = new System.Windows.Forms.GroupBox();
            this.btn_ResetNewNotSyn = new System.Windows.Forms.Button();
            this.gb_ActiveInitiator = new System.Windows.Forms.GroupBox();
            this.tb_MACAddr = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.btn_ReadActiveInitiator = new System.Windows.Forms.Button();
            this.tb_LSAPSelector = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_SysTitle = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_SFSKPhyMACSetup.SuspendLayout();
            this.gb_Freq.SuspendLayout();
            this.gb_SynLock.SuspendLayout();
            this.gb_RepeaterStatus.SuspendLayout();
            this.gb_GroupAddr.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.gb_ResetAction.SuspendLayout();
            this.gb_BroadFramesCounter.SuspendLayout();
            this.gb_DesyList.SuspendLayout();
            this.gb_SynRegister.SuspendLayout();
            this.tab_Other.SuspendLayout();
            this.groupBox15.SuspendLayout();
            this.gb_ReportSysList.SuspendLayout();
            this.gb_IEC61334_4_32LLCsetup.SuspendLayout();
            this.gb_ReplayStatusList.SuspendLayout();
            this.gb_SFSKMACSynTimeouts.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gb_Action.SuspendLayout();
            this.gb_ActiveInitiator.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tab_Other);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(645, 514);
            this.tabControl1.TabIndex = 31;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gb_SFSKPhyMACSetup);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(637, 485);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "S-FSK Phy&MAC Setup";
            // 
            // gb_SFSKPhyMACSetup
            // 
            this.gb_SFSKPhyMACSetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_SFSKPhyMACSetup.BackColor = System.Drawing.SystemColors.Control;
            this.gb_SFSKPhyMACSetup.Controls.Add(this.rb_PhaseC);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.rb_PhaseA);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.rb_PhaseB);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetMacAddr01);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.cb_TransSpeed);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_TransSpeed);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadTransSpeed);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetTransSpeed);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.gb_Freq);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.gb_SynLock);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.gb_RepeaterStatus);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_InitMacAddr);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_InitMacAddr);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadInitMacAddr);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_MinDeltaCredit);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_MinDeltaCredit);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadMinDeltaCredit);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetMinDeltaCredit);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.cb_Repeater);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.gb_GroupAddr);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_Repeater);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadRepeater);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_MacAddr01);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_MacAddr01);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_SearchInitThreshold);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_SearchInitThreshold);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadMaxTransGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetMaxTransGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_MaxTransGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_MaxTransGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadMaxRecvGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.tb_MaxRecvGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_MaxRecvGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.cb_DeltaElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_DeltaElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.cb_InitElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadMacAddr01);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetRepeater);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadSearchInitThreshold);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetSearchInitThreshold);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadDeltaElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_ReadInitElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetMaxRecvGain);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.btn_SetInitElecPhase);
            this.gb_SFSKPhyMACSetup.Controls.Add(this.lab_InitElecPhase);
            this.gb_SFSKPhyMACSetup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_SFSKPhyMACSetup.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.gb_SFSKPhyMACSetup.Location = new System.Drawing.Point(8, 10);
            this.gb_SFSKPhyMACSetup.Name = "gb_SFSKPhyMACSetup";
            this.gb_SFSKPhyMACSetup.Size = new System.Drawing.Size(618, 460);
            this.gb_SFSKPhyMACSetup.TabIndex = 13;
            this.gb_SFSKPhyMACSetup.TabStop = false;
            this.gb_SFSKPhyMACSetup.Text = "S-FSK Phy MAC setup";
            // 
            // rb_PhaseC
            // 
            this.rb_PhaseC.AutoSize = true;
            this.rb_PhaseC.Location = new System.Drawing.Point(384, -1);
            this.rb_PhaseC.Name = "rb_PhaseC";
            this.rb_PhaseC.Size = new System.Drawing.Size(76, 20);
            this.rb_PhaseC.TabIndex = 88;
            this.rb_PhaseC.TabStop = true;
            this.rb_PhaseC.Text = "Phase C";
            this.rb_PhaseC.UseVisualStyleBackColor = true;
            // 
            // rb_PhaseA
            // 
            this.rb_PhaseA.AutoSize = true;
            this.rb_PhaseA.Checked = true;
            this.rb_PhaseA.Location = new System.Drawing.Point(188, -1);
            this.rb_PhaseA.Name = "rb_PhaseA";
            this.rb_PhaseA.Size = new System.Drawing.Size(76, 20);
            this.rb_PhaseA.TabIndex = 86;
            this.rb_PhaseA.TabStop = true;
            this.rb_PhaseA.Text = "Phase A";
            this.rb_PhaseA.UseVisualStyleBackColor = true;
            // 
            // rb_PhaseB
            // 
            this.rb_PhaseB.AutoSize = true;
            this.rb_PhaseB.Location = new System.Drawing.Point(286, -1);
            this.rb_PhaseB.Name = "rb_PhaseB";
            this.rb_PhaseB.Size = new System.Drawing.Size(76, 20);
            this.rb_PhaseB.TabIndex = 87;
            this.rb_PhaseB.TabStop = true;
            this.rb_PhaseB.Text = "Phase B";
            this.rb_PhaseB.UseVisualStyleBackColor = true;
            // 
            // btn_SetMacAddr01
            // 
            this.btn_SetMacAddr01.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacAddr01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacAddr01.Location = new System.Drawing.Point(201, 421);
            this.btn_SetMacAddr01.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacAddr01.Name = "btn_SetMacAddr01";
            this.btn_SetMacAddr01.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacAddr01.TabIndex = 23;
            this.btn_SetMacAddr01.Tag = "2";
            this.btn_SetMacAddr01.Text = "Set";
            this.btn_SetMacAddr01.UseVisualStyleBackColor = true;
            this.btn_SetMacAddr01.Click += new System.EventHandler(this.btn_SetMacAddr01_Click);
            // 
            // cb_TransSpeed
            // 
            this.cb_TransSpeed.FormattingEnabled = true;
            this.cb_TransSpeed.Items.AddRange(new object[] {
            "(0)",
            "(1)",
            "(2)",
            "(3)",
            "(4)",
            "(5)",
            "(6)"});
            this.cb_TransSpeed.Location = new System.Drawing.Point(21, 371);
            this.cb_TransSpeed.Name = "cb_TransSpeed";
            this.cb_TransSpeed.Size = new System.Drawing.Size(121, 24);
            this.cb_TransSpeed.TabIndex = 19;
            // 
            // lab_TransSpeed
            // 
            this.lab_TransSpeed.AutoSize = true;
            this.lab_TransSpeed.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_TransSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_TransSpeed.Location = new System.Drawing.Point(21, 352);
            this.lab_TransSpeed.Name = "lab_TransSpeed";
            this.lab_TransSpeed.Size = new System.Drawing.Size(121, 16);
            this.lab_TransSpeed.TabIndex = 85;
            this.lab_TransSpeed.Text = "transmission speed";
            // 
            // btn_ReadTransSpeed
            // 
            this.btn_ReadTransSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTransSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTransSpeed.Location = new System.Drawing.Point(146, 370);
            this.btn_ReadTransSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTransSpeed.Name = "btn_ReadTransSpeed";
            this.btn_ReadTransSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTransSpeed.TabIndex = 18;
            this.btn_ReadTransSpeed.Text = "Read";
            this.btn_ReadTransSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadTransSpeed.Click += new System.EventHandler(this.btn_ReadTransSpeed_Click);
            // 
            // btn_SetTransSpeed
            // 
            this.btn_SetTransSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTransSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTransSpeed.Location = new System.Drawing.Point(201, 370);
            this.btn_SetTransSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTransSpeed.Name = "btn_SetTransSpeed";
            this.btn_SetTransSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTransSpeed.TabIndex = 20;
            this.btn_SetTransSpeed.Tag = "2";
            this.btn_SetTransSpeed.Text = "Set";
            this.btn_SetTransSpeed.UseVisualStyleBackColor = true;
            this.btn_SetTransSpeed.Click += new System.EventHandler(this.btn_SetTransSpeed_Click);
            // 
            // gb_Freq
            // 
            this.gb_Freq.Controls.Add(this.lab_SpaceFreq);
            this.gb_Freq.Controls.Add(this.tb_SpaceFreq);
            this.gb_Freq.Controls.Add(this.lab_MarkFreq);
            this.gb_Freq.Controls.Add(this.tb_MarkFreq);
            this.gb_Freq.Controls.Add(this.btn_ReadFreq);
            this.gb_Freq.Controls.Add(this.btn_SetFreq);
            this.gb_Freq.Location = new System.Drawing.Point(277, 205);
            this.gb_Freq.Name = "gb_Freq";
            this.gb_Freq.Size = new System.Drawing.Size(323, 78);
            this.gb_Freq.TabIndex = 69;
            this.gb_Freq.TabStop = false;
            this.gb_Freq.Text = "Frequencies(Hz)";
            // 
            // lab_SpaceFreq
            // 
            this.lab_SpaceFreq.AutoSize = true;
            this.lab_SpaceFreq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_SpaceFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_SpaceFreq.Location = new System.Drawing.Point(10, 47);
            this.lab_SpaceFreq.Name = "lab_SpaceFreq";
            this.lab_SpaceFreq.Size = new System.Drawing.Size(105, 16);
            this.lab_SpaceFreq.TabIndex = 64;
            this.lab_SpaceFreq.Text = "Space frequency";
            // 
            // tb_SpaceFreq
            // 
            this.tb_SpaceFreq.Location = new System.Drawing.Point(117, 44);
            this.tb_SpaceFreq.Name = "tb_SpaceFreq";
            this.tb_SpaceFreq.Size = new System.Drawing.Size(85, 22);
            this.tb_SpaceFreq.TabIndex = 2;
            this.tb_SpaceFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_MarkFreq
            // 
            this.lab_MarkFreq.AutoSize = true;
            this.lab_MarkFreq.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MarkFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MarkFreq.Location = new System.Drawing.Point(10, 21);
            this.lab_MarkFreq.Name = "lab_MarkFreq";
            this.lab_MarkFreq.Size = new System.Drawing.Size(97, 16);
            this.lab_MarkFreq.TabIndex = 62;
            this.lab_MarkFreq.Text = "Mark frequency";
            // 
            // tb_MarkFreq
            // 
            this.tb_MarkFreq.Location = new System.Drawing.Point(117, 18);
            this.tb_MarkFreq.Name = "tb_MarkFreq";
            this.tb_MarkFreq.Size = new System.Drawing.Size(85, 22);
            this.tb_MarkFreq.TabIndex = 1;
            this.tb_MarkFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // btn_ReadFreq
            // 
            this.btn_ReadFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadFreq.Location = new System.Drawing.Point(204, 30);
            this.btn_ReadFreq.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadFreq.Name = "btn_ReadFreq";
            this.btn_ReadFreq.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadFreq.TabIndex = 0;
            this.btn_ReadFreq.Text = "Read";
            this.btn_ReadFreq.UseVisualStyleBackColor = true;
            this.btn_ReadFreq.Click += new System.EventHandler(this.btn_ReadFreq_Click);
            // 
            // btn_SetFreq
            // 
            this.btn_SetFreq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetFreq.Location = new System.Drawing.Point(258, 30);
            this.btn_SetFreq.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetFreq.Name = "btn_SetFreq";
            this.btn_SetFreq.Size = new System.Drawing.Size(53, 26);
            this.btn_SetFreq.TabIndex = 3;
            this.btn_SetFreq.Tag = "2";
            this.btn_SetFreq.Text = "Set";
            this.btn_SetFreq.UseVisualStyleBackColor = true;
            this.btn_SetFreq.Click += new System.EventHandler(this.btn_SetFreq_Click);
            // 
            // gb_SynLock
            // 
            this.gb_SynLock.Controls.Add(this.btn_ReadSynLock);
            this.gb_SynLock.Controls.Add(this.rb_Unlock);
            this.gb_SynLock.Controls.Add(this.rb_Lock);
            this.gb_SynLock.Location = new System.Drawing.Point(277, 142);
            this.gb_SynLock.Name = "gb_SynLock";
            this.gb_SynLock.Size = new System.Drawing.Size(325, 55);
            this.gb_SynLock.TabIndex = 82;
            this.gb_SynLock.TabStop = false;
            this.gb_SynLock.Text = "synchronization locked";
            // 
            // btn_ReadSynLock
            // 
            this.btn_ReadSynLock.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSynLock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSynLock.Location = new System.Drawing.Point(258, 21);
            this.btn_ReadSynLock.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSynLock.Name = "btn_ReadSynLock";
            this.btn_ReadSynLock.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSynLock.TabIndex = 0;
            this.btn_ReadSynLock.Text = "Read";
            this.btn_ReadSynLock.UseVisualStyleBackColor = true;
            this.btn_ReadSynLock.Click += new System.EventHandler(this.btn_ReadSynLock_Click);
            // 
            // rb_Unlock
            // 
            this.rb_Unlock.AutoSize = true;
            this.rb_Unlock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Unlock.Location = new System.Drawing.Point(23, 24);
            this.rb_Unlock.Name = "rb_Unlock";
            this.rb_Unlock.Size = new System.Drawing.Size(80, 20);
            this.rb_Unlock.TabIndex = 0;
            this.rb_Unlock.TabStop = true;
            this.rb_Unlock.Text = "Unlocked";
            this.rb_Unlock.UseVisualStyleBackColor = true;
            // 
            // rb_Lock
            // 
            this.rb_Lock.AutoSize = true;
            this.rb_Lock.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Lock.Location = new System.Drawing.Point(136, 24);
            this.rb_Lock.Name = "rb_Lock";
            this.rb_Lock.Size = new System.Drawing.Size(68, 20);
            this.rb_Lock.TabIndex = 1;
            this.rb_Lock.TabStop = true;
            this.rb_Lock.Text = "Locked";
            this.rb_Lock.UseVisualStyleBackColor = true;
            // 
            // gb_RepeaterStatus
            // 
            this.gb_RepeaterStatus.Controls.Add(this.btn_ReadRepeaterStatus);
            this.gb_RepeaterStatus.Controls.Add(this.rb_NoRepeater);
            this.gb_RepeaterStatus.Controls.Add(this.rb_Repeater);
            this.gb_RepeaterStatus.Location = new System.Drawing.Point(277, 77);
            this.gb_RepeaterStatus.Name = "gb_RepeaterStatus";
            this.gb_RepeaterStatus.Size = new System.Drawing.Size(325, 58);
            this.gb_RepeaterStatus.TabIndex = 81;
            this.gb_RepeaterStatus.TabStop = false;
            this.gb_RepeaterStatus.Text = "Repeater status";
            // 
            // btn_ReadRepeaterStatus
            // 
            this.btn_ReadRepeaterStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRepeaterStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRepeaterStatus.Location = new System.Drawing.Point(258, 22);
            this.btn_ReadRepeaterStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRepeaterStatus.Name = "btn_ReadRepeaterStatus";
            this.btn_ReadRepeaterStatus.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadRepeaterStatus.TabIndex = 0;
            this.btn_ReadRepeaterStatus.Text = "Read";
            this.btn_ReadRepeaterStatus.UseVisualStyleBackColor = true;
            this.btn_ReadRepeaterStatus.Click += new System.EventHandler(this.btn_ReadRepeaterStatus_Click);
            // 
            // rb_NoRepeater
            // 
            this.rb_NoRepeater.AutoSize = true;
            this.rb_NoRepeater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_NoRepeater.Location = new System.Drawing.Point(23, 25);
            this.rb_NoRepeater.Name = "rb_NoRepeater";
            this.rb_NoRepeater.Size = new System.Drawing.Size(93, 20);
            this.rb_NoRepeater.TabIndex = 0;
            this.rb_NoRepeater.TabStop = true;
            this.rb_NoRepeater.Text = "No repeater";
            this.rb_NoRepeater.UseVisualStyleBackColor = true;
            // 
            // rb_Repeater
            // 
            this.rb_Repeater.AutoSize = true;
            this.rb_Repeater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.rb_Repeater.Location = new System.Drawing.Point(136, 25);
            this.rb_Repeater.Name = "rb_Repeater";
            this.rb_Repeater.Size = new System.Drawing.Size(78, 20);
            this.rb_Repeater.TabIndex = 1;
            this.rb_Repeater.TabStop = true;
            this.rb_Repeater.Text = "Repeater";
            this.rb_Repeater.UseVisualStyleBackColor = true;
            // 
            // tb_InitMacAddr
            // 
            this.tb_InitMacAddr.Location = new System.Drawing.Point(471, 44);
            this.tb_InitMacAddr.Name = "tb_InitMacAddr";
            this.tb_InitMacAddr.Size = new System.Drawing.Size(76, 22);
            this.tb_InitMacAddr.TabIndex = 27;
            // 
            // lab_InitMacAddr
            // 
            this.lab_InitMacAddr.AutoSize = true;
            this.lab_InitMacAddr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_InitMacAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_InitMacAddr.Location = new System.Drawing.Point(471, 22);
            this.lab_InitMacAddr.Name = "lab_InitMacAddr";
            this.lab_InitMacAddr.Size = new System.Drawing.Size(129, 16);
            this.lab_InitMacAddr.TabIndex = 78;
            this.lab_InitMacAddr.Text = "Initiator mac address";
            // 
            // btn_ReadInitMacAddr
            // 
            this.btn_ReadInitMacAddr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadInitMacAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadInitMacAddr.Location = new System.Drawing.Point(549, 42);
            this.btn_ReadInitMacAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadInitMacAddr.Name = "btn_ReadInitMacAddr";
            this.btn_ReadInitMacAddr.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadInitMacAddr.TabIndex = 26;
            this.btn_ReadInitMacAddr.Text = "Read";
            this.btn_ReadInitMacAddr.UseVisualStyleBackColor = true;
            this.btn_ReadInitMacAddr.Click += new System.EventHandler(this.btn_ReadInitMacAddr_Click);
            // 
            // tb_MinDeltaCredit
            // 
            this.tb_MinDeltaCredit.Location = new System.Drawing.Point(21, 317);
            this.tb_MinDeltaCredit.MaxLength = 3;
            this.tb_MinDeltaCredit.Name = "tb_MinDeltaCredit";
            this.tb_MinDeltaCredit.Size = new System.Drawing.Size(119, 22);
            this.tb_MinDeltaCredit.TabIndex = 16;
            this.tb_MinDeltaCredit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_MinDeltaCredit
            // 
            this.lab_MinDeltaCredit.AutoSize = true;
            this.lab_MinDeltaCredit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MinDeltaCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MinDeltaCredit.Location = new System.Drawing.Point(21, 297);
            this.lab_MinDeltaCredit.Name = "lab_MinDeltaCredit";
            this.lab_MinDeltaCredit.Size = new System.Drawing.Size(97, 16);
            this.lab_MinDeltaCredit.TabIndex = 74;
            this.lab_MinDeltaCredit.Text = "Min delta credit";
            // 
            // btn_ReadMinDeltaCredit
            // 
            this.btn_ReadMinDeltaCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMinDeltaCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMinDeltaCredit.Location = new System.Drawing.Point(146, 315);
            this.btn_ReadMinDeltaCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMinDeltaCredit.Name = "btn_ReadMinDeltaCredit";
            this.btn_ReadMinDeltaCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMinDeltaCredit.TabIndex = 15;
            this.btn_ReadMinDeltaCredit.Text = "Read";
            this.btn_ReadMinDeltaCredit.UseVisualStyleBackColor = true;
            this.btn_ReadMinDeltaCredit.Click += new System.EventHandler(this.btn_ReadMinDeltaCredit_Click);
            // 
            // btn_SetMinDeltaCredit
            // 
            this.btn_SetMinDeltaCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMinDeltaCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMinDeltaCredit.Location = new System.Drawing.Point(201, 315);
            this.btn_SetMinDeltaCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMinDeltaCredit.Name = "btn_SetMinDeltaCredit";
            this.btn_SetMinDeltaCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMinDeltaCredit.TabIndex = 17;
            this.btn_SetMinDeltaCredit.Tag = "2";
            this.btn_SetMinDeltaCredit.Text = "Set";
            this.btn_SetMinDeltaCredit.UseVisualStyleBackColor = true;
            this.btn_SetMinDeltaCredit.Click += new System.EventHandler(this.btn_SetMinDeltaCredit_Click);
            // 
            // cb_Repeater
            // 
            this.cb_Repeater.FormattingEnabled = true;
            this.cb_Repeater.Items.AddRange(new object[] {
            "Never repeater",
            "Always repeater",
            "Not repeater",
            "Repeater"});
            this.cb_Repeater.Location = new System.Drawing.Point(21, 261);
            this.cb_Repeater.Name = "cb_Repeater";
            this.cb_Repeater.Size = new System.Drawing.Size(121, 24);
            this.cb_Repeater.TabIndex = 13;
            // 
            // gb_GroupAddr
            // 
            this.gb_GroupAddr.Controls.Add(this.label13);
            this.gb_GroupAddr.Controls.Add(this.label12);
            this.gb_GroupAddr.Controls.Add(this.tb_ID);
            this.gb_GroupAddr.Controls.Add(this.btn_Del);
            this.gb_GroupAddr.Controls.Add(this.btn_Add);
            this.gb_GroupAddr.Controls.Add(this.btn_SetGroupAddr);
            this.gb_GroupAddr.Controls.Add(this.btn_ReadGroupAddr);
            this.gb_GroupAddr.Controls.Add(this.lb_MacGroupAddr);
            this.gb_GroupAddr.Location = new System.Drawing.Point(277, 291);
            this.gb_GroupAddr.Name = "gb_GroupAddr";
            this.gb_GroupAddr.Size = new System.Drawing.Size(323, 157);
            this.gb_GroupAddr.TabIndex = 70;
            this.gb_GroupAddr.TabStop = false;
            this.gb_GroupAddr.Text = "Mac group addresses";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(164, 21);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(60, 16);
            this.label13.TabIndex = 53;
            this.label13.Text = "Address:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(109, -21);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(24, 16);
            this.label12.TabIndex = 47;
            this.label12.Text = "ID:";
            // 
            // tb_ID
            // 
            this.tb_ID.Location = new System.Drawing.Point(226, 18);
            this.tb_ID.Name = "tb_ID";
            this.tb_ID.Size = new System.Drawing.Size(54, 22);
            this.tb_ID.TabIndex = 1;
            this.tb_ID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // btn_Del
            // 
            this.btn_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Del.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Del.Location = new System.Drawing.Point(225, 45);
            this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(53, 26);
            this.btn_Del.TabIndex = 3;
            this.btn_Del.Tag = "2";
            this.btn_Del.Text = "Del";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Add.Location = new System.Drawing.Point(166, 45);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(53, 26);
            this.btn_Add.TabIndex = 2;
            this.btn_Add.Tag = "2";
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_SetGroupAddr
            // 
            this.btn_SetGroupAddr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetGroupAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetGroupAddr.Location = new System.Drawing.Point(166, 121);
            this.btn_SetGroupAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetGroupAddr.Name = "btn_SetGroupAddr";
            this.btn_SetGroupAddr.Size = new System.Drawing.Size(53, 26);
            this.btn_SetGroupAddr.TabIndex = 5;
            this.btn_SetGroupAddr.Tag = "2";
            this.btn_SetGroupAddr.Text = "Set";
            this.btn_SetGroupAddr.UseVisualStyleBackColor = true;
            this.btn_SetGroupAddr.Click += new System.EventHandler(this.btn_SetGroupAddr_Click);
            // 
            // btn_ReadGroupAddr
            // 
            this.btn_ReadGroupAddr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadGroupAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadGroupAddr.Location = new System.Drawing.Point(166, 88);
            this.btn_ReadGroupAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadGroupAddr.Name = "btn_ReadGroupAddr";
            this.btn_ReadGroupAddr.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadGroupAddr.TabIndex = 4;
            this.btn_ReadGroupAddr.Text = "Read";
            this.btn_ReadGroupAddr.UseVisualStyleBackColor = true;
            this.btn_ReadGroupAddr.Click += new System.EventHandler(this.btn_ReadGroupAddr_Click);
            // 
            // lb_MacGroupAddr
            // 
            this.lb_MacGroupAddr.FormattingEnabled = true;
            this.lb_MacGroupAddr.ItemHeight = 16;
            this.lb_MacGroupAddr.Location = new System.Drawing.Point(15, 22);
            this.lb_MacGroupAddr.Name = "lb_MacGroupAddr";
            this.lb_MacGroupAddr.Size = new System.Drawing.Size(134, 132);
            this.lb_MacGroupAddr.TabIndex = 0;
            // 
            // lab_Repeater
            // 
            this.lab_Repeater.AutoSize = true;
            this.lab_Repeater.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Repeater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Repeater.Location = new System.Drawing.Point(21, 242);
            this.lab_Repeater.Name = "lab_Repeater";
            this.lab_Repeater.Size = new System.Drawing.Size(60, 16);
            this.lab_Repeater.TabIndex = 67;
            this.lab_Repeater.Text = "Repeater";
            // 
            // btn_ReadRepeater
            // 
            this.btn_ReadRepeater.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRepeater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRepeater.Location = new System.Drawing.Point(144, 260);
            this.btn_ReadRepeater.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRepeater.Name = "btn_ReadRepeater";
            this.btn_ReadRepeater.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadRepeater.TabIndex = 12;
            this.btn_ReadRepeater.Text = "Read";
            this.btn_ReadRepeater.UseVisualStyleBackColor = true;
            this.btn_ReadRepeater.Click += new System.EventHandler(this.btn_ReadRepeater_Click);
            // 
            // tb_MacAddr01
            // 
            this.tb_MacAddr01.Location = new System.Drawing.Point(22, 423);
            this.tb_MacAddr01.Name = "tb_MacAddr01";
            this.tb_MacAddr01.Size = new System.Drawing.Size(120, 22);
            this.tb_MacAddr01.TabIndex = 22;
            // 
            // lab_MacAddr01
            // 
            this.lab_MacAddr01.AutoSize = true;
            this.lab_MacAddr01.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MacAddr01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MacAddr01.Location = new System.Drawing.Point(21, 405);
            this.lab_MacAddr01.Name = "lab_MacAddr01";
            this.lab_MacAddr01.Size = new System.Drawing.Size(83, 16);
            this.lab_MacAddr01.TabIndex = 64;
            this.lab_MacAddr01.Text = "Mac address";
            // 
            // tb_SearchInitThreshold
            // 
            this.tb_SearchInitThreshold.Location = new System.Drawing.Point(21, 207);
            this.tb_SearchInitThreshold.Name = "tb_SearchInitThreshold";
            this.tb_SearchInitThreshold.Size = new System.Drawing.Size(121, 22);
            this.tb_SearchInitThreshold.TabIndex = 10;
            this.tb_SearchInitThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_SearchInitThreshold
            // 
            this.lab_SearchInitThreshold.AutoSize = true;
            this.lab_SearchInitThreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_SearchInitThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_SearchInitThreshold.Location = new System.Drawing.Point(21, 187);
            this.lab_SearchInitThreshold.Name = "lab_SearchInitThreshold";
            this.lab_SearchInitThreshold.Size = new System.Drawing.Size(152, 16);
            this.lab_SearchInitThreshold.TabIndex = 58;
            this.lab_SearchInitThreshold.Text = "Search initiator threshold";
            // 
            // btn_ReadMaxTransGain
            // 
            this.btn_ReadMaxTransGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxTransGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxTransGain.Location = new System.Drawing.Point(146, 151);
            this.btn_ReadMaxTransGain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxTransGain.Name = "btn_ReadMaxTransGain";
            this.btn_ReadMaxTransGain.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaxTransGain.TabIndex = 6;
            this.btn_ReadMaxTransGain.Text = "Read";
            this.btn_ReadMaxTransGain.UseVisualStyleBackColor = true;
            this.btn_ReadMaxTransGain.Click += new System.EventHandler(this.btn_ReadMaxTransGain_Click);
            // 
            // btn_SetMaxTransGain
            // 
            this.btn_SetMaxTransGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaxTransGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaxTransGain.Location = new System.Drawing.Point(203, 151);
            this.btn_SetMaxTransGain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaxTransGain.Name = "btn_SetMaxTransGain";
            this.btn_SetMaxTransGain.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMaxTransGain.TabIndex = 8;
            this.btn_SetMaxTransGain.Tag = "2";
            this.btn_SetMaxTransGain.Text = "Set";
            this.btn_SetMaxTransGain.UseVisualStyleBackColor = true;
            this.btn_SetMaxTransGain.Click += new System.EventHandler(this.btn_SetMaxTransGain_Click);
            // 
            // tb_MaxTransGain
            // 
            this.tb_MaxTransGain.Location = new System.Drawing.Point(21, 153);
            this.tb_MaxTransGain.Name = "tb_MaxTransGain";
            this.tb_MaxTransGain.Size = new System.Drawing.Size(121, 22);
            this.tb_MaxTransGain.TabIndex = 7;
            this.tb_MaxTransGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_MaxTransGain
            // 
            this.lab_MaxTransGain.AutoSize = true;
            this.lab_MaxTransGain.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MaxTransGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MaxTransGain.Location = new System.Drawing.Point(21, 132);
            this.lab_MaxTransGain.Name = "lab_MaxTransGain";
            this.lab_MaxTransGain.Size = new System.Drawing.Size(133, 16);
            this.lab_MaxTransGain.TabIndex = 54;
            this.lab_MaxTransGain.Text = "Max transmitting gain";
            // 
            // btn_ReadMaxRecvGain
            // 
            this.btn_ReadMaxRecvGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxRecvGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxRecvGain.Location = new System.Drawing.Point(144, 97);
            this.btn_ReadMaxRecvGain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxRecvGain.Name = "btn_ReadMaxRecvGain";
            this.btn_ReadMaxRecvGain.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaxRecvGain.TabIndex = 3;
            this.btn_ReadMaxRecvGain.Text = "Read";
            this.btn_ReadMaxRecvGain.UseVisualStyleBackColor = true;
            this.btn_ReadMaxRecvGain.Click += new System.EventHandler(this.btn_ReadMaxRecvGain_Click);
            // 
            // tb_MaxRecvGain
            // 
            this.tb_MaxRecvGain.Location = new System.Drawing.Point(21, 99);
            this.tb_MaxRecvGain.Name = "tb_MaxRecvGain";
            this.tb_MaxRecvGain.Size = new System.Drawing.Size(121, 22);
            this.tb_MaxRecvGain.TabIndex = 4;
            this.tb_MaxRecvGain.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_MaxRecvGain
            // 
            this.lab_MaxRecvGain.AutoSize = true;
            this.lab_MaxRecvGain.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_MaxRecvGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MaxRecvGain.Location = new System.Drawing.Point(21, 77);
            this.lab_MaxRecvGain.Name = "lab_MaxRecvGain";
            this.lab_MaxRecvGain.Size = new System.Drawing.Size(115, 16);
            this.lab_MaxRecvGain.TabIndex = 51;
            this.lab_MaxRecvGain.Text = "Max receiving gain";
            // 
            // cb_DeltaElecPhase
            // 
            this.cb_DeltaElecPhase.FormattingEnabled = true;
            this.cb_DeltaElecPhase.Items.AddRange(new object[] {
            "Not defined",
            "Same",
            "60 degrees",
            "120 degrees",
            "180 degrees",
            "-120 degrees",
            "-60 degrees"});
            this.cb_DeltaElecPhase.Location = new System.Drawing.Point(283, 43);
            this.cb_DeltaElecPhase.Name = "cb_DeltaElecPhase";
            this.cb_DeltaElecPhase.Size = new System.Drawing.Size(121, 24);
            this.cb_DeltaElecPhase.TabIndex = 25;
            // 
            // lab_DeltaElecPhase
            // 
            this.lab_DeltaElecPhase.AutoSize = true;
            this.lab_DeltaElecPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DeltaElecPhase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_DeltaElecPhase.Location = new System.Drawing.Point(280, 22);
            this.lab_DeltaElecPhase.Name = "lab_DeltaElecPhase";
            this.lab_DeltaElecPhase.Size = new System.Drawing.Size(133, 16);
            this.lab_DeltaElecPhase.TabIndex = 49;
            this.lab_DeltaElecPhase.Text = "Delta electrical phase";
            // 
            // cb_InitElecPhase
            // 
            this.cb_InitElecPhase.FormattingEnabled = true;
            this.cb_InitElecPhase.Items.AddRange(new object[] {
            "Not defined (default)",
            "Phase 1",
            "Phase 2",
            "Phase 3"});
            this.cb_InitElecPhase.Location = new System.Drawing.Point(21, 43);
            this.cb_InitElecPhase.Name = "cb_InitElecPhase";
            this.cb_InitElecPhase.Size = new System.Drawing.Size(121, 24);
            this.cb_InitElecPhase.TabIndex = 1;
            // 
            // btn_ReadMacAddr01
            // 
            this.btn_ReadMacAddr01.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacAddr01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacAddr01.Location = new System.Drawing.Point(146, 421);
            this.btn_ReadMacAddr01.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacAddr01.Name = "btn_ReadMacAddr01";
            this.btn_ReadMacAddr01.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacAddr01.TabIndex = 21;
            this.btn_ReadMacAddr01.Text = "Read";
            this.btn_ReadMacAddr01.UseVisualStyleBackColor = true;
            this.btn_ReadMacAddr01.Click += new System.EventHandler(this.btn_ReadMacAddr01_Click);
            // 
            // btn_SetRepeater
            // 
            this.btn_SetRepeater.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetRepeater.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetRepeater.Location = new System.Drawing.Point(201, 260);
            this.btn_SetRepeater.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetRepeater.Name = "btn_SetRepeater";
            this.btn_SetRepeater.Size = new System.Drawing.Size(53, 26);
            this.btn_SetRepeater.TabIndex = 14;
            this.btn_SetRepeater.Tag = "2";
            this.btn_SetRepeater.Text = "Set";
            this.btn_SetRepeater.UseVisualStyleBackColor = true;
            this.btn_SetRepeater.Click += new System.EventHandler(this.btn_SetRepeater_Click);
            // 
            // btn_ReadSearchInitThreshold
            // 
            this.btn_ReadSearchInitThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSearchInitThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSearchInitThreshold.Location = new System.Drawing.Point(144, 205);
            this.btn_ReadSearchInitThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSearchInitThreshold.Name = "btn_ReadSearchInitThreshold";
            this.btn_ReadSearchInitThreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSearchInitThreshold.TabIndex = 9;
            this.btn_ReadSearchInitThreshold.Text = "Read";
            this.btn_ReadSearchInitThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadSearchInitThreshold.Click += new System.EventHandler(this.btn_ReadSearchInitThreshold_Click);
            // 
            // btn_SetSearchInitThreshold
            // 
            this.btn_SetSearchInitThreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSearchInitThreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSearchInitThreshold.Location = new System.Drawing.Point(201, 205);
            this.btn_SetSearchInitThreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSearchInitThreshold.Name = "btn_SetSearchInitThreshold";
            this.btn_SetSearchInitThreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_SetSearchInitThreshold.TabIndex = 11;
            this.btn_SetSearchInitThreshold.Tag = "2";
            this.btn_SetSearchInitThreshold.Text = "Set";
            this.btn_SetSearchInitThreshold.UseVisualStyleBackColor = true;
            this.btn_SetSearchInitThreshold.Click += new System.EventHandler(this.btn_SetSearchInitThreshold_Click);
            // 
            // btn_ReadDeltaElecPhase
            // 
            this.btn_ReadDeltaElecPhase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDeltaElecPhase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDeltaElecPhase.Location = new System.Drawing.Point(408, 42);
            this.btn_ReadDeltaElecPhase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDeltaElecPhase.Name = "btn_ReadDeltaElecPhase";
            this.btn_ReadDeltaElecPhase.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDeltaElecPhase.TabIndex = 24;
            this.btn_ReadDeltaElecPhase.Text = "Read";
            this.btn_ReadDeltaElecPhase.UseVisualStyleBackColor = true;
            this.btn_ReadDeltaElecPhase.Click += new System.EventHandler(this.btn_ReadDeltaElecPhase_Click);
            // 
            // btn_ReadInitElecPhase
            // 
            this.btn_ReadInitElecPhase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadInitElecPhase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadInitElecPhase.Location = new System.Drawing.Point(144, 42);
            this.btn_ReadInitElecPhase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadInitElecPhase.Name = "btn_ReadInitElecPhase";
            this.btn_ReadInitElecPhase.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadInitElecPhase.TabIndex = 0;
            this.btn_ReadInitElecPhase.Text = "Read";
            this.btn_ReadInitElecPhase.UseVisualStyleBackColor = true;
            this.btn_ReadInitElecPhase.Click += new System.EventHandler(this.btn_ReadInitElecPhase_Click);
            // 
            // btn_SetMaxRecvGain
            // 
            this.btn_SetMaxRecvGain.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaxRecvGain.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaxRecvGain.Location = new System.Drawing.Point(201, 97);
            this.btn_SetMaxRecvGain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaxRecvGain.Name = "btn_SetMaxRecvGain";
            this.btn_SetMaxRecvGain.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMaxRecvGain.TabIndex = 5;
            this.btn_SetMaxRecvGain.Tag = "2";
            this.btn_SetMaxRecvGain.Text = "Set";
            this.btn_SetMaxRecvGain.UseVisualStyleBackColor = true;
            this.btn_SetMaxRecvGain.Click += new System.EventHandler(this.btn_SetMaxRecvGain_Click);
            // 
            // btn_SetInitElecPhase
            // 
            this.btn_SetInitElecPhase.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetInitElecPhase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetInitElecPhase.Location = new System.Drawing.Point(201, 42);
            this.btn_SetInitElecPhase.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetInitElecPhase.Name = "btn_SetInitElecPhase";
            this.btn_SetInitElecPhase.Size = new System.Drawing.Size(53, 26);
            this.btn_SetInitElecPhase.TabIndex = 2;
            this.btn_SetInitElecPhase.Tag = "2";
            this.btn_SetInitElecPhase.Text = "Set";
            this.btn_SetInitElecPhase.UseVisualStyleBackColor = true;
            this.btn_SetInitElecPhase.Click += new System.EventHandler(this.btn_SetInitElecPhase_Click);
            // 
            // lab_InitElecPhase
            // 
            this.lab_InitElecPhase.AutoSize = true;
            this.lab_InitElecPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_InitElecPhase.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_InitElecPhase.Location = new System.Drawing.Point(21, 22);
            this.lab_InitElecPhase.Name = "lab_InitElecPhase";
            this.lab_InitElecPhase.Size = new System.Drawing.Size(145, 16);
            this.lab_InitElecPhase.TabIndex = 24;
            this.lab_InitElecPhase.Text = "Initiator electrical phase";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.gb_ResetAction);
            this.tabPage2.Controls.Add(this.btn_ReadCRCNokFrameCounter);
            this.tabPage2.Controls.Add(this.tb_CRCNokFrameCounter);
            this.tabPage2.Controls.Add(this.lab_CRCNokFrameCounter);
            this.tabPage2.Controls.Add(this.btn_ReadCRCOKFrameCounter);
            this.tabPage2.Controls.Add(this.tb_CRCOKFrameCounter);
            this.tabPage2.Controls.Add(this.lab_CRCOKFrameCounter);
            this.tabPage2.Controls.Add(this.btn_ReadTransCounter);
            this.tabPage2.Controls.Add(this.btn_ReadRepetCounter);
            this.tabPage2.Controls.Add(this.tb_TransCounter);
            this.tabPage2.Controls.Add(this.lab_TransCounter);
            this.tabPage2.Controls.Add(this.tb_RepetCounter);
            this.tabPage2.Controls.Add(this.lab_RepetCounter);
            this.tabPage2.Controls.Add(this.gb_BroadFramesCounter);
            this.tabPage2.Controls.Add(this.gb_DesyList);
            this.tabPage2.Controls.Add(this.gb_SynRegister);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(637, 485);
            this.tabPage2.TabIndex = 2;
            this.tabPage2.Text = "S-FSK MAC Counters";
            // 
            // gb_ResetAction
            // 
            this.gb_ResetAction.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ResetAction.Controls.Add(this.btn_Reset);
            this.gb_ResetAction.Location = new System.Drawing.Point(433, 371);
            this.gb_ResetAction.Name = "gb_ResetAction";
            this.gb_ResetAction.Size = new System.Drawing.Size(183, 84);
            this.gb_ResetAction.TabIndex = 14;
            this.gb_ResetAction.TabStop = false;
            this.gb_ResetAction.Text = "Action";
            // 
            // btn_Reset
            // 
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Reset.Location = new System.Drawing.Point(40, 28);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(100, 34);
            this.btn_Reset.TabIndex = 1;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btn_ReadCRCNokFrameCounter
            // 
            this.btn_ReadCRCNokFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadCRCNokFrameCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCRCNokFrameCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCRCNokFrameCounter.Location = new System.Drawing.Point(347, 436);
            this.btn_ReadCRCNokFrameCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCRCNokFrameCounter.Name = "btn_ReadCRCNokFrameCounter";
            this.btn_ReadCRCNokFrameCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCRCNokFrameCounter.TabIndex = 3;
            this.btn_ReadCRCNokFrameCounter.Text = "Read";
            this.btn_ReadCRCNokFrameCounter.UseVisualStyleBackColor = true;
            this.btn_ReadCRCNokFrameCounter.Click += new System.EventHandler(this.btn_ReadCRCNokFrameCounter_Click);
            // 
            // tb_CRCNokFrameCounter
            // 
            this.tb_CRCNokFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_CRCNokFrameCounter.Location = new System.Drawing.Point(226, 438);
            this.tb_CRCNokFrameCounter.Name = "tb_CRCNokFrameCounter";
            this.tb_CRCNokFrameCounter.Size = new System.Drawing.Size(117, 22);
            this.tb_CRCNokFrameCounter.TabIndex = 13;
            // 
            // lab_CRCNokFrameCounter
            // 
            this.lab_CRCNokFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_CRCNokFrameCounter.AutoSize = true;
            this.lab_CRCNokFrameCounter.Location = new System.Drawing.Point(226, 417);
            this.lab_CRCNokFrameCounter.Name = "lab_CRCNokFrameCounter";
            this.lab_CRCNokFrameCounter.Size = new System.Drawing.Size(157, 16);
            this.lab_CRCNokFrameCounter.TabIndex = 12;
            this.lab_CRCNokFrameCounter.Text = "CRC NOK frames counter";
            // 
            // btn_ReadCRCOKFrameCounter
            // 
            this.btn_ReadCRCOKFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadCRCOKFrameCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCRCOKFrameCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCRCOKFrameCounter.Location = new System.Drawing.Point(151, 435);
            this.btn_ReadCRCOKFrameCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCRCOKFrameCounter.Name = "btn_ReadCRCOKFrameCounter";
            this.btn_ReadCRCOKFrameCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCRCOKFrameCounter.TabIndex = 1;
            this.btn_ReadCRCOKFrameCounter.Text = "Read";
            this.btn_ReadCRCOKFrameCounter.UseVisualStyleBackColor = true;
            this.btn_ReadCRCOKFrameCounter.Click += new System.EventHandler(this.btn_ReadCRCOKFrameCounter_Click);
            // 
            // tb_CRCOKFrameCounter
            // 
            this.tb_CRCOKFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_CRCOKFrameCounter.Location = new System.Drawing.Point(29, 437);
            this.tb_CRCOKFrameCounter.Name = "tb_CRCOKFrameCounter";
            this.tb_CRCOKFrameCounter.Size = new System.Drawing.Size(117, 22);
            this.tb_CRCOKFrameCounter.TabIndex = 10;
            // 
            // lab_CRCOKFrameCounter
            // 
            this.lab_CRCOKFrameCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_CRCOKFrameCounter.AutoSize = true;
            this.lab_CRCOKFrameCounter.Location = new System.Drawing.Point(29, 416);
            this.lab_CRCOKFrameCounter.Name = "lab_CRCOKFrameCounter";
            this.lab_CRCOKFrameCounter.Size = new System.Drawing.Size(148, 16);
            this.lab_CRCOKFrameCounter.TabIndex = 9;
            this.lab_CRCOKFrameCounter.Text = "CRC OK frames counter";
            // 
            // btn_ReadTransCounter
            // 
            this.btn_ReadTransCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadTransCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTransCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTransCounter.Location = new System.Drawing.Point(347, 382);
            this.btn_ReadTransCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTransCounter.Name = "btn_ReadTransCounter";
            this.btn_ReadTransCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTransCounter.TabIndex = 2;
            this.btn_ReadTransCounter.Text = "Read";
            this.btn_ReadTransCounter.UseVisualStyleBackColor = true;
            this.btn_ReadTransCounter.Click += new System.EventHandler(this.btn_ReadTransCounter_Click);
            // 
            // btn_ReadRepetCounter
            // 
            this.btn_ReadRepetCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ReadRepetCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadRepetCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadRepetCounter.Location = new System.Drawing.Point(151, 382);
            this.btn_ReadRepetCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadRepetCounter.Name = "btn_ReadRepetCounter";
            this.btn_ReadRepetCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadRepetCounter.TabIndex = 0;
            this.btn_ReadRepetCounter.Text = "Read";
            this.btn_ReadRepetCounter.UseVisualStyleBackColor = true;
            this.btn_ReadRepetCounter.Click += new System.EventHandler(this.btn_ReadRepetCounter_Click);
            // 
            // tb_TransCounter
            // 
            this.tb_TransCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_TransCounter.Location = new System.Drawing.Point(226, 384);
            this.tb_TransCounter.Name = "tb_TransCounter";
            this.tb_TransCounter.Size = new System.Drawing.Size(117, 22);
            this.tb_TransCounter.TabIndex = 6;
            // 
            // lab_TransCounter
            // 
            this.lab_TransCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_TransCounter.AutoSize = true;
            this.lab_TransCounter.Location = new System.Drawing.Point(226, 363);
            this.lab_TransCounter.Name = "lab_TransCounter";
            this.lab_TransCounter.Size = new System.Drawing.Size(139, 16);
            this.lab_TransCounter.TabIndex = 5;
            this.lab_TransCounter.Text = "Transmissions counter";
            // 
            // tb_RepetCounter
            // 
            this.tb_RepetCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_RepetCounter.Location = new System.Drawing.Point(29, 384);
            this.tb_RepetCounter.Name = "tb_RepetCounter";
            this.tb_RepetCounter.Size = new System.Drawing.Size(117, 22);
            this.tb_RepetCounter.TabIndex = 4;
            // 
            // lab_RepetCounter
            // 
            this.lab_RepetCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_RepetCounter.AutoSize = true;
            this.lab_RepetCounter.Location = new System.Drawing.Point(29, 363);
            this.lab_RepetCounter.Name = "lab_RepetCounter";
            this.lab_RepetCounter.Size = new System.Drawing.Size(120, 16);
            this.lab_RepetCounter.TabIndex = 3;
            this.lab_RepetCounter.Text = "Repetitions counter";
            // 
            // gb_BroadFramesCounter
            // 
            this.gb_BroadFramesCounter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_BroadFramesCounter.Controls.Add(this.btn_ReadBroadFramesCounter);
            this.gb_BroadFramesCounter.Controls.Add(this.lv_BroadFramesCounter);
            this.gb_BroadFramesCounter.Location = new System.Drawing.Point(314, 12);
            this.gb_BroadFramesCounter.Name = "gb_BroadFramesCounter";
            this.gb_BroadFramesCounter.Size = new System.Drawing.Size(303, 172);
            this.gb_BroadFramesCounter.TabIndex = 2;
            this.gb_BroadFramesCounter.TabStop = false;
            this.gb_BroadFramesCounter.Text = "Broadcast frames counter";
            // 
            // btn_ReadBroadFramesCounter
            // 
            this.btn_ReadBroadFramesCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadBroadFramesCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadBroadFramesCounter.Location = new System.Drawing.Point(237, 140);
            this.btn_ReadBroadFramesCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadBroadFramesCounter.Name = "btn_ReadBroadFramesCounter";
            this.btn_ReadBroadFramesCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadBroadFramesCounter.TabIndex = 0;
            this.btn_ReadBroadFramesCounter.Text = "Read";
            this.btn_ReadBroadFramesCounter.UseVisualStyleBackColor = true;
            this.btn_ReadBroadFramesCounter.Click += new System.EventHandler(this.btn_ReadBroadFramesCounter_Click);
            // 
            // lv_BroadFramesCounter
            // 
            this.lv_BroadFramesCounter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_BroadFramesCounter.Location = new System.Drawing.Point(6, 21);
            this.lv_BroadFramesCounter.Name = "lv_BroadFramesCounter";
            this.lv_BroadFramesCounter.Size = new System.Drawing.Size(284, 116);
            this.lv_BroadFramesCounter.TabIndex = 0;
            this.lv_BroadFramesCounter.UseCompatibleStateImageBehavior = false;
            this.lv_BroadFramesCounter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Source mac address";
            this.columnHeader3.Width = 148;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Frames counter";
            this.columnHeader4.Width = 118;
            // 
            // gb_DesyList
            // 
            this.gb_DesyList.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_DesyList.Controls.Add(this.btn_ReadDesyList);
            this.gb_DesyList.Controls.Add(this.tb_WrongInitDes);
            this.gb_DesyList.Controls.Add(this.label25);
            this.gb_DesyList.Controls.Add(this.tb_WriteReqDes);
            this.gb_DesyList.Controls.Add(this.label24);
            this.gb_DesyList.Controls.Add(this.tb_TimeOutFrameNotOkDes);
            this.gb_DesyList.Controls.Add(this.label23);
            this.gb_DesyList.Controls.Add(this.tb_TimeOutNotAddrDes);
            this.gb_DesyList.Controls.Add(this.label22);
            this.gb_DesyList.Controls.Add(this.tb_PhyLayDes);
            this.gb_DesyList.Controls.Add(this.label21);
            this.gb_DesyList.Location = new System.Drawing.Point(16, 191);
            this.gb_DesyList.Name = "gb_DesyList";
            this.gb_DesyList.Size = new System.Drawing.Size(602, 164);
            this.gb_DesyList.TabIndex = 1;
            this.gb_DesyList.TabStop = false;
            this.gb_DesyList.Text = "Desynchronization listing";
            // 
            // btn_ReadDesyList
            // 
            this.btn_ReadDesyList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDesyList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDesyList.Location = new System.Drawing.Point(527, 130);
            this.btn_ReadDesyList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDesyList.Name = "btn_ReadDesyList";
            this.btn_ReadDesyList.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDesyList.TabIndex = 0;
            this.btn_ReadDesyList.Text = "Read";
            this.btn_ReadDesyList.UseVisualStyleBackColor = true;
            this.btn_ReadDesyList.Click += new System.EventHandler(this.btn_ReadDesyList_Click);
            // 
            // tb_WrongInitDes
            // 
            this.tb_WrongInitDes.Location = new System.Drawing.Point(342, 132);
            this.tb_WrongInitDes.Name = "tb_WrongInitDes";
            this.tb_WrongInitDes.Size = new System.Drawing.Size(117, 22);
            this.tb_WrongInitDes.TabIndex = 9;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 135);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(224, 16);
            this.label25.TabIndex = 8;
            this.label25.Text = "nb_wrong_initiator_desynchronization";
            // 
            // tb_WriteReqDes
            // 
            this.tb_WriteReqDes.Location = new System.Drawing.Point(342, 104);
            this.tb_WriteReqDes.Name = "tb_WriteReqDes";
            this.tb_WriteReqDes.Size = new System.Drawing.Size(117, 22);
            this.tb_WriteReqDes.TabIndex = 7;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(16, 107);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(218, 16);
            this.label24.TabIndex = 6;
            this.label24.Text = "nb_write_request_desynchronization";
            // 
            // tb_TimeOutFrameNotOkDes
            // 
            this.tb_TimeOutFrameNotOkDes.Location = new System.Drawing.Point(342, 76);
            this.tb_TimeOutFrameNotOkDes.Name = "tb_TimeOutFrameNotOkDes";
            this.tb_TimeOutFrameNotOkDes.Size = new System.Drawing.Size(117, 22);
            this.tb_TimeOutFrameNotOkDes.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 79);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(271, 16);
            this.label23.TabIndex = 4;
            this.label23.Text = "nb_timeout_frame_not_OK desynchronization";
            // 
            // tb_TimeOutNotAddrDes
            // 
            this.tb_TimeOutNotAddrDes.Location = new System.Drawing.Point(342, 48);
            this.tb_TimeOutNotAddrDes.Name = "tb_TimeOutNotAddrDes";
            this.tb_TimeOutNotAddrDes.Size = new System.Drawing.Size(117, 22);
            this.tb_TimeOutNotAddrDes.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 51);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(283, 16);
            this.label22.TabIndex = 2;
            this.label22.Text = "nb_time_out_not_addressed_desynchronization";
            // 
            // tb_PhyLayDes
            // 
            this.tb_PhyLayDes.Location = new System.Drawing.Point(342, 20);
            this.tb_PhyLayDes.Name = "tb_PhyLayDes";
            this.tb_PhyLayDes.Size = new System.Drawing.Size(117, 22);
            this.tb_PhyLayDes.TabIndex = 1;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 23);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(224, 16);
            this.label21.TabIndex = 0;
            this.label21.Text = "nb_physical_layer_desynchronization";
            // 
            // gb_SynRegister
            // 
            this.gb_SynRegister.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_SynRegister.Controls.Add(this.btn_ReadSynRegister);
            this.gb_SynRegister.Controls.Add(this.lv_SynRegister);
            this.gb_SynRegister.Location = new System.Drawing.Point(16, 12);
            this.gb_SynRegister.Name = "gb_SynRegister";
            this.gb_SynRegister.Size = new System.Drawing.Size(285, 172);
            this.gb_SynRegister.TabIndex = 0;
            this.gb_SynRegister.TabStop = false;
            this.gb_SynRegister.Text = "Synchronization register";
            // 
            // btn_ReadSynRegister
            // 
            this.btn_ReadSynRegister.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSynRegister.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSynRegister.Location = new System.Drawing.Point(216, 140);
            this.btn_ReadSynRegister.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSynRegister.Name = "btn_ReadSynRegister";
            this.btn_ReadSynRegister.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSynRegister.TabIndex = 0;
            this.btn_ReadSynRegister.Text = "Read";
            this.btn_ReadSynRegister.UseVisualStyleBackColor = true;
            this.btn_ReadSynRegister.Click += new System.EventHandler(this.btn_ReadSynRegister_Click);
            // 
            // lv_SynRegister
            // 
            this.lv_SynRegister.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_SynRegister.Location = new System.Drawing.Point(6, 21);
            this.lv_SynRegister.Name = "lv_SynRegister";
            this.lv_SynRegister.Size = new System.Drawing.Size(263, 116);
            this.lv_SynRegister.TabIndex = 0;
            this.lv_SynRegister.UseCompatibleStateImageBehavior = false;
            this.lv_SynRegister.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Mac address";
            this.columnHeader1.Width = 97;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Synchronizations counter";
            this.columnHeader2.Width = 162;
            // 
            // tab_Other
            // 
            this.tab_Other.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Other.Controls.Add(this.groupBox15);
            this.tab_Other.Controls.Add(this.gb_IEC61334_4_32LLCsetup);
            this.tab_Other.Controls.Add(this.gb_SFSKMACSynTimeouts);
            this.tab_Other.Controls.Add(this.groupBox4);
            this.tab_Other.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Other.Location = new System.Drawing.Point(4, 25);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(637, 485);
            this.tab_Other.TabIndex = 1;
            this.tab_Other.Text = "Other";
            // 
            // groupBox15
            // 
            this.groupBox15.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox15.Controls.Add(this.gb_ReportSysList);
            this.groupBox15.Location = new System.Drawing.Point(389, 246);
            this.groupBox15.Name = "groupBox15";
            this.groupBox15.Size = new System.Drawing.Size(224, 211);
            this.groupBox15.TabIndex = 59;
            this.groupBox15.TabStop = false;
            this.groupBox15.Text = "S-FSK Reporting system list";
            // 
            // gb_ReportSysList
            // 
            this.gb_ReportSysList.Controls.Add(this.lb_ReportSysList);
            this.gb_ReportSysList.Controls.Add(this.btn_ReadReportSysList);
            this.gb_ReportSysList.Location = new System.Drawing.Point(19, 21);
            this.gb_ReportSysList.Name = "gb_ReportSysList";
            this.gb_ReportSysList.Size = new System.Drawing.Size(188, 178);
            this.gb_ReportSysList.TabIndex = 65;
            this.gb_ReportSysList.TabStop = false;
            this.gb_ReportSysList.Text = "Reporting system list";
            // 
            // lb_ReportSysList
            // 
            this.lb_ReportSysList.FormattingEnabled = true;
            this.lb_ReportSysList.ItemHeight = 16;
            this.lb_ReportSysList.Location = new System.Drawing.Point(15, 24);
            this.lb_ReportSysList.Name = "lb_ReportSysList";
            this.lb_ReportSysList.Size = new System.Drawing.Size(151, 116);
            this.lb_ReportSysList.TabIndex = 47;
            // 
            // btn_ReadReportSysList
            // 
            this.btn_ReadReportSysList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadReportSysList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadReportSysList.Location = new System.Drawing.Point(113, 144);
            this.btn_ReadReportSysList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadReportSysList.Name = "btn_ReadReportSysList";
            this.btn_ReadReportSysList.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadReportSysList.TabIndex = 0;
            this.btn_ReadReportSysList.Tag = "2";
            this.btn_ReadReportSysList.Text = "Read";
            this.btn_ReadReportSysList.UseVisualStyleBackColor = true;
            this.btn_ReadReportSysList.Click += new System.EventHandler(this.btn_ReadReportSysList_Click);
            // 
            // gb_IEC61334_4_32LLCsetup
            // 
            this.gb_IEC61334_4_32LLCsetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_IEC61334_4_32LLCsetup.Controls.Add(this.gb_ReplayStatusList);
            this.gb_IEC61334_4_32LLCsetup.Controls.Add(this.btn_ReadMaxFrameLen);
            this.gb_IEC61334_4_32LLCsetup.Controls.Add(this.tb_MaxFrameLen);
            this.gb_IEC61334_4_32LLCsetup.Controls.Add(this.lab_MaxFrameLen);
            this.gb_IEC61334_4_32LLCsetup.Controls.Add(this.btn_MaxFrameLen);
            this.gb_IEC61334_4_32LLCsetup.Location = new System.Drawing.Point(17, 247);
            this.gb_IEC61334_4_32LLCsetup.Name = "gb_IEC61334_4_32LLCsetup";
            this.gb_IEC61334_4_32LLCsetup.Size = new System.Drawing.Size(357, 211);
            this.gb_IEC61334_4_32LLCsetup.TabIndex = 58;
            this.gb_IEC61334_4_32LLCsetup.TabStop = false;
            this.gb_IEC61334_4_32LLCsetup.Text = "IEC 61334-4-32 LLC setup";
            // 
            // gb_ReplayStatusList
            // 
            this.gb_ReplayStatusList.Controls.Add(this.btn_ReadReplyStatusList);
            this.gb_ReplayStatusList.Controls.Add(this.lv_ReplayStatusList);
            this.gb_ReplayStatusList.Location = new System.Drawing.Point(11, 42);
            this.gb_ReplayStatusList.Name = "gb_ReplayStatusList";
            this.gb_ReplayStatusList.Size = new System.Drawing.Size(331, 160);
            this.gb_ReplayStatusList.TabIndex = 64;
            this.gb_ReplayStatusList.TabStop = false;
            this.gb_ReplayStatusList.Text = "Reply status list";
            // 
            // btn_ReadReplyStatusList
            // 
            this.btn_ReadReplyStatusList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadReplyStatusList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadReplyStatusList.Location = new System.Drawing.Point(266, 131);
            this.btn_ReadReplyStatusList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadReplyStatusList.Name = "btn_ReadReplyStatusList";
            this.btn_ReadReplyStatusList.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadReplyStatusList.TabIndex = 1;
            this.btn_ReadReplyStatusList.Text = "Read";
            this.btn_ReadReplyStatusList.UseVisualStyleBackColor = true;
            this.btn_ReadReplyStatusList.Click += new System.EventHandler(this.btn_ReadReplyStatusList_Click);
            // 
            // lv_ReplayStatusList
            // 
            this.lv_ReplayStatusList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_ReplayStatusList.Location = new System.Drawing.Point(17, 18);
            this.lv_ReplayStatusList.Name = "lv_ReplayStatusList";
            this.lv_ReplayStatusList.Size = new System.Drawing.Size(301, 113);
            this.lv_ReplayStatusList.TabIndex = 0;
            this.lv_ReplayStatusList.UseCompatibleStateImageBehavior = false;
            this.lv_ReplayStatusList.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "L SAP selector";
            this.columnHeader5.Width = 116;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "length of waiting L SDU";
            this.columnHeader6.Width = 162;
            // 
            // btn_ReadMaxFrameLen
            // 
            this.btn_ReadMaxFrameLen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxFrameLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxFrameLen.Location = new System.Drawing.Point(234, 17);
            this.btn_ReadMaxFrameLen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxFrameLen.Name = "btn_ReadMaxFrameLen";
            this.btn_ReadMaxFrameLen.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMaxFrameLen.TabIndex = 1;
            this.btn_ReadMaxFrameLen.Text = "Read";
            this.btn_ReadMaxFrameLen.UseVisualStyleBackColor = true;
            this.btn_ReadMaxFrameLen.Click += new System.EventHandler(this.btn_ReadMaxFrameLen_Click);
            // 
            // tb_MaxFrameLen
            // 
            this.tb_MaxFrameLen.Location = new System.Drawing.Point(129, 19);
            this.tb_MaxFrameLen.Name = "tb_MaxFrameLen";
            this.tb_MaxFrameLen.Size = new System.Drawing.Size(100, 22);
            this.tb_MaxFrameLen.TabIndex = 0;
            this.tb_MaxFrameLen.Text = "0";
            this.tb_MaxFrameLen.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_MaxFrameLen
            // 
            this.lab_MaxFrameLen.AutoSize = true;
            this.lab_MaxFrameLen.Location = new System.Drawing.Point(15, 22);
            this.lab_MaxFrameLen.Name = "lab_MaxFrameLen";
            this.lab_MaxFrameLen.Size = new System.Drawing.Size(108, 16);
            this.lab_MaxFrameLen.TabIndex = 2;
            this.lab_MaxFrameLen.Text = "Max frame length";
            // 
            // btn_MaxFrameLen
            // 
            this.btn_MaxFrameLen.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_MaxFrameLen.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_MaxFrameLen.Location = new System.Drawing.Point(288, 17);
            this.btn_MaxFrameLen.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_MaxFrameLen.Name = "btn_MaxFrameLen";
            this.btn_MaxFrameLen.Size = new System.Drawing.Size(53, 26);
            this.btn_MaxFrameLen.TabIndex = 2;
            this.btn_MaxFrameLen.Tag = "2";
            this.btn_MaxFrameLen.Text = "Set";
            this.btn_MaxFrameLen.UseVisualStyleBackColor = true;
            this.btn_MaxFrameLen.Click += new System.EventHandler(this.btn_MaxFrameLen_Click);
            // 
            // gb_SFSKMACSynTimeouts
            // 
            this.gb_SFSKMACSynTimeouts.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_ReadTimeOutFrameNotOk);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_SetTimeOutFrameNotOk);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_ReadTimeOutNotAddr);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_SetTimeOutNotAddr);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_ReadSynConfirmTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_SetSynConfirmTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_ReadSearchInitTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.btn_SetSearchInitTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.tb_TimeOutFrameNotOk);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.lab_TimeOutFrameNotOk);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.tb_TimeOutNotAddr);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.lab_TimeOutNotAddr);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.tb_SynConfirmTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.lab_SynConfirmTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.tb_SearchInitTimeOut);
            this.gb_SFSKMACSynTimeouts.Controls.Add(this.lab_SearchInitTimeOut);
            this.gb_SFSKMACSynTimeouts.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_SFSKMACSynTimeouts.Location = new System.Drawing.Point(326, 15);
            this.gb_SFSKMACSynTimeouts.Name = "gb_SFSKMACSynTimeouts";
            this.gb_SFSKMACSynTimeouts.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.gb_SFSKMACSynTimeouts.Size = new System.Drawing.Size(288, 224);
            this.gb_SFSKMACSynTimeouts.TabIndex = 57;
            this.gb_SFSKMACSynTimeouts.TabStop = false;
            this.gb_SFSKMACSynTimeouts.Text = "S-FSK MAC synchronization timeouts";
            // 
            // btn_ReadTimeOutFrameNotOk
            // 
            this.btn_ReadTimeOutFrameNotOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTimeOutFrameNotOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTimeOutFrameNotOk.Location = new System.Drawing.Point(130, 189);
            this.btn_ReadTimeOutFrameNotOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTimeOutFrameNotOk.Name = "btn_ReadTimeOutFrameNotOk";
            this.btn_ReadTimeOutFrameNotOk.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTimeOutFrameNotOk.TabIndex = 10;
            this.btn_ReadTimeOutFrameNotOk.Text = "Read";
            this.btn_ReadTimeOutFrameNotOk.UseVisualStyleBackColor = true;
            this.btn_ReadTimeOutFrameNotOk.Click += new System.EventHandler(this.btn_ReadTimeOutFrameNotOk_Click);
            // 
            // btn_SetTimeOutFrameNotOk
            // 
            this.btn_SetTimeOutFrameNotOk.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTimeOutFrameNotOk.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTimeOutFrameNotOk.Location = new System.Drawing.Point(189, 189);
            this.btn_SetTimeOutFrameNotOk.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTimeOutFrameNotOk.Name = "btn_SetTimeOutFrameNotOk";
            this.btn_SetTimeOutFrameNotOk.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTimeOutFrameNotOk.TabIndex = 11;
            this.btn_SetTimeOutFrameNotOk.Tag = "0";
            this.btn_SetTimeOutFrameNotOk.Text = "Set";
            this.btn_SetTimeOutFrameNotOk.UseVisualStyleBackColor = true;
            this.btn_SetTimeOutFrameNotOk.Click += new System.EventHandler(this.btn_SetTimeOutFrameNotOk_Click);
            // 
            // btn_ReadTimeOutNotAddr
            // 
            this.btn_ReadTimeOutNotAddr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTimeOutNotAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTimeOutNotAddr.Location = new System.Drawing.Point(130, 91);
            this.btn_ReadTimeOutNotAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTimeOutNotAddr.Name = "btn_ReadTimeOutNotAddr";
            this.btn_ReadTimeOutNotAddr.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTimeOutNotAddr.TabIndex = 4;
            this.btn_ReadTimeOutNotAddr.Text = "Read";
            this.btn_ReadTimeOutNotAddr.UseVisualStyleBackColor = true;
            this.btn_ReadTimeOutNotAddr.Click += new System.EventHandler(this.btn_ReadTimeOutNotAddr_Click);
            // 
            // btn_SetTimeOutNotAddr
            // 
            this.btn_SetTimeOutNotAddr.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTimeOutNotAddr.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTimeOutNotAddr.Location = new System.Drawing.Point(189, 91);
            this.btn_SetTimeOutNotAddr.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTimeOutNotAddr.Name = "btn_SetTimeOutNotAddr";
            this.btn_SetTimeOutNotAddr.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTimeOutNotAddr.TabIndex = 5;
            this.btn_SetTimeOutNotAddr.Tag = "0";
            this.btn_SetTimeOutNotAddr.Text = "Set";
            this.btn_SetTimeOutNotAddr.UseVisualStyleBackColor = true;
            this.btn_SetTimeOutNotAddr.Click += new System.EventHandler(this.btn_SetTimeOutNotAddr_Click);
            // 
            // btn_ReadSynConfirmTimeOut
            // 
            this.btn_ReadSynConfirmTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSynConfirmTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSynConfirmTimeOut.Location = new System.Drawing.Point(130, 140);
            this.btn_ReadSynConfirmTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSynConfirmTimeOut.Name = "btn_ReadSynConfirmTimeOut";
            this.btn_ReadSynConfirmTimeOut.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSynConfirmTimeOut.TabIndex = 7;
            this.btn_ReadSynConfirmTimeOut.Text = "Read";
            this.btn_ReadSynConfirmTimeOut.UseVisualStyleBackColor = true;
            this.btn_ReadSynConfirmTimeOut.Click += new System.EventHandler(this.btn_ReadSynConfirmTimeOut_Click);
            // 
            // btn_SetSynConfirmTimeOut
            // 
            this.btn_SetSynConfirmTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSynConfirmTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSynConfirmTimeOut.Location = new System.Drawing.Point(189, 140);
            this.btn_SetSynConfirmTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSynConfirmTimeOut.Name = "btn_SetSynConfirmTimeOut";
            this.btn_SetSynConfirmTimeOut.Size = new System.Drawing.Size(53, 26);
            this.btn_SetSynConfirmTimeOut.TabIndex = 8;
            this.btn_SetSynConfirmTimeOut.Tag = "0";
            this.btn_SetSynConfirmTimeOut.Text = "Set";
            this.btn_SetSynConfirmTimeOut.UseVisualStyleBackColor = true;
            this.btn_SetSynConfirmTimeOut.Click += new System.EventHandler(this.btn_SetSynConfirmTimeOut_Click);
            // 
            // btn_ReadSearchInitTimeOut
            // 
            this.btn_ReadSearchInitTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSearchInitTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSearchInitTimeOut.Location = new System.Drawing.Point(130, 42);
            this.btn_ReadSearchInitTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSearchInitTimeOut.Name = "btn_ReadSearchInitTimeOut";
            this.btn_ReadSearchInitTimeOut.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSearchInitTimeOut.TabIndex = 1;
            this.btn_ReadSearchInitTimeOut.Text = "Read";
            this.btn_ReadSearchInitTimeOut.UseVisualStyleBackColor = true;
            this.btn_ReadSearchInitTimeOut.Click += new System.EventHandler(this.btn_ReadSearchInitTimeOut_Click);
            // 
            // btn_SetSearchInitTimeOut
            // 
            this.btn_SetSearchInitTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSearchInitTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSearchInitTimeOut.Location = new System.Drawing.Point(189, 42);
            this.btn_SetSearchInitTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSearchInitTimeOut.Name = "btn_SetSearchInitTimeOut";
            this.btn_SetSearchInitTimeOut.Size = new System.Drawing.Size(53, 26);
            this.btn_SetSearchInitTimeOut.TabIndex = 2;
            this.btn_SetSearchInitTimeOut.Tag = "2";
            this.btn_SetSearchInitTimeOut.Text = "Set";
            this.btn_SetSearchInitTimeOut.UseVisualStyleBackColor = true;
            this.btn_SetSearchInitTimeOut.Click += new System.EventHandler(this.btn_SetSearchInitTimeOut_Click);
            // 
            // tb_TimeOutFrameNotOk
            // 
            this.tb_TimeOutFrameNotOk.Location = new System.Drawing.Point(21, 191);
            this.tb_TimeOutFrameNotOk.Name = "tb_TimeOutFrameNotOk";
            this.tb_TimeOutFrameNotOk.Size = new System.Drawing.Size(102, 22);
            this.tb_TimeOutFrameNotOk.TabIndex = 9;
            this.tb_TimeOutFrameNotOk.Text = "0";
            this.tb_TimeOutFrameNotOk.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_TimeOutFrameNotOk
            // 
            this.lab_TimeOutFrameNotOk.AutoSize = true;
            this.lab_TimeOutFrameNotOk.Location = new System.Drawing.Point(21, 170);
            this.lab_TimeOutFrameNotOk.Name = "lab_TimeOutFrameNotOk";
            this.lab_TimeOutFrameNotOk.Size = new System.Drawing.Size(168, 16);
            this.lab_TimeOutFrameNotOk.TabIndex = 12;
            this.lab_TimeOutFrameNotOk.Text = "Time out frame not OK(sec)";
            // 
            // tb_TimeOutNotAddr
            // 
            this.tb_TimeOutNotAddr.Location = new System.Drawing.Point(21, 93);
            this.tb_TimeOutNotAddr.Name = "tb_TimeOutNotAddr";
            this.tb_TimeOutNotAddr.Size = new System.Drawing.Size(102, 22);
            this.tb_TimeOutNotAddr.TabIndex = 3;
            this.tb_TimeOutNotAddr.Text = "0";
            this.tb_TimeOutNotAddr.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_TimeOutNotAddr
            // 
            this.lab_TimeOutNotAddr.AutoSize = true;
            this.lab_TimeOutNotAddr.Location = new System.Drawing.Point(21, 72);
            this.lab_TimeOutNotAddr.Name = "lab_TimeOutNotAddr";
            this.lab_TimeOutNotAddr.Size = new System.Drawing.Size(173, 16);
            this.lab_TimeOutNotAddr.TabIndex = 10;
            this.lab_TimeOutNotAddr.Text = "Time out not addressed(min)";
            // 
            // tb_SynConfirmTimeOut
            // 
            this.tb_SynConfirmTimeOut.Location = new System.Drawing.Point(21, 142);
            this.tb_SynConfirmTimeOut.Name = "tb_SynConfirmTimeOut";
            this.tb_SynConfirmTimeOut.Size = new System.Drawing.Size(102, 22);
            this.tb_SynConfirmTimeOut.TabIndex = 6;
            this.tb_SynConfirmTimeOut.Text = "0";
            this.tb_SynConfirmTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_SynConfirmTimeOut
            // 
            this.lab_SynConfirmTimeOut.AutoSize = true;
            this.lab_SynConfirmTimeOut.Location = new System.Drawing.Point(21, 121);
            this.lab_SynConfirmTimeOut.Name = "lab_SynConfirmTimeOut";
            this.lab_SynConfirmTimeOut.Size = new System.Drawing.Size(251, 16);
            this.lab_SynConfirmTimeOut.TabIndex = 8;
            this.lab_SynConfirmTimeOut.Text = "Synchronization confirmation timeout(sec)";
            // 
            // tb_SearchInitTimeOut
            // 
            this.tb_SearchInitTimeOut.Location = new System.Drawing.Point(21, 44);
            this.tb_SearchInitTimeOut.Name = "tb_SearchInitTimeOut";
            this.tb_SearchInitTimeOut.Size = new System.Drawing.Size(102, 22);
            this.tb_SearchInitTimeOut.TabIndex = 0;
            this.tb_SearchInitTimeOut.Text = "0";
            this.tb_SearchInitTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MaxRecvGain_KeyPress);
            // 
            // lab_SearchInitTimeOut
            // 
            this.lab_SearchInitTimeOut.AutoSize = true;
            this.lab_SearchInitTimeOut.Location = new System.Drawing.Point(21, 23);
            this.lab_SearchInitTimeOut.Name = "lab_SearchInitTimeOut";
            this.lab_SearchInitTimeOut.Size = new System.Drawing.Size(171, 16);
            this.lab_SearchInitTimeOut.TabIndex = 6;
            this.lab_SearchInitTimeOut.Text = "Search initiator timeout(sec)";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.gb_Action);
            this.groupBox4.Controls.Add(this.gb_ActiveInitiator);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(19, 15);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(296, 224);
            this.groupBox4.TabIndex = 56;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "S-FSK Active initiator";
            // 
            // gb_Action
            // 
            this.gb_Action.Controls.Add(this.btn_ResetNewNotSyn);
            this.gb_Action.Location = new System.Drawing.Point(12, 151);
            this.gb_Action.Name = "gb_Action";
            this.gb_Action.Size = new System.Drawing.Size(253, 58);
            this.gb_Action.TabIndex = 1;
            this.gb_Action.TabStop = false;
            this.gb_Action.Text = "Action";
            // 
            // btn_ResetNewNotSyn
            // 
            this.btn_ResetNewNotSyn.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ResetNewNotSyn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ResetNewNotSyn.Location = new System.Drawing.Point(42, 20);
            this.btn_ResetNewNotSyn.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ResetNewNotSyn.Name = "btn_ResetNewNotSyn";
            this.btn_ResetNewNotSyn.Size = new System.Drawing.Size(183, 30);
            this.btn_ResetNewNotSyn.TabIndex = 2;
            this.btn_ResetNewNotSyn.Tag = "2";
            this.btn_ResetNewNotSyn.Text = "Reset NEW not synchronized";
            this.btn_ResetNewNotSyn.UseVisualStyleBackColor = true;
            this.btn_ResetNewNotSyn.Click += new System.EventHandler(this.btn_ResetNewNotSyn_Click);
            // 
            // gb_ActiveInitiator
            // 
            this.gb_ActiveInitiator.Controls.Add(this.tb_MACAddr);
            this.gb_ActiveInitiator.Controls.Add(this.label16);
            this.gb_ActiveInitiator.Controls.Add(this.btn_ReadActiveInitiator);
            this.gb_ActiveInitiator.Controls.Add(this.tb_LSAPSelector);
            this.gb_ActiveInitiator.Controls.Add(this.label15);
            this.gb_ActiveInitiator.Controls.Add(this.tb_SysTitle);
            this.gb_ActiveInitiator.Controls.Add(this.label14);
            this.gb_ActiveInitiator.Location = new System.Drawing.Point(14, 22);
            this.gb_ActiveInitiator.Name = "gb_ActiveInitiator";
            this.gb_ActiveInitiator.Size = new System.Drawing.Size(253, 127);
            this.gb_ActiveInitiator.TabIndex = 0;
            this.gb_ActiveInitiator.TabStop = false;
            this.gb_ActiveInitiator.Text = "Active initiator";
            // 
            // tb_MACAddr
            // 
            this.tb_MACAddr.Location = new System.Drawing.Point(131, 47);
            this.tb_MACAddr.Name = "tb_MACAddr";
            this.tb_MACAddr.Size = new System.Drawing.Size(100, 22);
            this.tb_MACAddr.TabIndex = 1;
            this.tb_MACAddr.Text = "0";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(24, 77);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 16);
            this.label16.TabIndex = 4;
            this.label16.Text = "L-SAP selector";
            // 
            // btn_ReadActiveInitiator
            // 
            this.btn_ReadActiveInitiator.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadActiveInitiator.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadActiveInitiator.Location = new System.Drawing.Point(178, 97);
            this.btn_ReadActiveInitiator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadActiveInitiator.Name = "btn_ReadActiveInitiator";
            this.btn_ReadActiveInitiator.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadActiveInitiator.TabIndex = 3;
            this.btn_ReadActiveInitiator.Text = "Read";
            this.btn_ReadActiveInitiator.UseVisualStyleBackColor = true;
            this.btn_ReadActiveInitiator.Click += new System.EventHandler(this.btn_ReadActiveInitiator_Click);
            // 
            // tb_LSAPSelector
            // 
            this.tb_LSAPSelector.Location = new System.Drawing.Point(131, 74);
            this.tb_LSAPSelector.Name = "tb_LSAPSelector";
            this.tb_LSAPSelector.Size = new System.Drawing.Size(100, 22);
            this.tb_LSAPSelector.TabIndex = 2;
            this.tb_LSAPSelector.Text = "0";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(24, 50);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(87, 16);
            this.label15.TabIndex = 2;
            this.label15.Text = "MAC address";
            // 
            // tb_SysTitle
            // 
            this.tb_SysTitle.Location = new System.Drawing.Point(131, 20);
            this.tb_SysTitle.Name = "tb_SysTitle";
            this.tb_SysTitle.Size = new System.Drawing.Size(100, 22);
            this.tb_SysTitle.TabIndex = 0;
            this.tb_SysTitle.Text = "0";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(24, 23);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(78, 16);
            this.label14.TabIndex = 0;
            this.label14.Text = "System title";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 514);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(645, 46);
            this.panel1.TabIndex = 32;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(401, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(277, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Visible = false;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(525, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // S_FSKPhyMACSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 560);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "S_FSKPhyMACSetupForm";
            this.Text = "S_FSKPhyMACSetupForm";
            this.Load += new System.EventHandler(this.S_FSKPhyMACSetupForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_SFSKPhyMACSetup.ResumeLayout(false);
            this.gb_SFSKPhyMACSetup.PerformLayout();
            this.gb_Freq.ResumeLayout(false);
            this.gb_Freq.PerformLayout();
            this.gb_SynLock.ResumeLayout(false);
            this.gb_SynLock.PerformLayout();
            this.gb_RepeaterStatus.ResumeLayout(false);
            this.gb_RepeaterStatus.PerformLayout();
            this.gb_GroupAddr.ResumeLayout(false);
            this.gb_GroupAddr.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.gb_ResetAction.ResumeLayout(false);
            this.gb_BroadFramesCounter.ResumeLayout(false);
            this.gb_DesyList.ResumeLayout(false);
            this.gb_DesyList.PerformLayout();
            this.gb_SynRegister.ResumeLayout(false);
            this.tab_Other.ResumeLayout(false);
            this.groupBox15.ResumeLayout(false);
            this.gb_ReportSysList.ResumeLayout(false);
            this.gb_IEC61334_4_32LLCsetup.ResumeLayout(false);
            this.gb_IEC61334_4_32LLCsetup.PerformLayout();
            this.gb_ReplayStatusList.ResumeLayout(false);
            this.gb_SFSKMACSynTimeouts.ResumeLayout(false);
            this.gb_SFSKMACSynTimeouts.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.gb_Action.ResumeLayout(false);
            this.gb_ActiveInitiator.ResumeLayout(false);
            this.gb_ActiveInitiator.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
