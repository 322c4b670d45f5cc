namespace SmartSet.Forms.Configure
{
    public partial class G3PlcMacSetupForm : SmartSet.Forms.Read.TabPageForm
    {
    
         #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_General = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.cb_MacbroadcastmaxCWenable = new System.Windows.Forms.ComboBox();
            this.btn_SetMactransmitatten = new System.Windows.Forms.Button();
            this.btn_ReadMactransmitatten = new System.Windows.Forms.Button();
            this.tb_Mactransmitatten = new System.Windows.Forms.TextBox();
            this.lb_Mactransmitatten = new System.Windows.Forms.Label();
            this.btn_SetMacbroadcastmaxCWenable = new System.Windows.Forms.Button();
            this.btn_ReadMacbroadcastmaxCWenable = new System.Windows.Forms.Button();
            this.lb_MacbroadcastmaxCWenable = new System.Windows.Forms.Label();
            this.btn_SetMacMinBE = new System.Windows.Forms.Button();
            this.btn_ReadMacMinBE = new System.Windows.Forms.Button();
            this.tb_MacMinBE = new System.Windows.Forms.TextBox();
            this.lb_MacMinBE = new System.Windows.Forms.Label();
            this.btn_SetMacMaxCSMABackoffs = new System.Windows.Forms.Button();
            this.btn_ReadMacMaxCSMABackoffs = new System.Windows.Forms.Button();
            this.tb_MacMaxCSMABackoffs = new System.Windows.Forms.TextBox();
            this.lb_MacMaxCSMABackoffs = new System.Windows.Forms.Label();
            this.btn_SetMacMaxBE = new System.Windows.Forms.Button();
            this.btn_ReadMacMaxBE = new System.Windows.Forms.Button();
            this.tb_MacMaxBE = new System.Windows.Forms.TextBox();
            this.lb_MacMaxBE = new System.Windows.Forms.Label();
            this.btn_ReadMacFCCLegacyMode = new System.Windows.Forms.Button();
            this.tb_MacFCCLegacyMode = new System.Windows.Forms.TextBox();
            this.lb_MacFCCLegacyMode = new System.Windows.Forms.Label();
            this.btn_ReadMacCenelecLegacyMode = new System.Windows.Forms.Button();
            this.tb_MacCenelecLegacyMode = new System.Windows.Forms.TextBox();
            this.lb_MacCenelecLegacyMode = new System.Windows.Forms.Label();
            this.btn_SetMacMinCWAttempts = new System.Windows.Forms.Button();
            this.btn_ReadMacMinCWAttempts = new System.Windows.Forms.Button();
            this.tb_MacMinCWAttempts = new System.Windows.Forms.TextBox();
            this.lb_MacMinCWAttempts = new System.Windows.Forms.Label();
            this.btn_SetMacK = new System.Windows.Forms.Button();
            this.btn_ReadMacK = new System.Windows.Forms.Button();
            this.tb_MacK = new System.Windows.Forms.TextBox();
            this.lb_MacK = new System.Windows.Forms.Label();
            this.btn_SetMacA = new System.Windows.Forms.Button();
            this.btn_ReadMacA = new System.Windows.Forms.Button();
            this.tb_MacA = new System.Windows.Forms.TextBox();
            this.lb_MacA = new System.Windows.Forms.Label();
            this.btn_SetMacBeaconRandomizationWindowLength = new System.Windows.Forms.Button();
            this.lb_MacShortAddress = new System.Windows.Forms.Label();
            this.btn_ReadMacBeaconRandomizationWindowLength = new System.Windows.Forms.Button();
            this.btn_SetMacCSMAFairnessLimit = new System.Windows.Forms.Button();
            this.btn_ReadMacCSMAFairnessLimit = new System.Windows.Forms.Button();
            this.tb_MacBeaconRandomizationWindowLength = new System.Windows.Forms.TextBox();
            this.tb_MacCSMAFairnessLimit = new System.Windows.Forms.TextBox();
            this.lb_MacCSMAFairnessLimit = new System.Windows.Forms.Label();
            this.lb_MacBeaconRandomizationWindowLength = new System.Windows.Forms.Label();
            this.btn_SetMacHighPriorityWindowSize = new System.Windows.Forms.Button();
            this.btn_ReadMacHighPriorityWindowSize = new System.Windows.Forms.Button();
            this.tb_MacHighPriorityWindowSize = new System.Windows.Forms.TextBox();
            this.lb_MacHighPriorityWindowSize = new System.Windows.Forms.Label();
            this.btn_SetMacNeighbourTableEntryTTL = new System.Windows.Forms.Button();
            this.btn_ReadMacNeighbourTableEntryTTL = new System.Windows.Forms.Button();
            this.tb_MacNeighbourTableEntryTTL = new System.Windows.Forms.TextBox();
            this.lb_MacNeighbourTableEntryTTL = new System.Windows.Forms.Label();
            this.btn_SetMacMaxFrameRetries = new System.Windows.Forms.Button();
            this.btn_ReadMacMaxFrameRetries = new System.Windows.Forms.Button();
            this.tb_MacMaxFrameRetries = new System.Windows.Forms.TextBox();
            this.lb_MacMaxFrameRetries = new System.Windows.Forms.Label();
            this.btn_SetMacTMRTTL = new System.Windows.Forms.Button();
            this.btn_ReadMacTMRTTL = new System.Windows.Forms.Button();
            this.tb_MacTMRTTL = new System.Windows.Forms.TextBox();
            this.lb_MacTMRTTL = new System.Windows.Forms.Label();
            this.btn_SetMacToneMask = new System.Windows.Forms.Button();
            this.btn_ReadMacToneMask = new System.Windows.Forms.Button();
            this.tb_MacToneMask = new System.Windows.Forms.TextBox();
            this.lb_MacToneMask = new System.Windows.Forms.Label();
            this.btn_SetMacFrameCounter = new System.Windows.Forms.Button();
            this.btn_ReadMacFrameCounter = new System.Windows.Forms.Button();
            this.tb_MacFrameCounter = new System.Windows.Forms.TextBox();
            this.lb_MacFrameCounter = new System.Windows.Forms.Label();
            this.btn_SetMacPanId = new System.Windows.Forms.Button();
            this.btn_ReadMacPanId = new System.Windows.Forms.Button();
            this.tb_MacPanId = new System.Windows.Forms.TextBox();
            this.lb_MacPanId = new System.Windows.Forms.Label();
            this.btn_SetMacRCCoord = new System.Windows.Forms.Button();
            this.btn_ReadMacRCCoord = new System.Windows.Forms.Button();
            this.tb_MacRCCoord = new System.Windows.Forms.TextBox();
            this.lb_MacRCCoord = new System.Windows.Forms.Label();
            this.btn_SetMacShortAddress = new System.Windows.Forms.Button();
            this.btn_ReadMacShortAddress = new System.Windows.Forms.Button();
            this.tb_MacShortAddress = new System.Windows.Forms.TextBox();
            this.tab_Array = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_MacNeighbourTable = new System.Windows.Forms.GroupBox();
            this.lv_MacNeighbourTable = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ReadMacNeighbourTable = new System.Windows.Forms.Button();
            this.gb_MacKeyTable = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_SetKey = new System.Windows.Forms.Button();
            this.dgv_MacKeyTable = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_Method = new System.Windows.Forms.TabPage();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_NeighbourTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.panel5 = new System.Windows.Forms.Panel();
            this.bt_ReadMacNeiTable = new System.Windows.Forms.Button();
            this.tb_MacShortAddress2 = new System.Windows.Forms.TextBox();
            this.lb_MacShortAddress2 = new System.Windows.Forms.Label();
            this.tab_PosTable = new System.Windows.Forms.TabPage();
            this.gb_MACPosTable = new System.Windows.Forms.GroupBox();
            this.lv_MacPosTable = new System.Windows.Forms.ListView();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_SetMACPosTable = new System.Windows.Forms.Button();
            this.btn_ReadMACPosTable = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_Array.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_MacNeighbourTable.SuspendLayout();
            this.panel4.SuspendLayout();
            this.gb_MacKeyTable.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MacKeyTable)).BeginInit();
            this.tab_Method.SuspendLayout();
            this.panel8.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.tab_PosTable.SuspendLayout();
            this.gb_MACPosTable.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 473);
            this.panel1.Size = new System.Drawing.Size(636, 46);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(323, 5);
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(75, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(199, 5);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(6, 265);
            this.tabControl1.Size = new System.Drawing.Size(1, 1);
            // 
            // tabPage1
            // 
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(0);
            this.tabPage1.Size = new System.Drawing.Size(0, 0);
            this.tabPage1.Text = ".";
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tab_General);
            this.tabControl2.Controls.Add(this.tab_Array);
            this.tabControl2.Controls.Add(this.tab_Method);
            this.tabControl2.Controls.Add(this.tab_PosTable);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.Padding = new System.Drawing.Point(3, 3);
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(636, 519);
            this.tabControl2.TabIndex = 0;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tab_General
            // 
            this.tab_General.Controls.Add(this.panel3);
            this.tab_General.Location = new System.Drawing.Point(4, 28);
            this.tab_General.Name = "tab_General";
            this.tab_General.Padding = new System.Windows.Forms.Padding(3);
            this.tab_General.Size = new System.Drawing.Size(628, 487);
            this.tab_General.TabIndex = 0;
            this.tab_General.Text = "General";
            this.tab_General.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.cb_MacbroadcastmaxCWenable);
            this.panel3.Controls.Add(this.btn_SetMactransmitatten);
            this.panel3.Controls.Add(this.btn_ReadMactransmitatten);
            this.panel3.Controls.Add(this.tb_Mactransmitatten);
            this.panel3.Controls.Add(this.lb_Mactransmitatten);
            this.panel3.Controls.Add(this.btn_SetMacbroadcastmaxCWenable);
            this.panel3.Controls.Add(this.btn_ReadMacbroadcastmaxCWenable);
            this.panel3.Controls.Add(this.lb_MacbroadcastmaxCWenable);
            this.panel3.Controls.Add(this.btn_SetMacMinBE);
            this.panel3.Controls.Add(this.btn_ReadMacMinBE);
            this.panel3.Controls.Add(this.tb_MacMinBE);
            this.panel3.Controls.Add(this.lb_MacMinBE);
            this.panel3.Controls.Add(this.btn_SetMacMaxCSMABackoffs);
            this.panel3.Controls.Add(this.btn_ReadMacMaxCSMABackoffs);
            this.panel3.Controls.Add(this.tb_MacMaxCSMABackoffs);
            this.panel3.Controls.Add(this.lb_MacMaxCSMABackoffs);
            this.panel3.Controls.Add(this.btn_SetMacMaxBE);
            this.panel3.Controls.Add(this.btn_ReadMacMaxBE);
            this.panel3.Controls.Add(this.tb_MacMaxBE);
            this.panel3.Controls.Add(this.lb_MacMaxBE);
            this.panel3.Controls.Add(this.btn_ReadMacFCCLegacyMode);
            this.panel3.Controls.Add(this.tb_MacFCCLegacyMode);
            this.panel3.Controls.Add(this.lb_MacFCCLegacyMode);
            this.panel3.Controls.Add(this.btn_ReadMacCenelecLegacyMode);
            this.panel3.Controls.Add(this.tb_MacCenelecLegacyMode);
            this.panel3.Controls.Add(this.lb_MacCenelecLegacyMode);
            this.panel3.Controls.Add(this.btn_SetMacMinCWAttempts);
            this.panel3.Controls.Add(this.btn_ReadMacMinCWAttempts);
            this.panel3.Controls.Add(this.tb_MacMinCWAttempts);
            this.panel3.Controls.Add(this.lb_MacMinCWAttempts);
            this.panel3.Controls.Add(this.btn_SetMacK);
            this.panel3.Controls.Add(this.btn_ReadMacK);
            this.panel3.Controls.Add(this.tb_MacK);
            this.panel3.Controls.Add(this.lb_MacK);
            this.panel3.Controls.Add(this.btn_SetMacA);
            this.panel3.Controls.Add(this.btn_ReadMacA);
            this.panel3.Controls.Add(this.tb_MacA);
            this.panel3.Controls.Add(this.lb_MacA);
            this.panel3.Controls.Add(this.btn_SetMacBeaconRandomizationWindowLength);
            this.panel3.Controls.Add(this.lb_MacShortAddress);
            this.panel3.Controls.Add(this.btn_ReadMacBeaconRandomizationWindowLength);
            this.panel3.Controls.Add(this.btn_SetMacCSMAFairnessLimit);
            this.panel3.Controls.Add(this.btn_ReadMacCSMAFairnessLimit);
            this.panel3.Controls.Add(this.tb_MacBeaconRandomizationWindowLength);
            this.panel3.Controls.Add(this.tb_MacCSMAFairnessLimit);
            this.panel3.Controls.Add(this.lb_MacCSMAFairnessLimit);
            this.panel3.Controls.Add(this.lb_MacBeaconRandomizationWindowLength);
            this.panel3.Controls.Add(this.btn_SetMacHighPriorityWindowSize);
            this.panel3.Controls.Add(this.btn_ReadMacHighPriorityWindowSize);
            this.panel3.Controls.Add(this.tb_MacHighPriorityWindowSize);
            this.panel3.Controls.Add(this.lb_MacHighPriorityWindowSize);
            this.panel3.Controls.Add(this.btn_SetMacNeighbourTableEntryTTL);
            this.panel3.Controls.Add(this.btn_ReadMacNeighbourTableEntryTTL);
            this.panel3.Controls.Add(this.tb_MacNeighbourTableEntryTTL);
            this.panel3.Controls.Add(this.lb_MacNeighbourTableEntryTTL);
            this.panel3.Controls.Add(this.btn_SetMacMaxFrameRetries);
            this.panel3.Controls.Add(this.btn_ReadMacMaxFrameRetries);
            this.panel3.Controls.Add(this.tb_MacMaxFrameRetries);
            this.panel3.Controls.Add(this.lb_MacMaxFrameRetries);
            this.panel3.Controls.Add(this.btn_SetMacTMRTTL);
            this.panel3.Controls.Add(this.btn_ReadMacTMRTTL);
            this.panel3.Controls.Add(this.tb_MacTMRTTL);
            this.panel3.Controls.Add(this.lb_MacTMRTTL);
            this.panel3.Controls.Add(this.btn_SetMacToneMask);
            this.panel3.Controls.Add(this.btn_ReadMacToneMask);
            this.panel3.Controls.Add(this.tb_MacToneMask);
            this.panel3.Controls.Add(this.lb_MacToneMask);
            this.panel3.Controls.Add(this.btn_SetMacFrameCounter);
            this.panel3.Controls.Add(this.btn_ReadMacFrameCounter);
            this.panel3.Controls.Add(this.tb_MacFrameCounter);
            this.panel3.Controls.Add(this.lb_MacFrameCounter);
            this.panel3.Controls.Add(this.btn_SetMacPanId);
            this.panel3.Controls.Add(this.btn_ReadMacPanId);
            this.panel3.Controls.Add(this.tb_MacPanId);
            this.panel3.Controls.Add(this.lb_MacPanId);
            this.panel3.Controls.Add(this.btn_SetMacRCCoord);
            this.panel3.Controls.Add(this.btn_ReadMacRCCoord);
            this.panel3.Controls.Add(this.tb_MacRCCoord);
            this.panel3.Controls.Add(this.lb_MacRCCoord);
            this.panel3.Controls.Add(this.btn_SetMacShortAddress);
            this.panel3.Controls.Add(this.btn_ReadMacShortAddress);
            this.panel3.Controls.Add(this.tb_MacShortAddress);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(622, 481);
            this.panel3.TabIndex = 4;
            // 
            // panel9
            // 
            this.panel9.Location = new System.Drawing.Point(6, 825);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(596, 58);
            this.panel9.TabIndex = 107;
            // 
            // cb_MacbroadcastmaxCWenable
            // 
            this.cb_MacbroadcastmaxCWenable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_MacbroadcastmaxCWenable.FormattingEnabled = true;
            this.cb_MacbroadcastmaxCWenable.Items.AddRange(new object[] {
            "Enable",
            "Disable",
            ""});
            this.cb_MacbroadcastmaxCWenable.Location = new System.Drawing.Point(266, 757);
            this.cb_MacbroadcastmaxCWenable.Name = "cb_MacbroadcastmaxCWenable";
            this.cb_MacbroadcastmaxCWenable.Size = new System.Drawing.Size(127, 24);
            this.cb_MacbroadcastmaxCWenable.TabIndex = 106;
            // 
            // btn_SetMactransmitatten
            // 
            this.btn_SetMactransmitatten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMactransmitatten.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMactransmitatten.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMactransmitatten.Location = new System.Drawing.Point(475, 793);
            this.btn_SetMactransmitatten.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMactransmitatten.Name = "btn_SetMactransmitatten";
            this.btn_SetMactransmitatten.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMactransmitatten.TabIndex = 103;
            this.btn_SetMactransmitatten.Tag = "2";
            this.btn_SetMactransmitatten.Text = "Set";
            this.btn_SetMactransmitatten.UseVisualStyleBackColor = true;
            this.btn_SetMactransmitatten.Click += new System.EventHandler(this.btn_SetMactransmitatten_Click);
            // 
            // btn_ReadMactransmitatten
            // 
            this.btn_ReadMactransmitatten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMactransmitatten.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMactransmitatten.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMactransmitatten.Location = new System.Drawing.Point(400, 793);
            this.btn_ReadMactransmitatten.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMactransmitatten.Name = "btn_ReadMactransmitatten";
            this.btn_ReadMactransmitatten.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMactransmitatten.TabIndex = 102;
            this.btn_ReadMactransmitatten.Text = "Read";
            this.btn_ReadMactransmitatten.UseVisualStyleBackColor = true;
            this.btn_ReadMactransmitatten.Click += new System.EventHandler(this.btn_ReadMactransmitatten_Click);
            // 
            // tb_Mactransmitatten
            // 
            this.tb_Mactransmitatten.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Mactransmitatten.Location = new System.Drawing.Point(266, 797);
            this.tb_Mactransmitatten.Name = "tb_Mactransmitatten";
            this.tb_Mactransmitatten.Size = new System.Drawing.Size(76, 22);
            this.tb_Mactransmitatten.TabIndex = 105;
            // 
            // lb_Mactransmitatten
            // 
            this.lb_Mactransmitatten.AutoSize = true;
            this.lb_Mactransmitatten.Location = new System.Drawing.Point(19, 800);
            this.lb_Mactransmitatten.Name = "lb_Mactransmitatten";
            this.lb_Mactransmitatten.Size = new System.Drawing.Size(117, 16);
            this.lb_Mactransmitatten.TabIndex = 104;
            this.lb_Mactransmitatten.Text = "Mac transmit atten";
            // 
            // btn_SetMacbroadcastmaxCWenable
            // 
            this.btn_SetMacbroadcastmaxCWenable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacbroadcastmaxCWenable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacbroadcastmaxCWenable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacbroadcastmaxCWenable.Location = new System.Drawing.Point(475, 753);
            this.btn_SetMacbroadcastmaxCWenable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacbroadcastmaxCWenable.Name = "btn_SetMacbroadcastmaxCWenable";
            this.btn_SetMacbroadcastmaxCWenable.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacbroadcastmaxCWenable.TabIndex = 99;
            this.btn_SetMacbroadcastmaxCWenable.Tag = "2";
            this.btn_SetMacbroadcastmaxCWenable.Text = "Set";
            this.btn_SetMacbroadcastmaxCWenable.UseVisualStyleBackColor = true;
            this.btn_SetMacbroadcastmaxCWenable.Click += new System.EventHandler(this.btn_SetMacbroadcastmaxCWenable_Click);
            // 
            // btn_ReadMacbroadcastmaxCWenable
            // 
            this.btn_ReadMacbroadcastmaxCWenable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacbroadcastmaxCWenable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacbroadcastmaxCWenable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacbroadcastmaxCWenable.Location = new System.Drawing.Point(400, 753);
            this.btn_ReadMacbroadcastmaxCWenable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacbroadcastmaxCWenable.Name = "btn_ReadMacbroadcastmaxCWenable";
            this.btn_ReadMacbroadcastmaxCWenable.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacbroadcastmaxCWenable.TabIndex = 98;
            this.btn_ReadMacbroadcastmaxCWenable.Text = "Read";
            this.btn_ReadMacbroadcastmaxCWenable.UseVisualStyleBackColor = true;
            this.btn_ReadMacbroadcastmaxCWenable.Click += new System.EventHandler(this.btn_ReadMacbroadcastmaxCWenable_Click);
            // 
            // lb_MacbroadcastmaxCWenable
            // 
            this.lb_MacbroadcastmaxCWenable.AutoSize = true;
            this.lb_MacbroadcastmaxCWenable.Location = new System.Drawing.Point(19, 760);
            this.lb_MacbroadcastmaxCWenable.Name = "lb_MacbroadcastmaxCWenable";
            this.lb_MacbroadcastmaxCWenable.Size = new System.Drawing.Size(198, 16);
            this.lb_MacbroadcastmaxCWenable.TabIndex = 100;
            this.lb_MacbroadcastmaxCWenable.Text = "Mac broadcast max CW enabled";
            // 
            // btn_SetMacMinBE
            // 
            this.btn_SetMacMinBE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacMinBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacMinBE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacMinBE.Location = new System.Drawing.Point(475, 712);
            this.btn_SetMacMinBE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacMinBE.Name = "btn_SetMacMinBE";
            this.btn_SetMacMinBE.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacMinBE.TabIndex = 95;
            this.btn_SetMacMinBE.Tag = "2";
            this.btn_SetMacMinBE.Text = "Set";
            this.btn_SetMacMinBE.UseVisualStyleBackColor = true;
            this.btn_SetMacMinBE.Click += new System.EventHandler(this.btn_SetMacMinBE_Click);
            // 
            // btn_ReadMacMinBE
            // 
            this.btn_ReadMacMinBE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacMinBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacMinBE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacMinBE.Location = new System.Drawing.Point(400, 712);
            this.btn_ReadMacMinBE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacMinBE.Name = "btn_ReadMacMinBE";
            this.btn_ReadMacMinBE.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacMinBE.TabIndex = 94;
            this.btn_ReadMacMinBE.Text = "Read";
            this.btn_ReadMacMinBE.UseVisualStyleBackColor = true;
            this.btn_ReadMacMinBE.Click += new System.EventHandler(this.btn_ReadMacMinBE_Click);
            // 
            // tb_MacMinBE
            // 
            this.tb_MacMinBE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacMinBE.Location = new System.Drawing.Point(266, 716);
            this.tb_MacMinBE.Name = "tb_MacMinBE";
            this.tb_MacMinBE.Size = new System.Drawing.Size(76, 22);
            this.tb_MacMinBE.TabIndex = 97;
            // 
            // lb_MacMinBE
            // 
            this.lb_MacMinBE.AutoSize = true;
            this.lb_MacMinBE.Location = new System.Drawing.Point(19, 719);
            this.lb_MacMinBE.Name = "lb_MacMinBE";
            this.lb_MacMinBE.Size = new System.Drawing.Size(80, 16);
            this.lb_MacMinBE.TabIndex = 96;
            this.lb_MacMinBE.Text = "Mac min BE";
            // 
            // btn_SetMacMaxCSMABackoffs
            // 
            this.btn_SetMacMaxCSMABackoffs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacMaxCSMABackoffs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacMaxCSMABackoffs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacMaxCSMABackoffs.Location = new System.Drawing.Point(475, 669);
            this.btn_SetMacMaxCSMABackoffs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacMaxCSMABackoffs.Name = "btn_SetMacMaxCSMABackoffs";
            this.btn_SetMacMaxCSMABackoffs.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacMaxCSMABackoffs.TabIndex = 91;
            this.btn_SetMacMaxCSMABackoffs.Tag = "2";
            this.btn_SetMacMaxCSMABackoffs.Text = "Set";
            this.btn_SetMacMaxCSMABackoffs.UseVisualStyleBackColor = true;
            this.btn_SetMacMaxCSMABackoffs.Click += new System.EventHandler(this.btn_SetMacMaxCSMABackoffs_Click);
            // 
            // btn_ReadMacMaxCSMABackoffs
            // 
            this.btn_ReadMacMaxCSMABackoffs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacMaxCSMABackoffs.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacMaxCSMABackoffs.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacMaxCSMABackoffs.Location = new System.Drawing.Point(400, 669);
            this.btn_ReadMacMaxCSMABackoffs.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacMaxCSMABackoffs.Name = "btn_ReadMacMaxCSMABackoffs";
            this.btn_ReadMacMaxCSMABackoffs.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacMaxCSMABackoffs.TabIndex = 90;
            this.btn_ReadMacMaxCSMABackoffs.Text = "Read";
            this.btn_ReadMacMaxCSMABackoffs.UseVisualStyleBackColor = true;
            this.btn_ReadMacMaxCSMABackoffs.Click += new System.EventHandler(this.btn_ReadMacMaxCSMABackoffs_Click);
            // 
            // tb_MacMaxCSMABackoffs
            // 
            this.tb_MacMaxCSMABackoffs.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacMaxCSMABackoffs.Location = new System.Drawing.Point(266, 673);
            this.tb_MacMaxCSMABackoffs.Name = "tb_MacMaxCSMABackoffs";
            this.tb_MacMaxCSMABackoffs.Size = new System.Drawing.Size(76, 22);
            this.tb_MacMaxCSMABackoffs.TabIndex = 93;
            // 
            // lb_MacMaxCSMABackoffs
            // 
            this.lb_MacMaxCSMABackoffs.AutoSize = true;
            this.lb_MacMaxCSMABackoffs.Location = new System.Drawing.Point(19, 676);
            this.lb_MacMaxCSMABackoffs.Name = "lb_MacMaxCSMABackoffs";
            this.lb_MacMaxCSMABackoffs.Size = new System.Drawing.Size(155, 16);
            this.lb_MacMaxCSMABackoffs.TabIndex = 92;
            this.lb_MacMaxCSMABackoffs.Text = "Mac max CSMA backoffs";
            // 
            // btn_SetMacMaxBE
            // 
            this.btn_SetMacMaxBE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacMaxBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacMaxBE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacMaxBE.Location = new System.Drawing.Point(475, 629);
            this.btn_SetMacMaxBE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacMaxBE.Name = "btn_SetMacMaxBE";
            this.btn_SetMacMaxBE.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacMaxBE.TabIndex = 87;
            this.btn_SetMacMaxBE.Tag = "2";
            this.btn_SetMacMaxBE.Text = "Set";
            this.btn_SetMacMaxBE.UseVisualStyleBackColor = true;
            this.btn_SetMacMaxBE.Click += new System.EventHandler(this.btn_SetMacMaxBE_Click);
            // 
            // btn_ReadMacMaxBE
            // 
            this.btn_ReadMacMaxBE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacMaxBE.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacMaxBE.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacMaxBE.Location = new System.Drawing.Point(400, 629);
            this.btn_ReadMacMaxBE.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacMaxBE.Name = "btn_ReadMacMaxBE";
            this.btn_ReadMacMaxBE.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacMaxBE.TabIndex = 86;
            this.btn_ReadMacMaxBE.Text = "Read";
            this.btn_ReadMacMaxBE.UseVisualStyleBackColor = true;
            this.btn_ReadMacMaxBE.Click += new System.EventHandler(this.btn_ReadMacMaxBE_Click);
            // 
            // tb_MacMaxBE
            // 
            this.tb_MacMaxBE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacMaxBE.Location = new System.Drawing.Point(266, 633);
            this.tb_MacMaxBE.Name = "tb_MacMaxBE";
            this.tb_MacMaxBE.Size = new System.Drawing.Size(76, 22);
            this.tb_MacMaxBE.TabIndex = 89;
            // 
            // lb_MacMaxBE
            // 
            this.lb_MacMaxBE.AutoSize = true;
            this.lb_MacMaxBE.Location = new System.Drawing.Point(19, 636);
            this.lb_MacMaxBE.Name = "lb_MacMaxBE";
            this.lb_MacMaxBE.Size = new System.Drawing.Size(84, 16);
            this.lb_MacMaxBE.TabIndex = 88;
            this.lb_MacMaxBE.Text = "Mac max BE";
            // 
            // btn_ReadMacFCCLegacyMode
            // 
            this.btn_ReadMacFCCLegacyMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacFCCLegacyMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacFCCLegacyMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacFCCLegacyMode.Location = new System.Drawing.Point(400, 588);
            this.btn_ReadMacFCCLegacyMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacFCCLegacyMode.Name = "btn_ReadMacFCCLegacyMode";
            this.btn_ReadMacFCCLegacyMode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacFCCLegacyMode.TabIndex = 82;
            this.btn_ReadMacFCCLegacyMode.Text = "Read";
            this.btn_ReadMacFCCLegacyMode.UseVisualStyleBackColor = true;
            this.btn_ReadMacFCCLegacyMode.Click += new System.EventHandler(this.btn_ReadMacFCCLegacyMode_Click);
            // 
            // tb_MacFCCLegacyMode
            // 
            this.tb_MacFCCLegacyMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacFCCLegacyMode.Location = new System.Drawing.Point(266, 592);
            this.tb_MacFCCLegacyMode.Name = "tb_MacFCCLegacyMode";
            this.tb_MacFCCLegacyMode.Size = new System.Drawing.Size(76, 22);
            this.tb_MacFCCLegacyMode.TabIndex = 85;
            // 
            // lb_MacFCCLegacyMode
            // 
            this.lb_MacFCCLegacyMode.AutoSize = true;
            this.lb_MacFCCLegacyMode.Location = new System.Drawing.Point(19, 595);
            this.lb_MacFCCLegacyMode.Name = "lb_MacFCCLegacyMode";
            this.lb_MacFCCLegacyMode.Size = new System.Drawing.Size(141, 16);
            this.lb_MacFCCLegacyMode.TabIndex = 84;
            this.lb_MacFCCLegacyMode.Text = "Mac FCC legacy mode";
            // 
            // btn_ReadMacCenelecLegacyMode
            // 
            this.btn_ReadMacCenelecLegacyMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacCenelecLegacyMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacCenelecLegacyMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacCenelecLegacyMode.Location = new System.Drawing.Point(400, 547);
            this.btn_ReadMacCenelecLegacyMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacCenelecLegacyMode.Name = "btn_ReadMacCenelecLegacyMode";
            this.btn_ReadMacCenelecLegacyMode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacCenelecLegacyMode.TabIndex = 78;
            this.btn_ReadMacCenelecLegacyMode.Text = "Read";
            this.btn_ReadMacCenelecLegacyMode.UseVisualStyleBackColor = true;
            this.btn_ReadMacCenelecLegacyMode.Click += new System.EventHandler(this.btn_ReadMacCenelecLegacyMode_Click);
            // 
            // tb_MacCenelecLegacyMode
            // 
            this.tb_MacCenelecLegacyMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacCenelecLegacyMode.Location = new System.Drawing.Point(266, 551);
            this.tb_MacCenelecLegacyMode.Name = "tb_MacCenelecLegacyMode";
            this.tb_MacCenelecLegacyMode.Size = new System.Drawing.Size(76, 22);
            this.tb_MacCenelecLegacyMode.TabIndex = 81;
            // 
            // lb_MacCenelecLegacyMode
            // 
            this.lb_MacCenelecLegacyMode.AutoSize = true;
            this.lb_MacCenelecLegacyMode.Location = new System.Drawing.Point(19, 554);
            this.lb_MacCenelecLegacyMode.Name = "lb_MacCenelecLegacyMode";
            this.lb_MacCenelecLegacyMode.Size = new System.Drawing.Size(160, 16);
            this.lb_MacCenelecLegacyMode.TabIndex = 80;
            this.lb_MacCenelecLegacyMode.Text = "Mac cenelec legacy mode";
            // 
            // btn_SetMacMinCWAttempts
            // 
            this.btn_SetMacMinCWAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacMinCWAttempts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacMinCWAttempts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacMinCWAttempts.Location = new System.Drawing.Point(475, 506);
            this.btn_SetMacMinCWAttempts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacMinCWAttempts.Name = "btn_SetMacMinCWAttempts";
            this.btn_SetMacMinCWAttempts.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacMinCWAttempts.TabIndex = 75;
            this.btn_SetMacMinCWAttempts.Tag = "2";
            this.btn_SetMacMinCWAttempts.Text = "Set";
            this.btn_SetMacMinCWAttempts.UseVisualStyleBackColor = true;
            this.btn_SetMacMinCWAttempts.Click += new System.EventHandler(this.btn_SetMacMinCWAttempts_Click);
            // 
            // btn_ReadMacMinCWAttempts
            // 
            this.btn_ReadMacMinCWAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacMinCWAttempts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacMinCWAttempts.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacMinCWAttempts.Location = new System.Drawing.Point(400, 506);
            this.btn_ReadMacMinCWAttempts.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacMinCWAttempts.Name = "btn_ReadMacMinCWAttempts";
            this.btn_ReadMacMinCWAttempts.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacMinCWAttempts.TabIndex = 74;
            this.btn_ReadMacMinCWAttempts.Text = "Read";
            this.btn_ReadMacMinCWAttempts.UseVisualStyleBackColor = true;
            this.btn_ReadMacMinCWAttempts.Click += new System.EventHandler(this.btn_ReadMacMinCWAttempts_Click);
            // 
            // tb_MacMinCWAttempts
            // 
            this.tb_MacMinCWAttempts.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacMinCWAttempts.Location = new System.Drawing.Point(266, 510);
            this.tb_MacMinCWAttempts.Name = "tb_MacMinCWAttempts";
            this.tb_MacMinCWAttempts.Size = new System.Drawing.Size(76, 22);
            this.tb_MacMinCWAttempts.TabIndex = 77;
            // 
            // lb_MacMinCWAttempts
            // 
            this.lb_MacMinCWAttempts.AutoSize = true;
            this.lb_MacMinCWAttempts.Location = new System.Drawing.Point(19, 513);
            this.lb_MacMinCWAttempts.Name = "lb_MacMinCWAttempts";
            this.lb_MacMinCWAttempts.Size = new System.Drawing.Size(139, 16);
            this.lb_MacMinCWAttempts.TabIndex = 76;
            this.lb_MacMinCWAttempts.Text = "Mac min CW attempts";
            // 
            // btn_SetMacK
            // 
            this.btn_SetMacK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacK.Location = new System.Drawing.Point(475, 464);
            this.btn_SetMacK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacK.Name = "btn_SetMacK";
            this.btn_SetMacK.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacK.TabIndex = 71;
            this.btn_SetMacK.Tag = "2";
            this.btn_SetMacK.Text = "Set";
            this.btn_SetMacK.UseVisualStyleBackColor = true;
            this.btn_SetMacK.Click += new System.EventHandler(this.btn_SetMacK_Click);
            // 
            // btn_ReadMacK
            // 
            this.btn_ReadMacK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacK.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacK.Location = new System.Drawing.Point(400, 464);
            this.btn_ReadMacK.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacK.Name = "btn_ReadMacK";
            this.btn_ReadMacK.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacK.TabIndex = 70;
            this.btn_ReadMacK.Text = "Read";
            this.btn_ReadMacK.UseVisualStyleBackColor = true;
            this.btn_ReadMacK.Click += new System.EventHandler(this.btn_ReadMacK_Click);
            // 
            // tb_MacK
            // 
            this.tb_MacK.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacK.Location = new System.Drawing.Point(266, 468);
            this.tb_MacK.Name = "tb_MacK";
            this.tb_MacK.Size = new System.Drawing.Size(76, 22);
            this.tb_MacK.TabIndex = 73;
            // 
            // lb_MacK
            // 
            this.lb_MacK.AutoSize = true;
            this.lb_MacK.Location = new System.Drawing.Point(19, 471);
            this.lb_MacK.Name = "lb_MacK";
            this.lb_MacK.Size = new System.Drawing.Size(46, 16);
            this.lb_MacK.TabIndex = 72;
            this.lb_MacK.Text = "Mac K";
            // 
            // btn_SetMacA
            // 
            this.btn_SetMacA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacA.Location = new System.Drawing.Point(475, 426);
            this.btn_SetMacA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacA.Name = "btn_SetMacA";
            this.btn_SetMacA.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacA.TabIndex = 67;
            this.btn_SetMacA.Tag = "2";
            this.btn_SetMacA.Text = "Set";
            this.btn_SetMacA.UseVisualStyleBackColor = true;
            this.btn_SetMacA.Click += new System.EventHandler(this.btn_SetMacA_Click);
            // 
            // btn_ReadMacA
            // 
            this.btn_ReadMacA.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacA.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacA.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacA.Location = new System.Drawing.Point(400, 426);
            this.btn_ReadMacA.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacA.Name = "btn_ReadMacA";
            this.btn_ReadMacA.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacA.TabIndex = 66;
            this.btn_ReadMacA.Text = "Read";
            this.btn_ReadMacA.UseVisualStyleBackColor = true;
            this.btn_ReadMacA.Click += new System.EventHandler(this.btn_ReadMacA_Click);
            // 
            // tb_MacA
            // 
            this.tb_MacA.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacA.Location = new System.Drawing.Point(266, 430);
            this.tb_MacA.Name = "tb_MacA";
            this.tb_MacA.Size = new System.Drawing.Size(76, 22);
            this.tb_MacA.TabIndex = 69;
            // 
            // lb_MacA
            // 
            this.lb_MacA.AutoSize = true;
            this.lb_MacA.Location = new System.Drawing.Point(19, 428);
            this.lb_MacA.Name = "lb_MacA";
            this.lb_MacA.Size = new System.Drawing.Size(45, 16);
            this.lb_MacA.TabIndex = 68;
            this.lb_MacA.Text = "Mac A";
            // 
            // btn_SetMacBeaconRandomizationWindowLength
            // 
            this.btn_SetMacBeaconRandomizationWindowLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacBeaconRandomizationWindowLength.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacBeaconRandomizationWindowLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacBeaconRandomizationWindowLength.Location = new System.Drawing.Point(475, 393);
            this.btn_SetMacBeaconRandomizationWindowLength.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacBeaconRandomizationWindowLength.Name = "btn_SetMacBeaconRandomizationWindowLength";
            this.btn_SetMacBeaconRandomizationWindowLength.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacBeaconRandomizationWindowLength.TabIndex = 63;
            this.btn_SetMacBeaconRandomizationWindowLength.Tag = "2";
            this.btn_SetMacBeaconRandomizationWindowLength.Text = "Set";
            this.btn_SetMacBeaconRandomizationWindowLength.UseVisualStyleBackColor = true;
            this.btn_SetMacBeaconRandomizationWindowLength.Click += new System.EventHandler(this.btn_SetMacBeaconRandomizationWindowLength_Click);
            // 
            // lb_MacShortAddress
            // 
            this.lb_MacShortAddress.AutoSize = true;
            this.lb_MacShortAddress.Location = new System.Drawing.Point(19, 12);
            this.lb_MacShortAddress.Name = "lb_MacShortAddress";
            this.lb_MacShortAddress.Size = new System.Drawing.Size(116, 16);
            this.lb_MacShortAddress.TabIndex = 24;
            this.lb_MacShortAddress.Text = "Mac short address";
            // 
            // btn_ReadMacBeaconRandomizationWindowLength
            // 
            this.btn_ReadMacBeaconRandomizationWindowLength.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacBeaconRandomizationWindowLength.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacBeaconRandomizationWindowLength.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacBeaconRandomizationWindowLength.Location = new System.Drawing.Point(400, 393);
            this.btn_ReadMacBeaconRandomizationWindowLength.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacBeaconRandomizationWindowLength.Name = "btn_ReadMacBeaconRandomizationWindowLength";
            this.btn_ReadMacBeaconRandomizationWindowLength.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacBeaconRandomizationWindowLength.TabIndex = 62;
            this.btn_ReadMacBeaconRandomizationWindowLength.Text = "Read";
            this.btn_ReadMacBeaconRandomizationWindowLength.UseVisualStyleBackColor = true;
            this.btn_ReadMacBeaconRandomizationWindowLength.Click += new System.EventHandler(this.btn_ReadMacBeaconRandomizationWindowLength_Click);
            // 
            // btn_SetMacCSMAFairnessLimit
            // 
            this.btn_SetMacCSMAFairnessLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacCSMAFairnessLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacCSMAFairnessLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacCSMAFairnessLimit.Location = new System.Drawing.Point(475, 355);
            this.btn_SetMacCSMAFairnessLimit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacCSMAFairnessLimit.Name = "btn_SetMacCSMAFairnessLimit";
            this.btn_SetMacCSMAFairnessLimit.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacCSMAFairnessLimit.TabIndex = 59;
            this.btn_SetMacCSMAFairnessLimit.Tag = "2";
            this.btn_SetMacCSMAFairnessLimit.Text = "Set";
            this.btn_SetMacCSMAFairnessLimit.UseVisualStyleBackColor = true;
            this.btn_SetMacCSMAFairnessLimit.Click += new System.EventHandler(this.btn_SetMacCSMAFairnessLimit_Click);
            // 
            // btn_ReadMacCSMAFairnessLimit
            // 
            this.btn_ReadMacCSMAFairnessLimit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacCSMAFairnessLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacCSMAFairnessLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacCSMAFairnessLimit.Location = new System.Drawing.Point(400, 355);
            this.btn_ReadMacCSMAFairnessLimit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacCSMAFairnessLimit.Name = "btn_ReadMacCSMAFairnessLimit";
            this.btn_ReadMacCSMAFairnessLimit.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacCSMAFairnessLimit.TabIndex = 58;
            this.btn_ReadMacCSMAFairnessLimit.Text = "Read";
            this.btn_ReadMacCSMAFairnessLimit.UseVisualStyleBackColor = true;
            this.btn_ReadMacCSMAFairnessLimit.Click += new System.EventHandler(this.btn_ReadMacCSMAFairnessLimit_Click);
            // 
            // tb_MacBeaconRandomizationWindowLength
            // 
            this.tb_MacBeaconRandomizationWindowLength.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacBeaconRandomizationWindowLength.Location = new System.Drawing.Point(266, 395);
            this.tb_MacBeaconRandomizationWindowLength.Name = "tb_MacBeaconRandomizationWindowLength";
            this.tb_MacBeaconRandomizationWindowLength.Size = new System.Drawing.Size(76, 22);
            this.tb_MacBeaconRandomizationWindowLength.TabIndex = 65;
            // 
            // tb_MacCSMAFairnessLimit
            // 
            this.tb_MacCSMAFairnessLimit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacCSMAFairnessLimit.Location = new System.Drawing.Point(266, 357);
            this.tb_MacCSMAFairnessLimit.Name = "tb_MacCSMAFairnessLimit";
            this.tb_MacCSMAFairnessLimit.Size = new System.Drawing.Size(76, 22);
            this.tb_MacCSMAFairnessLimit.TabIndex = 61;
            // 
            // lb_MacCSMAFairnessLimit
            // 
            this.lb_MacCSMAFairnessLimit.AutoSize = true;
            this.lb_MacCSMAFairnessLimit.Location = new System.Drawing.Point(19, 355);
            this.lb_MacCSMAFairnessLimit.Name = "lb_MacCSMAFairnessLimit";
            this.lb_MacCSMAFairnessLimit.Size = new System.Drawing.Size(151, 16);
            this.lb_MacCSMAFairnessLimit.TabIndex = 60;
            this.lb_MacCSMAFairnessLimit.Text = "Mac CSMA fairness limit";
            // 
            // lb_MacBeaconRandomizationWindowLength
            // 
            this.lb_MacBeaconRandomizationWindowLength.AutoSize = true;
            this.lb_MacBeaconRandomizationWindowLength.Location = new System.Drawing.Point(19, 393);
            this.lb_MacBeaconRandomizationWindowLength.Name = "lb_MacBeaconRandomizationWindowLength";
            this.lb_MacBeaconRandomizationWindowLength.Size = new System.Drawing.Size(249, 16);
            this.lb_MacBeaconRandomizationWindowLength.TabIndex = 64;
            this.lb_MacBeaconRandomizationWindowLength.Text = "Mac beacon randomization window length";
            // 
            // btn_SetMacHighPriorityWindowSize
            // 
            this.btn_SetMacHighPriorityWindowSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacHighPriorityWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacHighPriorityWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacHighPriorityWindowSize.Location = new System.Drawing.Point(475, 317);
            this.btn_SetMacHighPriorityWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacHighPriorityWindowSize.Name = "btn_SetMacHighPriorityWindowSize";
            this.btn_SetMacHighPriorityWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacHighPriorityWindowSize.TabIndex = 55;
            this.btn_SetMacHighPriorityWindowSize.Tag = "2";
            this.btn_SetMacHighPriorityWindowSize.Text = "Set";
            this.btn_SetMacHighPriorityWindowSize.UseVisualStyleBackColor = true;
            this.btn_SetMacHighPriorityWindowSize.Click += new System.EventHandler(this.btn_SetMacHighPriorityWindowSize_Click);
            // 
            // btn_ReadMacHighPriorityWindowSize
            // 
            this.btn_ReadMacHighPriorityWindowSize.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacHighPriorityWindowSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacHighPriorityWindowSize.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacHighPriorityWindowSize.Location = new System.Drawing.Point(400, 317);
            this.btn_ReadMacHighPriorityWindowSize.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacHighPriorityWindowSize.Name = "btn_ReadMacHighPriorityWindowSize";
            this.btn_ReadMacHighPriorityWindowSize.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacHighPriorityWindowSize.TabIndex = 54;
            this.btn_ReadMacHighPriorityWindowSize.Text = "Read";
            this.btn_ReadMacHighPriorityWindowSize.UseVisualStyleBackColor = true;
            this.btn_ReadMacHighPriorityWindowSize.Click += new System.EventHandler(this.btn_ReadMacHighPriorityWindowSize_Click);
            // 
            // tb_MacHighPriorityWindowSize
            // 
            this.tb_MacHighPriorityWindowSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacHighPriorityWindowSize.Location = new System.Drawing.Point(266, 319);
            this.tb_MacHighPriorityWindowSize.Name = "tb_MacHighPriorityWindowSize";
            this.tb_MacHighPriorityWindowSize.Size = new System.Drawing.Size(76, 22);
            this.tb_MacHighPriorityWindowSize.TabIndex = 57;
            // 
            // lb_MacHighPriorityWindowSize
            // 
            this.lb_MacHighPriorityWindowSize.AutoSize = true;
            this.lb_MacHighPriorityWindowSize.Location = new System.Drawing.Point(19, 317);
            this.lb_MacHighPriorityWindowSize.Name = "lb_MacHighPriorityWindowSize";
            this.lb_MacHighPriorityWindowSize.Size = new System.Drawing.Size(178, 16);
            this.lb_MacHighPriorityWindowSize.TabIndex = 56;
            this.lb_MacHighPriorityWindowSize.Text = "Mac high priority window size";
            // 
            // btn_SetMacNeighbourTableEntryTTL
            // 
            this.btn_SetMacNeighbourTableEntryTTL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacNeighbourTableEntryTTL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacNeighbourTableEntryTTL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacNeighbourTableEntryTTL.Location = new System.Drawing.Point(475, 278);
            this.btn_SetMacNeighbourTableEntryTTL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacNeighbourTableEntryTTL.Name = "btn_SetMacNeighbourTableEntryTTL";
            this.btn_SetMacNeighbourTableEntryTTL.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacNeighbourTableEntryTTL.TabIndex = 51;
            this.btn_SetMacNeighbourTableEntryTTL.Tag = "2";
            this.btn_SetMacNeighbourTableEntryTTL.Text = "Set";
            this.btn_SetMacNeighbourTableEntryTTL.UseVisualStyleBackColor = true;
            this.btn_SetMacNeighbourTableEntryTTL.Click += new System.EventHandler(this.btn_SetMacNeighbourTableEntryTTL_Click);
            // 
            // btn_ReadMacNeighbourTableEntryTTL
            // 
            this.btn_ReadMacNeighbourTableEntryTTL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacNeighbourTableEntryTTL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacNeighbourTableEntryTTL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacNeighbourTableEntryTTL.Location = new System.Drawing.Point(400, 278);
            this.btn_ReadMacNeighbourTableEntryTTL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacNeighbourTableEntryTTL.Name = "btn_ReadMacNeighbourTableEntryTTL";
            this.btn_ReadMacNeighbourTableEntryTTL.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacNeighbourTableEntryTTL.TabIndex = 50;
            this.btn_ReadMacNeighbourTableEntryTTL.Text = "Read";
            this.btn_ReadMacNeighbourTableEntryTTL.UseVisualStyleBackColor = true;
            this.btn_ReadMacNeighbourTableEntryTTL.Click += new System.EventHandler(this.btn_ReadMacNeighbourTableEntryTTL_Click);
            // 
            // tb_MacNeighbourTableEntryTTL
            // 
            this.tb_MacNeighbourTableEntryTTL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacNeighbourTableEntryTTL.Location = new System.Drawing.Point(266, 280);
            this.tb_MacNeighbourTableEntryTTL.Name = "tb_MacNeighbourTableEntryTTL";
            this.tb_MacNeighbourTableEntryTTL.Size = new System.Drawing.Size(76, 22);
            this.tb_MacNeighbourTableEntryTTL.TabIndex = 53;
            // 
            // lb_MacNeighbourTableEntryTTL
            // 
            this.lb_MacNeighbourTableEntryTTL.AutoSize = true;
            this.lb_MacNeighbourTableEntryTTL.Location = new System.Drawing.Point(19, 278);
            this.lb_MacNeighbourTableEntryTTL.Name = "lb_MacNeighbourTableEntryTTL";
            this.lb_MacNeighbourTableEntryTTL.Size = new System.Drawing.Size(155, 16);
            this.lb_MacNeighbourTableEntryTTL.TabIndex = 52;
            this.lb_MacNeighbourTableEntryTTL.Text = "Mac POS table entry TTL";
            // 
            // btn_SetMacMaxFrameRetries
            // 
            this.btn_SetMacMaxFrameRetries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacMaxFrameRetries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacMaxFrameRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacMaxFrameRetries.Location = new System.Drawing.Point(475, 240);
            this.btn_SetMacMaxFrameRetries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacMaxFrameRetries.Name = "btn_SetMacMaxFrameRetries";
            this.btn_SetMacMaxFrameRetries.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacMaxFrameRetries.TabIndex = 47;
            this.btn_SetMacMaxFrameRetries.Tag = "2";
            this.btn_SetMacMaxFrameRetries.Text = "Set";
            this.btn_SetMacMaxFrameRetries.UseVisualStyleBackColor = true;
            this.btn_SetMacMaxFrameRetries.Click += new System.EventHandler(this.btn_SetMacMaxFrameRetries_Click);
            // 
            // btn_ReadMacMaxFrameRetries
            // 
            this.btn_ReadMacMaxFrameRetries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacMaxFrameRetries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacMaxFrameRetries.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacMaxFrameRetries.Location = new System.Drawing.Point(400, 240);
            this.btn_ReadMacMaxFrameRetries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacMaxFrameRetries.Name = "btn_ReadMacMaxFrameRetries";
            this.btn_ReadMacMaxFrameRetries.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacMaxFrameRetries.TabIndex = 46;
            this.btn_ReadMacMaxFrameRetries.Text = "Read";
            this.btn_ReadMacMaxFrameRetries.UseVisualStyleBackColor = true;
            this.btn_ReadMacMaxFrameRetries.Click += new System.EventHandler(this.btn_ReadMacMaxFrameRetries_Click);
            // 
            // tb_MacMaxFrameRetries
            // 
            this.tb_MacMaxFrameRetries.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacMaxFrameRetries.Location = new System.Drawing.Point(266, 242);
            this.tb_MacMaxFrameRetries.Name = "tb_MacMaxFrameRetries";
            this.tb_MacMaxFrameRetries.Size = new System.Drawing.Size(76, 22);
            this.tb_MacMaxFrameRetries.TabIndex = 49;
            // 
            // lb_MacMaxFrameRetries
            // 
            this.lb_MacMaxFrameRetries.AutoSize = true;
            this.lb_MacMaxFrameRetries.Location = new System.Drawing.Point(19, 240);
            this.lb_MacMaxFrameRetries.Name = "lb_MacMaxFrameRetries";
            this.lb_MacMaxFrameRetries.Size = new System.Drawing.Size(138, 16);
            this.lb_MacMaxFrameRetries.TabIndex = 48;
            this.lb_MacMaxFrameRetries.Text = "Mac max frame retries";
            // 
            // btn_SetMacTMRTTL
            // 
            this.btn_SetMacTMRTTL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacTMRTTL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacTMRTTL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacTMRTTL.Location = new System.Drawing.Point(475, 202);
            this.btn_SetMacTMRTTL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacTMRTTL.Name = "btn_SetMacTMRTTL";
            this.btn_SetMacTMRTTL.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacTMRTTL.TabIndex = 43;
            this.btn_SetMacTMRTTL.Tag = "2";
            this.btn_SetMacTMRTTL.Text = "Set";
            this.btn_SetMacTMRTTL.UseVisualStyleBackColor = true;
            this.btn_SetMacTMRTTL.Click += new System.EventHandler(this.btn_SetMacTMRTTL_Click);
            // 
            // btn_ReadMacTMRTTL
            // 
            this.btn_ReadMacTMRTTL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacTMRTTL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacTMRTTL.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacTMRTTL.Location = new System.Drawing.Point(400, 202);
            this.btn_ReadMacTMRTTL.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacTMRTTL.Name = "btn_ReadMacTMRTTL";
            this.btn_ReadMacTMRTTL.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacTMRTTL.TabIndex = 42;
            this.btn_ReadMacTMRTTL.Text = "Read";
            this.btn_ReadMacTMRTTL.UseVisualStyleBackColor = true;
            this.btn_ReadMacTMRTTL.Click += new System.EventHandler(this.btn_ReadMacTMRTTL_Click);
            // 
            // tb_MacTMRTTL
            // 
            this.tb_MacTMRTTL.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacTMRTTL.Location = new System.Drawing.Point(266, 204);
            this.tb_MacTMRTTL.Name = "tb_MacTMRTTL";
            this.tb_MacTMRTTL.Size = new System.Drawing.Size(76, 22);
            this.tb_MacTMRTTL.TabIndex = 45;
            // 
            // lb_MacTMRTTL
            // 
            this.lb_MacTMRTTL.AutoSize = true;
            this.lb_MacTMRTTL.Location = new System.Drawing.Point(19, 202);
            this.lb_MacTMRTTL.Name = "lb_MacTMRTTL";
            this.lb_MacTMRTTL.Size = new System.Drawing.Size(89, 16);
            this.lb_MacTMRTTL.TabIndex = 44;
            this.lb_MacTMRTTL.Text = "Mac TMR TTL";
            // 
            // btn_SetMacToneMask
            // 
            this.btn_SetMacToneMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacToneMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacToneMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacToneMask.Location = new System.Drawing.Point(475, 164);
            this.btn_SetMacToneMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacToneMask.Name = "btn_SetMacToneMask";
            this.btn_SetMacToneMask.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacToneMask.TabIndex = 39;
            this.btn_SetMacToneMask.Tag = "2";
            this.btn_SetMacToneMask.Text = "Set";
            this.btn_SetMacToneMask.UseVisualStyleBackColor = true;
            this.btn_SetMacToneMask.Click += new System.EventHandler(this.btn_SetMacToneMask_Click);
            // 
            // btn_ReadMacToneMask
            // 
            this.btn_ReadMacToneMask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacToneMask.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacToneMask.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacToneMask.Location = new System.Drawing.Point(400, 164);
            this.btn_ReadMacToneMask.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacToneMask.Name = "btn_ReadMacToneMask";
            this.btn_ReadMacToneMask.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacToneMask.TabIndex = 38;
            this.btn_ReadMacToneMask.Text = "Read";
            this.btn_ReadMacToneMask.UseVisualStyleBackColor = true;
            this.btn_ReadMacToneMask.Click += new System.EventHandler(this.btn_MacToneMask_Click);
            // 
            // tb_MacToneMask
            // 
            this.tb_MacToneMask.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacToneMask.Location = new System.Drawing.Point(123, 166);
            this.tb_MacToneMask.Name = "tb_MacToneMask";
            this.tb_MacToneMask.Size = new System.Drawing.Size(219, 22);
            this.tb_MacToneMask.TabIndex = 41;
            // 
            // lb_MacToneMask
            // 
            this.lb_MacToneMask.AutoSize = true;
            this.lb_MacToneMask.Location = new System.Drawing.Point(19, 164);
            this.lb_MacToneMask.Name = "lb_MacToneMask";
            this.lb_MacToneMask.Size = new System.Drawing.Size(98, 16);
            this.lb_MacToneMask.TabIndex = 40;
            this.lb_MacToneMask.Text = "Mac tone mask";
            // 
            // btn_SetMacFrameCounter
            // 
            this.btn_SetMacFrameCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacFrameCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacFrameCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacFrameCounter.Location = new System.Drawing.Point(475, 126);
            this.btn_SetMacFrameCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacFrameCounter.Name = "btn_SetMacFrameCounter";
            this.btn_SetMacFrameCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacFrameCounter.TabIndex = 35;
            this.btn_SetMacFrameCounter.Tag = "2";
            this.btn_SetMacFrameCounter.Text = "Set";
            this.btn_SetMacFrameCounter.UseVisualStyleBackColor = true;
            this.btn_SetMacFrameCounter.Visible = false;
            this.btn_SetMacFrameCounter.Click += new System.EventHandler(this.btn_SetMacFrameCounter_Click);
            // 
            // btn_ReadMacFrameCounter
            // 
            this.btn_ReadMacFrameCounter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacFrameCounter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacFrameCounter.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacFrameCounter.Location = new System.Drawing.Point(400, 126);
            this.btn_ReadMacFrameCounter.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacFrameCounter.Name = "btn_ReadMacFrameCounter";
            this.btn_ReadMacFrameCounter.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacFrameCounter.TabIndex = 34;
            this.btn_ReadMacFrameCounter.Text = "Read";
            this.btn_ReadMacFrameCounter.UseVisualStyleBackColor = true;
            this.btn_ReadMacFrameCounter.Click += new System.EventHandler(this.btn_ReadMacFrameCounter_Click);
            // 
            // tb_MacFrameCounter
            // 
            this.tb_MacFrameCounter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacFrameCounter.Location = new System.Drawing.Point(266, 128);
            this.tb_MacFrameCounter.Name = "tb_MacFrameCounter";
            this.tb_MacFrameCounter.Size = new System.Drawing.Size(76, 22);
            this.tb_MacFrameCounter.TabIndex = 37;
            // 
            // lb_MacFrameCounter
            // 
            this.lb_MacFrameCounter.AutoSize = true;
            this.lb_MacFrameCounter.Location = new System.Drawing.Point(19, 126);
            this.lb_MacFrameCounter.Name = "lb_MacFrameCounter";
            this.lb_MacFrameCounter.Size = new System.Drawing.Size(116, 16);
            this.lb_MacFrameCounter.TabIndex = 36;
            this.lb_MacFrameCounter.Text = "Mac frame counter";
            // 
            // btn_SetMacPanId
            // 
            this.btn_SetMacPanId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacPanId.Location = new System.Drawing.Point(474, 88);
            this.btn_SetMacPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacPanId.Name = "btn_SetMacPanId";
            this.btn_SetMacPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacPanId.TabIndex = 31;
            this.btn_SetMacPanId.Tag = "2";
            this.btn_SetMacPanId.Text = "Set";
            this.btn_SetMacPanId.UseVisualStyleBackColor = true;
            this.btn_SetMacPanId.Visible = false;
            this.btn_SetMacPanId.Click += new System.EventHandler(this.btn_SetMacPanId_Click);
            // 
            // btn_ReadMacPanId
            // 
            this.btn_ReadMacPanId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacPanId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacPanId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacPanId.Location = new System.Drawing.Point(400, 88);
            this.btn_ReadMacPanId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacPanId.Name = "btn_ReadMacPanId";
            this.btn_ReadMacPanId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacPanId.TabIndex = 30;
            this.btn_ReadMacPanId.Text = "Read";
            this.btn_ReadMacPanId.UseVisualStyleBackColor = true;
            this.btn_ReadMacPanId.Click += new System.EventHandler(this.btn_ReadMacPanId_Click);
            // 
            // tb_MacPanId
            // 
            this.tb_MacPanId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacPanId.Location = new System.Drawing.Point(266, 90);
            this.tb_MacPanId.Name = "tb_MacPanId";
            this.tb_MacPanId.Size = new System.Drawing.Size(76, 22);
            this.tb_MacPanId.TabIndex = 33;
            // 
            // lb_MacPanId
            // 
            this.lb_MacPanId.AutoSize = true;
            this.lb_MacPanId.Location = new System.Drawing.Point(19, 88);
            this.lb_MacPanId.Name = "lb_MacPanId";
            this.lb_MacPanId.Size = new System.Drawing.Size(77, 16);
            this.lb_MacPanId.TabIndex = 32;
            this.lb_MacPanId.Text = "Mac PAN id";
            // 
            // btn_SetMacRCCoord
            // 
            this.btn_SetMacRCCoord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacRCCoord.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacRCCoord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacRCCoord.Location = new System.Drawing.Point(475, 49);
            this.btn_SetMacRCCoord.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacRCCoord.Name = "btn_SetMacRCCoord";
            this.btn_SetMacRCCoord.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacRCCoord.TabIndex = 27;
            this.btn_SetMacRCCoord.Tag = "2";
            this.btn_SetMacRCCoord.Text = "Set";
            this.btn_SetMacRCCoord.UseVisualStyleBackColor = true;
            this.btn_SetMacRCCoord.Visible = false;
            this.btn_SetMacRCCoord.Click += new System.EventHandler(this.btn_SetMacRCCoord_Click);
            // 
            // btn_ReadMacRCCoord
            // 
            this.btn_ReadMacRCCoord.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacRCCoord.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacRCCoord.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacRCCoord.Location = new System.Drawing.Point(400, 49);
            this.btn_ReadMacRCCoord.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacRCCoord.Name = "btn_ReadMacRCCoord";
            this.btn_ReadMacRCCoord.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacRCCoord.TabIndex = 26;
            this.btn_ReadMacRCCoord.Text = "Read";
            this.btn_ReadMacRCCoord.UseVisualStyleBackColor = true;
            this.btn_ReadMacRCCoord.Click += new System.EventHandler(this.btn_ReadMacRCCoord_Click);
            // 
            // tb_MacRCCoord
            // 
            this.tb_MacRCCoord.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacRCCoord.Location = new System.Drawing.Point(266, 51);
            this.tb_MacRCCoord.Name = "tb_MacRCCoord";
            this.tb_MacRCCoord.Size = new System.Drawing.Size(76, 22);
            this.tb_MacRCCoord.TabIndex = 29;
            // 
            // lb_MacRCCoord
            // 
            this.lb_MacRCCoord.AutoSize = true;
            this.lb_MacRCCoord.Location = new System.Drawing.Point(19, 49);
            this.lb_MacRCCoord.Name = "lb_MacRCCoord";
            this.lb_MacRCCoord.Size = new System.Drawing.Size(91, 16);
            this.lb_MacRCCoord.TabIndex = 28;
            this.lb_MacRCCoord.Text = "Mac RC coord";
            // 
            // btn_SetMacShortAddress
            // 
            this.btn_SetMacShortAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetMacShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMacShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMacShortAddress.Location = new System.Drawing.Point(474, 12);
            this.btn_SetMacShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMacShortAddress.Name = "btn_SetMacShortAddress";
            this.btn_SetMacShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMacShortAddress.TabIndex = 23;
            this.btn_SetMacShortAddress.Tag = "2";
            this.btn_SetMacShortAddress.Text = "Set";
            this.btn_SetMacShortAddress.UseVisualStyleBackColor = true;
            this.btn_SetMacShortAddress.Visible = false;
            this.btn_SetMacShortAddress.Click += new System.EventHandler(this.btn_SetMacShortAddress_Click);
            // 
            // btn_ReadMacShortAddress
            // 
            this.btn_ReadMacShortAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadMacShortAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacShortAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacShortAddress.Location = new System.Drawing.Point(400, 12);
            this.btn_ReadMacShortAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacShortAddress.Name = "btn_ReadMacShortAddress";
            this.btn_ReadMacShortAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacShortAddress.TabIndex = 22;
            this.btn_ReadMacShortAddress.Text = "Read";
            this.btn_ReadMacShortAddress.UseVisualStyleBackColor = true;
            this.btn_ReadMacShortAddress.Click += new System.EventHandler(this.btn_ReadMacShortAddress_Click);
            // 
            // tb_MacShortAddress
            // 
            this.tb_MacShortAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacShortAddress.Location = new System.Drawing.Point(266, 14);
            this.tb_MacShortAddress.Name = "tb_MacShortAddress";
            this.tb_MacShortAddress.Size = new System.Drawing.Size(76, 22);
            this.tb_MacShortAddress.TabIndex = 25;
            // 
            // tab_Array
            // 
            this.tab_Array.Controls.Add(this.panel2);
            this.tab_Array.Location = new System.Drawing.Point(4, 28);
            this.tab_Array.Name = "tab_Array";
            this.tab_Array.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Array.Size = new System.Drawing.Size(628, 487);
            this.tab_Array.TabIndex = 1;
            this.tab_Array.Text = "Array";
            this.tab_Array.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.Controls.Add(this.gb_MacNeighbourTable);
            this.panel2.Controls.Add(this.gb_MacKeyTable);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(622, 481);
            this.panel2.TabIndex = 0;
            // 
            // gb_MacNeighbourTable
            // 
            this.gb_MacNeighbourTable.Controls.Add(this.lv_MacNeighbourTable);
            this.gb_MacNeighbourTable.Controls.Add(this.panel4);
            this.gb_MacNeighbourTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MacNeighbourTable.Location = new System.Drawing.Point(0, 154);
            this.gb_MacNeighbourTable.Name = "gb_MacNeighbourTable";
            this.gb_MacNeighbourTable.Size = new System.Drawing.Size(622, 327);
            this.gb_MacNeighbourTable.TabIndex = 1;
            this.gb_MacNeighbourTable.TabStop = false;
            this.gb_MacNeighbourTable.Text = "Mac neighbour table";
            // 
            // lv_MacNeighbourTable
            // 
            this.lv_MacNeighbourTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.lv_MacNeighbourTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MacNeighbourTable.FullRowSelect = true;
            this.lv_MacNeighbourTable.GridLines = true;
            this.lv_MacNeighbourTable.Location = new System.Drawing.Point(3, 18);
            this.lv_MacNeighbourTable.Name = "lv_MacNeighbourTable";
            this.lv_MacNeighbourTable.Size = new System.Drawing.Size(549, 306);
            this.lv_MacNeighbourTable.TabIndex = 96;
            this.lv_MacNeighbourTable.UseCompatibleStateImageBehavior = false;
            this.lv_MacNeighbourTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Short Address";
            this.columnHeader4.Width = 96;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Payload modulation scheme";
            this.columnHeader5.Width = 178;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tone map";
            this.columnHeader6.Width = 80;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Modulation";
            this.columnHeader7.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Tx gain";
            this.columnHeader8.Width = 80;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Tx res";
            this.columnHeader9.Width = 80;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Tx coeff";
            this.columnHeader10.Width = 80;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "lqi";
            this.columnHeader11.Width = 80;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Phase differential";
            this.columnHeader12.Width = 80;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "TMR valid time";
            this.columnHeader13.Width = 80;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Neighbour valid time";
            this.columnHeader14.Width = 80;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ReadMacNeighbourTable);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(552, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(67, 306);
            this.panel4.TabIndex = 98;
            // 
            // btn_ReadMacNeighbourTable
            // 
            this.btn_ReadMacNeighbourTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMacNeighbourTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacNeighbourTable.Location = new System.Drawing.Point(7, 19);
            this.btn_ReadMacNeighbourTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacNeighbourTable.Name = "btn_ReadMacNeighbourTable";
            this.btn_ReadMacNeighbourTable.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacNeighbourTable.TabIndex = 97;
            this.btn_ReadMacNeighbourTable.Text = "Read";
            this.btn_ReadMacNeighbourTable.UseVisualStyleBackColor = true;
            this.btn_ReadMacNeighbourTable.Click += new System.EventHandler(this.btn_ReadMacNeighbourTable_Click);
            // 
            // gb_MacKeyTable
            // 
            this.gb_MacKeyTable.Controls.Add(this.dgv_MacKeyTable);
            this.gb_MacKeyTable.Controls.Add(this.panel7);
            this.gb_MacKeyTable.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_MacKeyTable.Location = new System.Drawing.Point(0, 0);
            this.gb_MacKeyTable.Name = "gb_MacKeyTable";
            this.gb_MacKeyTable.Size = new System.Drawing.Size(622, 154);
            this.gb_MacKeyTable.TabIndex = 0;
            this.gb_MacKeyTable.TabStop = false;
            this.gb_MacKeyTable.Text = "Mac key table";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btn_SetKey);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel7.Location = new System.Drawing.Point(552, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(67, 133);
            this.panel7.TabIndex = 34;
            // 
            // btn_SetKey
            // 
            this.btn_SetKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetKey.Location = new System.Drawing.Point(7, 5);
            this.btn_SetKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetKey.Name = "btn_SetKey";
            this.btn_SetKey.Size = new System.Drawing.Size(53, 26);
            this.btn_SetKey.TabIndex = 30;
            this.btn_SetKey.Tag = "2";
            this.btn_SetKey.Text = "Set";
            this.btn_SetKey.UseVisualStyleBackColor = true;
            this.btn_SetKey.Click += new System.EventHandler(this.btn_SetKey_Click);
            // 
            // dgv_MacKeyTable
            // 
            this.dgv_MacKeyTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv_MacKeyTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgv_MacKeyTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgv_MacKeyTable.Location = new System.Drawing.Point(3, 18);
            this.dgv_MacKeyTable.Name = "dgv_MacKeyTable";
            this.dgv_MacKeyTable.RowTemplate.Height = 23;
            this.dgv_MacKeyTable.Size = new System.Drawing.Size(549, 133);
            this.dgv_MacKeyTable.TabIndex = 33;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Key ID";
            this.Column1.Items.AddRange(new object[] {
            "0",
            "1"});
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Key";
            this.Column2.Name = "Column2";
            this.Column2.Width = 400;
            // 
            // tab_Method
            // 
            this.tab_Method.Controls.Add(this.panel8);
            this.tab_Method.Location = new System.Drawing.Point(4, 28);
            this.tab_Method.Name = "tab_Method";
            this.tab_Method.Size = new System.Drawing.Size(628, 487);
            this.tab_Method.TabIndex = 2;
            this.tab_Method.Text = "Method";
            this.tab_Method.UseVisualStyleBackColor = true;
            // 
            // panel8
            // 
            this.panel8.AutoScroll = true;
            this.panel8.Controls.Add(this.groupBox1);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel8.Location = new System.Drawing.Point(0, 0);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(628, 487);
            this.panel8.TabIndex = 2;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lv_NeighbourTable);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(628, 487);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Mac get neighbour table entry";
            // 
            // lv_NeighbourTable
            // 
            this.lv_NeighbourTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader22});
            this.lv_NeighbourTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_NeighbourTable.FullRowSelect = true;
            this.lv_NeighbourTable.GridLines = true;
            this.lv_NeighbourTable.Location = new System.Drawing.Point(3, 64);
            this.lv_NeighbourTable.Name = "lv_NeighbourTable";
            this.lv_NeighbourTable.Size = new System.Drawing.Size(622, 420);
            this.lv_NeighbourTable.TabIndex = 128;
            this.lv_NeighbourTable.UseCompatibleStateImageBehavior = false;
            this.lv_NeighbourTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Short address";
            this.columnHeader1.Width = 97;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Payload modulation scheme";
            this.columnHeader2.Width = 115;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Tone map";
            this.columnHeader3.Width = 99;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Modulation";
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Tx gain";
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Tx res";
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Tx coeff";
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "lqi";
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Phase differential";
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "TMR valid time";
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Neighbour valid time";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.bt_ReadMacNeiTable);
            this.panel5.Controls.Add(this.tb_MacShortAddress2);
            this.panel5.Controls.Add(this.lb_MacShortAddress2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 18);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(622, 46);
            this.panel5.TabIndex = 134;
            // 
            // bt_ReadMacNeiTable
            // 
            this.bt_ReadMacNeiTable.Location = new System.Drawing.Point(335, 13);
            this.bt_ReadMacNeiTable.Name = "bt_ReadMacNeiTable";
            this.bt_ReadMacNeiTable.Size = new System.Drawing.Size(75, 23);
            this.bt_ReadMacNeiTable.TabIndex = 133;
            this.bt_ReadMacNeiTable.Text = "Read";
            this.bt_ReadMacNeiTable.UseVisualStyleBackColor = true;
            this.bt_ReadMacNeiTable.Click += new System.EventHandler(this.bt_ReadMacNeiTable_Click);
            // 
            // tb_MacShortAddress2
            // 
            this.tb_MacShortAddress2.Location = new System.Drawing.Point(204, 13);
            this.tb_MacShortAddress2.Name = "tb_MacShortAddress2";
            this.tb_MacShortAddress2.Size = new System.Drawing.Size(104, 22);
            this.tb_MacShortAddress2.TabIndex = 132;
            // 
            // lb_MacShortAddress2
            // 
            this.lb_MacShortAddress2.AutoSize = true;
            this.lb_MacShortAddress2.Location = new System.Drawing.Point(57, 16);
            this.lb_MacShortAddress2.Name = "lb_MacShortAddress2";
            this.lb_MacShortAddress2.Size = new System.Drawing.Size(116, 16);
            this.lb_MacShortAddress2.TabIndex = 131;
            this.lb_MacShortAddress2.Text = "Mac short address";
            // 
            // tab_PosTable
            // 
            this.tab_PosTable.Controls.Add(this.gb_MACPosTable);
            this.tab_PosTable.Location = new System.Drawing.Point(4, 28);
            this.tab_PosTable.Name = "tab_PosTable";
            this.tab_PosTable.Size = new System.Drawing.Size(628, 487);
            this.tab_PosTable.TabIndex = 3;
            this.tab_PosTable.Text = "PosTable";
            this.tab_PosTable.UseVisualStyleBackColor = true;
            // 
            // gb_MACPosTable
            // 
            this.gb_MACPosTable.Controls.Add(this.lv_MacPosTable);
            this.gb_MACPosTable.Controls.Add(this.panel6);
            this.gb_MACPosTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MACPosTable.Location = new System.Drawing.Point(0, 0);
            this.gb_MACPosTable.Name = "gb_MACPosTable";
            this.gb_MACPosTable.Size = new System.Drawing.Size(628, 487);
            this.gb_MACPosTable.TabIndex = 2;
            this.gb_MACPosTable.TabStop = false;
            this.gb_MACPosTable.Text = "MACPosTable";
            // 
            // lv_MacPosTable
            // 
            this.lv_MacPosTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader23,
            this.columnHeader30,
            this.columnHeader33});
            this.lv_MacPosTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MacPosTable.FullRowSelect = true;
            this.lv_MacPosTable.GridLines = true;
            this.lv_MacPosTable.Location = new System.Drawing.Point(3, 18);
            this.lv_MacPosTable.Name = "lv_MacPosTable";
            this.lv_MacPosTable.Size = new System.Drawing.Size(457, 466);
            this.lv_MacPosTable.TabIndex = 96;
            this.lv_MacPosTable.UseCompatibleStateImageBehavior = false;
            this.lv_MacPosTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Short Address";
            this.columnHeader23.Width = 96;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "lqi";
            this.columnHeader30.Width = 80;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "POS valid  time";
            this.columnHeader33.Width = 180;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_SetMACPosTable);
            this.panel6.Controls.Add(this.btn_ReadMACPosTable);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(460, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(165, 466);
            this.panel6.TabIndex = 98;
            // 
            // btn_SetMACPosTable
            // 
            this.btn_SetMACPosTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMACPosTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMACPosTable.Location = new System.Drawing.Point(90, 372);
            this.btn_SetMACPosTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMACPosTable.Name = "btn_SetMACPosTable";
            this.btn_SetMACPosTable.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMACPosTable.TabIndex = 98;
            this.btn_SetMACPosTable.Text = "Set";
            this.btn_SetMACPosTable.UseVisualStyleBackColor = true;
            this.btn_SetMACPosTable.Visible = false;
            this.btn_SetMACPosTable.Click += new System.EventHandler(this.btn_SetMACPosTable_Click);
            // 
            // btn_ReadMACPosTable
            // 
            this.btn_ReadMACPosTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMACPosTable.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMACPosTable.Location = new System.Drawing.Point(14, 372);
            this.btn_ReadMACPosTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMACPosTable.Name = "btn_ReadMACPosTable";
            this.btn_ReadMACPosTable.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMACPosTable.TabIndex = 97;
            this.btn_ReadMACPosTable.Text = "Read";
            this.btn_ReadMACPosTable.UseVisualStyleBackColor = true;
            this.btn_ReadMACPosTable.Click += new System.EventHandler(this.btn_ReadMACPosTable_Click);
            // 
            // G3PlcMacSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 519);
            this.Controls.Add(this.tabControl2);
            this.Name = "G3PlcMacSetupForm";
            this.Text = "G3PlcMacSetup";
            this.Load += new System.EventHandler(this.G3PlcMacSetupForm_Load);
            this.Controls.SetChildIndex(this.tabControl2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_General.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_Array.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gb_MacNeighbourTable.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.gb_MacKeyTable.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgv_MacKeyTable)).EndInit();
            this.tab_Method.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.tab_PosTable.ResumeLayout(false);
            this.gb_MACPosTable.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
