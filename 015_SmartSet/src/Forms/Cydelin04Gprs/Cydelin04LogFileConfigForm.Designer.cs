namespace SmartSet.Forms.Cydelin04Gprs
{
    partial class Cydelin04LogFileConfigForm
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
            this.gb_SpLogConfig = new System.Windows.Forms.GroupBox();
            this.nud_SpEarthLoadThre = new System.Windows.Forms.NumericUpDown();
            this.nud_SpLowVolThre = new System.Windows.Forms.NumericUpDown();
            this.nud_SpHighVolThre = new System.Windows.Forms.NumericUpDown();
            this.nud_SpEarthLoadPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_SpCurrRePerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_SpLowVolPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_SpHighVolPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_SpPowerVolPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_SpMagPerTime = new System.Windows.Forms.NumericUpDown();
            this.btn_SpReadEarthLoadThre = new System.Windows.Forms.Button();
            this.btn_SpSetEarthLoadThre = new System.Windows.Forms.Button();
            this.btn_SpReadLowVolThre = new System.Windows.Forms.Button();
            this.btn_SpSetLowVolThre = new System.Windows.Forms.Button();
            this.btn_SpReadHighVolThre = new System.Windows.Forms.Button();
            this.btn_SpSetHighVolThre = new System.Windows.Forms.Button();
            this.btn_SpReadEarthLoadPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetEarthLoadPerTime = new System.Windows.Forms.Button();
            this.btn_SpReadCurrRevPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetCurrRevPerTime = new System.Windows.Forms.Button();
            this.btn_SpReadLowVolPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetLowVolPerTime = new System.Windows.Forms.Button();
            this.btn_SpReadHighVolPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetHighVolPerTime = new System.Windows.Forms.Button();
            this.btn_SpReadPowerOnOffPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetPowerOnOffPerTime = new System.Windows.Forms.Button();
            this.btn_SpReadMagPerTime = new System.Windows.Forms.Button();
            this.btn_SpSetMagPerTime = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_threVolReduL1 = new System.Windows.Forms.Label();
            this.tab_PP = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.num_nud_PpDemandExceedThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpVoltageUnbalanceThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpLowVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpHighVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpVoltageMissThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpPowerOffOnTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpPhaseErrorTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpMagneticTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpNullPointTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpNoPowerTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpCurrentRevTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpVoltageUnbalanceTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpLowVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_PpHighVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.label50 = new System.Windows.Forms.Label();
            this.num_nud_PpVoltageMissTime = new System.Windows.Forms.NumericUpDown();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.gb_PpLogConfig = new System.Windows.Forms.GroupBox();
            this.nud_PpLowVolThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpHighVolThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpHighNeuCurThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpCCShortThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpCurrLmbThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpVolMissThre = new System.Windows.Forms.NumericUpDown();
            this.nud_PpLowVolPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpHighVolPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpPowerOnOffPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpPhaSeqErrorPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpPhasSeqErrPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpHighNeuCurPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpCCShortPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpCurrLmbPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpCurrRevPerTime = new System.Windows.Forms.NumericUpDown();
            this.nud_PpVolMissPerTime = new System.Windows.Forms.NumericUpDown();
            this.label47 = new System.Windows.Forms.Label();
            this.btn_PpReadLowVolThre = new System.Windows.Forms.Button();
            this.btn_PpSetLowVolThre = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.btn_PpReadHighVolThre = new System.Windows.Forms.Button();
            this.btn_PpSetHighVolThre = new System.Windows.Forms.Button();
            this.label43 = new System.Windows.Forms.Label();
            this.btn_PpReadHighNeuCurrThre = new System.Windows.Forms.Button();
            this.btn_PpSetHighNeuCurThre = new System.Windows.Forms.Button();
            this.label41 = new System.Windows.Forms.Label();
            this.btn_PpReadCCShortThre = new System.Windows.Forms.Button();
            this.btn_PpSetCCShortThre = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.btn_PpReadCurrLmbThre = new System.Windows.Forms.Button();
            this.btn_PpSetCurrLmbThre = new System.Windows.Forms.Button();
            this.label37 = new System.Windows.Forms.Label();
            this.btn_PpReadVolMissThre = new System.Windows.Forms.Button();
            this.btn_PpSetVolMissThre = new System.Windows.Forms.Button();
            this.label35 = new System.Windows.Forms.Label();
            this.btn_PpReadLowVolPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetLowVolPerTime = new System.Windows.Forms.Button();
            this.label33 = new System.Windows.Forms.Label();
            this.btn_PpReadHighVolPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetHighVolPerTime = new System.Windows.Forms.Button();
            this.label31 = new System.Windows.Forms.Label();
            this.btn_PpReadPowerOnOffPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetPowerOnOffPerTime = new System.Windows.Forms.Button();
            this.label29 = new System.Windows.Forms.Label();
            this.btn_PpReadPhaseSeqErrorPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetPhaSeqErrPerTime = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.btn_PpReadMagPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetMagPerTime = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.btn_PpReadHigNeuCurrPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetHighNeuCurrPerTime = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.btn_PpReadCCShortPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetCCShortPerTime = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btn_PpReadCurrLmbPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetCurrLmbPerTime = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.btn_PpReadCurrRevPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetCurrRevPerTime = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.btn_PpReadVolMissPerTime = new System.Windows.Forms.Button();
            this.btn_PpSetVolMissPerTime = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.num_nud_SpLowVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpHighVoltageThreshold = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpNullPointTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpNoPowerTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpEnergyReversalTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpLowVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpHighVoltageTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpPowerOffOnTime = new System.Windows.Forms.NumericUpDown();
            this.num_nud_SpeticTime = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.num_nud_SpDemandExceedThreshold = new System.Windows.Forms.NumericUpDown();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_SpLogConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpEarthLoadThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpLowVolThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpHighVolThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpEarthLoadPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpCurrRePerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpLowVolPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpHighVolPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpPowerVolPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpMagPerTime)).BeginInit();
            this.tab_PP.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpDemandExceedThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageUnbalanceThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpLowVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpHighVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageMissThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpPowerOffOnTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpPhaseErrorTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpMagneticTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpNullPointTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpNoPowerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpCurrentRevTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageUnbalanceTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpLowVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpHighVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageMissTime)).BeginInit();
            this.gb_PpLogConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpLowVolThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighVolThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighNeuCurThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCCShortThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrLmbThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpVolMissThre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpLowVolPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighVolPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPowerOnOffPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPhaSeqErrorPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPhasSeqErrPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighNeuCurPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCCShortPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrLmbPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrRevPerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpVolMissPerTime)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpLowVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpHighVoltageThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpNullPointTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpNoPowerTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpEnergyReversalTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpLowVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpHighVoltageTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpPowerOffOnTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpeticTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpDemandExceedThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_PP);
            this.tabControl1.Controls.SetChildIndex(this.tab_PP, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gb_SpLogConfig);
            this.tabPage1.Text = "Log File Configuration";
            // 
            // gb_SpLogConfig
            // 
            this.gb_SpLogConfig.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_SpLogConfig.Controls.Add(this.nud_SpEarthLoadThre);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpLowVolThre);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpHighVolThre);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpEarthLoadPerTime);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpCurrRePerTime);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpLowVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpHighVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpPowerVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.nud_SpMagPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadEarthLoadThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetEarthLoadThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadLowVolThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetLowVolThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadHighVolThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetHighVolThre);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadEarthLoadPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetEarthLoadPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadCurrRevPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetCurrRevPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadLowVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetLowVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadHighVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetHighVolPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadPowerOnOffPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetPowerOnOffPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpReadMagPerTime);
            this.gb_SpLogConfig.Controls.Add(this.btn_SpSetMagPerTime);
            this.gb_SpLogConfig.Controls.Add(this.label15);
            this.gb_SpLogConfig.Controls.Add(this.label13);
            this.gb_SpLogConfig.Controls.Add(this.label11);
            this.gb_SpLogConfig.Controls.Add(this.label9);
            this.gb_SpLogConfig.Controls.Add(this.label7);
            this.gb_SpLogConfig.Controls.Add(this.label5);
            this.gb_SpLogConfig.Controls.Add(this.label3);
            this.gb_SpLogConfig.Controls.Add(this.label1);
            this.gb_SpLogConfig.Controls.Add(this.lb_threVolReduL1);
            this.gb_SpLogConfig.Location = new System.Drawing.Point(555, 12);
            this.gb_SpLogConfig.Name = "gb_SpLogConfig";
            this.gb_SpLogConfig.Size = new System.Drawing.Size(51, 68);
            this.gb_SpLogConfig.TabIndex = 51;
            this.gb_SpLogConfig.TabStop = false;
            this.gb_SpLogConfig.Visible = false;
            // 
            // nud_SpEarthLoadThre
            // 
            this.nud_SpEarthLoadThre.Location = new System.Drawing.Point(286, 299);
            this.nud_SpEarthLoadThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpEarthLoadThre.Name = "nud_SpEarthLoadThre";
            this.nud_SpEarthLoadThre.Size = new System.Drawing.Size(58, 22);
            this.nud_SpEarthLoadThre.TabIndex = 147;
            this.nud_SpEarthLoadThre.Tag = "Earth Load Threshold";
            this.nud_SpEarthLoadThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpLowVolThre
            // 
            this.nud_SpLowVolThre.Location = new System.Drawing.Point(286, 263);
            this.nud_SpLowVolThre.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpLowVolThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpLowVolThre.Name = "nud_SpLowVolThre";
            this.nud_SpLowVolThre.Size = new System.Drawing.Size(58, 22);
            this.nud_SpLowVolThre.TabIndex = 146;
            this.nud_SpLowVolThre.Tag = "Low Voltage Threshold";
            this.nud_SpLowVolThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpHighVolThre
            // 
            this.nud_SpHighVolThre.Location = new System.Drawing.Point(286, 230);
            this.nud_SpHighVolThre.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpHighVolThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpHighVolThre.Name = "nud_SpHighVolThre";
            this.nud_SpHighVolThre.Size = new System.Drawing.Size(58, 22);
            this.nud_SpHighVolThre.TabIndex = 145;
            this.nud_SpHighVolThre.Tag = "High Voltage Threshold";
            this.nud_SpHighVolThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpEarthLoadPerTime
            // 
            this.nud_SpEarthLoadPerTime.Location = new System.Drawing.Point(286, 196);
            this.nud_SpEarthLoadPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpEarthLoadPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpEarthLoadPerTime.Name = "nud_SpEarthLoadPerTime";
            this.nud_SpEarthLoadPerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpEarthLoadPerTime.TabIndex = 144;
            this.nud_SpEarthLoadPerTime.Tag = "Earth Load Persist Time";
            this.nud_SpEarthLoadPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpCurrRePerTime
            // 
            this.nud_SpCurrRePerTime.Location = new System.Drawing.Point(286, 159);
            this.nud_SpCurrRePerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpCurrRePerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpCurrRePerTime.Name = "nud_SpCurrRePerTime";
            this.nud_SpCurrRePerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpCurrRePerTime.TabIndex = 143;
            this.nud_SpCurrRePerTime.Tag = "Current Reversal Persist Time";
            this.nud_SpCurrRePerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpLowVolPerTime
            // 
            this.nud_SpLowVolPerTime.Location = new System.Drawing.Point(286, 128);
            this.nud_SpLowVolPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpLowVolPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpLowVolPerTime.Name = "nud_SpLowVolPerTime";
            this.nud_SpLowVolPerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpLowVolPerTime.TabIndex = 142;
            this.nud_SpLowVolPerTime.Tag = "Low Voltage Persist Time";
            this.nud_SpLowVolPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpHighVolPerTime
            // 
            this.nud_SpHighVolPerTime.Location = new System.Drawing.Point(286, 94);
            this.nud_SpHighVolPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpHighVolPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpHighVolPerTime.Name = "nud_SpHighVolPerTime";
            this.nud_SpHighVolPerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpHighVolPerTime.TabIndex = 141;
            this.nud_SpHighVolPerTime.Tag = "High Voltage Persist Time";
            this.nud_SpHighVolPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpPowerVolPerTime
            // 
            this.nud_SpPowerVolPerTime.Location = new System.Drawing.Point(286, 57);
            this.nud_SpPowerVolPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpPowerVolPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpPowerVolPerTime.Name = "nud_SpPowerVolPerTime";
            this.nud_SpPowerVolPerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpPowerVolPerTime.TabIndex = 140;
            this.nud_SpPowerVolPerTime.Tag = "Power On Off Persist Time";
            this.nud_SpPowerVolPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_SpMagPerTime
            // 
            this.nud_SpMagPerTime.Location = new System.Drawing.Point(286, 21);
            this.nud_SpMagPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_SpMagPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_SpMagPerTime.Name = "nud_SpMagPerTime";
            this.nud_SpMagPerTime.Size = new System.Drawing.Size(58, 22);
            this.nud_SpMagPerTime.TabIndex = 139;
            this.nud_SpMagPerTime.Tag = "magnetic persist time";
            this.nud_SpMagPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btn_SpReadEarthLoadThre
            // 
            this.btn_SpReadEarthLoadThre.Location = new System.Drawing.Point(399, 299);
            this.btn_SpReadEarthLoadThre.Name = "btn_SpReadEarthLoadThre";
            this.btn_SpReadEarthLoadThre.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadEarthLoadThre.TabIndex = 137;
            this.btn_SpReadEarthLoadThre.Text = "Read";
            this.btn_SpReadEarthLoadThre.UseVisualStyleBackColor = true;
            this.btn_SpReadEarthLoadThre.Click += new System.EventHandler(this.btn_SpReadEarthLoadThre_Click);
            // 
            // btn_SpSetEarthLoadThre
            // 
            this.btn_SpSetEarthLoadThre.Location = new System.Drawing.Point(462, 299);
            this.btn_SpSetEarthLoadThre.Name = "btn_SpSetEarthLoadThre";
            this.btn_SpSetEarthLoadThre.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetEarthLoadThre.TabIndex = 138;
            this.btn_SpSetEarthLoadThre.Text = "Set";
            this.btn_SpSetEarthLoadThre.UseVisualStyleBackColor = true;
            this.btn_SpSetEarthLoadThre.Click += new System.EventHandler(this.btn_SpSetEarthLoadThre_Click);
            // 
            // btn_SpReadLowVolThre
            // 
            this.btn_SpReadLowVolThre.Location = new System.Drawing.Point(399, 263);
            this.btn_SpReadLowVolThre.Name = "btn_SpReadLowVolThre";
            this.btn_SpReadLowVolThre.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadLowVolThre.TabIndex = 135;
            this.btn_SpReadLowVolThre.Text = "Read";
            this.btn_SpReadLowVolThre.UseVisualStyleBackColor = true;
            this.btn_SpReadLowVolThre.Click += new System.EventHandler(this.btn_SpReadLowVolThre_Click);
            // 
            // btn_SpSetLowVolThre
            // 
            this.btn_SpSetLowVolThre.Location = new System.Drawing.Point(462, 265);
            this.btn_SpSetLowVolThre.Name = "btn_SpSetLowVolThre";
            this.btn_SpSetLowVolThre.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetLowVolThre.TabIndex = 136;
            this.btn_SpSetLowVolThre.Text = "Set";
            this.btn_SpSetLowVolThre.UseVisualStyleBackColor = true;
            this.btn_SpSetLowVolThre.Click += new System.EventHandler(this.btn_SpSetLowVolThre_Click);
            // 
            // btn_SpReadHighVolThre
            // 
            this.btn_SpReadHighVolThre.Location = new System.Drawing.Point(399, 227);
            this.btn_SpReadHighVolThre.Name = "btn_SpReadHighVolThre";
            this.btn_SpReadHighVolThre.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadHighVolThre.TabIndex = 133;
            this.btn_SpReadHighVolThre.Text = "Read";
            this.btn_SpReadHighVolThre.UseVisualStyleBackColor = true;
            this.btn_SpReadHighVolThre.Click += new System.EventHandler(this.btn_SpReadHighVolThre_Click);
            // 
            // btn_SpSetHighVolThre
            // 
            this.btn_SpSetHighVolThre.Location = new System.Drawing.Point(462, 227);
            this.btn_SpSetHighVolThre.Name = "btn_SpSetHighVolThre";
            this.btn_SpSetHighVolThre.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetHighVolThre.TabIndex = 134;
            this.btn_SpSetHighVolThre.Text = "Set";
            this.btn_SpSetHighVolThre.UseVisualStyleBackColor = true;
            this.btn_SpSetHighVolThre.Click += new System.EventHandler(this.btn_SpSetHighVolThre_Click);
            // 
            // btn_SpReadEarthLoadPerTime
            // 
            this.btn_SpReadEarthLoadPerTime.Location = new System.Drawing.Point(399, 189);
            this.btn_SpReadEarthLoadPerTime.Name = "btn_SpReadEarthLoadPerTime";
            this.btn_SpReadEarthLoadPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadEarthLoadPerTime.TabIndex = 131;
            this.btn_SpReadEarthLoadPerTime.Text = "Read";
            this.btn_SpReadEarthLoadPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadEarthLoadPerTime.Click += new System.EventHandler(this.btn_SpReadEarthLoadPerTime_Click);
            // 
            // btn_SpSetEarthLoadPerTime
            // 
            this.btn_SpSetEarthLoadPerTime.Location = new System.Drawing.Point(462, 189);
            this.btn_SpSetEarthLoadPerTime.Name = "btn_SpSetEarthLoadPerTime";
            this.btn_SpSetEarthLoadPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetEarthLoadPerTime.TabIndex = 132;
            this.btn_SpSetEarthLoadPerTime.Text = "Set";
            this.btn_SpSetEarthLoadPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetEarthLoadPerTime.Click += new System.EventHandler(this.btn_SpSetEarthLoadPerTime_Click);
            // 
            // btn_SpReadCurrRevPerTime
            // 
            this.btn_SpReadCurrRevPerTime.Location = new System.Drawing.Point(399, 154);
            this.btn_SpReadCurrRevPerTime.Name = "btn_SpReadCurrRevPerTime";
            this.btn_SpReadCurrRevPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadCurrRevPerTime.TabIndex = 129;
            this.btn_SpReadCurrRevPerTime.Text = "Read";
            this.btn_SpReadCurrRevPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadCurrRevPerTime.Click += new System.EventHandler(this.btn_SpReadCurrRevPerTime_Click);
            // 
            // btn_SpSetCurrRevPerTime
            // 
            this.btn_SpSetCurrRevPerTime.Location = new System.Drawing.Point(462, 154);
            this.btn_SpSetCurrRevPerTime.Name = "btn_SpSetCurrRevPerTime";
            this.btn_SpSetCurrRevPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetCurrRevPerTime.TabIndex = 130;
            this.btn_SpSetCurrRevPerTime.Text = "Set";
            this.btn_SpSetCurrRevPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetCurrRevPerTime.Click += new System.EventHandler(this.btn_SpSetCurrRevPerTime_Click);
            // 
            // btn_SpReadLowVolPerTime
            // 
            this.btn_SpReadLowVolPerTime.Location = new System.Drawing.Point(399, 121);
            this.btn_SpReadLowVolPerTime.Name = "btn_SpReadLowVolPerTime";
            this.btn_SpReadLowVolPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadLowVolPerTime.TabIndex = 127;
            this.btn_SpReadLowVolPerTime.Text = "Read";
            this.btn_SpReadLowVolPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadLowVolPerTime.Click += new System.EventHandler(this.btn_SpReadLowVolPerTime_Click);
            // 
            // btn_SpSetLowVolPerTime
            // 
            this.btn_SpSetLowVolPerTime.Location = new System.Drawing.Point(462, 121);
            this.btn_SpSetLowVolPerTime.Name = "btn_SpSetLowVolPerTime";
            this.btn_SpSetLowVolPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetLowVolPerTime.TabIndex = 128;
            this.btn_SpSetLowVolPerTime.Text = "Set";
            this.btn_SpSetLowVolPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetLowVolPerTime.Click += new System.EventHandler(this.btn_SpSetLowVolPerTime_Click);
            // 
            // btn_SpReadHighVolPerTime
            // 
            this.btn_SpReadHighVolPerTime.Location = new System.Drawing.Point(399, 92);
            this.btn_SpReadHighVolPerTime.Name = "btn_SpReadHighVolPerTime";
            this.btn_SpReadHighVolPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadHighVolPerTime.TabIndex = 125;
            this.btn_SpReadHighVolPerTime.Text = "Read";
            this.btn_SpReadHighVolPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadHighVolPerTime.Click += new System.EventHandler(this.btn_SpReadHighVolPerTime_Click);
            // 
            // btn_SpSetHighVolPerTime
            // 
            this.btn_SpSetHighVolPerTime.Location = new System.Drawing.Point(462, 89);
            this.btn_SpSetHighVolPerTime.Name = "btn_SpSetHighVolPerTime";
            this.btn_SpSetHighVolPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetHighVolPerTime.TabIndex = 126;
            this.btn_SpSetHighVolPerTime.Text = "Set";
            this.btn_SpSetHighVolPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetHighVolPerTime.Click += new System.EventHandler(this.btn_SpSetHighVolPerTime_Click);
            // 
            // btn_SpReadPowerOnOffPerTime
            // 
            this.btn_SpReadPowerOnOffPerTime.Location = new System.Drawing.Point(399, 56);
            this.btn_SpReadPowerOnOffPerTime.Name = "btn_SpReadPowerOnOffPerTime";
            this.btn_SpReadPowerOnOffPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadPowerOnOffPerTime.TabIndex = 123;
            this.btn_SpReadPowerOnOffPerTime.Text = "Read";
            this.btn_SpReadPowerOnOffPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadPowerOnOffPerTime.Click += new System.EventHandler(this.btn_SpReadPowerOnOffPerTime_Click);
            // 
            // btn_SpSetPowerOnOffPerTime
            // 
            this.btn_SpSetPowerOnOffPerTime.Location = new System.Drawing.Point(462, 57);
            this.btn_SpSetPowerOnOffPerTime.Name = "btn_SpSetPowerOnOffPerTime";
            this.btn_SpSetPowerOnOffPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetPowerOnOffPerTime.TabIndex = 124;
            this.btn_SpSetPowerOnOffPerTime.Text = "Set";
            this.btn_SpSetPowerOnOffPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetPowerOnOffPerTime.Click += new System.EventHandler(this.btn_SpSetPowerOnOffPerTime_Click);
            // 
            // btn_SpReadMagPerTime
            // 
            this.btn_SpReadMagPerTime.Location = new System.Drawing.Point(399, 20);
            this.btn_SpReadMagPerTime.Name = "btn_SpReadMagPerTime";
            this.btn_SpReadMagPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_SpReadMagPerTime.TabIndex = 121;
            this.btn_SpReadMagPerTime.Text = "Read";
            this.btn_SpReadMagPerTime.UseVisualStyleBackColor = true;
            this.btn_SpReadMagPerTime.Click += new System.EventHandler(this.btn_SpReadMagPerTime_Click);
            // 
            // btn_SpSetMagPerTime
            // 
            this.btn_SpSetMagPerTime.Location = new System.Drawing.Point(462, 20);
            this.btn_SpSetMagPerTime.Name = "btn_SpSetMagPerTime";
            this.btn_SpSetMagPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_SpSetMagPerTime.TabIndex = 122;
            this.btn_SpSetMagPerTime.Text = "Set";
            this.btn_SpSetMagPerTime.UseVisualStyleBackColor = true;
            this.btn_SpSetMagPerTime.Click += new System.EventHandler(this.btn_SpSetMagPerTime_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(28, 306);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(171, 16);
            this.label15.TabIndex = 91;
            this.label15.Text = "Earth Load Threshold(1-100)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(28, 265);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(186, 16);
            this.label13.TabIndex = 86;
            this.label13.Text = "Low Voltage Threshold(60-100)";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(28, 230);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(196, 16);
            this.label11.TabIndex = 81;
            this.label11.Text = "High Voltage Threshold(100-150)";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(28, 196);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(195, 16);
            this.label9.TabIndex = 76;
            this.label9.Text = "Earth Load Persist Time(1-900s)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(27, 161);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(227, 16);
            this.label7.TabIndex = 71;
            this.label7.Text = "Current Reversal Persist Time(1-900s)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(203, 16);
            this.label5.TabIndex = 66;
            this.label5.Text = "Low Voltage Persist Time(1-900s)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(27, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(206, 16);
            this.label3.TabIndex = 61;
            this.label3.Text = "High Voltage Persist Time(1-900s)";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(27, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(209, 16);
            this.label1.TabIndex = 56;
            this.label1.Text = "Power On Off Persist Time(1-900s)";
            // 
            // lb_threVolReduL1
            // 
            this.lb_threVolReduL1.AutoSize = true;
            this.lb_threVolReduL1.Location = new System.Drawing.Point(27, 30);
            this.lb_threVolReduL1.Name = "lb_threVolReduL1";
            this.lb_threVolReduL1.Size = new System.Drawing.Size(185, 16);
            this.lb_threVolReduL1.TabIndex = 51;
            this.lb_threVolReduL1.Text = "Magnetic Persist Time(1-900s)";
            // 
            // tab_PP
            // 
            this.tab_PP.AutoScroll = true;
            this.tab_PP.BackColor = System.Drawing.SystemColors.Control;
            this.tab_PP.Controls.Add(this.panel2);
            this.tab_PP.Location = new System.Drawing.Point(4, 25);
            this.tab_PP.Name = "tab_PP";
            this.tab_PP.Size = new System.Drawing.Size(642, 490);
            this.tab_PP.TabIndex = 1;
            this.tab_PP.Text = "Log File Configuration";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Controls.Add(this.gb_PpLogConfig);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 490);
            this.panel2.TabIndex = 54;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.num_nud_PpDemandExceedThreshold);
            this.groupBox2.Controls.Add(this.num_nud_PpVoltageUnbalanceThreshold);
            this.groupBox2.Controls.Add(this.num_nud_PpLowVoltageThreshold);
            this.groupBox2.Controls.Add(this.num_nud_PpHighVoltageThreshold);
            this.groupBox2.Controls.Add(this.num_nud_PpVoltageMissThreshold);
            this.groupBox2.Controls.Add(this.num_nud_PpPowerOffOnTime);
            this.groupBox2.Controls.Add(this.num_nud_PpPhaseErrorTime);
            this.groupBox2.Controls.Add(this.num_nud_PpMagneticTime);
            this.groupBox2.Controls.Add(this.num_nud_PpNullPointTime);
            this.groupBox2.Controls.Add(this.num_nud_PpNoPowerTime);
            this.groupBox2.Controls.Add(this.num_nud_PpCurrentRevTime);
            this.groupBox2.Controls.Add(this.num_nud_PpVoltageUnbalanceTime);
            this.groupBox2.Controls.Add(this.num_nud_PpLowVoltageTime);
            this.groupBox2.Controls.Add(this.num_nud_PpHighVoltageTime);
            this.groupBox2.Controls.Add(this.label50);
            this.groupBox2.Controls.Add(this.num_nud_PpVoltageMissTime);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.label30);
            this.groupBox2.Controls.Add(this.label32);
            this.groupBox2.Controls.Add(this.label34);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Controls.Add(this.label38);
            this.groupBox2.Controls.Add(this.label40);
            this.groupBox2.Controls.Add(this.label42);
            this.groupBox2.Controls.Add(this.label44);
            this.groupBox2.Controls.Add(this.label46);
            this.groupBox2.Controls.Add(this.label48);
            this.groupBox2.Controls.Add(this.label49);
            this.groupBox2.Location = new System.Drawing.Point(29, 49);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(582, 509);
            this.groupBox2.TabIndex = 54;
            this.groupBox2.TabStop = false;
            // 
            // num_nud_PpDemandExceedThreshold
            // 
            this.num_nud_PpDemandExceedThreshold.Location = new System.Drawing.Point(287, 460);
            this.num_nud_PpDemandExceedThreshold.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.num_nud_PpDemandExceedThreshold.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpDemandExceedThreshold.Name = "num_nud_PpDemandExceedThreshold";
            this.num_nud_PpDemandExceedThreshold.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpDemandExceedThreshold.TabIndex = 171;
            this.num_nud_PpDemandExceedThreshold.Tag = "Demand Exceed Threshold";
            this.num_nud_PpDemandExceedThreshold.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // num_nud_PpVoltageUnbalanceThreshold
            // 
            this.num_nud_PpVoltageUnbalanceThreshold.Location = new System.Drawing.Point(287, 428);
            this.num_nud_PpVoltageUnbalanceThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_PpVoltageUnbalanceThreshold.Name = "num_nud_PpVoltageUnbalanceThreshold";
            this.num_nud_PpVoltageUnbalanceThreshold.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpVoltageUnbalanceThreshold.TabIndex = 169;
            this.num_nud_PpVoltageUnbalanceThreshold.Tag = "Voltage Unbalance Threshold";
            this.num_nud_PpVoltageUnbalanceThreshold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_PpLowVoltageThreshold
            // 
            this.num_nud_PpLowVoltageThreshold.Location = new System.Drawing.Point(287, 396);
            this.num_nud_PpLowVoltageThreshold.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.num_nud_PpLowVoltageThreshold.Name = "num_nud_PpLowVoltageThreshold";
            this.num_nud_PpLowVoltageThreshold.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpLowVoltageThreshold.TabIndex = 168;
            this.num_nud_PpLowVoltageThreshold.Tag = "Low Voltage Threshold";
            this.num_nud_PpLowVoltageThreshold.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // num_nud_PpHighVoltageThreshold
            // 
            this.num_nud_PpHighVoltageThreshold.Location = new System.Drawing.Point(287, 364);
            this.num_nud_PpHighVoltageThreshold.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.num_nud_PpHighVoltageThreshold.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.num_nud_PpHighVoltageThreshold.Name = "num_nud_PpHighVoltageThreshold";
            this.num_nud_PpHighVoltageThreshold.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpHighVoltageThreshold.TabIndex = 167;
            this.num_nud_PpHighVoltageThreshold.Tag = "High Voltage Threshold";
            this.num_nud_PpHighVoltageThreshold.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // num_nud_PpVoltageMissThreshold
            // 
            this.num_nud_PpVoltageMissThreshold.Location = new System.Drawing.Point(287, 332);
            this.num_nud_PpVoltageMissThreshold.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpVoltageMissThreshold.Name = "num_nud_PpVoltageMissThreshold";
            this.num_nud_PpVoltageMissThreshold.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpVoltageMissThreshold.TabIndex = 166;
            this.num_nud_PpVoltageMissThreshold.Tag = "Voltage Miss Threshold";
            this.num_nud_PpVoltageMissThreshold.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpPowerOffOnTime
            // 
            this.num_nud_PpPowerOffOnTime.Location = new System.Drawing.Point(287, 300);
            this.num_nud_PpPowerOffOnTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpPowerOffOnTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.num_nud_PpPowerOffOnTime.Name = "num_nud_PpPowerOffOnTime";
            this.num_nud_PpPowerOffOnTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpPowerOffOnTime.TabIndex = 165;
            this.num_nud_PpPowerOffOnTime.Tag = "Power Off On Time";
            this.num_nud_PpPowerOffOnTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpPhaseErrorTime
            // 
            this.num_nud_PpPhaseErrorTime.Location = new System.Drawing.Point(287, 268);
            this.num_nud_PpPhaseErrorTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpPhaseErrorTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpPhaseErrorTime.Name = "num_nud_PpPhaseErrorTime";
            this.num_nud_PpPhaseErrorTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpPhaseErrorTime.TabIndex = 164;
            this.num_nud_PpPhaseErrorTime.Tag = "Phase Error Time";
            this.num_nud_PpPhaseErrorTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpMagneticTime
            // 
            this.num_nud_PpMagneticTime.Location = new System.Drawing.Point(287, 236);
            this.num_nud_PpMagneticTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpMagneticTime.Minimum = new decimal(new int[] { 3, 0, 0, 0 });
            this.num_nud_PpMagneticTime.Name = "num_nud_PpMagneticTime";
            this.num_nud_PpMagneticTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpMagneticTime.TabIndex = 163;
            this.num_nud_PpMagneticTime.Tag = "Magnetic Time";
            this.num_nud_PpMagneticTime.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // num_nud_PpNullPointTime
            // 
            this.num_nud_PpNullPointTime.Location = new System.Drawing.Point(287, 204);
            this.num_nud_PpNullPointTime.Maximum = new decimal(new int[] { 6000, 0, 0, 0 });
            this.num_nud_PpNullPointTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpNullPointTime.Name = "num_nud_PpNullPointTime";
            this.num_nud_PpNullPointTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpNullPointTime.TabIndex = 162;
            this.num_nud_PpNullPointTime.Tag = "Null Point Time";
            this.num_nud_PpNullPointTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpNoPowerTime
            // 
            this.num_nud_PpNoPowerTime.Location = new System.Drawing.Point(287, 172);
            this.num_nud_PpNoPowerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpNoPowerTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpNoPowerTime.Name = "num_nud_PpNoPowerTime";
            this.num_nud_PpNoPowerTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpNoPowerTime.TabIndex = 161;
            this.num_nud_PpNoPowerTime.Tag = "No Power Time";
            this.num_nud_PpNoPowerTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpCurrentRevTime
            // 
            this.num_nud_PpCurrentRevTime.Location = new System.Drawing.Point(287, 140);
            this.num_nud_PpCurrentRevTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpCurrentRevTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpCurrentRevTime.Name = "num_nud_PpCurrentRevTime";
            this.num_nud_PpCurrentRevTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpCurrentRevTime.TabIndex = 160;
            this.num_nud_PpCurrentRevTime.Tag = "Current RevTime";
            this.num_nud_PpCurrentRevTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpVoltageUnbalanceTime
            // 
            this.num_nud_PpVoltageUnbalanceTime.Location = new System.Drawing.Point(287, 108);
            this.num_nud_PpVoltageUnbalanceTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpVoltageUnbalanceTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpVoltageUnbalanceTime.Name = "num_nud_PpVoltageUnbalanceTime";
            this.num_nud_PpVoltageUnbalanceTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpVoltageUnbalanceTime.TabIndex = 159;
            this.num_nud_PpVoltageUnbalanceTime.Tag = "Voltage Unbalance Time";
            this.num_nud_PpVoltageUnbalanceTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpLowVoltageTime
            // 
            this.num_nud_PpLowVoltageTime.Location = new System.Drawing.Point(287, 76);
            this.num_nud_PpLowVoltageTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpLowVoltageTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpLowVoltageTime.Name = "num_nud_PpLowVoltageTime";
            this.num_nud_PpLowVoltageTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpLowVoltageTime.TabIndex = 158;
            this.num_nud_PpLowVoltageTime.Tag = "Low Voltage Time";
            this.num_nud_PpLowVoltageTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // num_nud_PpHighVoltageTime
            // 
            this.num_nud_PpHighVoltageTime.Location = new System.Drawing.Point(287, 44);
            this.num_nud_PpHighVoltageTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpHighVoltageTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpHighVoltageTime.Name = "num_nud_PpHighVoltageTime";
            this.num_nud_PpHighVoltageTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpHighVoltageTime.TabIndex = 157;
            this.num_nud_PpHighVoltageTime.Tag = "High Voltage Time";
            this.num_nud_PpHighVoltageTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(41, 462);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(211, 16);
            this.label50.TabIndex = 151;
            this.label50.Text = "Demand Exceed Threshold(10-120)";
            // 
            // num_nud_PpVoltageMissTime
            // 
            this.num_nud_PpVoltageMissTime.Location = new System.Drawing.Point(287, 12);
            this.num_nud_PpVoltageMissTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_PpVoltageMissTime.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_PpVoltageMissTime.Name = "num_nud_PpVoltageMissTime";
            this.num_nud_PpVoltageMissTime.Size = new System.Drawing.Size(69, 22);
            this.num_nud_PpVoltageMissTime.TabIndex = 156;
            this.num_nud_PpVoltageMissTime.Tag = "Voltage Miss Time";
            this.num_nud_PpVoltageMissTime.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(41, 430);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(217, 16);
            this.label24.TabIndex = 141;
            this.label24.Text = "Voltage Unbalance Threshold(1-100)";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(43, 398);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(186, 16);
            this.label26.TabIndex = 136;
            this.label26.Text = "Low Voltage Threshold(60-100)";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(43, 366);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(189, 16);
            this.label28.TabIndex = 131;
            this.label28.Text = "High Voltage Threshold(60-150)";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(43, 334);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(191, 16);
            this.label30.TabIndex = 126;
            this.label30.Text = "Voltage Miss Threshold(10-100)";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(43, 302);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(164, 16);
            this.label32.TabIndex = 121;
            this.label32.Text = "Power Off On Time(3-900s)";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(43, 270);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(163, 16);
            this.label34.TabIndex = 116;
            this.label34.Text = "Phase Error Time(10-900s)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(43, 238);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(140, 16);
            this.label36.TabIndex = 111;
            this.label36.Text = "Magnetic Time(3-900s)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(43, 206);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(157, 16);
            this.label38.TabIndex = 106;
            this.label38.Text = "Null Point Time(10-6000s)";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(43, 174);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(150, 16);
            this.label40.TabIndex = 101;
            this.label40.Text = "No Power Time(10-900s)";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(43, 142);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(157, 16);
            this.label42.TabIndex = 96;
            this.label42.Text = "Current RevTime(10-900s)";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(43, 110);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(203, 16);
            this.label44.TabIndex = 91;
            this.label44.Text = "Voltage Unbalance Time(10-900s)";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(43, 78);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(165, 16);
            this.label46.TabIndex = 86;
            this.label46.Text = "Low Voltage Time(10-900s)";
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(43, 46);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(168, 16);
            this.label48.TabIndex = 81;
            this.label48.Text = "High Voltage Time(10-900s)";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(43, 14);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(170, 16);
            this.label49.TabIndex = 76;
            this.label49.Text = "Voltage Miss Time(10-900s)";
            // 
            // gb_PpLogConfig
            // 
            this.gb_PpLogConfig.Controls.Add(this.nud_PpLowVolThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpHighVolThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpHighNeuCurThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpCCShortThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpCurrLmbThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpVolMissThre);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpLowVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpHighVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpPowerOnOffPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpPhaSeqErrorPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpPhasSeqErrPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpHighNeuCurPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpCCShortPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpCurrLmbPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpCurrRevPerTime);
            this.gb_PpLogConfig.Controls.Add(this.nud_PpVolMissPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label47);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadLowVolThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetLowVolThre);
            this.gb_PpLogConfig.Controls.Add(this.label45);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadHighVolThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetHighVolThre);
            this.gb_PpLogConfig.Controls.Add(this.label43);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadHighNeuCurrThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetHighNeuCurThre);
            this.gb_PpLogConfig.Controls.Add(this.label41);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadCCShortThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetCCShortThre);
            this.gb_PpLogConfig.Controls.Add(this.label39);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadCurrLmbThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetCurrLmbThre);
            this.gb_PpLogConfig.Controls.Add(this.label37);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadVolMissThre);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetVolMissThre);
            this.gb_PpLogConfig.Controls.Add(this.label35);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadLowVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetLowVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label33);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadHighVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetHighVolPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label31);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadPowerOnOffPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetPowerOnOffPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label29);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadPhaseSeqErrorPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetPhaSeqErrPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label27);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadMagPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetMagPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label25);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadHigNeuCurrPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetHighNeuCurrPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label23);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadCCShortPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetCCShortPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label21);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadCurrLmbPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetCurrLmbPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label19);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadCurrRevPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetCurrRevPerTime);
            this.gb_PpLogConfig.Controls.Add(this.label17);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpReadVolMissPerTime);
            this.gb_PpLogConfig.Controls.Add(this.btn_PpSetVolMissPerTime);
            this.gb_PpLogConfig.Location = new System.Drawing.Point(18, 12);
            this.gb_PpLogConfig.Name = "gb_PpLogConfig";
            this.gb_PpLogConfig.Size = new System.Drawing.Size(535, 25);
            this.gb_PpLogConfig.TabIndex = 53;
            this.gb_PpLogConfig.TabStop = false;
            this.gb_PpLogConfig.Visible = false;
            // 
            // nud_PpLowVolThre
            // 
            this.nud_PpLowVolThre.Location = new System.Drawing.Point(287, 513);
            this.nud_PpLowVolThre.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_PpLowVolThre.Name = "nud_PpLowVolThre";
            this.nud_PpLowVolThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpLowVolThre.TabIndex = 171;
            this.nud_PpLowVolThre.Tag = "Low Voltage Threshold";
            this.nud_PpLowVolThre.Value = new decimal(new int[] { 60, 0, 0, 0 });
            // 
            // nud_PpHighVolThre
            // 
            this.nud_PpHighVolThre.Location = new System.Drawing.Point(287, 481);
            this.nud_PpHighVolThre.Maximum = new decimal(new int[] { 150, 0, 0, 0 });
            this.nud_PpHighVolThre.Minimum = new decimal(new int[] { 100, 0, 0, 0 });
            this.nud_PpHighVolThre.Name = "nud_PpHighVolThre";
            this.nud_PpHighVolThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpHighVolThre.TabIndex = 170;
            this.nud_PpHighVolThre.Tag = "High Voltage Threshold";
            this.nud_PpHighVolThre.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // nud_PpHighNeuCurThre
            // 
            this.nud_PpHighNeuCurThre.Location = new System.Drawing.Point(287, 446);
            this.nud_PpHighNeuCurThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpHighNeuCurThre.Name = "nud_PpHighNeuCurThre";
            this.nud_PpHighNeuCurThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpHighNeuCurThre.TabIndex = 169;
            this.nud_PpHighNeuCurThre.Tag = "High Neutral Current Threshold";
            this.nud_PpHighNeuCurThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpCCShortThre
            // 
            this.nud_PpCCShortThre.Location = new System.Drawing.Point(287, 410);
            this.nud_PpCCShortThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpCCShortThre.Name = "nud_PpCCShortThre";
            this.nud_PpCCShortThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpCCShortThre.TabIndex = 168;
            this.nud_PpCCShortThre.Tag = "CCShort Threshold";
            this.nud_PpCCShortThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpCurrLmbThre
            // 
            this.nud_PpCurrLmbThre.Location = new System.Drawing.Point(287, 377);
            this.nud_PpCurrLmbThre.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_PpCurrLmbThre.Name = "nud_PpCurrLmbThre";
            this.nud_PpCurrLmbThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpCurrLmbThre.TabIndex = 167;
            this.nud_PpCurrLmbThre.Tag = "Current Imbalance Threshold";
            this.nud_PpCurrLmbThre.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // nud_PpVolMissThre
            // 
            this.nud_PpVolMissThre.Location = new System.Drawing.Point(287, 344);
            this.nud_PpVolMissThre.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.nud_PpVolMissThre.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpVolMissThre.Name = "nud_PpVolMissThre";
            this.nud_PpVolMissThre.Size = new System.Drawing.Size(69, 22);
            this.nud_PpVolMissThre.TabIndex = 166;
            this.nud_PpVolMissThre.Tag = "Voltage Miss Threshold";
            this.nud_PpVolMissThre.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpLowVolPerTime
            // 
            this.nud_PpLowVolPerTime.Location = new System.Drawing.Point(287, 311);
            this.nud_PpLowVolPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpLowVolPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpLowVolPerTime.Name = "nud_PpLowVolPerTime";
            this.nud_PpLowVolPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpLowVolPerTime.TabIndex = 165;
            this.nud_PpLowVolPerTime.Tag = "Low Voltage Persist Time";
            this.nud_PpLowVolPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpHighVolPerTime
            // 
            this.nud_PpHighVolPerTime.Location = new System.Drawing.Point(287, 278);
            this.nud_PpHighVolPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpHighVolPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpHighVolPerTime.Name = "nud_PpHighVolPerTime";
            this.nud_PpHighVolPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpHighVolPerTime.TabIndex = 164;
            this.nud_PpHighVolPerTime.Tag = "High Voltage Persist Time";
            this.nud_PpHighVolPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpPowerOnOffPerTime
            // 
            this.nud_PpPowerOnOffPerTime.Location = new System.Drawing.Point(287, 236);
            this.nud_PpPowerOnOffPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpPowerOnOffPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpPowerOnOffPerTime.Name = "nud_PpPowerOnOffPerTime";
            this.nud_PpPowerOnOffPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpPowerOnOffPerTime.TabIndex = 163;
            this.nud_PpPowerOnOffPerTime.Tag = "Power On Off Persist Time";
            this.nud_PpPowerOnOffPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpPhaSeqErrorPerTime
            // 
            this.nud_PpPhaSeqErrorPerTime.Location = new System.Drawing.Point(287, 207);
            this.nud_PpPhaSeqErrorPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpPhaSeqErrorPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpPhaSeqErrorPerTime.Name = "nud_PpPhaSeqErrorPerTime";
            this.nud_PpPhaSeqErrorPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpPhaSeqErrorPerTime.TabIndex = 162;
            this.nud_PpPhaSeqErrorPerTime.Tag = "Phase Sequence Error Persist Time";
            this.nud_PpPhaSeqErrorPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpPhasSeqErrPerTime
            // 
            this.nud_PpPhasSeqErrPerTime.Location = new System.Drawing.Point(287, 178);
            this.nud_PpPhasSeqErrPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpPhasSeqErrPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpPhasSeqErrPerTime.Name = "nud_PpPhasSeqErrPerTime";
            this.nud_PpPhasSeqErrPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpPhasSeqErrPerTime.TabIndex = 161;
            this.nud_PpPhasSeqErrPerTime.Tag = "Magnetic Persist Time";
            this.nud_PpPhasSeqErrPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpHighNeuCurPerTime
            // 
            this.nud_PpHighNeuCurPerTime.Location = new System.Drawing.Point(287, 149);
            this.nud_PpHighNeuCurPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpHighNeuCurPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpHighNeuCurPerTime.Name = "nud_PpHighNeuCurPerTime";
            this.nud_PpHighNeuCurPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpHighNeuCurPerTime.TabIndex = 160;
            this.nud_PpHighNeuCurPerTime.Tag = "High Neutral Current Persist Time";
            this.nud_PpHighNeuCurPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpCCShortPerTime
            // 
            this.nud_PpCCShortPerTime.Location = new System.Drawing.Point(287, 108);
            this.nud_PpCCShortPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpCCShortPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpCCShortPerTime.Name = "nud_PpCCShortPerTime";
            this.nud_PpCCShortPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpCCShortPerTime.TabIndex = 159;
            this.nud_PpCCShortPerTime.Tag = "CCShort Persist Time";
            this.nud_PpCCShortPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpCurrLmbPerTime
            // 
            this.nud_PpCurrLmbPerTime.Location = new System.Drawing.Point(287, 76);
            this.nud_PpCurrLmbPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpCurrLmbPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpCurrLmbPerTime.Name = "nud_PpCurrLmbPerTime";
            this.nud_PpCurrLmbPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpCurrLmbPerTime.TabIndex = 158;
            this.nud_PpCurrLmbPerTime.Tag = "Current Imbalance Persist Time";
            this.nud_PpCurrLmbPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpCurrRevPerTime
            // 
            this.nud_PpCurrRevPerTime.Location = new System.Drawing.Point(287, 44);
            this.nud_PpCurrRevPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpCurrRevPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpCurrRevPerTime.Name = "nud_PpCurrRevPerTime";
            this.nud_PpCurrRevPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpCurrRevPerTime.TabIndex = 157;
            this.nud_PpCurrRevPerTime.Tag = "Current Reversal Persist Time";
            this.nud_PpCurrRevPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // nud_PpVolMissPerTime
            // 
            this.nud_PpVolMissPerTime.Location = new System.Drawing.Point(287, 12);
            this.nud_PpVolMissPerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.nud_PpVolMissPerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nud_PpVolMissPerTime.Name = "nud_PpVolMissPerTime";
            this.nud_PpVolMissPerTime.Size = new System.Drawing.Size(69, 22);
            this.nud_PpVolMissPerTime.TabIndex = 156;
            this.nud_PpVolMissPerTime.Tag = "Voltage Miss Persist Time";
            this.nud_PpVolMissPerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(8, 512);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(186, 16);
            this.label47.TabIndex = 151;
            this.label47.Text = "Low Voltage Threshold(60-100)";
            // 
            // btn_PpReadLowVolThre
            // 
            this.btn_PpReadLowVolThre.Location = new System.Drawing.Point(404, 512);
            this.btn_PpReadLowVolThre.Name = "btn_PpReadLowVolThre";
            this.btn_PpReadLowVolThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadLowVolThre.TabIndex = 154;
            this.btn_PpReadLowVolThre.Text = "Read";
            this.btn_PpReadLowVolThre.UseVisualStyleBackColor = true;
            this.btn_PpReadLowVolThre.Click += new System.EventHandler(this.btn_PpReadLowVolThre_Click);
            // 
            // btn_PpSetLowVolThre
            // 
            this.btn_PpSetLowVolThre.Location = new System.Drawing.Point(474, 512);
            this.btn_PpSetLowVolThre.Name = "btn_PpSetLowVolThre";
            this.btn_PpSetLowVolThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetLowVolThre.TabIndex = 155;
            this.btn_PpSetLowVolThre.Text = "Set";
            this.btn_PpSetLowVolThre.UseVisualStyleBackColor = true;
            this.btn_PpSetLowVolThre.Click += new System.EventHandler(this.btn_PpSetLowVolThre_Click);
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(6, 483);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(196, 16);
            this.label45.TabIndex = 146;
            this.label45.Text = "High Voltage Threshold(100-150)";
            // 
            // btn_PpReadHighVolThre
            // 
            this.btn_PpReadHighVolThre.Location = new System.Drawing.Point(404, 480);
            this.btn_PpReadHighVolThre.Name = "btn_PpReadHighVolThre";
            this.btn_PpReadHighVolThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadHighVolThre.TabIndex = 149;
            this.btn_PpReadHighVolThre.Text = "Read";
            this.btn_PpReadHighVolThre.UseVisualStyleBackColor = true;
            this.btn_PpReadHighVolThre.Click += new System.EventHandler(this.btn_PpReadHighVolThre_Click);
            // 
            // btn_PpSetHighVolThre
            // 
            this.btn_PpSetHighVolThre.Location = new System.Drawing.Point(474, 480);
            this.btn_PpSetHighVolThre.Name = "btn_PpSetHighVolThre";
            this.btn_PpSetHighVolThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetHighVolThre.TabIndex = 150;
            this.btn_PpSetHighVolThre.Text = "Set";
            this.btn_PpSetHighVolThre.UseVisualStyleBackColor = true;
            this.btn_PpSetHighVolThre.Click += new System.EventHandler(this.btn_PpSetHighVolThre_Click);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(8, 451);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(225, 16);
            this.label43.TabIndex = 141;
            this.label43.Text = "High Neutral Current Threshold(1-100)";
            // 
            // btn_PpReadHighNeuCurrThre
            // 
            this.btn_PpReadHighNeuCurrThre.Location = new System.Drawing.Point(404, 445);
            this.btn_PpReadHighNeuCurrThre.Name = "btn_PpReadHighNeuCurrThre";
            this.btn_PpReadHighNeuCurrThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadHighNeuCurrThre.TabIndex = 144;
            this.btn_PpReadHighNeuCurrThre.Text = "Read";
            this.btn_PpReadHighNeuCurrThre.UseVisualStyleBackColor = true;
            this.btn_PpReadHighNeuCurrThre.Click += new System.EventHandler(this.btn_PpReadHighNeuCurrThre_Click);
            // 
            // btn_PpSetHighNeuCurThre
            // 
            this.btn_PpSetHighNeuCurThre.Location = new System.Drawing.Point(474, 444);
            this.btn_PpSetHighNeuCurThre.Name = "btn_PpSetHighNeuCurThre";
            this.btn_PpSetHighNeuCurThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetHighNeuCurThre.TabIndex = 145;
            this.btn_PpSetHighNeuCurThre.Text = "Set";
            this.btn_PpSetHighNeuCurThre.UseVisualStyleBackColor = true;
            this.btn_PpSetHighNeuCurThre.Click += new System.EventHandler(this.btn_PpSetHighNeuCurThre_Click);
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(8, 416);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(157, 16);
            this.label41.TabIndex = 136;
            this.label41.Text = "CCShort Threshold(1-100)";
            // 
            // btn_PpReadCCShortThre
            // 
            this.btn_PpReadCCShortThre.Location = new System.Drawing.Point(404, 409);
            this.btn_PpReadCCShortThre.Name = "btn_PpReadCCShortThre";
            this.btn_PpReadCCShortThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadCCShortThre.TabIndex = 139;
            this.btn_PpReadCCShortThre.Text = "Read";
            this.btn_PpReadCCShortThre.UseVisualStyleBackColor = true;
            this.btn_PpReadCCShortThre.Click += new System.EventHandler(this.btn_PpReadCCShortThre_Click);
            // 
            // btn_PpSetCCShortThre
            // 
            this.btn_PpSetCCShortThre.Location = new System.Drawing.Point(474, 409);
            this.btn_PpSetCCShortThre.Name = "btn_PpSetCCShortThre";
            this.btn_PpSetCCShortThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetCCShortThre.TabIndex = 140;
            this.btn_PpSetCCShortThre.Text = "Set";
            this.btn_PpSetCCShortThre.UseVisualStyleBackColor = true;
            this.btn_PpSetCCShortThre.Click += new System.EventHandler(this.btn_PpSetCCShortThre_Click);
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(8, 383);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(220, 16);
            this.label39.TabIndex = 131;
            this.label39.Text = "Current Imbalance Threshold(10-100)";
            // 
            // btn_PpReadCurrLmbThre
            // 
            this.btn_PpReadCurrLmbThre.Location = new System.Drawing.Point(404, 376);
            this.btn_PpReadCurrLmbThre.Name = "btn_PpReadCurrLmbThre";
            this.btn_PpReadCurrLmbThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadCurrLmbThre.TabIndex = 134;
            this.btn_PpReadCurrLmbThre.Text = "Read";
            this.btn_PpReadCurrLmbThre.UseVisualStyleBackColor = true;
            this.btn_PpReadCurrLmbThre.Click += new System.EventHandler(this.btn_PpReadCurrLmbThre_Click);
            // 
            // btn_PpSetCurrLmbThre
            // 
            this.btn_PpSetCurrLmbThre.Location = new System.Drawing.Point(474, 376);
            this.btn_PpSetCurrLmbThre.Name = "btn_PpSetCurrLmbThre";
            this.btn_PpSetCurrLmbThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetCurrLmbThre.TabIndex = 135;
            this.btn_PpSetCurrLmbThre.Text = "Set";
            this.btn_PpSetCurrLmbThre.UseVisualStyleBackColor = true;
            this.btn_PpSetCurrLmbThre.Click += new System.EventHandler(this.btn_PpSetCurrLmbThre_Click);
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(10, 350);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(177, 16);
            this.label37.TabIndex = 126;
            this.label37.Text = "Voltage Miss Threshold(1-60)";
            // 
            // btn_PpReadVolMissThre
            // 
            this.btn_PpReadVolMissThre.Location = new System.Drawing.Point(404, 343);
            this.btn_PpReadVolMissThre.Name = "btn_PpReadVolMissThre";
            this.btn_PpReadVolMissThre.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadVolMissThre.TabIndex = 129;
            this.btn_PpReadVolMissThre.Text = "Read";
            this.btn_PpReadVolMissThre.UseVisualStyleBackColor = true;
            this.btn_PpReadVolMissThre.Click += new System.EventHandler(this.btn_PpReadVolMissThre_Click);
            // 
            // btn_PpSetVolMissThre
            // 
            this.btn_PpSetVolMissThre.Location = new System.Drawing.Point(475, 343);
            this.btn_PpSetVolMissThre.Name = "btn_PpSetVolMissThre";
            this.btn_PpSetVolMissThre.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetVolMissThre.TabIndex = 130;
            this.btn_PpSetVolMissThre.Text = "Set";
            this.btn_PpSetVolMissThre.UseVisualStyleBackColor = true;
            this.btn_PpSetVolMissThre.Click += new System.EventHandler(this.btn_PpSetVolMissThre_Click);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 317);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(203, 16);
            this.label35.TabIndex = 121;
            this.label35.Text = "Low Voltage Persist Time(1-900s)";
            // 
            // btn_PpReadLowVolPerTime
            // 
            this.btn_PpReadLowVolPerTime.Location = new System.Drawing.Point(404, 310);
            this.btn_PpReadLowVolPerTime.Name = "btn_PpReadLowVolPerTime";
            this.btn_PpReadLowVolPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadLowVolPerTime.TabIndex = 124;
            this.btn_PpReadLowVolPerTime.Text = "Read";
            this.btn_PpReadLowVolPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadLowVolPerTime.Click += new System.EventHandler(this.btn_PpReadLowVolPerTime_Click);
            // 
            // btn_PpSetLowVolPerTime
            // 
            this.btn_PpSetLowVolPerTime.Location = new System.Drawing.Point(474, 310);
            this.btn_PpSetLowVolPerTime.Name = "btn_PpSetLowVolPerTime";
            this.btn_PpSetLowVolPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetLowVolPerTime.TabIndex = 125;
            this.btn_PpSetLowVolPerTime.Text = "Set";
            this.btn_PpSetLowVolPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetLowVolPerTime.Click += new System.EventHandler(this.btn_PpSetLowVolPerTime_Click);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 284);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(206, 16);
            this.label33.TabIndex = 116;
            this.label33.Text = "High Voltage Persist Time(1-900s)";
            // 
            // btn_PpReadHighVolPerTime
            // 
            this.btn_PpReadHighVolPerTime.Location = new System.Drawing.Point(404, 277);
            this.btn_PpReadHighVolPerTime.Name = "btn_PpReadHighVolPerTime";
            this.btn_PpReadHighVolPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadHighVolPerTime.TabIndex = 119;
            this.btn_PpReadHighVolPerTime.Text = "Read";
            this.btn_PpReadHighVolPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadHighVolPerTime.Click += new System.EventHandler(this.btn_PpReadHighVolPerTime_Click);
            // 
            // btn_PpSetHighVolPerTime
            // 
            this.btn_PpSetHighVolPerTime.Location = new System.Drawing.Point(474, 277);
            this.btn_PpSetHighVolPerTime.Name = "btn_PpSetHighVolPerTime";
            this.btn_PpSetHighVolPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetHighVolPerTime.TabIndex = 120;
            this.btn_PpSetHighVolPerTime.Text = "Set";
            this.btn_PpSetHighVolPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetHighVolPerTime.Click += new System.EventHandler(this.btn_PpSetHighVolPerTime_Click);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(8, 242);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(209, 16);
            this.label31.TabIndex = 111;
            this.label31.Text = "Power On Off Persist Time(1-900s)";
            // 
            // btn_PpReadPowerOnOffPerTime
            // 
            this.btn_PpReadPowerOnOffPerTime.Location = new System.Drawing.Point(404, 235);
            this.btn_PpReadPowerOnOffPerTime.Name = "btn_PpReadPowerOnOffPerTime";
            this.btn_PpReadPowerOnOffPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadPowerOnOffPerTime.TabIndex = 114;
            this.btn_PpReadPowerOnOffPerTime.Text = "Read";
            this.btn_PpReadPowerOnOffPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadPowerOnOffPerTime.Click += new System.EventHandler(this.btn_PpReadPowerOnOffPerTime_Click);
            // 
            // btn_PpSetPowerOnOffPerTime
            // 
            this.btn_PpSetPowerOnOffPerTime.Location = new System.Drawing.Point(474, 235);
            this.btn_PpSetPowerOnOffPerTime.Name = "btn_PpSetPowerOnOffPerTime";
            this.btn_PpSetPowerOnOffPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetPowerOnOffPerTime.TabIndex = 115;
            this.btn_PpSetPowerOnOffPerTime.Text = "Set";
            this.btn_PpSetPowerOnOffPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetPowerOnOffPerTime.Click += new System.EventHandler(this.btn_PpSetPowerOnOffPerTime_Click);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(8, 213);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(263, 16);
            this.label29.TabIndex = 106;
            this.label29.Text = "Phase Sequence Error Persist Time(1-900s)";
            // 
            // btn_PpReadPhaseSeqErrorPerTime
            // 
            this.btn_PpReadPhaseSeqErrorPerTime.Location = new System.Drawing.Point(404, 206);
            this.btn_PpReadPhaseSeqErrorPerTime.Name = "btn_PpReadPhaseSeqErrorPerTime";
            this.btn_PpReadPhaseSeqErrorPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadPhaseSeqErrorPerTime.TabIndex = 109;
            this.btn_PpReadPhaseSeqErrorPerTime.Text = "Read";
            this.btn_PpReadPhaseSeqErrorPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadPhaseSeqErrorPerTime.Click += new System.EventHandler(this.btn_PpReadPhaseSeqErrorPerTime_Click);
            // 
            // btn_PpSetPhaSeqErrPerTime
            // 
            this.btn_PpSetPhaSeqErrPerTime.Location = new System.Drawing.Point(474, 206);
            this.btn_PpSetPhaSeqErrPerTime.Name = "btn_PpSetPhaSeqErrPerTime";
            this.btn_PpSetPhaSeqErrPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetPhaSeqErrPerTime.TabIndex = 110;
            this.btn_PpSetPhaSeqErrPerTime.Text = "Set";
            this.btn_PpSetPhaSeqErrPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetPhaSeqErrPerTime.Click += new System.EventHandler(this.btn_PpSetPhaSeqErrPerTime_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(8, 184);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(185, 16);
            this.label27.TabIndex = 101;
            this.label27.Text = "Magnetic Persist Time(1-900s)";
            // 
            // btn_PpReadMagPerTime
            // 
            this.btn_PpReadMagPerTime.Location = new System.Drawing.Point(404, 177);
            this.btn_PpReadMagPerTime.Name = "btn_PpReadMagPerTime";
            this.btn_PpReadMagPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadMagPerTime.TabIndex = 104;
            this.btn_PpReadMagPerTime.Text = "Read";
            this.btn_PpReadMagPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadMagPerTime.Click += new System.EventHandler(this.btn_PpReadMagPerTime_Click);
            // 
            // btn_PpSetMagPerTime
            // 
            this.btn_PpSetMagPerTime.Location = new System.Drawing.Point(474, 177);
            this.btn_PpSetMagPerTime.Name = "btn_PpSetMagPerTime";
            this.btn_PpSetMagPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetMagPerTime.TabIndex = 105;
            this.btn_PpSetMagPerTime.Text = "Set";
            this.btn_PpSetMagPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetMagPerTime.Click += new System.EventHandler(this.btn_PpSetMagPerTime_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(8, 155);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(249, 16);
            this.label25.TabIndex = 96;
            this.label25.Text = "High Neutral Current Persist Time(1-900s)";
            // 
            // btn_PpReadHigNeuCurrPerTime
            // 
            this.btn_PpReadHigNeuCurrPerTime.Location = new System.Drawing.Point(404, 148);
            this.btn_PpReadHigNeuCurrPerTime.Name = "btn_PpReadHigNeuCurrPerTime";
            this.btn_PpReadHigNeuCurrPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadHigNeuCurrPerTime.TabIndex = 99;
            this.btn_PpReadHigNeuCurrPerTime.Text = "Read";
            this.btn_PpReadHigNeuCurrPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadHigNeuCurrPerTime.Click += new System.EventHandler(this.btn_PpReadHigNeuCurrPerTime_Click);
            // 
            // btn_PpSetHighNeuCurrPerTime
            // 
            this.btn_PpSetHighNeuCurrPerTime.Location = new System.Drawing.Point(474, 148);
            this.btn_PpSetHighNeuCurrPerTime.Name = "btn_PpSetHighNeuCurrPerTime";
            this.btn_PpSetHighNeuCurrPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetHighNeuCurrPerTime.TabIndex = 100;
            this.btn_PpSetHighNeuCurrPerTime.Text = "Set";
            this.btn_PpSetHighNeuCurrPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetHighNeuCurrPerTime.Click += new System.EventHandler(this.btn_PpSetHighNeuCurrPerTime_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(6, 114);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(181, 16);
            this.label23.TabIndex = 91;
            this.label23.Text = "CCShort Persist Time(1-900s)";
            // 
            // btn_PpReadCCShortPerTime
            // 
            this.btn_PpReadCCShortPerTime.Location = new System.Drawing.Point(404, 107);
            this.btn_PpReadCCShortPerTime.Name = "btn_PpReadCCShortPerTime";
            this.btn_PpReadCCShortPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadCCShortPerTime.TabIndex = 94;
            this.btn_PpReadCCShortPerTime.Text = "Read";
            this.btn_PpReadCCShortPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadCCShortPerTime.Click += new System.EventHandler(this.btn_PpReadCCShortPerTime_Click);
            // 
            // btn_PpSetCCShortPerTime
            // 
            this.btn_PpSetCCShortPerTime.Location = new System.Drawing.Point(474, 107);
            this.btn_PpSetCCShortPerTime.Name = "btn_PpSetCCShortPerTime";
            this.btn_PpSetCCShortPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetCCShortPerTime.TabIndex = 95;
            this.btn_PpSetCCShortPerTime.Text = "Set";
            this.btn_PpSetCCShortPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetCCShortPerTime.Click += new System.EventHandler(this.btn_PpSetCCShortPerTime_Click);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(6, 82);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(237, 16);
            this.label21.TabIndex = 86;
            this.label21.Text = "Current Imbalance Persist Time(1-900s)";
            // 
            // btn_PpReadCurrLmbPerTime
            // 
            this.btn_PpReadCurrLmbPerTime.Location = new System.Drawing.Point(404, 75);
            this.btn_PpReadCurrLmbPerTime.Name = "btn_PpReadCurrLmbPerTime";
            this.btn_PpReadCurrLmbPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadCurrLmbPerTime.TabIndex = 89;
            this.btn_PpReadCurrLmbPerTime.Text = "Read";
            this.btn_PpReadCurrLmbPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadCurrLmbPerTime.Click += new System.EventHandler(this.btn_PpReadCurrLmbPerTime_Click);
            // 
            // btn_PpSetCurrLmbPerTime
            // 
            this.btn_PpSetCurrLmbPerTime.Location = new System.Drawing.Point(474, 75);
            this.btn_PpSetCurrLmbPerTime.Name = "btn_PpSetCurrLmbPerTime";
            this.btn_PpSetCurrLmbPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetCurrLmbPerTime.TabIndex = 90;
            this.btn_PpSetCurrLmbPerTime.Text = "Set";
            this.btn_PpSetCurrLmbPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetCurrLmbPerTime.Click += new System.EventHandler(this.btn_PpSetCurrLmbPerTime_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(6, 50);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(227, 16);
            this.label19.TabIndex = 81;
            this.label19.Text = "Current Reversal Persist Time(1-900s)";
            // 
            // btn_PpReadCurrRevPerTime
            // 
            this.btn_PpReadCurrRevPerTime.Location = new System.Drawing.Point(404, 43);
            this.btn_PpReadCurrRevPerTime.Name = "btn_PpReadCurrRevPerTime";
            this.btn_PpReadCurrRevPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadCurrRevPerTime.TabIndex = 84;
            this.btn_PpReadCurrRevPerTime.Text = "Read";
            this.btn_PpReadCurrRevPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadCurrRevPerTime.Click += new System.EventHandler(this.btn_PpReadCurrRevPerTime_Click);
            // 
            // btn_PpSetCurrRevPerTime
            // 
            this.btn_PpSetCurrRevPerTime.Location = new System.Drawing.Point(474, 43);
            this.btn_PpSetCurrRevPerTime.Name = "btn_PpSetCurrRevPerTime";
            this.btn_PpSetCurrRevPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetCurrRevPerTime.TabIndex = 85;
            this.btn_PpSetCurrRevPerTime.Text = "Set";
            this.btn_PpSetCurrRevPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetCurrRevPerTime.Click += new System.EventHandler(this.btn_PpSetCurrRevPerTime_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 18);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(208, 16);
            this.label17.TabIndex = 76;
            this.label17.Text = "Voltage Miss Persist Time(1-900s)";
            // 
            // btn_PpReadVolMissPerTime
            // 
            this.btn_PpReadVolMissPerTime.Location = new System.Drawing.Point(404, 11);
            this.btn_PpReadVolMissPerTime.Name = "btn_PpReadVolMissPerTime";
            this.btn_PpReadVolMissPerTime.Size = new System.Drawing.Size(48, 23);
            this.btn_PpReadVolMissPerTime.TabIndex = 79;
            this.btn_PpReadVolMissPerTime.Text = "Read";
            this.btn_PpReadVolMissPerTime.UseVisualStyleBackColor = true;
            this.btn_PpReadVolMissPerTime.Click += new System.EventHandler(this.btn_PpReadVolMissPerTime_Click);
            // 
            // btn_PpSetVolMissPerTime
            // 
            this.btn_PpSetVolMissPerTime.Location = new System.Drawing.Point(474, 11);
            this.btn_PpSetVolMissPerTime.Name = "btn_PpSetVolMissPerTime";
            this.btn_PpSetVolMissPerTime.Size = new System.Drawing.Size(49, 23);
            this.btn_PpSetVolMissPerTime.TabIndex = 80;
            this.btn_PpSetVolMissPerTime.Text = "Set";
            this.btn_PpSetVolMissPerTime.UseVisualStyleBackColor = true;
            this.btn_PpSetVolMissPerTime.Click += new System.EventHandler(this.btn_PpSetVolMissPerTime_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.num_nud_SpDemandExceedThreshold);
            this.groupBox1.Controls.Add(this.num_nud_SpLowVoltageThreshold);
            this.groupBox1.Controls.Add(this.num_nud_SpHighVoltageThreshold);
            this.groupBox1.Controls.Add(this.num_nud_SpNullPointTime);
            this.groupBox1.Controls.Add(this.num_nud_SpNoPowerTime);
            this.groupBox1.Controls.Add(this.num_nud_SpEnergyReversalTime);
            this.groupBox1.Controls.Add(this.num_nud_SpLowVoltageTime);
            this.groupBox1.Controls.Add(this.num_nud_SpHighVoltageTime);
            this.groupBox1.Controls.Add(this.num_nud_SpPowerOffOnTime);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.num_nud_SpeticTime);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Location = new System.Drawing.Point(43, 32);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(563, 422);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            // 
            // num_nud_SpLowVoltageThreshold
            // 
            this.num_nud_SpLowVoltageThreshold.Location = new System.Drawing.Point(286, 293);
            this.num_nud_SpLowVoltageThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpLowVoltageThreshold.Name = "num_nud_SpLowVoltageThreshold";
            this.num_nud_SpLowVoltageThreshold.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpLowVoltageThreshold.TabIndex = 147;
            this.num_nud_SpLowVoltageThreshold.Tag = "Earth Load Threshold";
            this.num_nud_SpLowVoltageThreshold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpHighVoltageThreshold
            // 
            this.num_nud_SpHighVoltageThreshold.Location = new System.Drawing.Point(286, 260);
            this.num_nud_SpHighVoltageThreshold.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpHighVoltageThreshold.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpHighVoltageThreshold.Name = "num_nud_SpHighVoltageThreshold";
            this.num_nud_SpHighVoltageThreshold.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpHighVoltageThreshold.TabIndex = 146;
            this.num_nud_SpHighVoltageThreshold.Tag = "Low Voltage Threshold";
            this.num_nud_SpHighVoltageThreshold.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpNullPointTime
            // 
            this.num_nud_SpNullPointTime.Location = new System.Drawing.Point(286, 227);
            this.num_nud_SpNullPointTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpNullPointTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpNullPointTime.Name = "num_nud_SpNullPointTime";
            this.num_nud_SpNullPointTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpNullPointTime.TabIndex = 145;
            this.num_nud_SpNullPointTime.Tag = "High Voltage Threshold";
            this.num_nud_SpNullPointTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpNoPowerTime
            // 
            this.num_nud_SpNoPowerTime.Location = new System.Drawing.Point(286, 194);
            this.num_nud_SpNoPowerTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpNoPowerTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpNoPowerTime.Name = "num_nud_SpNoPowerTime";
            this.num_nud_SpNoPowerTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpNoPowerTime.TabIndex = 144;
            this.num_nud_SpNoPowerTime.Tag = "Earth Load Persist Time";
            this.num_nud_SpNoPowerTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpEnergyReversalTime
            // 
            this.num_nud_SpEnergyReversalTime.Location = new System.Drawing.Point(286, 161);
            this.num_nud_SpEnergyReversalTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpEnergyReversalTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpEnergyReversalTime.Name = "num_nud_SpEnergyReversalTime";
            this.num_nud_SpEnergyReversalTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpEnergyReversalTime.TabIndex = 143;
            this.num_nud_SpEnergyReversalTime.Tag = "Current Reversal Persist Time";
            this.num_nud_SpEnergyReversalTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpLowVoltageTime
            // 
            this.num_nud_SpLowVoltageTime.Location = new System.Drawing.Point(286, 128);
            this.num_nud_SpLowVoltageTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpLowVoltageTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpLowVoltageTime.Name = "num_nud_SpLowVoltageTime";
            this.num_nud_SpLowVoltageTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpLowVoltageTime.TabIndex = 142;
            this.num_nud_SpLowVoltageTime.Tag = "Low Voltage Persist Time";
            this.num_nud_SpLowVoltageTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpHighVoltageTime
            // 
            this.num_nud_SpHighVoltageTime.Location = new System.Drawing.Point(286, 95);
            this.num_nud_SpHighVoltageTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpHighVoltageTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpHighVoltageTime.Name = "num_nud_SpHighVoltageTime";
            this.num_nud_SpHighVoltageTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpHighVoltageTime.TabIndex = 141;
            this.num_nud_SpHighVoltageTime.Tag = "High Voltage Persist Time";
            this.num_nud_SpHighVoltageTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpPowerOffOnTime
            // 
            this.num_nud_SpPowerOffOnTime.Location = new System.Drawing.Point(286, 62);
            this.num_nud_SpPowerOffOnTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpPowerOffOnTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpPowerOffOnTime.Name = "num_nud_SpPowerOffOnTime";
            this.num_nud_SpPowerOffOnTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpPowerOffOnTime.TabIndex = 140;
            this.num_nud_SpPowerOffOnTime.Tag = "Power On Off Persist Time";
            this.num_nud_SpPowerOffOnTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // num_nud_SpeticTime
            // 
            this.num_nud_SpeticTime.Location = new System.Drawing.Point(286, 29);
            this.num_nud_SpeticTime.Maximum = new decimal(new int[] { 900, 0, 0, 0 });
            this.num_nud_SpeticTime.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.num_nud_SpeticTime.Name = "num_nud_SpeticTime";
            this.num_nud_SpeticTime.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpeticTime.TabIndex = 139;
            this.num_nud_SpeticTime.Tag = "magnetic persist time";
            this.num_nud_SpeticTime.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(28, 294);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(186, 16);
            this.label2.TabIndex = 91;
            this.label2.Text = "Low Voltage Threshold(60-100)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 261);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(189, 16);
            this.label4.TabIndex = 86;
            this.label4.Text = "High Voltage Threshold(60-150)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(28, 228);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(143, 16);
            this.label6.TabIndex = 81;
            this.label6.Text = "Null Point Time(10-900)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(28, 195);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(150, 16);
            this.label8.TabIndex = 76;
            this.label8.Text = "No Power Time(10-900s)";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(28, 162);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(188, 16);
            this.label10.TabIndex = 71;
            this.label10.Text = "Energy Reversal Time(10-900s)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(28, 129);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(165, 16);
            this.label12.TabIndex = 66;
            this.label12.Text = "Low Voltage Time(10-900s)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(28, 96);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(168, 16);
            this.label14.TabIndex = 61;
            this.label14.Text = "High Voltage Time(10-900s)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(28, 63);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(167, 16);
            this.label16.TabIndex = 56;
            this.label16.Text = "Power OffOn Time(10-900s)";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(28, 30);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(140, 16);
            this.label18.TabIndex = 51;
            this.label18.Text = "Magnetic Time(3-900s)";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(28, 327);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(211, 16);
            this.label20.TabIndex = 91;
            this.label20.Text = "Demand Exceed Threshold(10-120)";
            // 
            // num_nud_SpDemandExceedThreshold
            // 
            this.num_nud_SpDemandExceedThreshold.Location = new System.Drawing.Point(286, 326);
            this.num_nud_SpDemandExceedThreshold.Maximum = new decimal(new int[] { 120, 0, 0, 0 });
            this.num_nud_SpDemandExceedThreshold.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.num_nud_SpDemandExceedThreshold.Name = "num_nud_SpDemandExceedThreshold";
            this.num_nud_SpDemandExceedThreshold.Size = new System.Drawing.Size(58, 22);
            this.num_nud_SpDemandExceedThreshold.TabIndex = 147;
            this.num_nud_SpDemandExceedThreshold.Tag = "Earth Load Threshold";
            this.num_nud_SpDemandExceedThreshold.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // Cydelin04LogFileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "Cydelin04LogFileConfigForm";
            this.Text = "Cydelin04LogFileConfigForm";
            this.Load += new System.EventHandler(this.Cydelin04LogFileConfigForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_SpLogConfig.ResumeLayout(false);
            this.gb_SpLogConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpEarthLoadThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpLowVolThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpHighVolThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpEarthLoadPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpCurrRePerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpLowVolPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpHighVolPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpPowerVolPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_SpMagPerTime)).EndInit();
            this.tab_PP.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpDemandExceedThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageUnbalanceThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpLowVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpHighVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageMissThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpPowerOffOnTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpPhaseErrorTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpMagneticTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpNullPointTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpNoPowerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpCurrentRevTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageUnbalanceTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpLowVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpHighVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_PpVoltageMissTime)).EndInit();
            this.gb_PpLogConfig.ResumeLayout(false);
            this.gb_PpLogConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpLowVolThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighVolThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighNeuCurThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCCShortThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrLmbThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpVolMissThre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpLowVolPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighVolPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPowerOnOffPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPhaSeqErrorPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpPhasSeqErrPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpHighNeuCurPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCCShortPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrLmbPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpCurrRevPerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_PpVolMissPerTime)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpLowVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpHighVoltageThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpNullPointTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpNoPowerTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpEnergyReversalTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpLowVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpHighVoltageTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpPowerOffOnTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpeticTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_nud_SpDemandExceedThreshold)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_SpLogConfig;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lb_threVolReduL1;
        private System.Windows.Forms.TabPage tab_PP;
        private System.Windows.Forms.GroupBox gb_PpLogConfig;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Button btn_PpReadLowVolThre;
        private System.Windows.Forms.Button btn_PpSetLowVolThre;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Button btn_PpReadHighVolThre;
        private System.Windows.Forms.Button btn_PpSetHighVolThre;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Button btn_PpReadHighNeuCurrThre;
        private System.Windows.Forms.Button btn_PpSetHighNeuCurThre;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button btn_PpReadCCShortThre;
        private System.Windows.Forms.Button btn_PpSetCCShortThre;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Button btn_PpReadCurrLmbThre;
        private System.Windows.Forms.Button btn_PpSetCurrLmbThre;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Button btn_PpReadVolMissThre;
        private System.Windows.Forms.Button btn_PpSetVolMissThre;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Button btn_PpReadLowVolPerTime;
        private System.Windows.Forms.Button btn_PpSetLowVolPerTime;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Button btn_PpReadHighVolPerTime;
        private System.Windows.Forms.Button btn_PpSetHighVolPerTime;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Button btn_PpReadPowerOnOffPerTime;
        private System.Windows.Forms.Button btn_PpSetPowerOnOffPerTime;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Button btn_PpReadPhaseSeqErrorPerTime;
        private System.Windows.Forms.Button btn_PpSetPhaSeqErrPerTime;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Button btn_PpReadMagPerTime;
        private System.Windows.Forms.Button btn_PpSetMagPerTime;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Button btn_PpReadHigNeuCurrPerTime;
        private System.Windows.Forms.Button btn_PpSetHighNeuCurrPerTime;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btn_PpReadCCShortPerTime;
        private System.Windows.Forms.Button btn_PpSetCCShortPerTime;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Button btn_PpReadCurrLmbPerTime;
        private System.Windows.Forms.Button btn_PpSetCurrLmbPerTime;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btn_PpReadCurrRevPerTime;
        private System.Windows.Forms.Button btn_PpSetCurrRevPerTime;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btn_PpReadVolMissPerTime;
        private System.Windows.Forms.Button btn_PpSetVolMissPerTime;
        private System.Windows.Forms.Button btn_SpReadEarthLoadThre;
        private System.Windows.Forms.Button btn_SpSetEarthLoadThre;
        private System.Windows.Forms.Button btn_SpReadLowVolThre;
        private System.Windows.Forms.Button btn_SpSetLowVolThre;
        private System.Windows.Forms.Button btn_SpReadHighVolThre;
        private System.Windows.Forms.Button btn_SpSetHighVolThre;
        private System.Windows.Forms.Button btn_SpReadEarthLoadPerTime;
        private System.Windows.Forms.Button btn_SpSetEarthLoadPerTime;
        private System.Windows.Forms.Button btn_SpReadCurrRevPerTime;
        private System.Windows.Forms.Button btn_SpSetCurrRevPerTime;
        private System.Windows.Forms.Button btn_SpReadLowVolPerTime;
        private System.Windows.Forms.Button btn_SpSetLowVolPerTime;
        private System.Windows.Forms.Button btn_SpReadHighVolPerTime;
        private System.Windows.Forms.Button btn_SpSetHighVolPerTime;
        private System.Windows.Forms.Button btn_SpReadPowerOnOffPerTime;
        private System.Windows.Forms.Button btn_SpSetPowerOnOffPerTime;
        private System.Windows.Forms.Button btn_SpReadMagPerTime;
        private System.Windows.Forms.Button btn_SpSetMagPerTime;
        private System.Windows.Forms.NumericUpDown nud_SpMagPerTime;
        private System.Windows.Forms.NumericUpDown nud_SpHighVolPerTime;
        private System.Windows.Forms.NumericUpDown nud_SpPowerVolPerTime;
        private System.Windows.Forms.NumericUpDown nud_SpEarthLoadThre;
        private System.Windows.Forms.NumericUpDown nud_SpLowVolThre;
        private System.Windows.Forms.NumericUpDown nud_SpHighVolThre;
        private System.Windows.Forms.NumericUpDown nud_SpEarthLoadPerTime;
        private System.Windows.Forms.NumericUpDown nud_SpCurrRePerTime;
        private System.Windows.Forms.NumericUpDown nud_SpLowVolPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpPhaSeqErrorPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpPhasSeqErrPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpHighNeuCurPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpCCShortPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpCurrLmbPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpCurrRevPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpVolMissPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpHighVolPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpPowerOnOffPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpLowVolPerTime;
        private System.Windows.Forms.NumericUpDown nud_PpVolMissThre;
        private System.Windows.Forms.NumericUpDown nud_PpCCShortThre;
        private System.Windows.Forms.NumericUpDown nud_PpCurrLmbThre;
        private System.Windows.Forms.NumericUpDown nud_PpLowVolThre;
        private System.Windows.Forms.NumericUpDown nud_PpHighVolThre;
        private System.Windows.Forms.NumericUpDown nud_PpHighNeuCurThre;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown num_nud_PpDemandExceedThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_PpVoltageUnbalanceThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_PpLowVoltageThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_PpHighVoltageThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_PpVoltageMissThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_PpPowerOffOnTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpPhaseErrorTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpMagneticTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpNullPointTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpNoPowerTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpCurrentRevTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpVoltageUnbalanceTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpLowVoltageTime;
        private System.Windows.Forms.NumericUpDown num_nud_PpHighVoltageTime;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.NumericUpDown num_nud_PpVoltageMissTime;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.NumericUpDown num_nud_SpLowVoltageThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_SpHighVoltageThreshold;
        private System.Windows.Forms.NumericUpDown num_nud_SpNullPointTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpNoPowerTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpEnergyReversalTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpLowVoltageTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpHighVoltageTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpPowerOffOnTime;
        private System.Windows.Forms.NumericUpDown num_nud_SpeticTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown num_nud_SpDemandExceedThreshold;
        private System.Windows.Forms.Label label20;
    }
}
