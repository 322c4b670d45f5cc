namespace SmartSet.Forms.ClassTemplate
{
    partial class AccountForm
    {
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gb_accountModeAndStatus = new System.Windows.Forms.GroupBox();
            this.btn_readModeAndStatus = new System.Windows.Forms.Button();
            this.btn_setModeAndStatus = new System.Windows.Forms.Button();
            this.cb_status = new System.Windows.Forms.ComboBox();
            this.lb_status = new System.Windows.Forms.Label();
            this.cb_mode = new System.Windows.Forms.ComboBox();
            this.lb_mode = new System.Windows.Forms.Label();
            this.gbRight = new System.Windows.Forms.GroupBox();
            this.gbmaxprovisionperiod = new System.Windows.Forms.GroupBox();
            this.tb_MaxProvisionPeriod = new System.Windows.Forms.TextBox();
            this.btn_SetMaxProvisionPeriod = new System.Windows.Forms.Button();
            this.btn_ReadMaxProvisionPeriod = new System.Windows.Forms.Button();
            this.gbMaxprovision = new System.Windows.Forms.GroupBox();
            this.tb_MaxProvision = new System.Windows.Forms.TextBox();
            this.btn_ReadMaxProvision = new System.Windows.Forms.Button();
            this.btn_SetMaxProvision = new System.Windows.Forms.Button();
            this.gbNextcreditavaliablethreshold = new System.Windows.Forms.GroupBox();
            this.tb_NextCreditAvaliableThreshold = new System.Windows.Forms.TextBox();
            this.btn_SetNextCreditAvaliableThreshold = new System.Windows.Forms.Button();
            this.btn_ReadNextCreditAvaliableThreshold = new System.Windows.Forms.Button();
            this.gbLowcreditthreshold = new System.Windows.Forms.GroupBox();
            this.tb_LowCrediThreshold = new System.Windows.Forms.TextBox();
            this.btn_SetLowCrediThreshold = new System.Windows.Forms.Button();
            this.btn_ReadLowCrediThreshold = new System.Windows.Forms.Button();
            this.gbAggregateddebt = new System.Windows.Forms.GroupBox();
            this.tb_AggregatedDebt = new System.Windows.Forms.TextBox();
            this.btn_SetAggregatedDebt = new System.Windows.Forms.Button();
            this.btn_ReadAggregatedDebt = new System.Windows.Forms.Button();
            this.gbClearancethreshold = new System.Windows.Forms.GroupBox();
            this.tb_ClearanceThreshold = new System.Windows.Forms.TextBox();
            this.btn_SetClearanceThreshold = new System.Windows.Forms.Button();
            this.btn_ReadClearanceThreshold = new System.Windows.Forms.Button();
            this.gbAmounttoclear = new System.Windows.Forms.GroupBox();
            this.tb_AmounToClear = new System.Windows.Forms.TextBox();
            this.btn_SetAmounToClear = new System.Windows.Forms.Button();
            this.btn_ReadAmounToClear = new System.Windows.Forms.Button();
            this.gbavailableCredit = new System.Windows.Forms.GroupBox();
            this.tb_availableCredit = new System.Windows.Forms.TextBox();
            this.btn_SetAvailableCredit = new System.Windows.Forms.Button();
            this.btn_ReadAvailableCredit = new System.Windows.Forms.Button();
            this.gbcurrentCreditInUse = new System.Windows.Forms.GroupBox();
            this.btn_ReadCurrentCreditInUse = new System.Windows.Forms.Button();
            this.tb_currentCreditInUse = new System.Windows.Forms.TextBox();
            this.btn_SetCurrentCreditInUse = new System.Windows.Forms.Button();
            this.btn_ReadAccountActivationTime = new System.Windows.Forms.Button();
            this.btn_SetAccountActivationTime = new System.Windows.Forms.Button();
            this.btn_ReadAccountClosureTime = new System.Windows.Forms.Button();
            this.btn_SetAccountClosureTime = new System.Windows.Forms.Button();
            this.gb_currency = new System.Windows.Forms.GroupBox();
            this.cb_currencyUnit = new System.Windows.Forms.ComboBox();
            this.lb_unit = new System.Windows.Forms.Label();
            this.tb_currencyScale = new System.Windows.Forms.TextBox();
            this.lb_scale = new System.Windows.Forms.Label();
            this.btn_ReadCurrency = new System.Windows.Forms.Button();
            this.btn_SetCurrency = new System.Windows.Forms.Button();
            this.tb_currencyName = new System.Windows.Forms.TextBox();
            this.lb_CurrencyName = new System.Windows.Forms.Label();
            this.gbAccountActivationTime = new System.Windows.Forms.GroupBox();
            this.lb_activationtime = new System.Windows.Forms.Label();
            this.dtp_AccountActivationTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_AccountActivationDate = new System.Windows.Forms.DateTimePicker();
            this.lb_closuretime = new System.Windows.Forms.Label();
            this.dtp_AccountClosureTime = new System.Windows.Forms.DateTimePicker();
            this.dtp_AccountClosureDate = new System.Windows.Forms.DateTimePicker();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_AccountInfo = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.gbAccountClosureTime = new System.Windows.Forms.GroupBox();
            this.tab_Array = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.gb_ChargeReferenceList = new System.Windows.Forms.GroupBox();
            this.gv_ChargeReferenceList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btn_DelChargeReferenceList = new System.Windows.Forms.Button();
            this.btn_ReadChargeReferenceList = new System.Windows.Forms.Button();
            this.btn_SetChargeReferenceList = new System.Windows.Forms.Button();
            this.gb_creditReferenceList = new System.Windows.Forms.GroupBox();
            this.gv_CreditReferenceList = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_DelCreditReferenceList = new System.Windows.Forms.Button();
            this.btn_ReadCreditReferenceList = new System.Windows.Forms.Button();
            this.btn_SetCreditReferenceList = new System.Windows.Forms.Button();
            this.gb_CurrentCreditStatus = new System.Windows.Forms.GroupBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_SetCurrentCreditStatus = new System.Windows.Forms.Button();
            this.btn_ReadCurrentCreditStatus = new System.Windows.Forms.Button();
            this.ckb_CreditStatus7 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus6 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus5 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus4 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus3 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus2 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus1 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus0 = new System.Windows.Forms.CheckBox();
            this.tab_config = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.gb_TokenGatewayConfig = new System.Windows.Forms.GroupBox();
            this.lv_TokenGatewayConfig = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel9 = new System.Windows.Forms.Panel();
            this.btn_ReadTokenGatewayConfig = new System.Windows.Forms.Button();
            this.btn_SetTokenGatewayConfig = new System.Windows.Forms.Button();
            this.gb_TokenGatewayConfig_Edit = new System.Windows.Forms.GroupBox();
            this.btn_ModifyTokenGatewayConfig = new System.Windows.Forms.Button();
            this.txtOBISCreditReference = new OBISCodeControlLib.OBISControl();
            this.btn_AddTokenGatewayConfig = new System.Windows.Forms.Button();
            this.btn_DelTokenProportionConfig = new System.Windows.Forms.Button();
            this.lb_Creditreference = new System.Windows.Forms.Label();
            this.tb_TokenProportion = new System.Windows.Forms.TextBox();
            this.lb_TokenProportion = new System.Windows.Forms.Label();
            this.gb_CreditChargeConfiguration = new System.Windows.Forms.GroupBox();
            this.lv_CreditChargeConfiguration = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ModifyChargeCreditConfig = new System.Windows.Forms.Button();
            this.btn_SetCreditChargeConfiguration = new System.Windows.Forms.Button();
            this.btn_ReadCreditChargeConfiguration = new System.Windows.Forms.Button();
            this.btn_DelCreditChargeConfiguration = new System.Windows.Forms.Button();
            this.btn_AddCreditChargeConfiguration = new System.Windows.Forms.Button();
            this.tab_Method = new System.Windows.Forms.TabPage();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btn_ResetAccount = new System.Windows.Forms.Button();
            this.btn_CloseAccount = new System.Windows.Forms.Button();
            this.btn_ActivateAccount = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_accountModeAndStatus.SuspendLayout();
            this.gbRight.SuspendLayout();
            this.gbmaxprovisionperiod.SuspendLayout();
            this.gbMaxprovision.SuspendLayout();
            this.gbNextcreditavaliablethreshold.SuspendLayout();
            this.gbLowcreditthreshold.SuspendLayout();
            this.gbAggregateddebt.SuspendLayout();
            this.gbClearancethreshold.SuspendLayout();
            this.gbAmounttoclear.SuspendLayout();
            this.gbavailableCredit.SuspendLayout();
            this.gbcurrentCreditInUse.SuspendLayout();
            this.gb_currency.SuspendLayout();
            this.gbAccountActivationTime.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_AccountInfo.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.pnlLeft.SuspendLayout();
            this.gbAccountClosureTime.SuspendLayout();
            this.tab_Array.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.gb_ChargeReferenceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ChargeReferenceList)).BeginInit();
            this.panel8.SuspendLayout();
            this.gb_creditReferenceList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_CreditReferenceList)).BeginInit();
            this.panel7.SuspendLayout();
            this.gb_CurrentCreditStatus.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tab_config.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gb_TokenGatewayConfig.SuspendLayout();
            this.panel9.SuspendLayout();
            this.gb_TokenGatewayConfig_Edit.SuspendLayout();
            this.gb_CreditChargeConfiguration.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tab_Method.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 503);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(516, 5);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(258, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(387, 5);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(13, 50);
            this.tabControl1.Size = new System.Drawing.Size(12, 10);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Size = new System.Drawing.Size(4, 0);
            this.tabPage1.Text = "Account";
            // 
            // gb_accountModeAndStatus
            // 
            this.gb_accountModeAndStatus.Controls.Add(this.btn_readModeAndStatus);
            this.gb_accountModeAndStatus.Controls.Add(this.btn_setModeAndStatus);
            this.gb_accountModeAndStatus.Controls.Add(this.cb_status);
            this.gb_accountModeAndStatus.Controls.Add(this.lb_status);
            this.gb_accountModeAndStatus.Controls.Add(this.cb_mode);
            this.gb_accountModeAndStatus.Controls.Add(this.lb_mode);
            this.gb_accountModeAndStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_accountModeAndStatus.Location = new System.Drawing.Point(0, 0);
            this.gb_accountModeAndStatus.Name = "gb_accountModeAndStatus";
            this.gb_accountModeAndStatus.Size = new System.Drawing.Size(312, 98);
            this.gb_accountModeAndStatus.TabIndex = 0;
            this.gb_accountModeAndStatus.TabStop = false;
            this.gb_accountModeAndStatus.Text = "Account mode and status";
            // 
            // btn_readModeAndStatus
            // 
            this.btn_readModeAndStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_readModeAndStatus.Location = new System.Drawing.Point(221, 25);
            this.btn_readModeAndStatus.Name = "btn_readModeAndStatus";
            this.btn_readModeAndStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_readModeAndStatus.TabIndex = 5;
            this.btn_readModeAndStatus.Text = "Read";
            this.btn_readModeAndStatus.UseVisualStyleBackColor = true;
            this.btn_readModeAndStatus.Click += new System.EventHandler(this.btn_readModeAndStatus_Click);
            // 
            // btn_setModeAndStatus
            // 
            this.btn_setModeAndStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_setModeAndStatus.Location = new System.Drawing.Point(221, 64);
            this.btn_setModeAndStatus.Name = "btn_setModeAndStatus";
            this.btn_setModeAndStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_setModeAndStatus.TabIndex = 4;
            this.btn_setModeAndStatus.Text = "Set";
            this.btn_setModeAndStatus.UseVisualStyleBackColor = true;
            this.btn_setModeAndStatus.Click += new System.EventHandler(this.btn_setModeAndStatus_Click);
            // 
            // cb_status
            // 
            this.cb_status.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_status.FormattingEnabled = true;
            this.cb_status.Items.AddRange(new object[] {
            "(1) New (inactive) account",
            "(2) Account active",
            "(3) Account closed"});
            this.cb_status.Location = new System.Drawing.Point(57, 63);
            this.cb_status.Name = "cb_status";
            this.cb_status.Size = new System.Drawing.Size(132, 24);
            this.cb_status.TabIndex = 3;
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Location = new System.Drawing.Point(4, 71);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(50, 16);
            this.lb_status.TabIndex = 2;
            this.lb_status.Text = "Status:";
            // 
            // cb_mode
            // 
            this.cb_mode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_mode.FormattingEnabled = true;
            this.cb_mode.Items.AddRange(new object[] {
            "(1) Credit mode",
            "(2) Prepayment mode"});
            this.cb_mode.Location = new System.Drawing.Point(57, 25);
            this.cb_mode.Name = "cb_mode";
            this.cb_mode.Size = new System.Drawing.Size(132, 24);
            this.cb_mode.TabIndex = 1;
            // 
            // lb_mode
            // 
            this.lb_mode.AutoSize = true;
            this.lb_mode.Location = new System.Drawing.Point(4, 29);
            this.lb_mode.Name = "lb_mode";
            this.lb_mode.Size = new System.Drawing.Size(44, 16);
            this.lb_mode.TabIndex = 0;
            this.lb_mode.Text = "Mode:";
            // 
            // gbRight
            // 
            this.gbRight.Controls.Add(this.gbmaxprovisionperiod);
            this.gbRight.Controls.Add(this.gbMaxprovision);
            this.gbRight.Controls.Add(this.gbNextcreditavaliablethreshold);
            this.gbRight.Controls.Add(this.gbLowcreditthreshold);
            this.gbRight.Controls.Add(this.gbAggregateddebt);
            this.gbRight.Controls.Add(this.gbClearancethreshold);
            this.gbRight.Controls.Add(this.gbAmounttoclear);
            this.gbRight.Controls.Add(this.gbavailableCredit);
            this.gbRight.Controls.Add(this.gbcurrentCreditInUse);
            this.gbRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRight.Location = new System.Drawing.Point(315, 18);
            this.gbRight.Name = "gbRight";
            this.gbRight.Size = new System.Drawing.Size(318, 444);
            this.gbRight.TabIndex = 1;
            this.gbRight.TabStop = false;
            // 
            // gbmaxprovisionperiod
            // 
            this.gbmaxprovisionperiod.Controls.Add(this.tb_MaxProvisionPeriod);
            this.gbmaxprovisionperiod.Controls.Add(this.btn_SetMaxProvisionPeriod);
            this.gbmaxprovisionperiod.Controls.Add(this.btn_ReadMaxProvisionPeriod);
            this.gbmaxprovisionperiod.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbmaxprovisionperiod.Location = new System.Drawing.Point(3, 386);
            this.gbmaxprovisionperiod.Name = "gbmaxprovisionperiod";
            this.gbmaxprovisionperiod.Size = new System.Drawing.Size(312, 46);
            this.gbmaxprovisionperiod.TabIndex = 52;
            this.gbmaxprovisionperiod.TabStop = false;
            this.gbmaxprovisionperiod.Text = "max provision period:";
            // 
            // tb_MaxProvisionPeriod
            // 
            this.tb_MaxProvisionPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MaxProvisionPeriod.Location = new System.Drawing.Point(14, 17);
            this.tb_MaxProvisionPeriod.Name = "tb_MaxProvisionPeriod";
            this.tb_MaxProvisionPeriod.Size = new System.Drawing.Size(138, 22);
            this.tb_MaxProvisionPeriod.TabIndex = 41;
            // 
            // btn_SetMaxProvisionPeriod
            // 
            this.btn_SetMaxProvisionPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMaxProvisionPeriod.Location = new System.Drawing.Point(237, 17);
            this.btn_SetMaxProvisionPeriod.Name = "btn_SetMaxProvisionPeriod";
            this.btn_SetMaxProvisionPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_SetMaxProvisionPeriod.TabIndex = 42;
            this.btn_SetMaxProvisionPeriod.Text = "Set";
            this.btn_SetMaxProvisionPeriod.UseVisualStyleBackColor = true;
            this.btn_SetMaxProvisionPeriod.Click += new System.EventHandler(this.btn_SetMaxProvisionPeriod_Click);
            // 
            // btn_ReadMaxProvisionPeriod
            // 
            this.btn_ReadMaxProvisionPeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMaxProvisionPeriod.Location = new System.Drawing.Point(170, 17);
            this.btn_ReadMaxProvisionPeriod.Name = "btn_ReadMaxProvisionPeriod";
            this.btn_ReadMaxProvisionPeriod.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadMaxProvisionPeriod.TabIndex = 43;
            this.btn_ReadMaxProvisionPeriod.Text = "Read";
            this.btn_ReadMaxProvisionPeriod.UseVisualStyleBackColor = true;
            this.btn_ReadMaxProvisionPeriod.Click += new System.EventHandler(this.btn_MaxProvisionPeriod_Click);
            // 
            // gbMaxprovision
            // 
            this.gbMaxprovision.Controls.Add(this.tb_MaxProvision);
            this.gbMaxprovision.Controls.Add(this.btn_ReadMaxProvision);
            this.gbMaxprovision.Controls.Add(this.btn_SetMaxProvision);
            this.gbMaxprovision.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbMaxprovision.Location = new System.Drawing.Point(3, 340);
            this.gbMaxprovision.Name = "gbMaxprovision";
            this.gbMaxprovision.Size = new System.Drawing.Size(312, 46);
            this.gbMaxprovision.TabIndex = 51;
            this.gbMaxprovision.TabStop = false;
            this.gbMaxprovision.Text = "Max provision:";
            // 
            // tb_MaxProvision
            // 
            this.tb_MaxProvision.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MaxProvision.Location = new System.Drawing.Point(14, 17);
            this.tb_MaxProvision.Name = "tb_MaxProvision";
            this.tb_MaxProvision.Size = new System.Drawing.Size(138, 22);
            this.tb_MaxProvision.TabIndex = 37;
            // 
            // btn_ReadMaxProvision
            // 
            this.btn_ReadMaxProvision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMaxProvision.Location = new System.Drawing.Point(170, 17);
            this.btn_ReadMaxProvision.Name = "btn_ReadMaxProvision";
            this.btn_ReadMaxProvision.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadMaxProvision.TabIndex = 39;
            this.btn_ReadMaxProvision.Text = "Read";
            this.btn_ReadMaxProvision.UseVisualStyleBackColor = true;
            this.btn_ReadMaxProvision.Click += new System.EventHandler(this.btn_ReadMaxProvision_Click);
            // 
            // btn_SetMaxProvision
            // 
            this.btn_SetMaxProvision.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMaxProvision.Location = new System.Drawing.Point(237, 17);
            this.btn_SetMaxProvision.Name = "btn_SetMaxProvision";
            this.btn_SetMaxProvision.Size = new System.Drawing.Size(55, 24);
            this.btn_SetMaxProvision.TabIndex = 38;
            this.btn_SetMaxProvision.Text = "Set";
            this.btn_SetMaxProvision.UseVisualStyleBackColor = true;
            this.btn_SetMaxProvision.Click += new System.EventHandler(this.btn_SetMaxProvision_Click);
            // 
            // gbNextcreditavaliablethreshold
            // 
            this.gbNextcreditavaliablethreshold.Controls.Add(this.tb_NextCreditAvaliableThreshold);
            this.gbNextcreditavaliablethreshold.Controls.Add(this.btn_SetNextCreditAvaliableThreshold);
            this.gbNextcreditavaliablethreshold.Controls.Add(this.btn_ReadNextCreditAvaliableThreshold);
            this.gbNextcreditavaliablethreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbNextcreditavaliablethreshold.Location = new System.Drawing.Point(3, 294);
            this.gbNextcreditavaliablethreshold.Name = "gbNextcreditavaliablethreshold";
            this.gbNextcreditavaliablethreshold.Size = new System.Drawing.Size(312, 46);
            this.gbNextcreditavaliablethreshold.TabIndex = 50;
            this.gbNextcreditavaliablethreshold.TabStop = false;
            this.gbNextcreditavaliablethreshold.Text = "Next credit avaliable threshold:";
            // 
            // tb_NextCreditAvaliableThreshold
            // 
            this.tb_NextCreditAvaliableThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_NextCreditAvaliableThreshold.Location = new System.Drawing.Point(14, 17);
            this.tb_NextCreditAvaliableThreshold.Name = "tb_NextCreditAvaliableThreshold";
            this.tb_NextCreditAvaliableThreshold.Size = new System.Drawing.Size(138, 22);
            this.tb_NextCreditAvaliableThreshold.TabIndex = 37;
            // 
            // btn_SetNextCreditAvaliableThreshold
            // 
            this.btn_SetNextCreditAvaliableThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetNextCreditAvaliableThreshold.Location = new System.Drawing.Point(237, 16);
            this.btn_SetNextCreditAvaliableThreshold.Name = "btn_SetNextCreditAvaliableThreshold";
            this.btn_SetNextCreditAvaliableThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_SetNextCreditAvaliableThreshold.TabIndex = 38;
            this.btn_SetNextCreditAvaliableThreshold.Text = "Set";
            this.btn_SetNextCreditAvaliableThreshold.UseVisualStyleBackColor = true;
            this.btn_SetNextCreditAvaliableThreshold.Click += new System.EventHandler(this.btn_SetNextCreditAvaliableThreshold_Click);
            // 
            // btn_ReadNextCreditAvaliableThreshold
            // 
            this.btn_ReadNextCreditAvaliableThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadNextCreditAvaliableThreshold.Location = new System.Drawing.Point(170, 16);
            this.btn_ReadNextCreditAvaliableThreshold.Name = "btn_ReadNextCreditAvaliableThreshold";
            this.btn_ReadNextCreditAvaliableThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadNextCreditAvaliableThreshold.TabIndex = 39;
            this.btn_ReadNextCreditAvaliableThreshold.Text = "Read";
            this.btn_ReadNextCreditAvaliableThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadNextCreditAvaliableThreshold.Click += new System.EventHandler(this.btn_ReadNextCreditAvaliableThreshold_Click);
            // 
            // gbLowcreditthreshold
            // 
            this.gbLowcreditthreshold.Controls.Add(this.tb_LowCrediThreshold);
            this.gbLowcreditthreshold.Controls.Add(this.btn_SetLowCrediThreshold);
            this.gbLowcreditthreshold.Controls.Add(this.btn_ReadLowCrediThreshold);
            this.gbLowcreditthreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbLowcreditthreshold.Location = new System.Drawing.Point(3, 248);
            this.gbLowcreditthreshold.Name = "gbLowcreditthreshold";
            this.gbLowcreditthreshold.Size = new System.Drawing.Size(312, 46);
            this.gbLowcreditthreshold.TabIndex = 49;
            this.gbLowcreditthreshold.TabStop = false;
            this.gbLowcreditthreshold.Text = "Low credit threshold:";
            // 
            // tb_LowCrediThreshold
            // 
            this.tb_LowCrediThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_LowCrediThreshold.Location = new System.Drawing.Point(14, 17);
            this.tb_LowCrediThreshold.Name = "tb_LowCrediThreshold";
            this.tb_LowCrediThreshold.Size = new System.Drawing.Size(138, 22);
            this.tb_LowCrediThreshold.TabIndex = 33;
            // 
            // btn_SetLowCrediThreshold
            // 
            this.btn_SetLowCrediThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetLowCrediThreshold.Location = new System.Drawing.Point(237, 16);
            this.btn_SetLowCrediThreshold.Name = "btn_SetLowCrediThreshold";
            this.btn_SetLowCrediThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_SetLowCrediThreshold.TabIndex = 34;
            this.btn_SetLowCrediThreshold.Text = "Set";
            this.btn_SetLowCrediThreshold.UseVisualStyleBackColor = true;
            this.btn_SetLowCrediThreshold.Click += new System.EventHandler(this.btn_SetLowCrediThreshold_Click);
            // 
            // btn_ReadLowCrediThreshold
            // 
            this.btn_ReadLowCrediThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadLowCrediThreshold.Location = new System.Drawing.Point(170, 16);
            this.btn_ReadLowCrediThreshold.Name = "btn_ReadLowCrediThreshold";
            this.btn_ReadLowCrediThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadLowCrediThreshold.TabIndex = 35;
            this.btn_ReadLowCrediThreshold.Text = "Read";
            this.btn_ReadLowCrediThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadLowCrediThreshold.Click += new System.EventHandler(this.btn_LowCrediThreshold_Click);
            // 
            // gbAggregateddebt
            // 
            this.gbAggregateddebt.Controls.Add(this.tb_AggregatedDebt);
            this.gbAggregateddebt.Controls.Add(this.btn_SetAggregatedDebt);
            this.gbAggregateddebt.Controls.Add(this.btn_ReadAggregatedDebt);
            this.gbAggregateddebt.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAggregateddebt.Location = new System.Drawing.Point(3, 202);
            this.gbAggregateddebt.Name = "gbAggregateddebt";
            this.gbAggregateddebt.Size = new System.Drawing.Size(312, 46);
            this.gbAggregateddebt.TabIndex = 48;
            this.gbAggregateddebt.TabStop = false;
            this.gbAggregateddebt.Text = "Aggregated debt:";
            // 
            // tb_AggregatedDebt
            // 
            this.tb_AggregatedDebt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_AggregatedDebt.Location = new System.Drawing.Point(14, 19);
            this.tb_AggregatedDebt.Name = "tb_AggregatedDebt";
            this.tb_AggregatedDebt.Size = new System.Drawing.Size(138, 22);
            this.tb_AggregatedDebt.TabIndex = 21;
            // 
            // btn_SetAggregatedDebt
            // 
            this.btn_SetAggregatedDebt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetAggregatedDebt.Location = new System.Drawing.Point(237, 18);
            this.btn_SetAggregatedDebt.Name = "btn_SetAggregatedDebt";
            this.btn_SetAggregatedDebt.Size = new System.Drawing.Size(55, 24);
            this.btn_SetAggregatedDebt.TabIndex = 22;
            this.btn_SetAggregatedDebt.Text = "Set";
            this.btn_SetAggregatedDebt.UseVisualStyleBackColor = true;
            this.btn_SetAggregatedDebt.Click += new System.EventHandler(this.btn_SetAggregatedDebt_Click);
            // 
            // btn_ReadAggregatedDebt
            // 
            this.btn_ReadAggregatedDebt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAggregatedDebt.Location = new System.Drawing.Point(170, 18);
            this.btn_ReadAggregatedDebt.Name = "btn_ReadAggregatedDebt";
            this.btn_ReadAggregatedDebt.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadAggregatedDebt.TabIndex = 23;
            this.btn_ReadAggregatedDebt.Text = "Read";
            this.btn_ReadAggregatedDebt.UseVisualStyleBackColor = true;
            this.btn_ReadAggregatedDebt.Click += new System.EventHandler(this.btn_ReadAggregatedDebt_Click);
            // 
            // gbClearancethreshold
            // 
            this.gbClearancethreshold.Controls.Add(this.tb_ClearanceThreshold);
            this.gbClearancethreshold.Controls.Add(this.btn_SetClearanceThreshold);
            this.gbClearancethreshold.Controls.Add(this.btn_ReadClearanceThreshold);
            this.gbClearancethreshold.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbClearancethreshold.Location = new System.Drawing.Point(3, 156);
            this.gbClearancethreshold.Name = "gbClearancethreshold";
            this.gbClearancethreshold.Size = new System.Drawing.Size(312, 46);
            this.gbClearancethreshold.TabIndex = 47;
            this.gbClearancethreshold.TabStop = false;
            this.gbClearancethreshold.Text = "Clearance threshold:";
            // 
            // tb_ClearanceThreshold
            // 
            this.tb_ClearanceThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ClearanceThreshold.Location = new System.Drawing.Point(14, 19);
            this.tb_ClearanceThreshold.Name = "tb_ClearanceThreshold";
            this.tb_ClearanceThreshold.Size = new System.Drawing.Size(138, 22);
            this.tb_ClearanceThreshold.TabIndex = 17;
            // 
            // btn_SetClearanceThreshold
            // 
            this.btn_SetClearanceThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetClearanceThreshold.Location = new System.Drawing.Point(237, 18);
            this.btn_SetClearanceThreshold.Name = "btn_SetClearanceThreshold";
            this.btn_SetClearanceThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_SetClearanceThreshold.TabIndex = 18;
            this.btn_SetClearanceThreshold.Text = "Set";
            this.btn_SetClearanceThreshold.UseVisualStyleBackColor = true;
            this.btn_SetClearanceThreshold.Click += new System.EventHandler(this.btn_SetClearanceThreshold_Click);
            // 
            // btn_ReadClearanceThreshold
            // 
            this.btn_ReadClearanceThreshold.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadClearanceThreshold.Location = new System.Drawing.Point(170, 18);
            this.btn_ReadClearanceThreshold.Name = "btn_ReadClearanceThreshold";
            this.btn_ReadClearanceThreshold.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadClearanceThreshold.TabIndex = 19;
            this.btn_ReadClearanceThreshold.Text = "Read";
            this.btn_ReadClearanceThreshold.UseVisualStyleBackColor = true;
            this.btn_ReadClearanceThreshold.Click += new System.EventHandler(this.btn_ReadClearanceThreshold_Click);
            // 
            // gbAmounttoclear
            // 
            this.gbAmounttoclear.Controls.Add(this.tb_AmounToClear);
            this.gbAmounttoclear.Controls.Add(this.btn_SetAmounToClear);
            this.gbAmounttoclear.Controls.Add(this.btn_ReadAmounToClear);
            this.gbAmounttoclear.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAmounttoclear.Location = new System.Drawing.Point(3, 110);
            this.gbAmounttoclear.Name = "gbAmounttoclear";
            this.gbAmounttoclear.Size = new System.Drawing.Size(312, 46);
            this.gbAmounttoclear.TabIndex = 46;
            this.gbAmounttoclear.TabStop = false;
            this.gbAmounttoclear.Text = "Amount to clear:";
            // 
            // tb_AmounToClear
            // 
            this.tb_AmounToClear.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_AmounToClear.Location = new System.Drawing.Point(14, 19);
            this.tb_AmounToClear.Name = "tb_AmounToClear";
            this.tb_AmounToClear.Size = new System.Drawing.Size(138, 22);
            this.tb_AmounToClear.TabIndex = 13;
            // 
            // btn_SetAmounToClear
            // 
            this.btn_SetAmounToClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetAmounToClear.Location = new System.Drawing.Point(237, 18);
            this.btn_SetAmounToClear.Name = "btn_SetAmounToClear";
            this.btn_SetAmounToClear.Size = new System.Drawing.Size(55, 24);
            this.btn_SetAmounToClear.TabIndex = 14;
            this.btn_SetAmounToClear.Text = "Set";
            this.btn_SetAmounToClear.UseVisualStyleBackColor = true;
            this.btn_SetAmounToClear.Click += new System.EventHandler(this.btn_SetAmounToClear_Click);
            // 
            // btn_ReadAmounToClear
            // 
            this.btn_ReadAmounToClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAmounToClear.Location = new System.Drawing.Point(170, 18);
            this.btn_ReadAmounToClear.Name = "btn_ReadAmounToClear";
            this.btn_ReadAmounToClear.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadAmounToClear.TabIndex = 15;
            this.btn_ReadAmounToClear.Text = "Read";
            this.btn_ReadAmounToClear.UseVisualStyleBackColor = true;
            this.btn_ReadAmounToClear.Click += new System.EventHandler(this.btn_ReadAmounToClear_Click);
            // 
            // gbavailableCredit
            // 
            this.gbavailableCredit.Controls.Add(this.tb_availableCredit);
            this.gbavailableCredit.Controls.Add(this.btn_SetAvailableCredit);
            this.gbavailableCredit.Controls.Add(this.btn_ReadAvailableCredit);
            this.gbavailableCredit.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbavailableCredit.Location = new System.Drawing.Point(3, 64);
            this.gbavailableCredit.Name = "gbavailableCredit";
            this.gbavailableCredit.Size = new System.Drawing.Size(312, 46);
            this.gbavailableCredit.TabIndex = 45;
            this.gbavailableCredit.TabStop = false;
            this.gbavailableCredit.Text = "Available credit:";
            // 
            // tb_availableCredit
            // 
            this.tb_availableCredit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_availableCredit.Location = new System.Drawing.Point(14, 19);
            this.tb_availableCredit.Name = "tb_availableCredit";
            this.tb_availableCredit.Size = new System.Drawing.Size(138, 22);
            this.tb_availableCredit.TabIndex = 9;
            // 
            // btn_SetAvailableCredit
            // 
            this.btn_SetAvailableCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetAvailableCredit.Location = new System.Drawing.Point(234, 18);
            this.btn_SetAvailableCredit.Name = "btn_SetAvailableCredit";
            this.btn_SetAvailableCredit.Size = new System.Drawing.Size(55, 24);
            this.btn_SetAvailableCredit.TabIndex = 10;
            this.btn_SetAvailableCredit.Text = "Set";
            this.btn_SetAvailableCredit.UseVisualStyleBackColor = true;
            this.btn_SetAvailableCredit.Click += new System.EventHandler(this.btn_SetAvailableCredit_Click);
            // 
            // btn_ReadAvailableCredit
            // 
            this.btn_ReadAvailableCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAvailableCredit.Location = new System.Drawing.Point(173, 18);
            this.btn_ReadAvailableCredit.Name = "btn_ReadAvailableCredit";
            this.btn_ReadAvailableCredit.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadAvailableCredit.TabIndex = 11;
            this.btn_ReadAvailableCredit.Text = "Read";
            this.btn_ReadAvailableCredit.UseVisualStyleBackColor = true;
            this.btn_ReadAvailableCredit.Click += new System.EventHandler(this.btn_ReadAvailableCredit_Click);
            // 
            // gbcurrentCreditInUse
            // 
            this.gbcurrentCreditInUse.Controls.Add(this.btn_ReadCurrentCreditInUse);
            this.gbcurrentCreditInUse.Controls.Add(this.tb_currentCreditInUse);
            this.gbcurrentCreditInUse.Controls.Add(this.btn_SetCurrentCreditInUse);
            this.gbcurrentCreditInUse.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbcurrentCreditInUse.Location = new System.Drawing.Point(3, 18);
            this.gbcurrentCreditInUse.Name = "gbcurrentCreditInUse";
            this.gbcurrentCreditInUse.Size = new System.Drawing.Size(312, 46);
            this.gbcurrentCreditInUse.TabIndex = 44;
            this.gbcurrentCreditInUse.TabStop = false;
            this.gbcurrentCreditInUse.Text = "Current credit in use:";
            // 
            // btn_ReadCurrentCreditInUse
            // 
            this.btn_ReadCurrentCreditInUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadCurrentCreditInUse.Location = new System.Drawing.Point(173, 18);
            this.btn_ReadCurrentCreditInUse.Name = "btn_ReadCurrentCreditInUse";
            this.btn_ReadCurrentCreditInUse.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCurrentCreditInUse.TabIndex = 7;
            this.btn_ReadCurrentCreditInUse.Text = "Read";
            this.btn_ReadCurrentCreditInUse.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditInUse.Click += new System.EventHandler(this.btn_ReadCurrentCreditInUse_Click);
            // 
            // tb_currentCreditInUse
            // 
            this.tb_currentCreditInUse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_currentCreditInUse.Location = new System.Drawing.Point(14, 19);
            this.tb_currentCreditInUse.Name = "tb_currentCreditInUse";
            this.tb_currentCreditInUse.Size = new System.Drawing.Size(138, 22);
            this.tb_currentCreditInUse.TabIndex = 1;
            // 
            // btn_SetCurrentCreditInUse
            // 
            this.btn_SetCurrentCreditInUse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetCurrentCreditInUse.Location = new System.Drawing.Point(234, 18);
            this.btn_SetCurrentCreditInUse.Name = "btn_SetCurrentCreditInUse";
            this.btn_SetCurrentCreditInUse.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCurrentCreditInUse.TabIndex = 6;
            this.btn_SetCurrentCreditInUse.Text = "Set";
            this.btn_SetCurrentCreditInUse.UseVisualStyleBackColor = true;
            this.btn_SetCurrentCreditInUse.Click += new System.EventHandler(this.btn_SetCurrentCreditInUse_Click);
            // 
            // btn_ReadAccountActivationTime
            // 
            this.btn_ReadAccountActivationTime.Location = new System.Drawing.Point(225, 30);
            this.btn_ReadAccountActivationTime.Name = "btn_ReadAccountActivationTime";
            this.btn_ReadAccountActivationTime.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadAccountActivationTime.TabIndex = 27;
            this.btn_ReadAccountActivationTime.Text = "Read";
            this.btn_ReadAccountActivationTime.UseVisualStyleBackColor = true;
            this.btn_ReadAccountActivationTime.Click += new System.EventHandler(this.btn_ReadAccountActivationTime_Click);
            // 
            // btn_SetAccountActivationTime
            // 
            this.btn_SetAccountActivationTime.Location = new System.Drawing.Point(223, 60);
            this.btn_SetAccountActivationTime.Name = "btn_SetAccountActivationTime";
            this.btn_SetAccountActivationTime.Size = new System.Drawing.Size(55, 24);
            this.btn_SetAccountActivationTime.TabIndex = 26;
            this.btn_SetAccountActivationTime.Text = "Set";
            this.btn_SetAccountActivationTime.UseVisualStyleBackColor = true;
            this.btn_SetAccountActivationTime.Click += new System.EventHandler(this.btn_SetAccountActivationTime_Click);
            // 
            // btn_ReadAccountClosureTime
            // 
            this.btn_ReadAccountClosureTime.Location = new System.Drawing.Point(223, 35);
            this.btn_ReadAccountClosureTime.Name = "btn_ReadAccountClosureTime";
            this.btn_ReadAccountClosureTime.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadAccountClosureTime.TabIndex = 31;
            this.btn_ReadAccountClosureTime.Text = "Read";
            this.btn_ReadAccountClosureTime.UseVisualStyleBackColor = true;
            this.btn_ReadAccountClosureTime.Click += new System.EventHandler(this.btn_ReadAccountClosureTime_Click);
            // 
            // btn_SetAccountClosureTime
            // 
            this.btn_SetAccountClosureTime.Location = new System.Drawing.Point(223, 64);
            this.btn_SetAccountClosureTime.Name = "btn_SetAccountClosureTime";
            this.btn_SetAccountClosureTime.Size = new System.Drawing.Size(55, 24);
            this.btn_SetAccountClosureTime.TabIndex = 30;
            this.btn_SetAccountClosureTime.Text = "Set";
            this.btn_SetAccountClosureTime.UseVisualStyleBackColor = true;
            this.btn_SetAccountClosureTime.Click += new System.EventHandler(this.btn_SetAccountClosureTime_Click);
            // 
            // gb_currency
            // 
            this.gb_currency.Controls.Add(this.cb_currencyUnit);
            this.gb_currency.Controls.Add(this.lb_unit);
            this.gb_currency.Controls.Add(this.tb_currencyScale);
            this.gb_currency.Controls.Add(this.lb_scale);
            this.gb_currency.Controls.Add(this.btn_ReadCurrency);
            this.gb_currency.Controls.Add(this.btn_SetCurrency);
            this.gb_currency.Controls.Add(this.tb_currencyName);
            this.gb_currency.Controls.Add(this.lb_CurrencyName);
            this.gb_currency.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_currency.Location = new System.Drawing.Point(0, 98);
            this.gb_currency.Name = "gb_currency";
            this.gb_currency.Size = new System.Drawing.Size(312, 126);
            this.gb_currency.TabIndex = 1;
            this.gb_currency.TabStop = false;
            this.gb_currency.Text = "Currency";
            // 
            // cb_currencyUnit
            // 
            this.cb_currencyUnit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_currencyUnit.FormattingEnabled = true;
            this.cb_currencyUnit.Items.AddRange(new object[] {
            "time",
            "consumption",
            "monetary"});
            this.cb_currencyUnit.Location = new System.Drawing.Point(57, 84);
            this.cb_currencyUnit.Name = "cb_currencyUnit";
            this.cb_currencyUnit.Size = new System.Drawing.Size(132, 24);
            this.cb_currencyUnit.TabIndex = 39;
            // 
            // lb_unit
            // 
            this.lb_unit.AutoSize = true;
            this.lb_unit.Location = new System.Drawing.Point(7, 93);
            this.lb_unit.Name = "lb_unit";
            this.lb_unit.Size = new System.Drawing.Size(35, 16);
            this.lb_unit.TabIndex = 38;
            this.lb_unit.Text = "Unit:";
            // 
            // tb_currencyScale
            // 
            this.tb_currencyScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_currencyScale.Location = new System.Drawing.Point(57, 53);
            this.tb_currencyScale.Name = "tb_currencyScale";
            this.tb_currencyScale.Size = new System.Drawing.Size(132, 22);
            this.tb_currencyScale.TabIndex = 37;
            // 
            // lb_scale
            // 
            this.lb_scale.AutoSize = true;
            this.lb_scale.Location = new System.Drawing.Point(7, 59);
            this.lb_scale.Name = "lb_scale";
            this.lb_scale.Size = new System.Drawing.Size(45, 16);
            this.lb_scale.TabIndex = 36;
            this.lb_scale.Text = "Scale:";
            // 
            // btn_ReadCurrency
            // 
            this.btn_ReadCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadCurrency.Location = new System.Drawing.Point(221, 51);
            this.btn_ReadCurrency.Name = "btn_ReadCurrency";
            this.btn_ReadCurrency.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCurrency.TabIndex = 35;
            this.btn_ReadCurrency.Text = "Read";
            this.btn_ReadCurrency.UseVisualStyleBackColor = true;
            this.btn_ReadCurrency.Click += new System.EventHandler(this.btn_ReadCurrency_Click);
            // 
            // btn_SetCurrency
            // 
            this.btn_SetCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetCurrency.Location = new System.Drawing.Point(221, 83);
            this.btn_SetCurrency.Name = "btn_SetCurrency";
            this.btn_SetCurrency.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCurrency.TabIndex = 34;
            this.btn_SetCurrency.Text = "Set";
            this.btn_SetCurrency.UseVisualStyleBackColor = true;
            this.btn_SetCurrency.Click += new System.EventHandler(this.btn_SetCurrency_Click);
            // 
            // tb_currencyName
            // 
            this.tb_currencyName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_currencyName.Location = new System.Drawing.Point(57, 21);
            this.tb_currencyName.Name = "tb_currencyName";
            this.tb_currencyName.Size = new System.Drawing.Size(132, 22);
            this.tb_currencyName.TabIndex = 33;
            // 
            // lb_CurrencyName
            // 
            this.lb_CurrencyName.AutoSize = true;
            this.lb_CurrencyName.Location = new System.Drawing.Point(6, 27);
            this.lb_CurrencyName.Name = "lb_CurrencyName";
            this.lb_CurrencyName.Size = new System.Drawing.Size(46, 16);
            this.lb_CurrencyName.TabIndex = 32;
            this.lb_CurrencyName.Text = "Name:";
            // 
            // gbAccountActivationTime
            // 
            this.gbAccountActivationTime.Controls.Add(this.lb_activationtime);
            this.gbAccountActivationTime.Controls.Add(this.dtp_AccountActivationTime);
            this.gbAccountActivationTime.Controls.Add(this.dtp_AccountActivationDate);
            this.gbAccountActivationTime.Controls.Add(this.btn_SetAccountActivationTime);
            this.gbAccountActivationTime.Controls.Add(this.btn_ReadAccountActivationTime);
            this.gbAccountActivationTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAccountActivationTime.Location = new System.Drawing.Point(0, 224);
            this.gbAccountActivationTime.Name = "gbAccountActivationTime";
            this.gbAccountActivationTime.Size = new System.Drawing.Size(312, 103);
            this.gbAccountActivationTime.TabIndex = 3;
            this.gbAccountActivationTime.TabStop = false;
            this.gbAccountActivationTime.Text = "Account activation time";
            this.gbAccountActivationTime.Enter += new System.EventHandler(this.groupBox4_Enter);
            // 
            // lb_activationtime
            // 
            this.lb_activationtime.AutoSize = true;
            this.lb_activationtime.Location = new System.Drawing.Point(154, 8);
            this.lb_activationtime.Name = "lb_activationtime";
            this.lb_activationtime.Size = new System.Drawing.Size(88, 16);
            this.lb_activationtime.TabIndex = 56;
            this.lb_activationtime.Text = "                    ";
            // 
            // dtp_AccountActivationTime
            // 
            this.dtp_AccountActivationTime.CustomFormat = "HH:mm:ss";
            this.dtp_AccountActivationTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_AccountActivationTime.Location = new System.Drawing.Point(49, 60);
            this.dtp_AccountActivationTime.Name = "dtp_AccountActivationTime";
            this.dtp_AccountActivationTime.ShowUpDown = true;
            this.dtp_AccountActivationTime.Size = new System.Drawing.Size(138, 22);
            this.dtp_AccountActivationTime.TabIndex = 53;
            // 
            // dtp_AccountActivationDate
            // 
            this.dtp_AccountActivationDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_AccountActivationDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_AccountActivationDate.Location = new System.Drawing.Point(49, 32);
            this.dtp_AccountActivationDate.Name = "dtp_AccountActivationDate";
            this.dtp_AccountActivationDate.Size = new System.Drawing.Size(138, 22);
            this.dtp_AccountActivationDate.TabIndex = 52;
            // 
            // lb_closuretime
            // 
            this.lb_closuretime.AutoSize = true;
            this.lb_closuretime.Location = new System.Drawing.Point(141, 13);
            this.lb_closuretime.Name = "lb_closuretime";
            this.lb_closuretime.Size = new System.Drawing.Size(64, 16);
            this.lb_closuretime.TabIndex = 57;
            this.lb_closuretime.Text = "              ";
            // 
            // dtp_AccountClosureTime
            // 
            this.dtp_AccountClosureTime.CustomFormat = "HH:mm:ss";
            this.dtp_AccountClosureTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_AccountClosureTime.Location = new System.Drawing.Point(49, 65);
            this.dtp_AccountClosureTime.Name = "dtp_AccountClosureTime";
            this.dtp_AccountClosureTime.ShowUpDown = true;
            this.dtp_AccountClosureTime.Size = new System.Drawing.Size(138, 22);
            this.dtp_AccountClosureTime.TabIndex = 55;
            // 
            // dtp_AccountClosureDate
            // 
            this.dtp_AccountClosureDate.CustomFormat = "yyyy-MM-dd";
            this.dtp_AccountClosureDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_AccountClosureDate.Location = new System.Drawing.Point(49, 37);
            this.dtp_AccountClosureDate.Name = "dtp_AccountClosureDate";
            this.dtp_AccountClosureDate.Size = new System.Drawing.Size(138, 22);
            this.dtp_AccountClosureDate.TabIndex = 54;
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabControl2.Controls.Add(this.tab_AccountInfo);
            this.tabControl2.Controls.Add(this.tab_Array);
            this.tabControl2.Controls.Add(this.tab_config);
            this.tabControl2.Controls.Add(this.tab_Method);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(650, 503);
            this.tabControl2.TabIndex = 4;
            // 
            // tab_AccountInfo
            // 
            this.tab_AccountInfo.BackColor = System.Drawing.SystemColors.Control;
            this.tab_AccountInfo.Controls.Add(this.groupBox5);
            this.tab_AccountInfo.Location = new System.Drawing.Point(4, 28);
            this.tab_AccountInfo.Name = "tab_AccountInfo";
            this.tab_AccountInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AccountInfo.Size = new System.Drawing.Size(642, 471);
            this.tab_AccountInfo.TabIndex = 0;
            this.tab_AccountInfo.Text = "Account info";
            this.tab_AccountInfo.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.gbRight);
            this.groupBox5.Controls.Add(this.pnlLeft);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(3, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(636, 465);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            // 
            // pnlLeft
            // 
            this.pnlLeft.Controls.Add(this.gbAccountClosureTime);
            this.pnlLeft.Controls.Add(this.gbAccountActivationTime);
            this.pnlLeft.Controls.Add(this.gb_currency);
            this.pnlLeft.Controls.Add(this.gb_accountModeAndStatus);
            this.pnlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlLeft.Location = new System.Drawing.Point(3, 18);
            this.pnlLeft.Name = "pnlLeft";
            this.pnlLeft.Size = new System.Drawing.Size(312, 444);
            this.pnlLeft.TabIndex = 5;
            // 
            // gbAccountClosureTime
            // 
            this.gbAccountClosureTime.Controls.Add(this.lb_closuretime);
            this.gbAccountClosureTime.Controls.Add(this.btn_SetAccountClosureTime);
            this.gbAccountClosureTime.Controls.Add(this.dtp_AccountClosureTime);
            this.gbAccountClosureTime.Controls.Add(this.btn_ReadAccountClosureTime);
            this.gbAccountClosureTime.Controls.Add(this.dtp_AccountClosureDate);
            this.gbAccountClosureTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAccountClosureTime.Location = new System.Drawing.Point(0, 327);
            this.gbAccountClosureTime.Name = "gbAccountClosureTime";
            this.gbAccountClosureTime.Size = new System.Drawing.Size(312, 105);
            this.gbAccountClosureTime.TabIndex = 4;
            this.gbAccountClosureTime.TabStop = false;
            this.gbAccountClosureTime.Text = "Account closure time";
            // 
            // tab_Array
            // 
            this.tab_Array.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Array.Controls.Add(this.groupBox6);
            this.tab_Array.Location = new System.Drawing.Point(4, 28);
            this.tab_Array.Name = "tab_Array";
            this.tab_Array.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Array.Size = new System.Drawing.Size(642, 471);
            this.tab_Array.TabIndex = 1;
            this.tab_Array.Text = "Account array";
            this.tab_Array.UseVisualStyleBackColor = true;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.gb_ChargeReferenceList);
            this.groupBox6.Controls.Add(this.gb_creditReferenceList);
            this.groupBox6.Controls.Add(this.gb_CurrentCreditStatus);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Location = new System.Drawing.Point(3, 3);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(636, 465);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // gb_ChargeReferenceList
            // 
            this.gb_ChargeReferenceList.Controls.Add(this.gv_ChargeReferenceList);
            this.gb_ChargeReferenceList.Controls.Add(this.panel8);
            this.gb_ChargeReferenceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ChargeReferenceList.Location = new System.Drawing.Point(3, 308);
            this.gb_ChargeReferenceList.Name = "gb_ChargeReferenceList";
            this.gb_ChargeReferenceList.Size = new System.Drawing.Size(630, 154);
            this.gb_ChargeReferenceList.TabIndex = 21;
            this.gb_ChargeReferenceList.TabStop = false;
            this.gb_ChargeReferenceList.Text = "Charge reference list";
            // 
            // gv_ChargeReferenceList
            // 
            this.gv_ChargeReferenceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ChargeReferenceList.ColumnHeadersHeight = 24;
            this.gv_ChargeReferenceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn2});
            this.gv_ChargeReferenceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ChargeReferenceList.Location = new System.Drawing.Point(3, 18);
            this.gv_ChargeReferenceList.Name = "gv_ChargeReferenceList";
            this.gv_ChargeReferenceList.RowTemplate.Height = 23;
            this.gv_ChargeReferenceList.Size = new System.Drawing.Size(564, 133);
            this.gv_ChargeReferenceList.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn2.FillWeight = 91.90372F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Charge Reference";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btn_DelChargeReferenceList);
            this.panel8.Controls.Add(this.btn_ReadChargeReferenceList);
            this.panel8.Controls.Add(this.btn_SetChargeReferenceList);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(567, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(60, 133);
            this.panel8.TabIndex = 12;
            // 
            // btn_DelChargeReferenceList
            // 
            this.btn_DelChargeReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelChargeReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelChargeReferenceList.Location = new System.Drawing.Point(6, 11);
            this.btn_DelChargeReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelChargeReferenceList.Name = "btn_DelChargeReferenceList";
            this.btn_DelChargeReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_DelChargeReferenceList.TabIndex = 3;
            this.btn_DelChargeReferenceList.Text = "Del";
            this.btn_DelChargeReferenceList.UseVisualStyleBackColor = true;
            this.btn_DelChargeReferenceList.Click += new System.EventHandler(this.btn_DelChargeReferenceList_Click);
            // 
            // btn_ReadChargeReferenceList
            // 
            this.btn_ReadChargeReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadChargeReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadChargeReferenceList.Location = new System.Drawing.Point(6, 47);
            this.btn_ReadChargeReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadChargeReferenceList.Name = "btn_ReadChargeReferenceList";
            this.btn_ReadChargeReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadChargeReferenceList.TabIndex = 0;
            this.btn_ReadChargeReferenceList.Text = "Read";
            this.btn_ReadChargeReferenceList.UseVisualStyleBackColor = true;
            this.btn_ReadChargeReferenceList.Click += new System.EventHandler(this.btn_ReadChargeReferenceList_Click);
            // 
            // btn_SetChargeReferenceList
            // 
            this.btn_SetChargeReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetChargeReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetChargeReferenceList.Location = new System.Drawing.Point(6, 83);
            this.btn_SetChargeReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetChargeReferenceList.Name = "btn_SetChargeReferenceList";
            this.btn_SetChargeReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_SetChargeReferenceList.TabIndex = 2;
            this.btn_SetChargeReferenceList.Text = "Set";
            this.btn_SetChargeReferenceList.UseVisualStyleBackColor = true;
            this.btn_SetChargeReferenceList.Click += new System.EventHandler(this.btn_SetChargeReferenceList_Click);
            // 
            // gb_creditReferenceList
            // 
            this.gb_creditReferenceList.Controls.Add(this.gv_CreditReferenceList);
            this.gb_creditReferenceList.Controls.Add(this.panel7);
            this.gb_creditReferenceList.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_creditReferenceList.Location = new System.Drawing.Point(3, 144);
            this.gb_creditReferenceList.Name = "gb_creditReferenceList";
            this.gb_creditReferenceList.Size = new System.Drawing.Size(630, 164);
            this.gb_creditReferenceList.TabIndex = 19;
            this.gb_creditReferenceList.TabStop = false;
            this.gb_creditReferenceList.Text = "Credit reference list";
            // 
            // gv_CreditReferenceList
            // 
            this.gv_CreditReferenceList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_CreditReferenceList.ColumnHeadersHeight = 24;
            this.gv_CreditReferenceList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.gv_CreditReferenceList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_CreditReferenceList.Location = new System.Drawing.Point(3, 18);
            this.gv_CreditReferenceList.Name = "gv_CreditReferenceList";
            this.gv_CreditReferenceList.RowTemplate.Height = 23;
            this.gv_CreditReferenceList.Size = new System.Drawing.Size(564, 143);
            this.gv_CreditReferenceList.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.FillWeight = 91.90372F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Credit Reference";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btn_DelCreditReferenceList);
            this.panel7.Controls.Add(this.btn_ReadCreditReferenceList);
            this.panel7.Controls.Add(this.btn_SetCreditReferenceList);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(567, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(60, 143);
            this.panel7.TabIndex = 11;
            // 
            // btn_DelCreditReferenceList
            // 
            this.btn_DelCreditReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelCreditReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelCreditReferenceList.Location = new System.Drawing.Point(3, 11);
            this.btn_DelCreditReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelCreditReferenceList.Name = "btn_DelCreditReferenceList";
            this.btn_DelCreditReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_DelCreditReferenceList.TabIndex = 3;
            this.btn_DelCreditReferenceList.Text = "Del";
            this.btn_DelCreditReferenceList.UseVisualStyleBackColor = true;
            this.btn_DelCreditReferenceList.Click += new System.EventHandler(this.btn_DelCreditReferenceList_Click);
            // 
            // btn_ReadCreditReferenceList
            // 
            this.btn_ReadCreditReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCreditReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCreditReferenceList.Location = new System.Drawing.Point(3, 47);
            this.btn_ReadCreditReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCreditReferenceList.Name = "btn_ReadCreditReferenceList";
            this.btn_ReadCreditReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadCreditReferenceList.TabIndex = 0;
            this.btn_ReadCreditReferenceList.Text = "Read";
            this.btn_ReadCreditReferenceList.UseVisualStyleBackColor = true;
            this.btn_ReadCreditReferenceList.Click += new System.EventHandler(this.btn_ReadCreditReferenceList_Click);
            // 
            // btn_SetCreditReferenceList
            // 
            this.btn_SetCreditReferenceList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCreditReferenceList.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCreditReferenceList.Location = new System.Drawing.Point(3, 83);
            this.btn_SetCreditReferenceList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCreditReferenceList.Name = "btn_SetCreditReferenceList";
            this.btn_SetCreditReferenceList.Size = new System.Drawing.Size(50, 26);
            this.btn_SetCreditReferenceList.TabIndex = 2;
            this.btn_SetCreditReferenceList.Text = "Set";
            this.btn_SetCreditReferenceList.UseVisualStyleBackColor = true;
            this.btn_SetCreditReferenceList.Click += new System.EventHandler(this.btn_SetCreditReferenceList_Click);
            // 
            // gb_CurrentCreditStatus
            // 
            this.gb_CurrentCreditStatus.Controls.Add(this.panel6);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus7);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus6);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus5);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus4);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus3);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus2);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus1);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus0);
            this.gb_CurrentCreditStatus.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_CurrentCreditStatus.Location = new System.Drawing.Point(3, 18);
            this.gb_CurrentCreditStatus.Name = "gb_CurrentCreditStatus";
            this.gb_CurrentCreditStatus.Size = new System.Drawing.Size(630, 126);
            this.gb_CurrentCreditStatus.TabIndex = 20;
            this.gb_CurrentCreditStatus.TabStop = false;
            this.gb_CurrentCreditStatus.Text = "Current credit status";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_SetCurrentCreditStatus);
            this.panel6.Controls.Add(this.btn_ReadCurrentCreditStatus);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(567, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(60, 105);
            this.panel6.TabIndex = 10;
            // 
            // btn_SetCurrentCreditStatus
            // 
            this.btn_SetCurrentCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCurrentCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCurrentCreditStatus.Location = new System.Drawing.Point(5, 33);
            this.btn_SetCurrentCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCurrentCreditStatus.Name = "btn_SetCurrentCreditStatus";
            this.btn_SetCurrentCreditStatus.Size = new System.Drawing.Size(50, 26);
            this.btn_SetCurrentCreditStatus.TabIndex = 9;
            this.btn_SetCurrentCreditStatus.Text = "Set";
            this.btn_SetCurrentCreditStatus.UseVisualStyleBackColor = true;
            this.btn_SetCurrentCreditStatus.Click += new System.EventHandler(this.btn_SetCurrentCreditStatus_Click);
            // 
            // btn_ReadCurrentCreditStatus
            // 
            this.btn_ReadCurrentCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCurrentCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCurrentCreditStatus.Location = new System.Drawing.Point(5, 5);
            this.btn_ReadCurrentCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCurrentCreditStatus.Name = "btn_ReadCurrentCreditStatus";
            this.btn_ReadCurrentCreditStatus.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadCurrentCreditStatus.TabIndex = 8;
            this.btn_ReadCurrentCreditStatus.Text = "Read";
            this.btn_ReadCurrentCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditStatus.Click += new System.EventHandler(this.btn_ReadCurrentCreditStatus_Click);
            // 
            // ckb_CreditStatus7
            // 
            this.ckb_CreditStatus7.AutoSize = true;
            this.ckb_CreditStatus7.Location = new System.Drawing.Point(306, 101);
            this.ckb_CreditStatus7.Name = "ckb_CreditStatus7";
            this.ckb_CreditStatus7.Size = new System.Drawing.Size(80, 20);
            this.ckb_CreditStatus7.TabIndex = 7;
            this.ckb_CreditStatus7.Tag = "7";
            this.ckb_CreditStatus7.Text = "Reserved";
            this.ckb_CreditStatus7.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus6
            // 
            this.ckb_CreditStatus6.AutoSize = true;
            this.ckb_CreditStatus6.Location = new System.Drawing.Point(306, 75);
            this.ckb_CreditStatus6.Name = "ckb_CreditStatus6";
            this.ckb_CreditStatus6.Size = new System.Drawing.Size(101, 20);
            this.ckb_CreditStatus6.TabIndex = 6;
            this.ckb_CreditStatus6.Tag = "6";
            this.ckb_CreditStatus6.Text = "out_of_credit";
            this.ckb_CreditStatus6.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus5
            // 
            this.ckb_CreditStatus5.AutoSize = true;
            this.ckb_CreditStatus5.Location = new System.Drawing.Point(306, 49);
            this.ckb_CreditStatus5.Name = "ckb_CreditStatus5";
            this.ckb_CreditStatus5.Size = new System.Drawing.Size(170, 20);
            this.ckb_CreditStatus5.TabIndex = 5;
            this.ckb_CreditStatus5.Tag = "5";
            this.ckb_CreditStatus5.Text = "selectable_credit_in_use";
            this.ckb_CreditStatus5.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus4
            // 
            this.ckb_CreditStatus4.AutoSize = true;
            this.ckb_CreditStatus4.Location = new System.Drawing.Point(306, 23);
            this.ckb_CreditStatus4.Name = "ckb_CreditStatus4";
            this.ckb_CreditStatus4.Size = new System.Drawing.Size(76, 20);
            this.ckb_CreditStatus4.TabIndex = 4;
            this.ckb_CreditStatus4.Tag = "4";
            this.ckb_CreditStatus4.Text = "selected";
            this.ckb_CreditStatus4.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus3
            // 
            this.ckb_CreditStatus3.AutoSize = true;
            this.ckb_CreditStatus3.Location = new System.Drawing.Point(23, 101);
            this.ckb_CreditStatus3.Name = "ckb_CreditStatus3";
            this.ckb_CreditStatus3.Size = new System.Drawing.Size(157, 20);
            this.ckb_CreditStatus3.TabIndex = 3;
            this.ckb_CreditStatus3.Tag = "3";
            this.ckb_CreditStatus3.Text = "next_credit_selectable";
            this.ckb_CreditStatus3.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus2
            // 
            this.ckb_CreditStatus2.AutoSize = true;
            this.ckb_CreditStatus2.Location = new System.Drawing.Point(23, 75);
            this.ckb_CreditStatus2.Name = "ckb_CreditStatus2";
            this.ckb_CreditStatus2.Size = new System.Drawing.Size(143, 20);
            this.ckb_CreditStatus2.TabIndex = 2;
            this.ckb_CreditStatus2.Tag = "2";
            this.ckb_CreditStatus2.Text = "next_credit_enabled";
            this.ckb_CreditStatus2.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus1
            // 
            this.ckb_CreditStatus1.AutoSize = true;
            this.ckb_CreditStatus1.Location = new System.Drawing.Point(23, 49);
            this.ckb_CreditStatus1.Name = "ckb_CreditStatus1";
            this.ckb_CreditStatus1.Size = new System.Drawing.Size(85, 20);
            this.ckb_CreditStatus1.TabIndex = 1;
            this.ckb_CreditStatus1.Tag = "1";
            this.ckb_CreditStatus1.Text = "low_credit";
            this.ckb_CreditStatus1.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus0
            // 
            this.ckb_CreditStatus0.AutoSize = true;
            this.ckb_CreditStatus0.Location = new System.Drawing.Point(23, 23);
            this.ckb_CreditStatus0.Name = "ckb_CreditStatus0";
            this.ckb_CreditStatus0.Size = new System.Drawing.Size(76, 20);
            this.ckb_CreditStatus0.TabIndex = 0;
            this.ckb_CreditStatus0.Tag = "0";
            this.ckb_CreditStatus0.Text = "in_credit";
            this.ckb_CreditStatus0.UseVisualStyleBackColor = true;
            // 
            // tab_config
            // 
            this.tab_config.Controls.Add(this.panel4);
            this.tab_config.Location = new System.Drawing.Point(4, 28);
            this.tab_config.Name = "tab_config";
            this.tab_config.Size = new System.Drawing.Size(642, 471);
            this.tab_config.TabIndex = 2;
            this.tab_config.Text = "Account config";
            this.tab_config.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.gb_TokenGatewayConfig);
            this.panel4.Controls.Add(this.gb_CreditChargeConfiguration);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(642, 471);
            this.panel4.TabIndex = 24;
            // 
            // gb_TokenGatewayConfig
            // 
            this.gb_TokenGatewayConfig.Controls.Add(this.lv_TokenGatewayConfig);
            this.gb_TokenGatewayConfig.Controls.Add(this.panel9);
            this.gb_TokenGatewayConfig.Controls.Add(this.gb_TokenGatewayConfig_Edit);
            this.gb_TokenGatewayConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_TokenGatewayConfig.Location = new System.Drawing.Point(0, 250);
            this.gb_TokenGatewayConfig.Name = "gb_TokenGatewayConfig";
            this.gb_TokenGatewayConfig.Size = new System.Drawing.Size(642, 221);
            this.gb_TokenGatewayConfig.TabIndex = 23;
            this.gb_TokenGatewayConfig.TabStop = false;
            this.gb_TokenGatewayConfig.Text = "Token gateway configuration";
            // 
            // lv_TokenGatewayConfig
            // 
            this.lv_TokenGatewayConfig.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lv_TokenGatewayConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_TokenGatewayConfig.FullRowSelect = true;
            this.lv_TokenGatewayConfig.GridLines = true;
            this.lv_TokenGatewayConfig.Location = new System.Drawing.Point(3, 18);
            this.lv_TokenGatewayConfig.Name = "lv_TokenGatewayConfig";
            this.lv_TokenGatewayConfig.Size = new System.Drawing.Size(576, 125);
            this.lv_TokenGatewayConfig.TabIndex = 1;
            this.lv_TokenGatewayConfig.UseCompatibleStateImageBehavior = false;
            this.lv_TokenGatewayConfig.View = System.Windows.Forms.View.Details;
            this.lv_TokenGatewayConfig.SelectedIndexChanged += new System.EventHandler(this.lv_TokenGatewayConfig_SelectedIndexChanged);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "ID";
            this.columnHeader5.Width = 44;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Credit reference";
            this.columnHeader6.Width = 135;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Token proportion";
            this.columnHeader7.Width = 125;
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.btn_ReadTokenGatewayConfig);
            this.panel9.Controls.Add(this.btn_SetTokenGatewayConfig);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel9.Location = new System.Drawing.Point(579, 18);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(60, 125);
            this.panel9.TabIndex = 7;
            // 
            // btn_ReadTokenGatewayConfig
            // 
            this.btn_ReadTokenGatewayConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTokenGatewayConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTokenGatewayConfig.Location = new System.Drawing.Point(5, 17);
            this.btn_ReadTokenGatewayConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTokenGatewayConfig.Name = "btn_ReadTokenGatewayConfig";
            this.btn_ReadTokenGatewayConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadTokenGatewayConfig.TabIndex = 10;
            this.btn_ReadTokenGatewayConfig.Text = "Read";
            this.btn_ReadTokenGatewayConfig.UseVisualStyleBackColor = true;
            this.btn_ReadTokenGatewayConfig.Click += new System.EventHandler(this.btn_ReadTokenGatewayConfig_Click);
            // 
            // btn_SetTokenGatewayConfig
            // 
            this.btn_SetTokenGatewayConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTokenGatewayConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTokenGatewayConfig.Location = new System.Drawing.Point(5, 53);
            this.btn_SetTokenGatewayConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTokenGatewayConfig.Name = "btn_SetTokenGatewayConfig";
            this.btn_SetTokenGatewayConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_SetTokenGatewayConfig.TabIndex = 11;
            this.btn_SetTokenGatewayConfig.Text = "Set";
            this.btn_SetTokenGatewayConfig.UseVisualStyleBackColor = true;
            this.btn_SetTokenGatewayConfig.Click += new System.EventHandler(this.btn_SetTokenGatewayConfig_Click);
            // 
            // gb_TokenGatewayConfig_Edit
            // 
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.btn_ModifyTokenGatewayConfig);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.txtOBISCreditReference);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.btn_AddTokenGatewayConfig);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.btn_DelTokenProportionConfig);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.lb_Creditreference);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.tb_TokenProportion);
            this.gb_TokenGatewayConfig_Edit.Controls.Add(this.lb_TokenProportion);
            this.gb_TokenGatewayConfig_Edit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_TokenGatewayConfig_Edit.Location = new System.Drawing.Point(3, 143);
            this.gb_TokenGatewayConfig_Edit.Name = "gb_TokenGatewayConfig_Edit";
            this.gb_TokenGatewayConfig_Edit.Size = new System.Drawing.Size(636, 75);
            this.gb_TokenGatewayConfig_Edit.TabIndex = 6;
            this.gb_TokenGatewayConfig_Edit.TabStop = false;
            this.gb_TokenGatewayConfig_Edit.Enter += new System.EventHandler(this.groupBox11_Enter);
            // 
            // btn_ModifyTokenGatewayConfig
            // 
            this.btn_ModifyTokenGatewayConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ModifyTokenGatewayConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ModifyTokenGatewayConfig.Location = new System.Drawing.Point(368, 25);
            this.btn_ModifyTokenGatewayConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ModifyTokenGatewayConfig.Name = "btn_ModifyTokenGatewayConfig";
            this.btn_ModifyTokenGatewayConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_ModifyTokenGatewayConfig.TabIndex = 13;
            this.btn_ModifyTokenGatewayConfig.Text = "Modify";
            this.btn_ModifyTokenGatewayConfig.UseVisualStyleBackColor = true;
            this.btn_ModifyTokenGatewayConfig.Click += new System.EventHandler(this.btn_ModifyTokenGatewayConfig_Click);
            // 
            // txtOBISCreditReference
            // 
            this.txtOBISCreditReference.AllowInternalTab = true;
            this.txtOBISCreditReference.AutoHeight = true;
            this.txtOBISCreditReference.BackColor = System.Drawing.SystemColors.Window;
            this.txtOBISCreditReference.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOBISCreditReference.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOBISCreditReference.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOBISCreditReference.IsHex = false;
            this.txtOBISCreditReference.Location = new System.Drawing.Point(111, 15);
            this.txtOBISCreditReference.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOBISCreditReference.MinimumSize = new System.Drawing.Size(152, 22);
            this.txtOBISCreditReference.Name = "txtOBISCreditReference";
            this.txtOBISCreditReference.ReadOnly = false;
            this.txtOBISCreditReference.Size = new System.Drawing.Size(189, 22);
            this.txtOBISCreditReference.TabIndex = 12;
            this.txtOBISCreditReference.Text = ".....";
            this.txtOBISCreditReference.Value = ".....";
            // 
            // btn_AddTokenGatewayConfig
            // 
            this.btn_AddTokenGatewayConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddTokenGatewayConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddTokenGatewayConfig.Location = new System.Drawing.Point(312, 25);
            this.btn_AddTokenGatewayConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddTokenGatewayConfig.Name = "btn_AddTokenGatewayConfig";
            this.btn_AddTokenGatewayConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_AddTokenGatewayConfig.TabIndex = 7;
            this.btn_AddTokenGatewayConfig.Text = "Add";
            this.btn_AddTokenGatewayConfig.UseVisualStyleBackColor = true;
            this.btn_AddTokenGatewayConfig.Click += new System.EventHandler(this.btn_AddTokenGatewayConfig_Click);
            // 
            // btn_DelTokenProportionConfig
            // 
            this.btn_DelTokenProportionConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelTokenProportionConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelTokenProportionConfig.Location = new System.Drawing.Point(426, 25);
            this.btn_DelTokenProportionConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelTokenProportionConfig.Name = "btn_DelTokenProportionConfig";
            this.btn_DelTokenProportionConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_DelTokenProportionConfig.TabIndex = 6;
            this.btn_DelTokenProportionConfig.Text = "Del";
            this.btn_DelTokenProportionConfig.UseVisualStyleBackColor = true;
            this.btn_DelTokenProportionConfig.Click += new System.EventHandler(this.btn_DelTokenProportionConfig_Click);
            // 
            // lb_Creditreference
            // 
            this.lb_Creditreference.AutoSize = true;
            this.lb_Creditreference.Location = new System.Drawing.Point(6, 18);
            this.lb_Creditreference.Name = "lb_Creditreference";
            this.lb_Creditreference.Size = new System.Drawing.Size(99, 16);
            this.lb_Creditreference.TabIndex = 2;
            this.lb_Creditreference.Text = "Credit reference";
            // 
            // tb_TokenProportion
            // 
            this.tb_TokenProportion.Location = new System.Drawing.Point(111, 43);
            this.tb_TokenProportion.Name = "tb_TokenProportion";
            this.tb_TokenProportion.Size = new System.Drawing.Size(189, 22);
            this.tb_TokenProportion.TabIndex = 5;
            this.tb_TokenProportion.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_TokenProportion_KeyPress);
            // 
            // lb_TokenProportion
            // 
            this.lb_TokenProportion.AutoSize = true;
            this.lb_TokenProportion.Location = new System.Drawing.Point(6, 46);
            this.lb_TokenProportion.Name = "lb_TokenProportion";
            this.lb_TokenProportion.Size = new System.Drawing.Size(103, 16);
            this.lb_TokenProportion.TabIndex = 4;
            this.lb_TokenProportion.Text = "Token proportion";
            // 
            // gb_CreditChargeConfiguration
            // 
            this.gb_CreditChargeConfiguration.Controls.Add(this.lv_CreditChargeConfiguration);
            this.gb_CreditChargeConfiguration.Controls.Add(this.panel2);
            this.gb_CreditChargeConfiguration.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_CreditChargeConfiguration.Location = new System.Drawing.Point(0, 0);
            this.gb_CreditChargeConfiguration.Name = "gb_CreditChargeConfiguration";
            this.gb_CreditChargeConfiguration.Size = new System.Drawing.Size(642, 250);
            this.gb_CreditChargeConfiguration.TabIndex = 22;
            this.gb_CreditChargeConfiguration.TabStop = false;
            this.gb_CreditChargeConfiguration.Text = "Credit and charge configuration";
            // 
            // lv_CreditChargeConfiguration
            // 
            this.lv_CreditChargeConfiguration.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lv_CreditChargeConfiguration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CreditChargeConfiguration.FullRowSelect = true;
            this.lv_CreditChargeConfiguration.GridLines = true;
            this.lv_CreditChargeConfiguration.HideSelection = false;
            this.lv_CreditChargeConfiguration.Location = new System.Drawing.Point(3, 18);
            this.lv_CreditChargeConfiguration.Name = "lv_CreditChargeConfiguration";
            this.lv_CreditChargeConfiguration.Size = new System.Drawing.Size(576, 229);
            this.lv_CreditChargeConfiguration.TabIndex = 0;
            this.lv_CreditChargeConfiguration.UseCompatibleStateImageBehavior = false;
            this.lv_CreditChargeConfiguration.View = System.Windows.Forms.View.Details;
            this.lv_CreditChargeConfiguration.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lv_CreditChargeConfiguration_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Credit reference";
            this.columnHeader2.Width = 134;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Charge reference";
            this.columnHeader3.Width = 122;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Collection";
            this.columnHeader4.Width = 220;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_ModifyChargeCreditConfig);
            this.panel2.Controls.Add(this.btn_SetCreditChargeConfiguration);
            this.panel2.Controls.Add(this.btn_ReadCreditChargeConfiguration);
            this.panel2.Controls.Add(this.btn_DelCreditChargeConfiguration);
            this.panel2.Controls.Add(this.btn_AddCreditChargeConfiguration);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(579, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(60, 229);
            this.panel2.TabIndex = 1;
            this.panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.panel2_Paint);
            // 
            // btn_ModifyChargeCreditConfig
            // 
            this.btn_ModifyChargeCreditConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ModifyChargeCreditConfig.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ModifyChargeCreditConfig.Location = new System.Drawing.Point(7, 45);
            this.btn_ModifyChargeCreditConfig.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ModifyChargeCreditConfig.Name = "btn_ModifyChargeCreditConfig";
            this.btn_ModifyChargeCreditConfig.Size = new System.Drawing.Size(50, 26);
            this.btn_ModifyChargeCreditConfig.TabIndex = 10;
            this.btn_ModifyChargeCreditConfig.Text = "Modify";
            this.btn_ModifyChargeCreditConfig.UseVisualStyleBackColor = true;
            this.btn_ModifyChargeCreditConfig.Click += new System.EventHandler(this.btn_ModifyChargeCreditConfig_Click);
            // 
            // btn_SetCreditChargeConfiguration
            // 
            this.btn_SetCreditChargeConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCreditChargeConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCreditChargeConfiguration.Location = new System.Drawing.Point(7, 168);
            this.btn_SetCreditChargeConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCreditChargeConfiguration.Name = "btn_SetCreditChargeConfiguration";
            this.btn_SetCreditChargeConfiguration.Size = new System.Drawing.Size(50, 26);
            this.btn_SetCreditChargeConfiguration.TabIndex = 9;
            this.btn_SetCreditChargeConfiguration.Text = "Set";
            this.btn_SetCreditChargeConfiguration.UseVisualStyleBackColor = true;
            this.btn_SetCreditChargeConfiguration.Click += new System.EventHandler(this.btn_SetCreditChargeConfiguration_Click);
            // 
            // btn_ReadCreditChargeConfiguration
            // 
            this.btn_ReadCreditChargeConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCreditChargeConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCreditChargeConfiguration.Location = new System.Drawing.Point(7, 132);
            this.btn_ReadCreditChargeConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCreditChargeConfiguration.Name = "btn_ReadCreditChargeConfiguration";
            this.btn_ReadCreditChargeConfiguration.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadCreditChargeConfiguration.TabIndex = 8;
            this.btn_ReadCreditChargeConfiguration.Text = "Read";
            this.btn_ReadCreditChargeConfiguration.UseVisualStyleBackColor = true;
            this.btn_ReadCreditChargeConfiguration.Click += new System.EventHandler(this.btn_ReadCreditChargeConfiguration_Click);
            // 
            // btn_DelCreditChargeConfiguration
            // 
            this.btn_DelCreditChargeConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelCreditChargeConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelCreditChargeConfiguration.Location = new System.Drawing.Point(7, 81);
            this.btn_DelCreditChargeConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelCreditChargeConfiguration.Name = "btn_DelCreditChargeConfiguration";
            this.btn_DelCreditChargeConfiguration.Size = new System.Drawing.Size(50, 26);
            this.btn_DelCreditChargeConfiguration.TabIndex = 7;
            this.btn_DelCreditChargeConfiguration.Text = "Del";
            this.btn_DelCreditChargeConfiguration.UseVisualStyleBackColor = true;
            this.btn_DelCreditChargeConfiguration.Click += new System.EventHandler(this.btn_DelCreditChargeConfiguration_Click);
            // 
            // btn_AddCreditChargeConfiguration
            // 
            this.btn_AddCreditChargeConfiguration.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddCreditChargeConfiguration.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddCreditChargeConfiguration.Location = new System.Drawing.Point(7, 9);
            this.btn_AddCreditChargeConfiguration.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddCreditChargeConfiguration.Name = "btn_AddCreditChargeConfiguration";
            this.btn_AddCreditChargeConfiguration.Size = new System.Drawing.Size(50, 26);
            this.btn_AddCreditChargeConfiguration.TabIndex = 6;
            this.btn_AddCreditChargeConfiguration.Text = "Add";
            this.btn_AddCreditChargeConfiguration.UseVisualStyleBackColor = true;
            this.btn_AddCreditChargeConfiguration.Click += new System.EventHandler(this.btn_AddCreditChargeConfiguration_Click);
            // 
            // tab_Method
            // 
            this.tab_Method.Controls.Add(this.panel5);
            this.tab_Method.Location = new System.Drawing.Point(4, 28);
            this.tab_Method.Name = "tab_Method";
            this.tab_Method.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Method.Size = new System.Drawing.Size(642, 471);
            this.tab_Method.TabIndex = 3;
            this.tab_Method.Text = "Method";
            this.tab_Method.UseVisualStyleBackColor = true;
            // 
            // panel5
            // 
            this.panel5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel5.Controls.Add(this.btn_ResetAccount);
            this.panel5.Controls.Add(this.btn_CloseAccount);
            this.panel5.Controls.Add(this.btn_ActivateAccount);
            this.panel5.Location = new System.Drawing.Point(81, 32);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(468, 323);
            this.panel5.TabIndex = 0;
            // 
            // btn_ResetAccount
            // 
            this.btn_ResetAccount.Location = new System.Drawing.Point(156, 231);
            this.btn_ResetAccount.Name = "btn_ResetAccount";
            this.btn_ResetAccount.Size = new System.Drawing.Size(163, 31);
            this.btn_ResetAccount.TabIndex = 2;
            this.btn_ResetAccount.Text = "Reset_account";
            this.btn_ResetAccount.UseVisualStyleBackColor = true;
            this.btn_ResetAccount.Click += new System.EventHandler(this.btn_ResetAccount_Click);
            // 
            // btn_CloseAccount
            // 
            this.btn_CloseAccount.Location = new System.Drawing.Point(156, 141);
            this.btn_CloseAccount.Name = "btn_CloseAccount";
            this.btn_CloseAccount.Size = new System.Drawing.Size(163, 33);
            this.btn_CloseAccount.TabIndex = 1;
            this.btn_CloseAccount.Text = "Close_account";
            this.btn_CloseAccount.UseVisualStyleBackColor = true;
            this.btn_CloseAccount.Click += new System.EventHandler(this.btn_CloseAccount_Click);
            // 
            // btn_ActivateAccount
            // 
            this.btn_ActivateAccount.Location = new System.Drawing.Point(156, 53);
            this.btn_ActivateAccount.Name = "btn_ActivateAccount";
            this.btn_ActivateAccount.Size = new System.Drawing.Size(163, 34);
            this.btn_ActivateAccount.TabIndex = 0;
            this.btn_ActivateAccount.Text = "Activate_account";
            this.btn_ActivateAccount.UseVisualStyleBackColor = true;
            this.btn_ActivateAccount.Click += new System.EventHandler(this.btn_ActivateAccount_Click);
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.tabControl2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 503);
            this.panel3.TabIndex = 5;
            // 
            // AccountForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 549);
            this.Controls.Add(this.panel3);
            this.Name = "AccountForm";
            this.Text = "AccountForm";
            this.Load += new System.EventHandler(this.AccountForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gb_accountModeAndStatus.ResumeLayout(false);
            this.gb_accountModeAndStatus.PerformLayout();
            this.gbRight.ResumeLayout(false);
            this.gbmaxprovisionperiod.ResumeLayout(false);
            this.gbmaxprovisionperiod.PerformLayout();
            this.gbMaxprovision.ResumeLayout(false);
            this.gbMaxprovision.PerformLayout();
            this.gbNextcreditavaliablethreshold.ResumeLayout(false);
            this.gbNextcreditavaliablethreshold.PerformLayout();
            this.gbLowcreditthreshold.ResumeLayout(false);
            this.gbLowcreditthreshold.PerformLayout();
            this.gbAggregateddebt.ResumeLayout(false);
            this.gbAggregateddebt.PerformLayout();
            this.gbClearancethreshold.ResumeLayout(false);
            this.gbClearancethreshold.PerformLayout();
            this.gbAmounttoclear.ResumeLayout(false);
            this.gbAmounttoclear.PerformLayout();
            this.gbavailableCredit.ResumeLayout(false);
            this.gbavailableCredit.PerformLayout();
            this.gbcurrentCreditInUse.ResumeLayout(false);
            this.gbcurrentCreditInUse.PerformLayout();
            this.gb_currency.ResumeLayout(false);
            this.gb_currency.PerformLayout();
            this.gbAccountActivationTime.ResumeLayout(false);
            this.gbAccountActivationTime.PerformLayout();
            this.tabControl2.ResumeLayout(false);
            this.tab_AccountInfo.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.pnlLeft.ResumeLayout(false);
            this.gbAccountClosureTime.ResumeLayout(false);
            this.gbAccountClosureTime.PerformLayout();
            this.tab_Array.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.gb_ChargeReferenceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ChargeReferenceList)).EndInit();
            this.panel8.ResumeLayout(false);
            this.gb_creditReferenceList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_CreditReferenceList)).EndInit();
            this.panel7.ResumeLayout(false);
            this.gb_CurrentCreditStatus.ResumeLayout(false);
            this.gb_CurrentCreditStatus.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.tab_config.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gb_TokenGatewayConfig.ResumeLayout(false);
            this.panel9.ResumeLayout(false);
            this.gb_TokenGatewayConfig_Edit.ResumeLayout(false);
            this.gb_TokenGatewayConfig_Edit.PerformLayout();
            this.gb_CreditChargeConfiguration.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tab_Method.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
