namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    partial class ZigBeeSETCControlForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ZigBeeTunnelSetupObject = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Attribute = new System.Windows.Forms.TabPage();
            this.gb_ActiveDevices = new System.Windows.Forms.GroupBox();
            this.gv_ActiveDevices = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ReadActiveDevices = new System.Windows.Forms.Button();
            this.btn_SetActiveDevices = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btn_ReadEnableDisableJoining = new System.Windows.Forms.Button();
            this.ck_EnableDisableJoining = new System.Windows.Forms.CheckBox();
            this.btn_SetEnableDisableJoining = new System.Windows.Forms.Button();
            this.lab_JoinTimeout = new System.Windows.Forms.Label();
            this.btn_SetJoinTimeout = new System.Windows.Forms.Button();
            this.btn_ReadJoinTimeout = new System.Windows.Forms.Button();
            this.tb_JoinTimeout = new System.Windows.Forms.TextBox();
            this.tab_Method = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gv_BackupDevices = new System.Windows.Forms.DataGridView();
            this.Column15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tb_ExtendedPanID = new System.Windows.Forms.TextBox();
            this.lab_ExtendedPanID = new System.Windows.Forms.Label();
            this.lab_DateTime = new System.Windows.Forms.Label();
            this.cdt_DateTime = new CustomDateTimeCtrl.CustomDateTimeControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btn_RemoveHan = new System.Windows.Forms.Button();
            this.btn_CreateHan = new System.Windows.Forms.Button();
            this.btn_RestoreHan = new System.Windows.Forms.Button();
            this.btn_BackupHan = new System.Windows.Forms.Button();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.pnl_IeeeAddress = new System.Windows.Forms.Panel();
            this.lab_IeeeAddress = new System.Windows.Forms.Label();
            this.tb_IeeeAddress = new System.Windows.Forms.TextBox();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lab_PreconfiguredLinkKey = new System.Windows.Forms.Label();
            this.tb_PreconfiguredLinkKey = new System.Windows.Forms.TextBox();
            this.lab_DeviceType = new System.Windows.Forms.Label();
            this.tb_DeviceType = new System.Windows.Forms.TextBox();
            this.btn_UpdateLinkKey = new System.Windows.Forms.Button();
            this.btn_IdentifyDevice = new System.Windows.Forms.Button();
            this.btn_RegisterDevice = new System.Windows.Forms.Button();
            this.btn_UnregisterDevice = new System.Windows.Forms.Button();
            this.btn_UnregisterAllDevices = new System.Windows.Forms.Button();
            this.btn_UpdateNetworkKey = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lab_MacAddress = new System.Windows.Forms.Label();
            this.tb_MacAddress = new System.Windows.Forms.TextBox();
            this.lab_MirrorControl = new System.Windows.Forms.Label();
            this.btn_RemoveMirror = new System.Windows.Forms.Button();
            this.tb_MirrorControl = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.gb_ZigBeeTunnelSetupObject.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Attribute.SuspendLayout();
            this.gb_ActiveDevices.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ActiveDevices)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tab_Method.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_BackupDevices)).BeginInit();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_IeeeAddress.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ZigBeeTunnelSetupObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(640, 483);
            this.panel2.TabIndex = 18;
            // 
            // gb_ZigBeeTunnelSetupObject
            // 
            this.gb_ZigBeeTunnelSetupObject.Controls.Add(this.tabControl1);
            this.gb_ZigBeeTunnelSetupObject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ZigBeeTunnelSetupObject.Location = new System.Drawing.Point(0, 0);
            this.gb_ZigBeeTunnelSetupObject.Name = "gb_ZigBeeTunnelSetupObject";
            this.gb_ZigBeeTunnelSetupObject.Size = new System.Drawing.Size(636, 479);
            this.gb_ZigBeeTunnelSetupObject.TabIndex = 13;
            this.gb_ZigBeeTunnelSetupObject.TabStop = false;
            this.gb_ZigBeeTunnelSetupObject.Text = "ZigBee SE TC control object";
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tab_Attribute);
            this.tabControl1.Controls.Add(this.tab_Method);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(3, 18);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(630, 458);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Attribute
            // 
            this.tab_Attribute.Controls.Add(this.gb_ActiveDevices);
            this.tab_Attribute.Controls.Add(this.panel3);
            this.tab_Attribute.Location = new System.Drawing.Point(4, 28);
            this.tab_Attribute.Name = "tab_Attribute";
            this.tab_Attribute.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Attribute.Size = new System.Drawing.Size(622, 426);
            this.tab_Attribute.TabIndex = 0;
            this.tab_Attribute.Text = "Attribute";
            this.tab_Attribute.UseVisualStyleBackColor = true;
            // 
            // gb_ActiveDevices
            // 
            this.gb_ActiveDevices.Controls.Add(this.gv_ActiveDevices);
            this.gb_ActiveDevices.Controls.Add(this.panel4);
            this.gb_ActiveDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ActiveDevices.Location = new System.Drawing.Point(3, 41);
            this.gb_ActiveDevices.Name = "gb_ActiveDevices";
            this.gb_ActiveDevices.Size = new System.Drawing.Size(616, 382);
            this.gb_ActiveDevices.TabIndex = 57;
            this.gb_ActiveDevices.TabStop = false;
            this.gb_ActiveDevices.Text = "Active_devices";
            // 
            // gv_ActiveDevices
            // 
            this.gv_ActiveDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ActiveDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_ActiveDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6,
            this.Column7,
            this.Column8,
            this.Column9,
            this.Column10,
            this.Column11,
            this.Column12,
            this.Column13,
            this.Column14});
            this.gv_ActiveDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ActiveDevices.Location = new System.Drawing.Point(3, 18);
            this.gv_ActiveDevices.Name = "gv_ActiveDevices";
            this.gv_ActiveDevices.RowTemplate.Height = 23;
            this.gv_ActiveDevices.Size = new System.Drawing.Size(610, 328);
            this.gv_ActiveDevices.TabIndex = 1;
            this.gv_ActiveDevices.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gv_ActiveDevices_EditingControlShowing);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Mac_address ";
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Status ";
            this.Column2.Name = "Column2";
            // 
            // Column3
            // 
            this.Column3.HeaderText = "MaxRSSI";
            this.Column3.Name = "Column3";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "AverageRSSI";
            this.Column4.Name = "Column4";
            // 
            // Column5
            // 
            this.Column5.HeaderText = "MinRSSI";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.HeaderText = "MaxLQI ";
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "AverageLQI ";
            this.Column7.Name = "Column7";
            // 
            // Column8
            // 
            this.Column8.HeaderText = "MinLQI";
            this.Column8.Name = "Column8";
            // 
            // Column9
            // 
            this.Column9.HeaderText = "Last_communication_date_time (yyyy-mm-dd ww hh:nn:ss)";
            this.Column9.Name = "Column9";
            // 
            // Column10
            // 
            this.Column10.HeaderText = "Number_of_hope ";
            this.Column10.Name = "Column10";
            // 
            // Column11
            // 
            this.Column11.HeaderText = "Transmission_failures";
            this.Column11.Name = "Column11";
            // 
            // Column12
            // 
            this.Column12.HeaderText = "Transmission_success";
            this.Column12.Name = "Column12";
            // 
            // Column13
            // 
            this.Column13.HeaderText = "Application_version";
            this.Column13.Name = "Column13";
            // 
            // Column14
            // 
            this.Column14.HeaderText = "Stack_version ";
            this.Column14.Name = "Column14";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ReadActiveDevices);
            this.panel4.Controls.Add(this.btn_SetActiveDevices);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 346);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(610, 33);
            this.panel4.TabIndex = 0;
            // 
            // btn_ReadActiveDevices
            // 
            this.btn_ReadActiveDevices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadActiveDevices.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadActiveDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadActiveDevices.Location = new System.Drawing.Point(492, 5);
            this.btn_ReadActiveDevices.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadActiveDevices.Name = "btn_ReadActiveDevices";
            this.btn_ReadActiveDevices.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadActiveDevices.TabIndex = 60;
            this.btn_ReadActiveDevices.Tag = "1";
            this.btn_ReadActiveDevices.Text = "Read";
            this.btn_ReadActiveDevices.UseVisualStyleBackColor = true;
            this.btn_ReadActiveDevices.Click += new System.EventHandler(this.btn_ReadActiveDevices_Click);
            // 
            // btn_SetActiveDevices
            // 
            this.btn_SetActiveDevices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetActiveDevices.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetActiveDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetActiveDevices.Location = new System.Drawing.Point(551, 5);
            this.btn_SetActiveDevices.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetActiveDevices.Name = "btn_SetActiveDevices";
            this.btn_SetActiveDevices.Size = new System.Drawing.Size(53, 26);
            this.btn_SetActiveDevices.TabIndex = 61;
            this.btn_SetActiveDevices.Tag = "2";
            this.btn_SetActiveDevices.Text = "Set";
            this.btn_SetActiveDevices.UseVisualStyleBackColor = true;
            this.btn_SetActiveDevices.Click += new System.EventHandler(this.btn_SetActiveDevices_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitContainer1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(3, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(616, 38);
            this.panel3.TabIndex = 56;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btn_ReadEnableDisableJoining);
            this.splitContainer1.Panel1.Controls.Add(this.ck_EnableDisableJoining);
            this.splitContainer1.Panel1.Controls.Add(this.btn_SetEnableDisableJoining);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lab_JoinTimeout);
            this.splitContainer1.Panel2.Controls.Add(this.btn_SetJoinTimeout);
            this.splitContainer1.Panel2.Controls.Add(this.btn_ReadJoinTimeout);
            this.splitContainer1.Panel2.Controls.Add(this.tb_JoinTimeout);
            this.splitContainer1.Size = new System.Drawing.Size(616, 38);
            this.splitContainer1.SplitterDistance = 299;
            this.splitContainer1.TabIndex = 60;
            // 
            // btn_ReadEnableDisableJoining
            // 
            this.btn_ReadEnableDisableJoining.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEnableDisableJoining.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEnableDisableJoining.Location = new System.Drawing.Point(177, 6);
            this.btn_ReadEnableDisableJoining.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEnableDisableJoining.Name = "btn_ReadEnableDisableJoining";
            this.btn_ReadEnableDisableJoining.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEnableDisableJoining.TabIndex = 54;
            this.btn_ReadEnableDisableJoining.Tag = "1";
            this.btn_ReadEnableDisableJoining.Text = "Read";
            this.btn_ReadEnableDisableJoining.UseVisualStyleBackColor = true;
            this.btn_ReadEnableDisableJoining.Click += new System.EventHandler(this.btn_ReadEnableDisableJoining_Click);
            // 
            // ck_EnableDisableJoining
            // 
            this.ck_EnableDisableJoining.AutoSize = true;
            this.ck_EnableDisableJoining.Location = new System.Drawing.Point(7, 9);
            this.ck_EnableDisableJoining.Name = "ck_EnableDisableJoining";
            this.ck_EnableDisableJoining.Size = new System.Drawing.Size(159, 20);
            this.ck_EnableDisableJoining.TabIndex = 53;
            this.ck_EnableDisableJoining.Text = "Enable_disable_joining";
            this.ck_EnableDisableJoining.UseVisualStyleBackColor = true;
            // 
            // btn_SetEnableDisableJoining
            // 
            this.btn_SetEnableDisableJoining.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetEnableDisableJoining.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetEnableDisableJoining.Location = new System.Drawing.Point(236, 6);
            this.btn_SetEnableDisableJoining.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetEnableDisableJoining.Name = "btn_SetEnableDisableJoining";
            this.btn_SetEnableDisableJoining.Size = new System.Drawing.Size(53, 26);
            this.btn_SetEnableDisableJoining.TabIndex = 55;
            this.btn_SetEnableDisableJoining.Tag = "2";
            this.btn_SetEnableDisableJoining.Text = "Set";
            this.btn_SetEnableDisableJoining.UseVisualStyleBackColor = true;
            this.btn_SetEnableDisableJoining.Click += new System.EventHandler(this.btn_SetEnableDisableJoining_Click);
            // 
            // lab_JoinTimeout
            // 
            this.lab_JoinTimeout.AutoSize = true;
            this.lab_JoinTimeout.Location = new System.Drawing.Point(9, 11);
            this.lab_JoinTimeout.Name = "lab_JoinTimeout";
            this.lab_JoinTimeout.Size = new System.Drawing.Size(110, 16);
            this.lab_JoinTimeout.TabIndex = 56;
            this.lab_JoinTimeout.Text = "Join_timeout(sec)";
            // 
            // btn_SetJoinTimeout
            // 
            this.btn_SetJoinTimeout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetJoinTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetJoinTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetJoinTimeout.Location = new System.Drawing.Point(258, 6);
            this.btn_SetJoinTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetJoinTimeout.Name = "btn_SetJoinTimeout";
            this.btn_SetJoinTimeout.Size = new System.Drawing.Size(53, 26);
            this.btn_SetJoinTimeout.TabIndex = 59;
            this.btn_SetJoinTimeout.Tag = "2";
            this.btn_SetJoinTimeout.Text = "Set";
            this.btn_SetJoinTimeout.UseVisualStyleBackColor = true;
            this.btn_SetJoinTimeout.Click += new System.EventHandler(this.btn_SetJoinTimeout_Click);
            // 
            // btn_ReadJoinTimeout
            // 
            this.btn_ReadJoinTimeout.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadJoinTimeout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadJoinTimeout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadJoinTimeout.Location = new System.Drawing.Point(201, 6);
            this.btn_ReadJoinTimeout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadJoinTimeout.Name = "btn_ReadJoinTimeout";
            this.btn_ReadJoinTimeout.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadJoinTimeout.TabIndex = 58;
            this.btn_ReadJoinTimeout.Tag = "1";
            this.btn_ReadJoinTimeout.Text = "Read";
            this.btn_ReadJoinTimeout.UseVisualStyleBackColor = true;
            this.btn_ReadJoinTimeout.Click += new System.EventHandler(this.btn_ReadJoinTimeout_Click);
            // 
            // tb_JoinTimeout
            // 
            this.tb_JoinTimeout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_JoinTimeout.Location = new System.Drawing.Point(126, 8);
            this.tb_JoinTimeout.Name = "tb_JoinTimeout";
            this.tb_JoinTimeout.Size = new System.Drawing.Size(61, 22);
            this.tb_JoinTimeout.TabIndex = 57;
            this.tb_JoinTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_JoinTimeout_KeyPress);
            // 
            // tab_Method
            // 
            this.tab_Method.AutoScroll = true;
            this.tab_Method.Controls.Add(this.groupBox2);
            this.tab_Method.Controls.Add(this.panel5);
            this.tab_Method.Controls.Add(this.groupBox3);
            this.tab_Method.Location = new System.Drawing.Point(4, 28);
            this.tab_Method.Name = "tab_Method";
            this.tab_Method.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Method.Size = new System.Drawing.Size(622, 426);
            this.tab_Method.TabIndex = 1;
            this.tab_Method.Text = "Method";
            this.tab_Method.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gv_BackupDevices);
            this.groupBox2.Controls.Add(this.panel6);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(3, 148);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(616, 222);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // gv_BackupDevices
            // 
            this.gv_BackupDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_BackupDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_BackupDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column15,
            this.Column16});
            this.gv_BackupDevices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_BackupDevices.Location = new System.Drawing.Point(3, 67);
            this.gv_BackupDevices.Name = "gv_BackupDevices";
            this.gv_BackupDevices.RowTemplate.Height = 23;
            this.gv_BackupDevices.Size = new System.Drawing.Size(610, 122);
            this.gv_BackupDevices.TabIndex = 1;
            // 
            // Column15
            // 
            this.Column15.HeaderText = "Mac address";
            this.Column15.Name = "Column15";
            // 
            // Column16
            // 
            this.Column16.HeaderText = "Hashed TC link key";
            this.Column16.Name = "Column16";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tb_ExtendedPanID);
            this.panel6.Controls.Add(this.lab_ExtendedPanID);
            this.panel6.Controls.Add(this.lab_DateTime);
            this.panel6.Controls.Add(this.cdt_DateTime);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(3, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(610, 49);
            this.panel6.TabIndex = 0;
            // 
            // tb_ExtendedPanID
            // 
            this.tb_ExtendedPanID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ExtendedPanID.Location = new System.Drawing.Point(462, 24);
            this.tb_ExtendedPanID.Name = "tb_ExtendedPanID";
            this.tb_ExtendedPanID.Size = new System.Drawing.Size(137, 22);
            this.tb_ExtendedPanID.TabIndex = 5;
            // 
            // lab_ExtendedPanID
            // 
            this.lab_ExtendedPanID.AutoSize = true;
            this.lab_ExtendedPanID.Location = new System.Drawing.Point(459, 4);
            this.lab_ExtendedPanID.Name = "lab_ExtendedPanID";
            this.lab_ExtendedPanID.Size = new System.Drawing.Size(104, 16);
            this.lab_ExtendedPanID.TabIndex = 2;
            this.lab_ExtendedPanID.Text = "Extended pan ID";
            // 
            // lab_DateTime
            // 
            this.lab_DateTime.AutoSize = true;
            this.lab_DateTime.Location = new System.Drawing.Point(7, 24);
            this.lab_DateTime.Name = "lab_DateTime";
            this.lab_DateTime.Size = new System.Drawing.Size(64, 16);
            this.lab_DateTime.TabIndex = 0;
            this.lab_DateTime.Text = "Date time";
            // 
            // cdt_DateTime
            // 
            this.cdt_DateTime.AutoSize = true;
            this.cdt_DateTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cdt_DateTime.IsPersian = false;
            this.cdt_DateTime.Location = new System.Drawing.Point(68, 5);
            this.cdt_DateTime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdt_DateTime.MaxDay = 31;
            this.cdt_DateTime.Name = "cdt_DateTime";
            this.cdt_DateTime.ShowDay = true;
            this.cdt_DateTime.ShowMonth = true;
            this.cdt_DateTime.ShowWeek = true;
            this.cdt_DateTime.ShowYear = true;
            this.cdt_DateTime.Size = new System.Drawing.Size(325, 38);
            this.cdt_DateTime.TabIndex = 1;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btn_RemoveHan);
            this.panel7.Controls.Add(this.btn_CreateHan);
            this.panel7.Controls.Add(this.btn_RestoreHan);
            this.panel7.Controls.Add(this.btn_BackupHan);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel7.Location = new System.Drawing.Point(3, 189);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(610, 30);
            this.panel7.TabIndex = 2;
            // 
            // btn_RemoveHan
            // 
            this.btn_RemoveHan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RemoveHan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RemoveHan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RemoveHan.Location = new System.Drawing.Point(227, 2);
            this.btn_RemoveHan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_RemoveHan.Name = "btn_RemoveHan";
            this.btn_RemoveHan.Size = new System.Drawing.Size(121, 26);
            this.btn_RemoveHan.TabIndex = 40;
            this.btn_RemoveHan.Text = "Remove_han";
            this.btn_RemoveHan.UseVisualStyleBackColor = true;
            this.btn_RemoveHan.Click += new System.EventHandler(this.btn_RemoveHan_Click);
            // 
            // btn_CreateHan
            // 
            this.btn_CreateHan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_CreateHan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_CreateHan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_CreateHan.Location = new System.Drawing.Point(100, 2);
            this.btn_CreateHan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_CreateHan.Name = "btn_CreateHan";
            this.btn_CreateHan.Size = new System.Drawing.Size(121, 26);
            this.btn_CreateHan.TabIndex = 39;
            this.btn_CreateHan.Text = "Create_han";
            this.btn_CreateHan.UseVisualStyleBackColor = true;
            this.btn_CreateHan.Click += new System.EventHandler(this.CreateHan_Click);
            // 
            // btn_RestoreHan
            // 
            this.btn_RestoreHan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RestoreHan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RestoreHan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RestoreHan.Location = new System.Drawing.Point(481, 2);
            this.btn_RestoreHan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_RestoreHan.Name = "btn_RestoreHan";
            this.btn_RestoreHan.Size = new System.Drawing.Size(121, 26);
            this.btn_RestoreHan.TabIndex = 38;
            this.btn_RestoreHan.Text = "Restore_han";
            this.btn_RestoreHan.UseVisualStyleBackColor = true;
            this.btn_RestoreHan.Click += new System.EventHandler(this.btn_RestoreHan_Click);
            // 
            // btn_BackupHan
            // 
            this.btn_BackupHan.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_BackupHan.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_BackupHan.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_BackupHan.Location = new System.Drawing.Point(354, 2);
            this.btn_BackupHan.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_BackupHan.Name = "btn_BackupHan";
            this.btn_BackupHan.Size = new System.Drawing.Size(121, 26);
            this.btn_BackupHan.TabIndex = 38;
            this.btn_BackupHan.Text = "Backup_han";
            this.btn_BackupHan.UseVisualStyleBackColor = true;
            this.btn_BackupHan.Click += new System.EventHandler(this.btn_BackupHan_Click);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox1);
            this.panel5.Controls.Add(this.btn_UnregisterAllDevices);
            this.panel5.Controls.Add(this.btn_UpdateNetworkKey);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(3, 3);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(616, 145);
            this.panel5.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer2);
            this.groupBox1.Controls.Add(this.btn_UpdateLinkKey);
            this.groupBox1.Controls.Add(this.btn_IdentifyDevice);
            this.groupBox1.Controls.Add(this.btn_RegisterDevice);
            this.groupBox1.Controls.Add(this.btn_UnregisterDevice);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(616, 109);
            this.groupBox1.TabIndex = 40;
            this.groupBox1.TabStop = false;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.Location = new System.Drawing.Point(3, 18);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.pnl_IeeeAddress);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer3);
            this.splitContainer2.Size = new System.Drawing.Size(610, 53);
            this.splitContainer2.SplitterDistance = 235;
            this.splitContainer2.TabIndex = 44;
            // 
            // pnl_IeeeAddress
            // 
            this.pnl_IeeeAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_IeeeAddress.BackColor = System.Drawing.SystemColors.Control;
            this.pnl_IeeeAddress.Controls.Add(this.lab_IeeeAddress);
            this.pnl_IeeeAddress.Controls.Add(this.tb_IeeeAddress);
            this.pnl_IeeeAddress.Location = new System.Drawing.Point(6, 3);
            this.pnl_IeeeAddress.Name = "pnl_IeeeAddress";
            this.pnl_IeeeAddress.Size = new System.Drawing.Size(219, 49);
            this.pnl_IeeeAddress.TabIndex = 43;
            // 
            // lab_IeeeAddress
            // 
            this.lab_IeeeAddress.AutoSize = true;
            this.lab_IeeeAddress.Location = new System.Drawing.Point(9, 3);
            this.lab_IeeeAddress.Name = "lab_IeeeAddress";
            this.lab_IeeeAddress.Size = new System.Drawing.Size(82, 16);
            this.lab_IeeeAddress.TabIndex = 0;
            this.lab_IeeeAddress.Text = "ieee address";
            // 
            // tb_IeeeAddress
            // 
            this.tb_IeeeAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_IeeeAddress.Location = new System.Drawing.Point(9, 23);
            this.tb_IeeeAddress.Name = "tb_IeeeAddress";
            this.tb_IeeeAddress.Size = new System.Drawing.Size(194, 22);
            this.tb_IeeeAddress.TabIndex = 3;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.lab_PreconfiguredLinkKey);
            this.splitContainer3.Panel1.Controls.Add(this.tb_PreconfiguredLinkKey);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.lab_DeviceType);
            this.splitContainer3.Panel2.Controls.Add(this.tb_DeviceType);
            this.splitContainer3.Size = new System.Drawing.Size(371, 53);
            this.splitContainer3.SplitterDistance = 235;
            this.splitContainer3.TabIndex = 0;
            // 
            // lab_PreconfiguredLinkKey
            // 
            this.lab_PreconfiguredLinkKey.AutoSize = true;
            this.lab_PreconfiguredLinkKey.Location = new System.Drawing.Point(15, 5);
            this.lab_PreconfiguredLinkKey.Name = "lab_PreconfiguredLinkKey";
            this.lab_PreconfiguredLinkKey.Size = new System.Drawing.Size(136, 16);
            this.lab_PreconfiguredLinkKey.TabIndex = 1;
            this.lab_PreconfiguredLinkKey.Text = "Preconfigured link key";
            // 
            // tb_PreconfiguredLinkKey
            // 
            this.tb_PreconfiguredLinkKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PreconfiguredLinkKey.Location = new System.Drawing.Point(15, 27);
            this.tb_PreconfiguredLinkKey.Name = "tb_PreconfiguredLinkKey";
            this.tb_PreconfiguredLinkKey.Size = new System.Drawing.Size(197, 22);
            this.tb_PreconfiguredLinkKey.TabIndex = 4;
            // 
            // lab_DeviceType
            // 
            this.lab_DeviceType.AutoSize = true;
            this.lab_DeviceType.Location = new System.Drawing.Point(22, 5);
            this.lab_DeviceType.Name = "lab_DeviceType";
            this.lab_DeviceType.Size = new System.Drawing.Size(75, 16);
            this.lab_DeviceType.TabIndex = 2;
            this.lab_DeviceType.Text = "Device type";
            // 
            // tb_DeviceType
            // 
            this.tb_DeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DeviceType.Location = new System.Drawing.Point(22, 26);
            this.tb_DeviceType.Name = "tb_DeviceType";
            this.tb_DeviceType.Size = new System.Drawing.Size(99, 22);
            this.tb_DeviceType.TabIndex = 5;
            // 
            // btn_UpdateLinkKey
            // 
            this.btn_UpdateLinkKey.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_UpdateLinkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_UpdateLinkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_UpdateLinkKey.Location = new System.Drawing.Point(221, 79);
            this.btn_UpdateLinkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_UpdateLinkKey.Name = "btn_UpdateLinkKey";
            this.btn_UpdateLinkKey.Size = new System.Drawing.Size(117, 25);
            this.btn_UpdateLinkKey.TabIndex = 42;
            this.btn_UpdateLinkKey.Text = "Update_link_key";
            this.btn_UpdateLinkKey.UseVisualStyleBackColor = true;
            this.btn_UpdateLinkKey.Click += new System.EventHandler(this.btn_UpdateLinkKey_Click);
            // 
            // btn_IdentifyDevice
            // 
            this.btn_IdentifyDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_IdentifyDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_IdentifyDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_IdentifyDevice.Location = new System.Drawing.Point(89, 79);
            this.btn_IdentifyDevice.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_IdentifyDevice.Name = "btn_IdentifyDevice";
            this.btn_IdentifyDevice.Size = new System.Drawing.Size(117, 25);
            this.btn_IdentifyDevice.TabIndex = 40;
            this.btn_IdentifyDevice.Text = "Identify_device";
            this.btn_IdentifyDevice.UseVisualStyleBackColor = true;
            this.btn_IdentifyDevice.MouseLeave += new System.EventHandler(this.btn_IdentifyDevice_MouseLeave);
            this.btn_IdentifyDevice.Click += new System.EventHandler(this.btn_IdentifyDevice_Click);
            this.btn_IdentifyDevice.MouseEnter += new System.EventHandler(this.btn_IdentifyDevice_MouseEnter);
            // 
            // btn_RegisterDevice
            // 
            this.btn_RegisterDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RegisterDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RegisterDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RegisterDevice.Location = new System.Drawing.Point(485, 79);
            this.btn_RegisterDevice.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_RegisterDevice.Name = "btn_RegisterDevice";
            this.btn_RegisterDevice.Size = new System.Drawing.Size(117, 25);
            this.btn_RegisterDevice.TabIndex = 37;
            this.btn_RegisterDevice.Text = "Register_device";
            this.btn_RegisterDevice.UseVisualStyleBackColor = true;
            this.btn_RegisterDevice.Click += new System.EventHandler(this.btn_RegisterDevice_Click);
            // 
            // btn_UnregisterDevice
            // 
            this.btn_UnregisterDevice.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_UnregisterDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_UnregisterDevice.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_UnregisterDevice.Location = new System.Drawing.Point(353, 79);
            this.btn_UnregisterDevice.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_UnregisterDevice.Name = "btn_UnregisterDevice";
            this.btn_UnregisterDevice.Size = new System.Drawing.Size(117, 25);
            this.btn_UnregisterDevice.TabIndex = 38;
            this.btn_UnregisterDevice.Text = "Unregister_device";
            this.btn_UnregisterDevice.UseVisualStyleBackColor = true;
            this.btn_UnregisterDevice.Click += new System.EventHandler(this.btn_UnregisterDevice_Click);
            // 
            // btn_UnregisterAllDevices
            // 
            this.btn_UnregisterAllDevices.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_UnregisterAllDevices.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_UnregisterAllDevices.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_UnregisterAllDevices.Location = new System.Drawing.Point(288, 116);
            this.btn_UnregisterAllDevices.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_UnregisterAllDevices.Name = "btn_UnregisterAllDevices";
            this.btn_UnregisterAllDevices.Size = new System.Drawing.Size(151, 26);
            this.btn_UnregisterAllDevices.TabIndex = 39;
            this.btn_UnregisterAllDevices.Text = "Unregister_all_devices";
            this.btn_UnregisterAllDevices.UseVisualStyleBackColor = true;
            this.btn_UnregisterAllDevices.Click += new System.EventHandler(this.btn_UnregisterAllDevices_Click);
            // 
            // btn_UpdateNetworkKey
            // 
            this.btn_UpdateNetworkKey.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_UpdateNetworkKey.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_UpdateNetworkKey.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_UpdateNetworkKey.Location = new System.Drawing.Point(451, 116);
            this.btn_UpdateNetworkKey.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_UpdateNetworkKey.Name = "btn_UpdateNetworkKey";
            this.btn_UpdateNetworkKey.Size = new System.Drawing.Size(151, 26);
            this.btn_UpdateNetworkKey.TabIndex = 41;
            this.btn_UpdateNetworkKey.Text = "Update_network_key";
            this.btn_UpdateNetworkKey.UseVisualStyleBackColor = true;
            this.btn_UpdateNetworkKey.Click += new System.EventHandler(this.btn_UpdateNetworkKey_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.splitContainer4);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox3.Location = new System.Drawing.Point(3, 370);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(616, 53);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(3, 18);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.lab_MacAddress);
            this.splitContainer4.Panel1.Controls.Add(this.tb_MacAddress);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.lab_MirrorControl);
            this.splitContainer4.Panel2.Controls.Add(this.btn_RemoveMirror);
            this.splitContainer4.Panel2.Controls.Add(this.tb_MirrorControl);
            this.splitContainer4.Size = new System.Drawing.Size(610, 32);
            this.splitContainer4.SplitterDistance = 249;
            this.splitContainer4.TabIndex = 40;
            // 
            // lab_MacAddress
            // 
            this.lab_MacAddress.AutoSize = true;
            this.lab_MacAddress.Location = new System.Drawing.Point(3, 8);
            this.lab_MacAddress.Name = "lab_MacAddress";
            this.lab_MacAddress.Size = new System.Drawing.Size(83, 16);
            this.lab_MacAddress.TabIndex = 5;
            this.lab_MacAddress.Text = "Mac address";
            // 
            // tb_MacAddress
            // 
            this.tb_MacAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MacAddress.Location = new System.Drawing.Point(92, 5);
            this.tb_MacAddress.Name = "tb_MacAddress";
            this.tb_MacAddress.Size = new System.Drawing.Size(129, 22);
            this.tb_MacAddress.TabIndex = 7;
            // 
            // lab_MirrorControl
            // 
            this.lab_MirrorControl.AutoSize = true;
            this.lab_MirrorControl.Location = new System.Drawing.Point(11, 8);
            this.lab_MirrorControl.Name = "lab_MirrorControl";
            this.lab_MirrorControl.Size = new System.Drawing.Size(84, 16);
            this.lab_MirrorControl.TabIndex = 6;
            this.lab_MirrorControl.Text = "Mirror control";
            // 
            // btn_RemoveMirror
            // 
            this.btn_RemoveMirror.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_RemoveMirror.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_RemoveMirror.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_RemoveMirror.Location = new System.Drawing.Point(229, 3);
            this.btn_RemoveMirror.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_RemoveMirror.Name = "btn_RemoveMirror";
            this.btn_RemoveMirror.Size = new System.Drawing.Size(121, 26);
            this.btn_RemoveMirror.TabIndex = 39;
            this.btn_RemoveMirror.Text = "Remove_mirror";
            this.btn_RemoveMirror.UseVisualStyleBackColor = true;
            this.btn_RemoveMirror.Click += new System.EventHandler(this.btn_RemoveMirror_Click);
            // 
            // tb_MirrorControl
            // 
            this.tb_MirrorControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_MirrorControl.Location = new System.Drawing.Point(101, 5);
            this.tb_MirrorControl.Name = "tb_MirrorControl";
            this.tb_MirrorControl.Size = new System.Drawing.Size(113, 22);
            this.tb_MirrorControl.TabIndex = 8;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 483);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(640, 46);
            this.panel1.TabIndex = 17;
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
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(291, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(408, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // ZigBeeSETCControlForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 529);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ZigBeeSETCControlForm";
            this.panel2.ResumeLayout(false);
            this.gb_ZigBeeTunnelSetupObject.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_Attribute.ResumeLayout(false);
            this.gb_ActiveDevices.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ActiveDevices)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.tab_Method.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_BackupDevices)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_IeeeAddress.ResumeLayout(false);
            this.pnl_IeeeAddress.PerformLayout();
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            this.splitContainer3.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_ZigBeeTunnelSetupObject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_Attribute;
        private System.Windows.Forms.GroupBox gb_ActiveDevices;
        private System.Windows.Forms.DataGridView gv_ActiveDevices;
        private System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.Button btn_ReadActiveDevices;
        protected System.Windows.Forms.Button btn_SetActiveDevices;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Button btn_ReadJoinTimeout;
        protected System.Windows.Forms.Button btn_SetJoinTimeout;
        private System.Windows.Forms.TextBox tb_JoinTimeout;
        private System.Windows.Forms.Label lab_JoinTimeout;
        protected System.Windows.Forms.Button btn_ReadEnableDisableJoining;
        protected System.Windows.Forms.Button btn_SetEnableDisableJoining;
        private System.Windows.Forms.CheckBox ck_EnableDisableJoining;
        private System.Windows.Forms.TabPage tab_Method;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox tb_DeviceType;
        private System.Windows.Forms.TextBox tb_PreconfiguredLinkKey;
        private System.Windows.Forms.TextBox tb_IeeeAddress;
        private System.Windows.Forms.Label lab_DeviceType;
        private System.Windows.Forms.Label lab_PreconfiguredLinkKey;
        private System.Windows.Forms.Label lab_IeeeAddress;
        protected System.Windows.Forms.Button btn_UnregisterDevice;
        protected System.Windows.Forms.Button btn_RegisterDevice;
        protected System.Windows.Forms.Button btn_UnregisterAllDevices;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label lab_DateTime;
        private System.Windows.Forms.TextBox tb_ExtendedPanID;
        private System.Windows.Forms.Label lab_ExtendedPanID;
        private CustomDateTimeCtrl.CustomDateTimeControl cdt_DateTime;
        private System.Windows.Forms.DataGridView gv_BackupDevices;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column15;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column16;
        private System.Windows.Forms.Panel panel7;
        protected System.Windows.Forms.Button btn_BackupHan;
        protected System.Windows.Forms.Button btn_RestoreHan;
        protected System.Windows.Forms.Button btn_RemoveHan;
        protected System.Windows.Forms.Button btn_CreateHan;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btn_IdentifyDevice;
        protected System.Windows.Forms.Button btn_UpdateNetworkKey;
        protected System.Windows.Forms.Button btn_UpdateLinkKey;
        protected System.Windows.Forms.Button btn_RemoveMirror;
        private System.Windows.Forms.TextBox tb_MacAddress;
        private System.Windows.Forms.Label lab_MacAddress;
        private System.Windows.Forms.Label lab_MirrorControl;
        private System.Windows.Forms.TextBox tb_MirrorControl;
        private System.Windows.Forms.Panel pnl_IeeeAddress;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column10;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column11;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column12;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column13;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column14;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
    }
}
