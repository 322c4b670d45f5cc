namespace SmartSet.Forms.Configure
{
    partial class IPv6SetupForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tab_General = new System.Windows.Forms.TabPage();
            this.gb_General = new System.Windows.Forms.GroupBox();
            this.cb_AddressConfigMode = new System.Windows.Forms.ComboBox();
            this.btn_SetTrafficClass = new System.Windows.Forms.Button();
            this.btn_ReadTrafficClass = new System.Windows.Forms.Button();
            this.btn_SetSecondaryDNSAddress = new System.Windows.Forms.Button();
            this.tb_TrafficClass = new System.Windows.Forms.TextBox();
            this.btn_ReadSecondaryDNSAddress = new System.Windows.Forms.Button();
            this.lab_TrafficClass = new System.Windows.Forms.Label();
            this.tb_SecondaryDNSAddress = new System.Windows.Forms.TextBox();
            this.lab_SecondaryDNSAddress = new System.Windows.Forms.Label();
            this.btn_SetPrimaryDNSAddress = new System.Windows.Forms.Button();
            this.btn_ReadPrimaryDNSAddress = new System.Windows.Forms.Button();
            this.tb_PrimaryDNSAddress = new System.Windows.Forms.TextBox();
            this.lab_PrimaryDNSAddress = new System.Windows.Forms.Label();
            this.btn_SetAddressConfigMode = new System.Windows.Forms.Button();
            this.btn_ReadAddressConfigMode = new System.Windows.Forms.Button();
            this.lab_AddressConfigMode = new System.Windows.Forms.Label();
            this.btn_SetDLReference = new System.Windows.Forms.Button();
            this.btn_ReadDLReference = new System.Windows.Forms.Button();
            this.tb_DLReference = new System.Windows.Forms.TextBox();
            this.lab_DLReference = new System.Windows.Forms.Label();
            this.tab_Array = new System.Windows.Forms.TabPage();
            this.tabControl_3 = new System.Windows.Forms.TabControl();
            this.tabPage_UM = new System.Windows.Forms.TabPage();
            this.gbmulticast_IPv6_addresses = new System.Windows.Forms.GroupBox();
            this.lv_MulticastIPAddress = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btn_ReadMulticastIPv6Address = new System.Windows.Forms.Button();
            this.btn_SetMulticastIPv6Address = new System.Windows.Forms.Button();
            this.pnlDetail_MulticastIPv6Address = new System.Windows.Forms.Panel();
            this.lab_MulticastIPv6Address = new System.Windows.Forms.Label();
            this.btn_AddMulticastIPv6Address = new System.Windows.Forms.Button();
            this.tb_MulticastIPv6Address = new System.Windows.Forms.TextBox();
            this.btn_DelMulticastIPv6Address = new System.Windows.Forms.Button();
            this.gb_unicast_IPv6_addresses = new System.Windows.Forms.GroupBox();
            this.lv_UnicastIPAddress = new System.Windows.Forms.ListView();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_ReadUnicastIPAddress = new System.Windows.Forms.Button();
            this.btn_SetUnicastIPAddress = new System.Windows.Forms.Button();
            this.pnlDetail_UnicastIPAddress = new System.Windows.Forms.Panel();
            this.lab_UnicastIPv6Address = new System.Windows.Forms.Label();
            this.btn_AddUnicastIPAddress = new System.Windows.Forms.Button();
            this.tb_UnicastIPAddress = new System.Windows.Forms.TextBox();
            this.btn_DelUnicastIPAddress = new System.Windows.Forms.Button();
            this.tabPage_GN = new System.Windows.Forms.TabPage();
            this.gbneighbor_discovery_setup = new System.Windows.Forms.GroupBox();
            this.lv_NeighborDiscorySetup = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel8 = new System.Windows.Forms.Panel();
            this.btn_ReadNeighborDiscoverySetup = new System.Windows.Forms.Button();
            this.btn_SetNeighborDiscoverySetup = new System.Windows.Forms.Button();
            this.pnlDetail_NeighborDiscoverySetup = new System.Windows.Forms.Panel();
            this.lab_NeighborDiscorySetup_Rs_max_retry = new System.Windows.Forms.Label();
            this.btn_AddNeighborDiscoverySetup = new System.Windows.Forms.Button();
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time = new System.Windows.Forms.Label();
            this.btn_DelNeighborDiscoverySetup = new System.Windows.Forms.Button();
            this.lab_NeighborDiscorySetup_Ra_send_period = new System.Windows.Forms.Label();
            this.tb_RaSendPeriod = new System.Windows.Forms.TextBox();
            this.tb_RsRetryWaitTime = new System.Windows.Forms.TextBox();
            this.tb_RsMaxRetry = new System.Windows.Forms.TextBox();
            this.gbgateway_IPv6_addresses = new System.Windows.Forms.GroupBox();
            this.lv_GateWayIPv6Address = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_ReadGatewayIPv6Addresses = new System.Windows.Forms.Button();
            this.btn_SetGatewayIPv6Addresses = new System.Windows.Forms.Button();
            this.pnlDetail_GatewayIPv6Addresses = new System.Windows.Forms.Panel();
            this.lab_GatewayIPv6Addresses = new System.Windows.Forms.Label();
            this.btn_AddGatewayIPv6Addresses = new System.Windows.Forms.Button();
            this.tb_GatewayIPv6Addresses = new System.Windows.Forms.TextBox();
            this.btn_DelGatewayIPv6Addresses = new System.Windows.Forms.Button();
            this.tab_Method = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_DelIPv6Address = new System.Windows.Forms.Button();
            this.tb_DelIPv6Address = new System.Windows.Forms.TextBox();
            this.lab_DelIPAddress = new System.Windows.Forms.Label();
            this.btn_AddIPv6Address = new System.Windows.Forms.Button();
            this.tb_AddIPv6Address = new System.Windows.Forms.TextBox();
            this.lab_AddIPAddress = new System.Windows.Forms.Label();
            this.pnl_Bottom.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_General.SuspendLayout();
            this.gb_General.SuspendLayout();
            this.tab_Array.SuspendLayout();
            this.tabControl_3.SuspendLayout();
            this.tabPage_UM.SuspendLayout();
            this.gbmulticast_IPv6_addresses.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlDetail_MulticastIPv6Address.SuspendLayout();
            this.gb_unicast_IPv6_addresses.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlDetail_UnicastIPAddress.SuspendLayout();
            this.tabPage_GN.SuspendLayout();
            this.gbneighbor_discovery_setup.SuspendLayout();
            this.panel8.SuspendLayout();
            this.pnlDetail_NeighborDiscoverySetup.SuspendLayout();
            this.gbgateway_IPv6_addresses.SuspendLayout();
            this.panel6.SuspendLayout();
            this.pnlDetail_GatewayIPv6Addresses.SuspendLayout();
            this.tab_Method.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.btn_Set);
            this.pnl_Bottom.Controls.Add(this.btn_read);
            this.pnl_Bottom.Controls.Add(this.btn_exit);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 519);
            this.pnl_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(633, 46);
            this.pnl_Bottom.TabIndex = 5;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(388, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(263, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(512, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 6;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.tabControl2);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(625, 490);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IPv6 Setup";
            // 
            // tabControl2
            // 
            this.tabControl2.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl2.Controls.Add(this.tab_General);
            this.tabControl2.Controls.Add(this.tab_Array);
            this.tabControl2.Controls.Add(this.tab_Method);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(619, 484);
            this.tabControl2.TabIndex = 1;
            this.tabControl2.SelectedIndexChanged += new System.EventHandler(this.tabControl2_SelectedIndexChanged);
            // 
            // tab_General
            // 
            this.tab_General.Controls.Add(this.gb_General);
            this.tab_General.Location = new System.Drawing.Point(4, 28);
            this.tab_General.Name = "tab_General";
            this.tab_General.Padding = new System.Windows.Forms.Padding(3);
            this.tab_General.Size = new System.Drawing.Size(611, 452);
            this.tab_General.TabIndex = 0;
            this.tab_General.Text = "General";
            this.tab_General.UseVisualStyleBackColor = true;
            // 
            // gb_General
            // 
            this.gb_General.Controls.Add(this.cb_AddressConfigMode);
            this.gb_General.Controls.Add(this.btn_SetTrafficClass);
            this.gb_General.Controls.Add(this.btn_ReadTrafficClass);
            this.gb_General.Controls.Add(this.btn_SetSecondaryDNSAddress);
            this.gb_General.Controls.Add(this.tb_TrafficClass);
            this.gb_General.Controls.Add(this.btn_ReadSecondaryDNSAddress);
            this.gb_General.Controls.Add(this.lab_TrafficClass);
            this.gb_General.Controls.Add(this.tb_SecondaryDNSAddress);
            this.gb_General.Controls.Add(this.lab_SecondaryDNSAddress);
            this.gb_General.Controls.Add(this.btn_SetPrimaryDNSAddress);
            this.gb_General.Controls.Add(this.btn_ReadPrimaryDNSAddress);
            this.gb_General.Controls.Add(this.tb_PrimaryDNSAddress);
            this.gb_General.Controls.Add(this.lab_PrimaryDNSAddress);
            this.gb_General.Controls.Add(this.btn_SetAddressConfigMode);
            this.gb_General.Controls.Add(this.btn_ReadAddressConfigMode);
            this.gb_General.Controls.Add(this.lab_AddressConfigMode);
            this.gb_General.Controls.Add(this.btn_SetDLReference);
            this.gb_General.Controls.Add(this.btn_ReadDLReference);
            this.gb_General.Controls.Add(this.tb_DLReference);
            this.gb_General.Controls.Add(this.lab_DLReference);
            this.gb_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_General.Location = new System.Drawing.Point(3, 3);
            this.gb_General.Name = "gb_General";
            this.gb_General.Size = new System.Drawing.Size(605, 446);
            this.gb_General.TabIndex = 0;
            this.gb_General.TabStop = false;
            this.gb_General.Text = "IPv6 setup";
            // 
            // cb_AddressConfigMode
            // 
            this.cb_AddressConfigMode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_AddressConfigMode.FormattingEnabled = true;
            this.cb_AddressConfigMode.Items.AddRange(new object[] {
            "Auto (Default)",
            "DHCPv6",
            "Manual",
            "ND (Neighbour Discovery) "});
            this.cb_AddressConfigMode.Location = new System.Drawing.Point(222, 94);
            this.cb_AddressConfigMode.Name = "cb_AddressConfigMode";
            this.cb_AddressConfigMode.Size = new System.Drawing.Size(228, 24);
            this.cb_AddressConfigMode.TabIndex = 38;
            this.cb_AddressConfigMode.Text = "Auto (Default)";
            // 
            // btn_SetTrafficClass
            // 
            this.btn_SetTrafficClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetTrafficClass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTrafficClass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTrafficClass.Location = new System.Drawing.Point(515, 266);
            this.btn_SetTrafficClass.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTrafficClass.Name = "btn_SetTrafficClass";
            this.btn_SetTrafficClass.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTrafficClass.TabIndex = 31;
            this.btn_SetTrafficClass.Tag = "2";
            this.btn_SetTrafficClass.Text = "Set";
            this.btn_SetTrafficClass.UseVisualStyleBackColor = true;
            this.btn_SetTrafficClass.Click += new System.EventHandler(this.btn_SetTrafficClass_Click);
            // 
            // btn_ReadTrafficClass
            // 
            this.btn_ReadTrafficClass.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadTrafficClass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTrafficClass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTrafficClass.Location = new System.Drawing.Point(456, 266);
            this.btn_ReadTrafficClass.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTrafficClass.Name = "btn_ReadTrafficClass";
            this.btn_ReadTrafficClass.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTrafficClass.TabIndex = 30;
            this.btn_ReadTrafficClass.Text = "Read";
            this.btn_ReadTrafficClass.UseVisualStyleBackColor = true;
            this.btn_ReadTrafficClass.Click += new System.EventHandler(this.btn_ReadTrafficClass_Click);
            // 
            // btn_SetSecondaryDNSAddress
            // 
            this.btn_SetSecondaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetSecondaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSecondaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSecondaryDNSAddress.Location = new System.Drawing.Point(515, 208);
            this.btn_SetSecondaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSecondaryDNSAddress.Name = "btn_SetSecondaryDNSAddress";
            this.btn_SetSecondaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetSecondaryDNSAddress.TabIndex = 31;
            this.btn_SetSecondaryDNSAddress.Tag = "2";
            this.btn_SetSecondaryDNSAddress.Text = "Set";
            this.btn_SetSecondaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_SetSecondaryDNSAddress.Click += new System.EventHandler(this.btn_SetSecondaryDNSAddress_Click);
            // 
            // tb_TrafficClass
            // 
            this.tb_TrafficClass.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_TrafficClass.Location = new System.Drawing.Point(222, 270);
            this.tb_TrafficClass.Name = "tb_TrafficClass";
            this.tb_TrafficClass.Size = new System.Drawing.Size(228, 22);
            this.tb_TrafficClass.TabIndex = 33;
            // 
            // btn_ReadSecondaryDNSAddress
            // 
            this.btn_ReadSecondaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadSecondaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSecondaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSecondaryDNSAddress.Location = new System.Drawing.Point(456, 208);
            this.btn_ReadSecondaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSecondaryDNSAddress.Name = "btn_ReadSecondaryDNSAddress";
            this.btn_ReadSecondaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSecondaryDNSAddress.TabIndex = 30;
            this.btn_ReadSecondaryDNSAddress.Text = "Read";
            this.btn_ReadSecondaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_ReadSecondaryDNSAddress.Click += new System.EventHandler(this.btn_ReadSecondaryDNSAddress_Click);
            // 
            // lab_TrafficClass
            // 
            this.lab_TrafficClass.AutoSize = true;
            this.lab_TrafficClass.Location = new System.Drawing.Point(62, 275);
            this.lab_TrafficClass.Name = "lab_TrafficClass";
            this.lab_TrafficClass.Size = new System.Drawing.Size(77, 16);
            this.lab_TrafficClass.TabIndex = 32;
            this.lab_TrafficClass.Text = "Traffic class";
            // 
            // tb_SecondaryDNSAddress
            // 
            this.tb_SecondaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SecondaryDNSAddress.Location = new System.Drawing.Point(222, 212);
            this.tb_SecondaryDNSAddress.Name = "tb_SecondaryDNSAddress";
            this.tb_SecondaryDNSAddress.Size = new System.Drawing.Size(228, 22);
            this.tb_SecondaryDNSAddress.TabIndex = 33;
            // 
            // lab_SecondaryDNSAddress
            // 
            this.lab_SecondaryDNSAddress.AutoSize = true;
            this.lab_SecondaryDNSAddress.Location = new System.Drawing.Point(62, 216);
            this.lab_SecondaryDNSAddress.Name = "lab_SecondaryDNSAddress";
            this.lab_SecondaryDNSAddress.Size = new System.Drawing.Size(151, 16);
            this.lab_SecondaryDNSAddress.TabIndex = 32;
            this.lab_SecondaryDNSAddress.Text = "Secondary DNS address";
            // 
            // btn_SetPrimaryDNSAddress
            // 
            this.btn_SetPrimaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetPrimaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPrimaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPrimaryDNSAddress.Location = new System.Drawing.Point(515, 150);
            this.btn_SetPrimaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPrimaryDNSAddress.Name = "btn_SetPrimaryDNSAddress";
            this.btn_SetPrimaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPrimaryDNSAddress.TabIndex = 27;
            this.btn_SetPrimaryDNSAddress.Tag = "2";
            this.btn_SetPrimaryDNSAddress.Text = "Set";
            this.btn_SetPrimaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_SetPrimaryDNSAddress.Click += new System.EventHandler(this.btn_SetPrimaryDNSAddress_Click);
            // 
            // btn_ReadPrimaryDNSAddress
            // 
            this.btn_ReadPrimaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadPrimaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPrimaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPrimaryDNSAddress.Location = new System.Drawing.Point(456, 150);
            this.btn_ReadPrimaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPrimaryDNSAddress.Name = "btn_ReadPrimaryDNSAddress";
            this.btn_ReadPrimaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPrimaryDNSAddress.TabIndex = 26;
            this.btn_ReadPrimaryDNSAddress.Text = "Read";
            this.btn_ReadPrimaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_ReadPrimaryDNSAddress.Click += new System.EventHandler(this.btn_ReadPrimaryDNSAddress_Click);
            // 
            // tb_PrimaryDNSAddress
            // 
            this.tb_PrimaryDNSAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_PrimaryDNSAddress.Location = new System.Drawing.Point(222, 154);
            this.tb_PrimaryDNSAddress.Name = "tb_PrimaryDNSAddress";
            this.tb_PrimaryDNSAddress.Size = new System.Drawing.Size(228, 22);
            this.tb_PrimaryDNSAddress.TabIndex = 29;
            // 
            // lab_PrimaryDNSAddress
            // 
            this.lab_PrimaryDNSAddress.AutoSize = true;
            this.lab_PrimaryDNSAddress.Location = new System.Drawing.Point(62, 157);
            this.lab_PrimaryDNSAddress.Name = "lab_PrimaryDNSAddress";
            this.lab_PrimaryDNSAddress.Size = new System.Drawing.Size(134, 16);
            this.lab_PrimaryDNSAddress.TabIndex = 28;
            this.lab_PrimaryDNSAddress.Text = "Primary DNS address";
            // 
            // btn_SetAddressConfigMode
            // 
            this.btn_SetAddressConfigMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetAddressConfigMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetAddressConfigMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAddressConfigMode.Location = new System.Drawing.Point(515, 92);
            this.btn_SetAddressConfigMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAddressConfigMode.Name = "btn_SetAddressConfigMode";
            this.btn_SetAddressConfigMode.Size = new System.Drawing.Size(53, 26);
            this.btn_SetAddressConfigMode.TabIndex = 15;
            this.btn_SetAddressConfigMode.Tag = "2";
            this.btn_SetAddressConfigMode.Text = "Set";
            this.btn_SetAddressConfigMode.UseVisualStyleBackColor = true;
            this.btn_SetAddressConfigMode.Click += new System.EventHandler(this.btn_SetAddressConfigMode_Click);
            // 
            // btn_ReadAddressConfigMode
            // 
            this.btn_ReadAddressConfigMode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAddressConfigMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAddressConfigMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAddressConfigMode.Location = new System.Drawing.Point(456, 92);
            this.btn_ReadAddressConfigMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAddressConfigMode.Name = "btn_ReadAddressConfigMode";
            this.btn_ReadAddressConfigMode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAddressConfigMode.TabIndex = 14;
            this.btn_ReadAddressConfigMode.Text = "Read";
            this.btn_ReadAddressConfigMode.UseVisualStyleBackColor = true;
            this.btn_ReadAddressConfigMode.Click += new System.EventHandler(this.btn_ReadAddressConfigMode_Click);
            // 
            // lab_AddressConfigMode
            // 
            this.lab_AddressConfigMode.AutoSize = true;
            this.lab_AddressConfigMode.Location = new System.Drawing.Point(62, 98);
            this.lab_AddressConfigMode.Name = "lab_AddressConfigMode";
            this.lab_AddressConfigMode.Size = new System.Drawing.Size(136, 16);
            this.lab_AddressConfigMode.TabIndex = 16;
            this.lab_AddressConfigMode.Text = "Address_config_mode";
            // 
            // btn_SetDLReference
            // 
            this.btn_SetDLReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetDLReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDLReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDLReference.Location = new System.Drawing.Point(515, 34);
            this.btn_SetDLReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDLReference.Name = "btn_SetDLReference";
            this.btn_SetDLReference.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDLReference.TabIndex = 11;
            this.btn_SetDLReference.Tag = "2";
            this.btn_SetDLReference.Text = "Set";
            this.btn_SetDLReference.UseVisualStyleBackColor = true;
            this.btn_SetDLReference.Click += new System.EventHandler(this.btn_SetDLReference_Click);
            // 
            // btn_ReadDLReference
            // 
            this.btn_ReadDLReference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadDLReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDLReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDLReference.Location = new System.Drawing.Point(456, 34);
            this.btn_ReadDLReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDLReference.Name = "btn_ReadDLReference";
            this.btn_ReadDLReference.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDLReference.TabIndex = 10;
            this.btn_ReadDLReference.Text = "Read";
            this.btn_ReadDLReference.UseVisualStyleBackColor = true;
            this.btn_ReadDLReference.Click += new System.EventHandler(this.btn_ReadDLReference_Click);
            // 
            // tb_DLReference
            // 
            this.tb_DLReference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DLReference.Location = new System.Drawing.Point(222, 36);
            this.tb_DLReference.Name = "tb_DLReference";
            this.tb_DLReference.Size = new System.Drawing.Size(228, 22);
            this.tb_DLReference.TabIndex = 13;
            // 
            // lab_DLReference
            // 
            this.lab_DLReference.AutoSize = true;
            this.lab_DLReference.Location = new System.Drawing.Point(62, 39);
            this.lab_DLReference.Name = "lab_DLReference";
            this.lab_DLReference.Size = new System.Drawing.Size(81, 16);
            this.lab_DLReference.TabIndex = 12;
            this.lab_DLReference.Text = "DL reference";
            // 
            // tab_Array
            // 
            this.tab_Array.Controls.Add(this.tabControl_3);
            this.tab_Array.Location = new System.Drawing.Point(4, 28);
            this.tab_Array.Name = "tab_Array";
            this.tab_Array.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Array.Size = new System.Drawing.Size(611, 452);
            this.tab_Array.TabIndex = 1;
            this.tab_Array.Text = "Array";
            this.tab_Array.UseVisualStyleBackColor = true;
            // 
            // tabControl_3
            // 
            this.tabControl_3.Controls.Add(this.tabPage_UM);
            this.tabControl_3.Controls.Add(this.tabPage_GN);
            this.tabControl_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_3.Location = new System.Drawing.Point(3, 3);
            this.tabControl_3.Name = "tabControl_3";
            this.tabControl_3.SelectedIndex = 0;
            this.tabControl_3.Size = new System.Drawing.Size(605, 446);
            this.tabControl_3.TabIndex = 19;
            // 
            // tabPage_UM
            // 
            this.tabPage_UM.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_UM.Controls.Add(this.gbmulticast_IPv6_addresses);
            this.tabPage_UM.Controls.Add(this.gb_unicast_IPv6_addresses);
            this.tabPage_UM.Location = new System.Drawing.Point(4, 25);
            this.tabPage_UM.Name = "tabPage_UM";
            this.tabPage_UM.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_UM.Size = new System.Drawing.Size(597, 417);
            this.tabPage_UM.TabIndex = 0;
            this.tabPage_UM.Text = "Unicast & Multicast";
            // 
            // gbmulticast_IPv6_addresses
            // 
            this.gbmulticast_IPv6_addresses.Controls.Add(this.lv_MulticastIPAddress);
            this.gbmulticast_IPv6_addresses.Controls.Add(this.panel4);
            this.gbmulticast_IPv6_addresses.Controls.Add(this.pnlDetail_MulticastIPv6Address);
            this.gbmulticast_IPv6_addresses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbmulticast_IPv6_addresses.Location = new System.Drawing.Point(3, 214);
            this.gbmulticast_IPv6_addresses.Name = "gbmulticast_IPv6_addresses";
            this.gbmulticast_IPv6_addresses.Size = new System.Drawing.Size(591, 200);
            this.gbmulticast_IPv6_addresses.TabIndex = 19;
            this.gbmulticast_IPv6_addresses.TabStop = false;
            this.gbmulticast_IPv6_addresses.Text = "Multicast IPv6 Address";
            // 
            // lv_MulticastIPAddress
            // 
            this.lv_MulticastIPAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5});
            this.lv_MulticastIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MulticastIPAddress.FullRowSelect = true;
            this.lv_MulticastIPAddress.GridLines = true;
            this.lv_MulticastIPAddress.Location = new System.Drawing.Point(3, 18);
            this.lv_MulticastIPAddress.Name = "lv_MulticastIPAddress";
            this.lv_MulticastIPAddress.Size = new System.Drawing.Size(524, 144);
            this.lv_MulticastIPAddress.TabIndex = 13;
            this.lv_MulticastIPAddress.UseCompatibleStateImageBehavior = false;
            this.lv_MulticastIPAddress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Multicast IPv6 address";
            this.columnHeader5.Width = 365;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btn_ReadMulticastIPv6Address);
            this.panel4.Controls.Add(this.btn_SetMulticastIPv6Address);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel4.Location = new System.Drawing.Point(527, 18);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(61, 144);
            this.panel4.TabIndex = 20;
            // 
            // btn_ReadMulticastIPv6Address
            // 
            this.btn_ReadMulticastIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMulticastIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMulticastIPv6Address.Location = new System.Drawing.Point(3, 10);
            this.btn_ReadMulticastIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMulticastIPv6Address.Name = "btn_ReadMulticastIPv6Address";
            this.btn_ReadMulticastIPv6Address.Size = new System.Drawing.Size(55, 26);
            this.btn_ReadMulticastIPv6Address.TabIndex = 10;
            this.btn_ReadMulticastIPv6Address.Text = "Read";
            this.btn_ReadMulticastIPv6Address.UseVisualStyleBackColor = true;
            this.btn_ReadMulticastIPv6Address.Click += new System.EventHandler(this.btn_ReadMulticastIPv6Address_Click);
            // 
            // btn_SetMulticastIPv6Address
            // 
            this.btn_SetMulticastIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMulticastIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMulticastIPv6Address.Location = new System.Drawing.Point(3, 46);
            this.btn_SetMulticastIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMulticastIPv6Address.Name = "btn_SetMulticastIPv6Address";
            this.btn_SetMulticastIPv6Address.Size = new System.Drawing.Size(55, 26);
            this.btn_SetMulticastIPv6Address.TabIndex = 11;
            this.btn_SetMulticastIPv6Address.Text = "Set";
            this.btn_SetMulticastIPv6Address.UseVisualStyleBackColor = true;
            this.btn_SetMulticastIPv6Address.Click += new System.EventHandler(this.btn_SetMulticastIPv6Address_Click);
            // 
            // pnlDetail_MulticastIPv6Address
            // 
            this.pnlDetail_MulticastIPv6Address.Controls.Add(this.lab_MulticastIPv6Address);
            this.pnlDetail_MulticastIPv6Address.Controls.Add(this.btn_AddMulticastIPv6Address);
            this.pnlDetail_MulticastIPv6Address.Controls.Add(this.tb_MulticastIPv6Address);
            this.pnlDetail_MulticastIPv6Address.Controls.Add(this.btn_DelMulticastIPv6Address);
            this.pnlDetail_MulticastIPv6Address.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail_MulticastIPv6Address.Location = new System.Drawing.Point(3, 162);
            this.pnlDetail_MulticastIPv6Address.Name = "pnlDetail_MulticastIPv6Address";
            this.pnlDetail_MulticastIPv6Address.Size = new System.Drawing.Size(585, 35);
            this.pnlDetail_MulticastIPv6Address.TabIndex = 18;
            // 
            // lab_MulticastIPv6Address
            // 
            this.lab_MulticastIPv6Address.AutoSize = true;
            this.lab_MulticastIPv6Address.Location = new System.Drawing.Point(17, 9);
            this.lab_MulticastIPv6Address.Name = "lab_MulticastIPv6Address";
            this.lab_MulticastIPv6Address.Size = new System.Drawing.Size(139, 16);
            this.lab_MulticastIPv6Address.TabIndex = 14;
            this.lab_MulticastIPv6Address.Text = "Multicast IPv6 address";
            // 
            // btn_AddMulticastIPv6Address
            // 
            this.btn_AddMulticastIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddMulticastIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddMulticastIPv6Address.Location = new System.Drawing.Point(412, 4);
            this.btn_AddMulticastIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddMulticastIPv6Address.Name = "btn_AddMulticastIPv6Address";
            this.btn_AddMulticastIPv6Address.Size = new System.Drawing.Size(53, 26);
            this.btn_AddMulticastIPv6Address.TabIndex = 16;
            this.btn_AddMulticastIPv6Address.Text = "Add";
            this.btn_AddMulticastIPv6Address.UseVisualStyleBackColor = true;
            this.btn_AddMulticastIPv6Address.Click += new System.EventHandler(this.btn_AddMulticastIPAddress_Click);
            // 
            // tb_MulticastIPv6Address
            // 
            this.tb_MulticastIPv6Address.Location = new System.Drawing.Point(157, 6);
            this.tb_MulticastIPv6Address.Name = "tb_MulticastIPv6Address";
            this.tb_MulticastIPv6Address.Size = new System.Drawing.Size(249, 22);
            this.tb_MulticastIPv6Address.TabIndex = 15;
            // 
            // btn_DelMulticastIPv6Address
            // 
            this.btn_DelMulticastIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelMulticastIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelMulticastIPv6Address.Location = new System.Drawing.Point(471, 4);
            this.btn_DelMulticastIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelMulticastIPv6Address.Name = "btn_DelMulticastIPv6Address";
            this.btn_DelMulticastIPv6Address.Size = new System.Drawing.Size(53, 26);
            this.btn_DelMulticastIPv6Address.TabIndex = 17;
            this.btn_DelMulticastIPv6Address.Text = "Del";
            this.btn_DelMulticastIPv6Address.UseVisualStyleBackColor = true;
            this.btn_DelMulticastIPv6Address.Click += new System.EventHandler(this.btn_DelMulticastIPAddress_Click);
            // 
            // gb_unicast_IPv6_addresses
            // 
            this.gb_unicast_IPv6_addresses.Controls.Add(this.lv_UnicastIPAddress);
            this.gb_unicast_IPv6_addresses.Controls.Add(this.panel2);
            this.gb_unicast_IPv6_addresses.Controls.Add(this.pnlDetail_UnicastIPAddress);
            this.gb_unicast_IPv6_addresses.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_unicast_IPv6_addresses.Location = new System.Drawing.Point(3, 3);
            this.gb_unicast_IPv6_addresses.Name = "gb_unicast_IPv6_addresses";
            this.gb_unicast_IPv6_addresses.Size = new System.Drawing.Size(591, 211);
            this.gb_unicast_IPv6_addresses.TabIndex = 17;
            this.gb_unicast_IPv6_addresses.TabStop = false;
            this.gb_unicast_IPv6_addresses.Text = "Unicast IPv6 Address";
            // 
            // lv_UnicastIPAddress
            // 
            this.lv_UnicastIPAddress.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader4});
            this.lv_UnicastIPAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_UnicastIPAddress.FullRowSelect = true;
            this.lv_UnicastIPAddress.GridLines = true;
            this.lv_UnicastIPAddress.Location = new System.Drawing.Point(3, 18);
            this.lv_UnicastIPAddress.Name = "lv_UnicastIPAddress";
            this.lv_UnicastIPAddress.Size = new System.Drawing.Size(524, 155);
            this.lv_UnicastIPAddress.TabIndex = 13;
            this.lv_UnicastIPAddress.UseCompatibleStateImageBehavior = false;
            this.lv_UnicastIPAddress.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Unicast IPv6 address";
            this.columnHeader4.Width = 368;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_ReadUnicastIPAddress);
            this.panel2.Controls.Add(this.btn_SetUnicastIPAddress);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel2.Location = new System.Drawing.Point(527, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(61, 155);
            this.panel2.TabIndex = 19;
            // 
            // btn_ReadUnicastIPAddress
            // 
            this.btn_ReadUnicastIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadUnicastIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadUnicastIPAddress.Location = new System.Drawing.Point(3, 11);
            this.btn_ReadUnicastIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadUnicastIPAddress.Name = "btn_ReadUnicastIPAddress";
            this.btn_ReadUnicastIPAddress.Size = new System.Drawing.Size(55, 26);
            this.btn_ReadUnicastIPAddress.TabIndex = 10;
            this.btn_ReadUnicastIPAddress.Text = "Read";
            this.btn_ReadUnicastIPAddress.UseVisualStyleBackColor = true;
            this.btn_ReadUnicastIPAddress.Click += new System.EventHandler(this.btn_ReadUnicastIPAddress_Click);
            // 
            // btn_SetUnicastIPAddress
            // 
            this.btn_SetUnicastIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetUnicastIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetUnicastIPAddress.Location = new System.Drawing.Point(3, 47);
            this.btn_SetUnicastIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetUnicastIPAddress.Name = "btn_SetUnicastIPAddress";
            this.btn_SetUnicastIPAddress.Size = new System.Drawing.Size(55, 26);
            this.btn_SetUnicastIPAddress.TabIndex = 11;
            this.btn_SetUnicastIPAddress.Text = "Set";
            this.btn_SetUnicastIPAddress.UseVisualStyleBackColor = true;
            this.btn_SetUnicastIPAddress.Click += new System.EventHandler(this.btn_SetUnicastIPv6Address_Click);
            // 
            // pnlDetail_UnicastIPAddress
            // 
            this.pnlDetail_UnicastIPAddress.Controls.Add(this.lab_UnicastIPv6Address);
            this.pnlDetail_UnicastIPAddress.Controls.Add(this.btn_AddUnicastIPAddress);
            this.pnlDetail_UnicastIPAddress.Controls.Add(this.tb_UnicastIPAddress);
            this.pnlDetail_UnicastIPAddress.Controls.Add(this.btn_DelUnicastIPAddress);
            this.pnlDetail_UnicastIPAddress.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail_UnicastIPAddress.Location = new System.Drawing.Point(3, 173);
            this.pnlDetail_UnicastIPAddress.Name = "pnlDetail_UnicastIPAddress";
            this.pnlDetail_UnicastIPAddress.Size = new System.Drawing.Size(585, 35);
            this.pnlDetail_UnicastIPAddress.TabIndex = 18;
            // 
            // lab_UnicastIPv6Address
            // 
            this.lab_UnicastIPv6Address.AutoSize = true;
            this.lab_UnicastIPv6Address.Location = new System.Drawing.Point(21, 10);
            this.lab_UnicastIPv6Address.Name = "lab_UnicastIPv6Address";
            this.lab_UnicastIPv6Address.Size = new System.Drawing.Size(130, 16);
            this.lab_UnicastIPv6Address.TabIndex = 14;
            this.lab_UnicastIPv6Address.Text = "Unicast IPv6 address";
            // 
            // btn_AddUnicastIPAddress
            // 
            this.btn_AddUnicastIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddUnicastIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddUnicastIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddUnicastIPAddress.Location = new System.Drawing.Point(412, 5);
            this.btn_AddUnicastIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddUnicastIPAddress.Name = "btn_AddUnicastIPAddress";
            this.btn_AddUnicastIPAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_AddUnicastIPAddress.TabIndex = 16;
            this.btn_AddUnicastIPAddress.Text = "Add";
            this.btn_AddUnicastIPAddress.UseVisualStyleBackColor = true;
            this.btn_AddUnicastIPAddress.Click += new System.EventHandler(this.btn_AddUnicastIPAddress_Click);
            // 
            // tb_UnicastIPAddress
            // 
            this.tb_UnicastIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_UnicastIPAddress.Location = new System.Drawing.Point(157, 7);
            this.tb_UnicastIPAddress.Name = "tb_UnicastIPAddress";
            this.tb_UnicastIPAddress.Size = new System.Drawing.Size(249, 22);
            this.tb_UnicastIPAddress.TabIndex = 15;
            // 
            // btn_DelUnicastIPAddress
            // 
            this.btn_DelUnicastIPAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DelUnicastIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelUnicastIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelUnicastIPAddress.Location = new System.Drawing.Point(471, 5);
            this.btn_DelUnicastIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelUnicastIPAddress.Name = "btn_DelUnicastIPAddress";
            this.btn_DelUnicastIPAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_DelUnicastIPAddress.TabIndex = 17;
            this.btn_DelUnicastIPAddress.Text = "Del";
            this.btn_DelUnicastIPAddress.UseVisualStyleBackColor = true;
            this.btn_DelUnicastIPAddress.Click += new System.EventHandler(this.btn_DelUnicastIPAddress_Click);
            // 
            // tabPage_GN
            // 
            this.tabPage_GN.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage_GN.Controls.Add(this.gbneighbor_discovery_setup);
            this.tabPage_GN.Controls.Add(this.gbgateway_IPv6_addresses);
            this.tabPage_GN.Location = new System.Drawing.Point(4, 25);
            this.tabPage_GN.Name = "tabPage_GN";
            this.tabPage_GN.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_GN.Size = new System.Drawing.Size(597, 417);
            this.tabPage_GN.TabIndex = 1;
            this.tabPage_GN.Text = "Gateway & Neighbor";
            // 
            // gbneighbor_discovery_setup
            // 
            this.gbneighbor_discovery_setup.Controls.Add(this.lv_NeighborDiscorySetup);
            this.gbneighbor_discovery_setup.Controls.Add(this.panel8);
            this.gbneighbor_discovery_setup.Controls.Add(this.pnlDetail_NeighborDiscoverySetup);
            this.gbneighbor_discovery_setup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbneighbor_discovery_setup.Location = new System.Drawing.Point(3, 214);
            this.gbneighbor_discovery_setup.Name = "gbneighbor_discovery_setup";
            this.gbneighbor_discovery_setup.Size = new System.Drawing.Size(591, 200);
            this.gbneighbor_discovery_setup.TabIndex = 20;
            this.gbneighbor_discovery_setup.TabStop = false;
            this.gbneighbor_discovery_setup.Text = "Neighbor Discovery Setup ";
            // 
            // lv_NeighborDiscorySetup
            // 
            this.lv_NeighborDiscorySetup.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_NeighborDiscorySetup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_NeighborDiscorySetup.FullRowSelect = true;
            this.lv_NeighborDiscorySetup.GridLines = true;
            this.lv_NeighborDiscorySetup.Location = new System.Drawing.Point(3, 18);
            this.lv_NeighborDiscorySetup.Name = "lv_NeighborDiscorySetup";
            this.lv_NeighborDiscorySetup.Size = new System.Drawing.Size(524, 144);
            this.lv_NeighborDiscorySetup.TabIndex = 13;
            this.lv_NeighborDiscorySetup.UseCompatibleStateImageBehavior = false;
            this.lv_NeighborDiscorySetup.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "No.";
            this.columnHeader6.Width = 40;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "max_retry";
            this.columnHeader1.Width = 78;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "retry_wait_time";
            this.columnHeader2.Width = 114;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "send_period";
            this.columnHeader3.Width = 97;
            // 
            // panel8
            // 
            this.panel8.Controls.Add(this.btn_ReadNeighborDiscoverySetup);
            this.panel8.Controls.Add(this.btn_SetNeighborDiscoverySetup);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel8.Location = new System.Drawing.Point(527, 18);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(61, 144);
            this.panel8.TabIndex = 21;
            // 
            // btn_ReadNeighborDiscoverySetup
            // 
            this.btn_ReadNeighborDiscoverySetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadNeighborDiscoverySetup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNeighborDiscoverySetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNeighborDiscoverySetup.Location = new System.Drawing.Point(3, 9);
            this.btn_ReadNeighborDiscoverySetup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNeighborDiscoverySetup.Name = "btn_ReadNeighborDiscoverySetup";
            this.btn_ReadNeighborDiscoverySetup.Size = new System.Drawing.Size(55, 26);
            this.btn_ReadNeighborDiscoverySetup.TabIndex = 10;
            this.btn_ReadNeighborDiscoverySetup.Text = "Read";
            this.btn_ReadNeighborDiscoverySetup.UseVisualStyleBackColor = true;
            this.btn_ReadNeighborDiscoverySetup.Click += new System.EventHandler(this.btn_ReadNeighborDiscoverySetup_Click);
            // 
            // btn_SetNeighborDiscoverySetup
            // 
            this.btn_SetNeighborDiscoverySetup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetNeighborDiscoverySetup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetNeighborDiscoverySetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetNeighborDiscoverySetup.Location = new System.Drawing.Point(3, 45);
            this.btn_SetNeighborDiscoverySetup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetNeighborDiscoverySetup.Name = "btn_SetNeighborDiscoverySetup";
            this.btn_SetNeighborDiscoverySetup.Size = new System.Drawing.Size(55, 26);
            this.btn_SetNeighborDiscoverySetup.TabIndex = 11;
            this.btn_SetNeighborDiscoverySetup.Text = "Set";
            this.btn_SetNeighborDiscoverySetup.UseVisualStyleBackColor = true;
            this.btn_SetNeighborDiscoverySetup.Click += new System.EventHandler(this.btn_SetNeighborDiscoverySetup_Click);
            // 
            // pnlDetail_NeighborDiscoverySetup
            // 
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.lab_NeighborDiscorySetup_Rs_max_retry);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.btn_AddNeighborDiscoverySetup);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.lab_NeighborDiscorySetup_Rs_retry_wait_time);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.btn_DelNeighborDiscoverySetup);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.lab_NeighborDiscorySetup_Ra_send_period);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.tb_RaSendPeriod);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.tb_RsRetryWaitTime);
            this.pnlDetail_NeighborDiscoverySetup.Controls.Add(this.tb_RsMaxRetry);
            this.pnlDetail_NeighborDiscoverySetup.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail_NeighborDiscoverySetup.Location = new System.Drawing.Point(3, 162);
            this.pnlDetail_NeighborDiscoverySetup.Name = "pnlDetail_NeighborDiscoverySetup";
            this.pnlDetail_NeighborDiscoverySetup.Size = new System.Drawing.Size(585, 35);
            this.pnlDetail_NeighborDiscoverySetup.TabIndex = 18;
            // 
            // lab_NeighborDiscorySetup_Rs_max_retry
            // 
            this.lab_NeighborDiscorySetup_Rs_max_retry.AutoSize = true;
            this.lab_NeighborDiscorySetup_Rs_max_retry.Location = new System.Drawing.Point(6, 8);
            this.lab_NeighborDiscorySetup_Rs_max_retry.Name = "lab_NeighborDiscorySetup_Rs_max_retry";
            this.lab_NeighborDiscorySetup_Rs_max_retry.Size = new System.Drawing.Size(89, 16);
            this.lab_NeighborDiscorySetup_Rs_max_retry.TabIndex = 14;
            this.lab_NeighborDiscorySetup_Rs_max_retry.Text = "Rs_max_retry";
            // 
            // btn_AddNeighborDiscoverySetup
            // 
            this.btn_AddNeighborDiscoverySetup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddNeighborDiscoverySetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddNeighborDiscoverySetup.Location = new System.Drawing.Point(476, 3);
            this.btn_AddNeighborDiscoverySetup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddNeighborDiscoverySetup.Name = "btn_AddNeighborDiscoverySetup";
            this.btn_AddNeighborDiscoverySetup.Size = new System.Drawing.Size(53, 26);
            this.btn_AddNeighborDiscoverySetup.TabIndex = 16;
            this.btn_AddNeighborDiscoverySetup.Text = "Add";
            this.btn_AddNeighborDiscoverySetup.UseVisualStyleBackColor = true;
            this.btn_AddNeighborDiscoverySetup.Click += new System.EventHandler(this.btn_AddNeighborDiscoverySetup_Click);
            // 
            // lab_NeighborDiscorySetup_Rs_retry_wait_time
            // 
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.AutoSize = true;
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.Location = new System.Drawing.Point(141, 8);
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.Name = "lab_NeighborDiscorySetup_Rs_retry_wait_time";
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.Size = new System.Drawing.Size(119, 16);
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.TabIndex = 14;
            this.lab_NeighborDiscorySetup_Rs_retry_wait_time.Text = "Rs_retry_wait_time";
            // 
            // btn_DelNeighborDiscoverySetup
            // 
            this.btn_DelNeighborDiscoverySetup.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelNeighborDiscoverySetup.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelNeighborDiscoverySetup.Location = new System.Drawing.Point(531, 3);
            this.btn_DelNeighborDiscoverySetup.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelNeighborDiscoverySetup.Name = "btn_DelNeighborDiscoverySetup";
            this.btn_DelNeighborDiscoverySetup.Size = new System.Drawing.Size(53, 26);
            this.btn_DelNeighborDiscoverySetup.TabIndex = 17;
            this.btn_DelNeighborDiscoverySetup.Text = "Del";
            this.btn_DelNeighborDiscoverySetup.UseVisualStyleBackColor = true;
            this.btn_DelNeighborDiscoverySetup.Click += new System.EventHandler(this.btn_DelNeighborDiscoverySetup_Click);
            // 
            // lab_NeighborDiscorySetup_Ra_send_period
            // 
            this.lab_NeighborDiscorySetup_Ra_send_period.AutoSize = true;
            this.lab_NeighborDiscorySetup_Ra_send_period.Location = new System.Drawing.Point(326, 8);
            this.lab_NeighborDiscorySetup_Ra_send_period.Name = "lab_NeighborDiscorySetup_Ra_send_period";
            this.lab_NeighborDiscorySetup_Ra_send_period.Size = new System.Drawing.Size(101, 16);
            this.lab_NeighborDiscorySetup_Ra_send_period.TabIndex = 14;
            this.lab_NeighborDiscorySetup_Ra_send_period.Text = "Ra_send_period";
            // 
            // tb_RaSendPeriod
            // 
            this.tb_RaSendPeriod.Location = new System.Drawing.Point(429, 5);
            this.tb_RaSendPeriod.Name = "tb_RaSendPeriod";
            this.tb_RaSendPeriod.Size = new System.Drawing.Size(40, 22);
            this.tb_RaSendPeriod.TabIndex = 15;
            // 
            // tb_RsRetryWaitTime
            // 
            this.tb_RsRetryWaitTime.Location = new System.Drawing.Point(262, 5);
            this.tb_RsRetryWaitTime.Name = "tb_RsRetryWaitTime";
            this.tb_RsRetryWaitTime.Size = new System.Drawing.Size(55, 22);
            this.tb_RsRetryWaitTime.TabIndex = 15;
            this.tb_RsRetryWaitTime.Text = "10000";
            // 
            // tb_RsMaxRetry
            // 
            this.tb_RsMaxRetry.Location = new System.Drawing.Point(97, 5);
            this.tb_RsMaxRetry.Name = "tb_RsMaxRetry";
            this.tb_RsMaxRetry.Size = new System.Drawing.Size(40, 22);
            this.tb_RsMaxRetry.TabIndex = 15;
            this.tb_RsMaxRetry.Text = "3";
            // 
            // gbgateway_IPv6_addresses
            // 
            this.gbgateway_IPv6_addresses.Controls.Add(this.lv_GateWayIPv6Address);
            this.gbgateway_IPv6_addresses.Controls.Add(this.panel6);
            this.gbgateway_IPv6_addresses.Controls.Add(this.pnlDetail_GatewayIPv6Addresses);
            this.gbgateway_IPv6_addresses.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbgateway_IPv6_addresses.Location = new System.Drawing.Point(3, 3);
            this.gbgateway_IPv6_addresses.Name = "gbgateway_IPv6_addresses";
            this.gbgateway_IPv6_addresses.Size = new System.Drawing.Size(591, 211);
            this.gbgateway_IPv6_addresses.TabIndex = 21;
            this.gbgateway_IPv6_addresses.TabStop = false;
            this.gbgateway_IPv6_addresses.Text = "Gateway IPv6 Addresses";
            // 
            // lv_GateWayIPv6Address
            // 
            this.lv_GateWayIPv6Address.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7});
            this.lv_GateWayIPv6Address.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_GateWayIPv6Address.FullRowSelect = true;
            this.lv_GateWayIPv6Address.GridLines = true;
            this.lv_GateWayIPv6Address.Location = new System.Drawing.Point(3, 18);
            this.lv_GateWayIPv6Address.Name = "lv_GateWayIPv6Address";
            this.lv_GateWayIPv6Address.Size = new System.Drawing.Size(524, 155);
            this.lv_GateWayIPv6Address.TabIndex = 13;
            this.lv_GateWayIPv6Address.UseCompatibleStateImageBehavior = false;
            this.lv_GateWayIPv6Address.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Gateway IPv6 Addresses";
            this.columnHeader7.Width = 341;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_ReadGatewayIPv6Addresses);
            this.panel6.Controls.Add(this.btn_SetGatewayIPv6Addresses);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel6.Location = new System.Drawing.Point(527, 18);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(61, 155);
            this.panel6.TabIndex = 20;
            // 
            // btn_ReadGatewayIPv6Addresses
            // 
            this.btn_ReadGatewayIPv6Addresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadGatewayIPv6Addresses.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadGatewayIPv6Addresses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadGatewayIPv6Addresses.Location = new System.Drawing.Point(4, 10);
            this.btn_ReadGatewayIPv6Addresses.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadGatewayIPv6Addresses.Name = "btn_ReadGatewayIPv6Addresses";
            this.btn_ReadGatewayIPv6Addresses.Size = new System.Drawing.Size(55, 26);
            this.btn_ReadGatewayIPv6Addresses.TabIndex = 10;
            this.btn_ReadGatewayIPv6Addresses.Text = "Read";
            this.btn_ReadGatewayIPv6Addresses.UseVisualStyleBackColor = true;
            this.btn_ReadGatewayIPv6Addresses.Click += new System.EventHandler(this.btn_ReadGatewayIPv6Addresses_Click);
            // 
            // btn_SetGatewayIPv6Addresses
            // 
            this.btn_SetGatewayIPv6Addresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetGatewayIPv6Addresses.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetGatewayIPv6Addresses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetGatewayIPv6Addresses.Location = new System.Drawing.Point(4, 46);
            this.btn_SetGatewayIPv6Addresses.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetGatewayIPv6Addresses.Name = "btn_SetGatewayIPv6Addresses";
            this.btn_SetGatewayIPv6Addresses.Size = new System.Drawing.Size(55, 26);
            this.btn_SetGatewayIPv6Addresses.TabIndex = 11;
            this.btn_SetGatewayIPv6Addresses.Text = "Set";
            this.btn_SetGatewayIPv6Addresses.UseVisualStyleBackColor = true;
            this.btn_SetGatewayIPv6Addresses.Click += new System.EventHandler(this.btn_SetGatewayIPv6Addresses_Click);
            // 
            // pnlDetail_GatewayIPv6Addresses
            // 
            this.pnlDetail_GatewayIPv6Addresses.Controls.Add(this.lab_GatewayIPv6Addresses);
            this.pnlDetail_GatewayIPv6Addresses.Controls.Add(this.btn_AddGatewayIPv6Addresses);
            this.pnlDetail_GatewayIPv6Addresses.Controls.Add(this.tb_GatewayIPv6Addresses);
            this.pnlDetail_GatewayIPv6Addresses.Controls.Add(this.btn_DelGatewayIPv6Addresses);
            this.pnlDetail_GatewayIPv6Addresses.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlDetail_GatewayIPv6Addresses.Location = new System.Drawing.Point(3, 173);
            this.pnlDetail_GatewayIPv6Addresses.Name = "pnlDetail_GatewayIPv6Addresses";
            this.pnlDetail_GatewayIPv6Addresses.Size = new System.Drawing.Size(585, 35);
            this.pnlDetail_GatewayIPv6Addresses.TabIndex = 18;
            // 
            // lab_GatewayIPv6Addresses
            // 
            this.lab_GatewayIPv6Addresses.AutoSize = true;
            this.lab_GatewayIPv6Addresses.Location = new System.Drawing.Point(21, 9);
            this.lab_GatewayIPv6Addresses.Name = "lab_GatewayIPv6Addresses";
            this.lab_GatewayIPv6Addresses.Size = new System.Drawing.Size(138, 16);
            this.lab_GatewayIPv6Addresses.TabIndex = 14;
            this.lab_GatewayIPv6Addresses.Text = "Gateway IPv6 Address";
            // 
            // btn_AddGatewayIPv6Addresses
            // 
            this.btn_AddGatewayIPv6Addresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddGatewayIPv6Addresses.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddGatewayIPv6Addresses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddGatewayIPv6Addresses.Location = new System.Drawing.Point(412, 4);
            this.btn_AddGatewayIPv6Addresses.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddGatewayIPv6Addresses.Name = "btn_AddGatewayIPv6Addresses";
            this.btn_AddGatewayIPv6Addresses.Size = new System.Drawing.Size(53, 26);
            this.btn_AddGatewayIPv6Addresses.TabIndex = 16;
            this.btn_AddGatewayIPv6Addresses.Text = "Add";
            this.btn_AddGatewayIPv6Addresses.UseVisualStyleBackColor = true;
            this.btn_AddGatewayIPv6Addresses.Click += new System.EventHandler(this.btn_AddGatewayIPv6Addresses_Click);
            // 
            // tb_GatewayIPv6Addresses
            // 
            this.tb_GatewayIPv6Addresses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_GatewayIPv6Addresses.Location = new System.Drawing.Point(162, 6);
            this.tb_GatewayIPv6Addresses.Name = "tb_GatewayIPv6Addresses";
            this.tb_GatewayIPv6Addresses.Size = new System.Drawing.Size(244, 22);
            this.tb_GatewayIPv6Addresses.TabIndex = 15;
            // 
            // btn_DelGatewayIPv6Addresses
            // 
            this.btn_DelGatewayIPv6Addresses.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DelGatewayIPv6Addresses.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelGatewayIPv6Addresses.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelGatewayIPv6Addresses.Location = new System.Drawing.Point(471, 4);
            this.btn_DelGatewayIPv6Addresses.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelGatewayIPv6Addresses.Name = "btn_DelGatewayIPv6Addresses";
            this.btn_DelGatewayIPv6Addresses.Size = new System.Drawing.Size(53, 26);
            this.btn_DelGatewayIPv6Addresses.TabIndex = 17;
            this.btn_DelGatewayIPv6Addresses.Text = "Del";
            this.btn_DelGatewayIPv6Addresses.UseVisualStyleBackColor = true;
            this.btn_DelGatewayIPv6Addresses.Click += new System.EventHandler(this.btn_DelGatewayIPv6Addresses_Click);
            // 
            // tab_Method
            // 
            this.tab_Method.Controls.Add(this.groupBox3);
            this.tab_Method.Location = new System.Drawing.Point(4, 28);
            this.tab_Method.Name = "tab_Method";
            this.tab_Method.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Method.Size = new System.Drawing.Size(611, 452);
            this.tab_Method.TabIndex = 2;
            this.tab_Method.Text = "Method";
            this.tab_Method.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btn_DelIPv6Address);
            this.groupBox3.Controls.Add(this.tb_DelIPv6Address);
            this.groupBox3.Controls.Add(this.lab_DelIPAddress);
            this.groupBox3.Controls.Add(this.btn_AddIPv6Address);
            this.groupBox3.Controls.Add(this.tb_AddIPv6Address);
            this.groupBox3.Controls.Add(this.lab_AddIPAddress);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(605, 446);
            this.groupBox3.TabIndex = 1;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "IPv6 setup";
            // 
            // btn_DelIPv6Address
            // 
            this.btn_DelIPv6Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_DelIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelIPv6Address.Location = new System.Drawing.Point(411, 144);
            this.btn_DelIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelIPv6Address.Name = "btn_DelIPv6Address";
            this.btn_DelIPv6Address.Size = new System.Drawing.Size(162, 26);
            this.btn_DelIPv6Address.TabIndex = 14;
            this.btn_DelIPv6Address.Text = "Delete IPv6 Address";
            this.btn_DelIPv6Address.UseVisualStyleBackColor = true;
            this.btn_DelIPv6Address.Click += new System.EventHandler(this.btn_DelIPv6Address_Click);
            // 
            // tb_DelIPv6Address
            // 
            this.tb_DelIPv6Address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_DelIPv6Address.Location = new System.Drawing.Point(141, 146);
            this.tb_DelIPv6Address.Name = "tb_DelIPv6Address";
            this.tb_DelIPv6Address.Size = new System.Drawing.Size(264, 22);
            this.tb_DelIPv6Address.TabIndex = 17;
            // 
            // lab_DelIPAddress
            // 
            this.lab_DelIPAddress.AutoSize = true;
            this.lab_DelIPAddress.Location = new System.Drawing.Point(48, 149);
            this.lab_DelIPAddress.Name = "lab_DelIPAddress";
            this.lab_DelIPAddress.Size = new System.Drawing.Size(83, 16);
            this.lab_DelIPAddress.TabIndex = 16;
            this.lab_DelIPAddress.Text = "IPv6 Address";
            // 
            // btn_AddIPv6Address
            // 
            this.btn_AddIPv6Address.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddIPv6Address.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddIPv6Address.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AddIPv6Address.Location = new System.Drawing.Point(411, 65);
            this.btn_AddIPv6Address.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AddIPv6Address.Name = "btn_AddIPv6Address";
            this.btn_AddIPv6Address.Size = new System.Drawing.Size(162, 26);
            this.btn_AddIPv6Address.TabIndex = 10;
            this.btn_AddIPv6Address.Text = "Add IPv6 Address";
            this.btn_AddIPv6Address.UseVisualStyleBackColor = true;
            this.btn_AddIPv6Address.Click += new System.EventHandler(this.btn_AddIPv6Address_Click);
            // 
            // tb_AddIPv6Address
            // 
            this.tb_AddIPv6Address.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_AddIPv6Address.Location = new System.Drawing.Point(141, 67);
            this.tb_AddIPv6Address.Name = "tb_AddIPv6Address";
            this.tb_AddIPv6Address.Size = new System.Drawing.Size(264, 22);
            this.tb_AddIPv6Address.TabIndex = 13;
            // 
            // lab_AddIPAddress
            // 
            this.lab_AddIPAddress.AutoSize = true;
            this.lab_AddIPAddress.Location = new System.Drawing.Point(51, 70);
            this.lab_AddIPAddress.Name = "lab_AddIPAddress";
            this.lab_AddIPAddress.Size = new System.Drawing.Size(83, 16);
            this.lab_AddIPAddress.TabIndex = 12;
            this.lab_AddIPAddress.Text = "IPv6 Address";
            // 
            // IPv6SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnl_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IPv6SetupForm";
            this.Text = "IPv6SetupForm";
            this.Load += new System.EventHandler(this.IPv6SetupForm_Load);
            this.pnl_Bottom.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_General.ResumeLayout(false);
            this.gb_General.ResumeLayout(false);
            this.gb_General.PerformLayout();
            this.tab_Array.ResumeLayout(false);
            this.tabControl_3.ResumeLayout(false);
            this.tabPage_UM.ResumeLayout(false);
            this.gbmulticast_IPv6_addresses.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.pnlDetail_MulticastIPv6Address.ResumeLayout(false);
            this.pnlDetail_MulticastIPv6Address.PerformLayout();
            this.gb_unicast_IPv6_addresses.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlDetail_UnicastIPAddress.ResumeLayout(false);
            this.pnlDetail_UnicastIPAddress.PerformLayout();
            this.tabPage_GN.ResumeLayout(false);
            this.gbneighbor_discovery_setup.ResumeLayout(false);
            this.panel8.ResumeLayout(false);
            this.pnlDetail_NeighborDiscoverySetup.ResumeLayout(false);
            this.pnlDetail_NeighborDiscoverySetup.PerformLayout();
            this.gbgateway_IPv6_addresses.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.pnlDetail_GatewayIPv6Addresses.ResumeLayout(false);
            this.pnlDetail_GatewayIPv6Addresses.PerformLayout();
            this.tab_Method.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TabPage tab_General;
        protected System.Windows.Forms.GroupBox gb_General;
        protected System.Windows.Forms.Button btn_SetSecondaryDNSAddress;
        protected System.Windows.Forms.Button btn_ReadSecondaryDNSAddress;
        private System.Windows.Forms.TextBox tb_SecondaryDNSAddress;
        private System.Windows.Forms.Label lab_SecondaryDNSAddress;
        protected System.Windows.Forms.Button btn_SetPrimaryDNSAddress;
        protected System.Windows.Forms.Button btn_ReadPrimaryDNSAddress;
        private System.Windows.Forms.TextBox tb_PrimaryDNSAddress;
        private System.Windows.Forms.Label lab_PrimaryDNSAddress;
        private System.Windows.Forms.Label lab_AddressConfigMode;
        protected System.Windows.Forms.Button btn_SetDLReference;
        protected System.Windows.Forms.Button btn_ReadDLReference;
        private System.Windows.Forms.TextBox tb_DLReference;
        private System.Windows.Forms.Label lab_DLReference;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TabPage tab_Array;
        private System.Windows.Forms.TabPage tab_Method;
        private System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabControl tabControl2;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.TabControl tabControl_3;
        private System.Windows.Forms.TabPage tabPage_UM;
        private System.Windows.Forms.TabPage tabPage_GN;
        protected System.Windows.Forms.Button btn_SetAddressConfigMode;
        protected System.Windows.Forms.Button btn_ReadAddressConfigMode;
        private System.Windows.Forms.ComboBox cb_AddressConfigMode;
        protected System.Windows.Forms.Button btn_SetTrafficClass;
        protected System.Windows.Forms.Button btn_ReadTrafficClass;
        private System.Windows.Forms.TextBox tb_TrafficClass;
        private System.Windows.Forms.Label lab_TrafficClass;
        private System.Windows.Forms.GroupBox gbmulticast_IPv6_addresses;
        private System.Windows.Forms.Button btn_AddMulticastIPv6Address;
        private System.Windows.Forms.Button btn_DelMulticastIPv6Address;
        private System.Windows.Forms.TextBox tb_MulticastIPv6Address;
        private System.Windows.Forms.Label lab_MulticastIPv6Address;
        private System.Windows.Forms.ListView lv_MulticastIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btn_ReadMulticastIPv6Address;
        private System.Windows.Forms.Button btn_SetMulticastIPv6Address;
        private System.Windows.Forms.GroupBox gbneighbor_discovery_setup;
        private System.Windows.Forms.Button btn_AddNeighborDiscoverySetup;
        private System.Windows.Forms.TextBox tb_RsRetryWaitTime;
        private System.Windows.Forms.Label lab_NeighborDiscorySetup_Rs_max_retry;
        private System.Windows.Forms.ListView lv_NeighborDiscorySetup;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Button btn_ReadNeighborDiscoverySetup;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Button btn_SetGatewayIPv6Addresses;
        private System.Windows.Forms.Button btn_ReadGatewayIPv6Addresses;
        private System.Windows.Forms.ListView lv_GateWayIPv6Address;
        private System.Windows.Forms.Label lab_GatewayIPv6Addresses;
        private System.Windows.Forms.TextBox tb_GatewayIPv6Addresses;
        private System.Windows.Forms.Button btn_DelGatewayIPv6Addresses;
        private System.Windows.Forms.Button btn_AddGatewayIPv6Addresses;
        private System.Windows.Forms.GroupBox gbgateway_IPv6_addresses;
        private System.Windows.Forms.Button btn_SetNeighborDiscoverySetup;
        private System.Windows.Forms.Button btn_DelNeighborDiscoverySetup;
        private System.Windows.Forms.TextBox tb_RaSendPeriod;
        private System.Windows.Forms.TextBox tb_RsMaxRetry;
        private System.Windows.Forms.Label lab_NeighborDiscorySetup_Ra_send_period;
        private System.Windows.Forms.Label lab_NeighborDiscorySetup_Rs_retry_wait_time;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlDetail_UnicastIPAddress;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlDetail_MulticastIPv6Address;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel pnlDetail_NeighborDiscoverySetup;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel pnlDetail_GatewayIPv6Addresses;
        private System.Windows.Forms.GroupBox gb_unicast_IPv6_addresses;
        private System.Windows.Forms.Button btn_AddUnicastIPAddress;
        private System.Windows.Forms.Button btn_DelUnicastIPAddress;
        private System.Windows.Forms.TextBox tb_UnicastIPAddress;
        private System.Windows.Forms.Label lab_UnicastIPv6Address;
        private System.Windows.Forms.ListView lv_UnicastIPAddress;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btn_ReadUnicastIPAddress;
        private System.Windows.Forms.Button btn_SetUnicastIPAddress;
        private System.Windows.Forms.TextBox tb_AddIPv6Address;
        private System.Windows.Forms.Button btn_DelIPv6Address;
        private System.Windows.Forms.TextBox tb_DelIPv6Address;
        private System.Windows.Forms.Label lab_DelIPAddress;
        private System.Windows.Forms.Button btn_AddIPv6Address;
        private System.Windows.Forms.Label lab_AddIPAddress;
    }
}
