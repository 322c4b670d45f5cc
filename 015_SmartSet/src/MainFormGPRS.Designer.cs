namespace SmartSet
{
    partial class MainFormGPRS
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormGPRS));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Root");
            this.tc_Navigate = new System.Windows.Forms.TabControl();
            this.tab_Area = new System.Windows.Forms.TabPage();
            this.tv_Area = new System.Windows.Forms.TreeView();
            this.tab_Device = new System.Windows.Forms.TabPage();
            this.tv_Device = new System.Windows.Forms.TreeView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cms_ForRootDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.smi_GetDevices = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.cms_Concentrator = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_ConnectDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DisconnectDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Unregister = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Discover = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_StopDiscover = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_ReadDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConfigDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ConfigDcuByXml = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_CommandDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest_LoadProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest_RF = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest_SelfConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest_CamelTest = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DcuTest_DiamondConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_NewDcuOnDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelDcu = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Area = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_NewAreaOnArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditArea = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelArea = new System.Windows.Forms.ToolStripMenuItem();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.cms_NewDevice = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_NewMeterII = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_NewDcuII = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_NewMeters = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_NewAreaDcu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_NewAreaII = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_NewDcuIII = new System.Windows.Forms.ToolStripMenuItem();
            this.ch_IpAddr = new System.Windows.Forms.ColumnHeader();
            this.ch_Port = new System.Windows.Forms.ColumnHeader();
            this.tsmi_DCUMeter_BatchParamExport = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.tc_Navigate.SuspendLayout();
            this.tab_Area.SuspendLayout();
            this.tab_Device.SuspendLayout();
            this.panel1.SuspendLayout();
            this.cms_ForRootDevice.SuspendLayout();
            this.cms_Concentrator.SuspendLayout();
            this.cms_Area.SuspendLayout();
            this.cms_NewDevice.SuspendLayout();
            this.cms_NewAreaDcu.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.Dock = System.Windows.Forms.DockStyle.None;
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Size = new System.Drawing.Size(236, 2);
            this.treeView1.Visible = false;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.ch_IpAddr,
            this.ch_Port});
            this.listView1.HideSelection = false;
            this.listView1.MultiSelect = true;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 203;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Device No.";
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Account No";
            this.columnHeader3.Width = 120;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Area Name";
            this.columnHeader4.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Address";
            this.columnHeader5.Width = 120;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.panel1);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            this.imageList1.Images.SetKeyName(8, "concentra unlink 16x16.png");
            this.imageList1.Images.SetKeyName(9, "meteroffline.bmp");
            this.imageList1.Images.SetKeyName(10, "front-end unlink 16x16.png");
            this.imageList1.Images.SetKeyName(11, "concentra link 16x16.png");
            this.imageList1.Images.SetKeyName(12, "meter unlink 16x16.png");
            this.imageList1.Images.SetKeyName(13, "meter link 16x16.png");
            this.imageList1.Images.SetKeyName(14, "front-end link 16x16.png");
            this.imageList1.Images.SetKeyName(15, "concentra no 16x16.png");
            this.imageList1.Images.SetKeyName(16, "meter no 16x16.png");
            this.imageList1.Images.SetKeyName(17, "concentra 16x16.png");
            this.imageList1.Images.SetKeyName(18, "meter.png");
            // 
            // pnl_Site
            // 
            this.pnl_Site.Visible = false;
            // 
            // tc_Navigate
            // 
            this.tc_Navigate.Controls.Add(this.tab_Area);
            this.tc_Navigate.Controls.Add(this.tab_Device);
            this.tc_Navigate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_Navigate.Location = new System.Drawing.Point(0, 0);
            this.tc_Navigate.Name = "tc_Navigate";
            this.tc_Navigate.SelectedIndex = 0;
            this.tc_Navigate.Size = new System.Drawing.Size(236, 481);
            this.tc_Navigate.TabIndex = 2;
            this.tc_Navigate.SelectedIndexChanged += new System.EventHandler(this.tc_Navigate_SelectedIndexChanged);
            // 
            // tab_Area
            // 
            this.tab_Area.Controls.Add(this.tv_Area);
            this.tab_Area.Location = new System.Drawing.Point(4, 24);
            this.tab_Area.Name = "tab_Area";
            this.tab_Area.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Area.Size = new System.Drawing.Size(228, 453);
            this.tab_Area.TabIndex = 1;
            this.tab_Area.Text = "Area";
            this.tab_Area.UseVisualStyleBackColor = true;
            // 
            // tv_Area
            // 
            this.tv_Area.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Area.HideSelection = false;
            this.tv_Area.HotTracking = true;
            this.tv_Area.ImageIndex = 0;
            this.tv_Area.ImageList = this.imageList1;
            this.tv_Area.Location = new System.Drawing.Point(3, 3);
            this.tv_Area.Name = "tv_Area";
            this.tv_Area.SelectedImageIndex = 0;
            this.tv_Area.Size = new System.Drawing.Size(222, 447);
            this.tv_Area.TabIndex = 0;
            this.tv_Area.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tv_Area_AfterSelect);
            this.tv_Area.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_Area_NodeMouseClick);
            this.tv_Area.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Device_MouseDown);
            // 
            // tab_Device
            // 
            this.tab_Device.Controls.Add(this.tv_Device);
            this.tab_Device.Location = new System.Drawing.Point(4, 24);
            this.tab_Device.Name = "tab_Device";
            this.tab_Device.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Device.Size = new System.Drawing.Size(228, 453);
            this.tab_Device.TabIndex = 0;
            this.tab_Device.Text = "Concentrator";
            this.tab_Device.UseVisualStyleBackColor = true;
            // 
            // tv_Device
            // 
            this.tv_Device.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Device.HideSelection = false;
            this.tv_Device.ImageIndex = 0;
            this.tv_Device.ImageList = this.imageList1;
            this.tv_Device.Location = new System.Drawing.Point(3, 3);
            this.tv_Device.Name = "tv_Device";
            treeNode1.Name = "节点0";
            treeNode1.Text = "Root";
            this.tv_Device.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.tv_Device.SelectedImageIndex = 0;
            this.tv_Device.Size = new System.Drawing.Size(222, 447);
            this.tv_Device.TabIndex = 0;
            this.tv_Device.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_Area_NodeMouseClick);
            this.tv_Device.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tv_Device_MouseDown);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tc_Navigate);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(236, 481);
            this.panel1.TabIndex = 3;
            // 
            // cms_ForRootDevice
            // 
            this.cms_ForRootDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smi_GetDevices});
            this.cms_ForRootDevice.Name = "cms_ForRootDevice";
            this.cms_ForRootDevice.Size = new System.Drawing.Size(145, 26);
            // 
            // smi_GetDevices
            // 
            this.smi_GetDevices.Name = "smi_GetDevices";
            this.smi_GetDevices.Size = new System.Drawing.Size(144, 22);
            this.smi_GetDevices.Text = "Get Devices";
            this.smi_GetDevices.Click += new System.EventHandler(this.smi_GetDevices_Click);
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Sap Id / Upper address";
            this.columnHeader6.Width = 100;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // cms_Concentrator
            // 
            this.cms_Concentrator.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_Concentrator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_ConnectDcu,
            this.tsmi_DisconnectDcu,
            this.tsmi_Unregister,
            this.tsmi_Discover,
            this.tsmi_StopDiscover,
            this.toolStripSeparator9,
            this.tsmi_ReadDcu,
            this.tsmi_ConfigDcu,
            this.tsmi_ConfigDcuByXml,
            this.tsmi_CommandDcu,
            this.tsmi_DcuTest,
            this.tsmi_DcuTest_LoadProfile,
            this.tsmi_DcuTest_RF,
            this.tsmi_DcuTest_SelfConfig,
            this.tsmi_DcuTest_CamelTest,
            this.tsmi_DCUMeter_BatchParamExport,
            this.tsmi_DcuTest_DiamondConfig,
            this.toolStripSeparator8,
            this.tsmi_NewDcuOnDcu,
            this.tsmi_EditDcu,
            this.tsmi_DelDcu});
            this.cms_Concentrator.Name = "cms_Concentrator";
            this.cms_Concentrator.Size = new System.Drawing.Size(247, 434);
            this.cms_Concentrator.Opening += new System.ComponentModel.CancelEventHandler(this.cms_Concentrator_Opening);
            // 
            // tsmi_ConnectDcu
            // 
            this.tsmi_ConnectDcu.Name = "tsmi_ConnectDcu";
            this.tsmi_ConnectDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_ConnectDcu.Text = "Connect";
            this.tsmi_ConnectDcu.Click += new System.EventHandler(this.tsmi_ConnectDcu_Click);
            // 
            // tsmi_DisconnectDcu
            // 
            this.tsmi_DisconnectDcu.Name = "tsmi_DisconnectDcu";
            this.tsmi_DisconnectDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DisconnectDcu.Text = "Disconnect";
            this.tsmi_DisconnectDcu.Click += new System.EventHandler(this.tsmi_DisconnectDcu_Click);
            // 
            // tsmi_Unregister
            // 
            this.tsmi_Unregister.Name = "tsmi_Unregister";
            this.tsmi_Unregister.Size = new System.Drawing.Size(246, 22);
            this.tsmi_Unregister.Text = "Unregister";
            this.tsmi_Unregister.Click += new System.EventHandler(this.tsmi_Unregister_Click);
            // 
            // tsmi_Discover
            // 
            this.tsmi_Discover.Name = "tsmi_Discover";
            this.tsmi_Discover.Size = new System.Drawing.Size(246, 22);
            this.tsmi_Discover.Text = "Start discovering";
            this.tsmi_Discover.Click += new System.EventHandler(this.tsmi_Discover_Click);
            // 
            // tsmi_StopDiscover
            // 
            this.tsmi_StopDiscover.Name = "tsmi_StopDiscover";
            this.tsmi_StopDiscover.Size = new System.Drawing.Size(246, 22);
            this.tsmi_StopDiscover.Text = "Stop discovering";
            this.tsmi_StopDiscover.Click += new System.EventHandler(this.tsmi_StopDiscover_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(243, 6);
            // 
            // tsmi_ReadDcu
            // 
            this.tsmi_ReadDcu.Name = "tsmi_ReadDcu";
            this.tsmi_ReadDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_ReadDcu.Text = "Read";
            this.tsmi_ReadDcu.Click += new System.EventHandler(this.tsmi_ReadDcu_Click);
            // 
            // tsmi_ConfigDcu
            // 
            this.tsmi_ConfigDcu.Name = "tsmi_ConfigDcu";
            this.tsmi_ConfigDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_ConfigDcu.Text = "Configure";
            this.tsmi_ConfigDcu.Click += new System.EventHandler(this.tsmi_ConfigDcu_Click);
            // 
            // tsmi_ConfigDcuByXml
            // 
            this.tsmi_ConfigDcuByXml.Name = "tsmi_ConfigDcuByXml";
            this.tsmi_ConfigDcuByXml.Size = new System.Drawing.Size(246, 22);
            this.tsmi_ConfigDcuByXml.Text = "Configure by xml";
            this.tsmi_ConfigDcuByXml.Click += new System.EventHandler(this.tsmi_ConfigDcuByXml_Click);
            // 
            // tsmi_CommandDcu
            // 
            this.tsmi_CommandDcu.Name = "tsmi_CommandDcu";
            this.tsmi_CommandDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_CommandDcu.Text = "Command";
            this.tsmi_CommandDcu.Click += new System.EventHandler(this.tsmi_CommandDcu_Click);
            // 
            // tsmi_DcuTest
            // 
            this.tsmi_DcuTest.Name = "tsmi_DcuTest";
            this.tsmi_DcuTest.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest.Text = "Concentrator test";
            this.tsmi_DcuTest.Click += new System.EventHandler(this.tsmi_DcuTest_Click);
            // 
            // tsmi_DcuTest_LoadProfile
            // 
            this.tsmi_DcuTest_LoadProfile.Name = "tsmi_DcuTest_LoadProfile";
            this.tsmi_DcuTest_LoadProfile.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest_LoadProfile.Text = "Concentrator test of load profile";
            this.tsmi_DcuTest_LoadProfile.Click += new System.EventHandler(this.tsmi_DcuTest_LoadProfile_Click);
            // 
            // tsmi_DcuTest_RF
            // 
            this.tsmi_DcuTest_RF.Name = "tsmi_DcuTest_RF";
            this.tsmi_DcuTest_RF.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest_RF.Text = "Concentrator test of RF";
            this.tsmi_DcuTest_RF.Click += new System.EventHandler(this.tsmi_DcuTest_RF_Click);
            // 
            // tsmi_DcuTest_SelfConfig
            // 
            this.tsmi_DcuTest_SelfConfig.Name = "tsmi_DcuTest_SelfConfig";
            this.tsmi_DcuTest_SelfConfig.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest_SelfConfig.Text = "Concentrator test by Self Config";
            this.tsmi_DcuTest_SelfConfig.Click += new System.EventHandler(this.tsmi_DcuTest_SelfConfig_Click);
            // 
            // tsmi_DcuTest_CamelTest
            // 
            this.tsmi_DcuTest_CamelTest.Name = "tsmi_DcuTest_CamelTest";
            this.tsmi_DcuTest_CamelTest.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest_CamelTest.Text = "Concentrator Camel Test";
            // 
            // tsmi_DcuTest_DiamondConfig
            // 
            this.tsmi_DcuTest_DiamondConfig.Name = "tsmi_DcuTest_DiamondConfig";
            this.tsmi_DcuTest_DiamondConfig.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DcuTest_DiamondConfig.Text = "Concentrator Diamond Config";
            this.tsmi_DcuTest_DiamondConfig.Click += new System.EventHandler(this.tsmi_DcuTest_DiamondConfig_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(243, 6);
            // 
            // tsmi_NewDcuOnDcu
            // 
            this.tsmi_NewDcuOnDcu.Name = "tsmi_NewDcuOnDcu";
            this.tsmi_NewDcuOnDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_NewDcuOnDcu.Text = "New concentrator";
            this.tsmi_NewDcuOnDcu.Click += new System.EventHandler(this.tsmi_NewDcuOnDcu_Click);
            // 
            // tsmi_EditDcu
            // 
            this.tsmi_EditDcu.Name = "tsmi_EditDcu";
            this.tsmi_EditDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_EditDcu.Text = "Edit concentrator";
            this.tsmi_EditDcu.Click += new System.EventHandler(this.tsmi_EditDcu_Click);
            // 
            // tsmi_DelDcu
            // 
            this.tsmi_DelDcu.Name = "tsmi_DelDcu";
            this.tsmi_DelDcu.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DelDcu.Text = "Delete concentrator";
            this.tsmi_DelDcu.Click += new System.EventHandler(this.tsmi_DelDcu_Click);
            // 
            // cms_Area
            // 
            this.cms_Area.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_Area.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewAreaOnArea,
            this.tsmi_EditArea,
            this.tsmi_DelArea});
            this.cms_Area.Name = "cms_Concentrator";
            this.cms_Area.Size = new System.Drawing.Size(139, 70);
            // 
            // tsmi_NewAreaOnArea
            // 
            this.tsmi_NewAreaOnArea.Name = "tsmi_NewAreaOnArea";
            this.tsmi_NewAreaOnArea.Size = new System.Drawing.Size(138, 22);
            this.tsmi_NewAreaOnArea.Text = "New area";
            this.tsmi_NewAreaOnArea.Click += new System.EventHandler(this.tsmi_NewAreaOnArea_Click);
            // 
            // tsmi_EditArea
            // 
            this.tsmi_EditArea.Name = "tsmi_EditArea";
            this.tsmi_EditArea.Size = new System.Drawing.Size(138, 22);
            this.tsmi_EditArea.Text = "Edit area";
            this.tsmi_EditArea.Click += new System.EventHandler(this.tsmi_EditArea_Click);
            // 
            // tsmi_DelArea
            // 
            this.tsmi_DelArea.Name = "tsmi_DelArea";
            this.tsmi_DelArea.Size = new System.Drawing.Size(138, 22);
            this.tsmi_DelArea.Text = "Delete area";
            this.tsmi_DelArea.Click += new System.EventHandler(this.tsmi_DelArea_Click);
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Lower address";
            this.columnHeader7.Width = 100;
            // 
            // cms_NewDevice
            // 
            this.cms_NewDevice.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_NewDevice.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewMeterII,
            this.tsmi_NewDcuII,
            this.tsmi_NewMeters});
            this.cms_NewDevice.Name = "cms_NewDevice";
            this.cms_NewDevice.Size = new System.Drawing.Size(171, 48);
            // 
            // tsmi_NewMeterII
            // 
            this.tsmi_NewMeterII.Name = "tsmi_NewMeterII";
            this.tsmi_NewMeterII.Size = new System.Drawing.Size(170, 22);
            this.tsmi_NewMeterII.Text = "New meter";
            this.tsmi_NewMeterII.Click += new System.EventHandler(this.tsmi_NewMeterII_Click);
            // 
            // tsmi_NewDcuII
            // 
            this.tsmi_NewDcuII.Name = "tsmi_NewDcuII";
            this.tsmi_NewDcuII.Size = new System.Drawing.Size(170, 22);
            this.tsmi_NewDcuII.Text = "New concentrator";
            this.tsmi_NewDcuII.Click += new System.EventHandler(this.tsmi_NewDcuII_Click);
            // 
            // tsmi_NewMeters
            // 
            this.tsmi_NewMeters.Name = "tsmi_NewMeters";
            this.tsmi_NewMeters.Size = new System.Drawing.Size(170, 22);
            this.tsmi_NewMeters.Text = "New Meters";
            this.tsmi_NewMeters.Click += new System.EventHandler(this.tsmi_NewMeters_Click);
            // 
            // cms_NewAreaDcu
            // 
            this.cms_NewAreaDcu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_NewAreaDcu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewAreaII,
            this.tsmi_NewDcuIII});
            this.cms_NewAreaDcu.Name = "cms_NewDevice";
            this.cms_NewAreaDcu.Size = new System.Drawing.Size(171, 48);
            this.cms_NewAreaDcu.Opening += new System.ComponentModel.CancelEventHandler(this.cms_NewAreaDcu_Opening);
            // 
            // tsmi_NewAreaII
            // 
            this.tsmi_NewAreaII.Name = "tsmi_NewAreaII";
            this.tsmi_NewAreaII.Size = new System.Drawing.Size(170, 22);
            this.tsmi_NewAreaII.Text = "New area";
            this.tsmi_NewAreaII.Click += new System.EventHandler(this.tsmi_NewAreaII_Click);
            // 
            // tsmi_NewDcuIII
            // 
            this.tsmi_NewDcuIII.Name = "tsmi_NewDcuIII";
            this.tsmi_NewDcuIII.Size = new System.Drawing.Size(170, 22);
            this.tsmi_NewDcuIII.Text = "New concentrator";
            this.tsmi_NewDcuIII.Click += new System.EventHandler(this.tsmi_NewDcuIII_Click);
            // 
            // ch_IpAddr
            // 
            this.ch_IpAddr.Text = "IP Address";
            this.ch_IpAddr.Width = 110;
            // 
            // ch_Port
            // 
            this.ch_Port.Text = "Port";
            // 
            // tsmi_DCUMeter_BatchParamExport
            // 
            this.tsmi_DCUMeter_BatchParamExport.Name = "tsmi_DCUMeter_BatchParamExport";
            this.tsmi_DCUMeter_BatchParamExport.Size = new System.Drawing.Size(246, 22);
            this.tsmi_DCUMeter_BatchParamExport.Text = "DCUMeter_BatchParam";
            this.tsmi_DCUMeter_BatchParamExport.Click += new System.EventHandler(this.tsmi_DcuMeter_BatchParamExport_Click);
            // 
            // MainFormGPRS
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "MainFormGPRS";
            this.Text = "SmartSet V1.0.0.20";
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            this.Load += new System.EventHandler(this.MainFormGPRS_Load);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.tc_Navigate.ResumeLayout(false);
            this.tab_Area.ResumeLayout(false);
            this.tab_Device.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.cms_ForRootDevice.ResumeLayout(false);
            this.cms_Concentrator.ResumeLayout(false);
            this.cms_Area.ResumeLayout(false);
            this.cms_NewDevice.ResumeLayout(false);
            this.cms_NewAreaDcu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TreeView tv_Device;
        private System.Windows.Forms.TabPage tab_Area;
        private System.Windows.Forms.TreeView tv_Area;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip cms_ForRootDevice;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ConnectDcu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DisconnectDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_Unregister;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_Discover;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ContextMenuStrip cms_Area;
        private System.Windows.Forms.ToolStripMenuItem tsmi_NewAreaOnArea;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EditArea;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DelArea;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest_LoadProfile;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest_RF;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest_SelfConfig;
        protected System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_ReadDcu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ConfigDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_CommandDcu;
        private System.Windows.Forms.ToolStripMenuItem tsmi_NewMeterII;
        private System.Windows.Forms.ToolStripMenuItem tsmi_NewAreaII;
        private System.Windows.Forms.ToolStripMenuItem tsmi_NewMeters;
        private System.Windows.Forms.ColumnHeader ch_IpAddr;
        private System.Windows.Forms.ColumnHeader ch_Port;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_StopDiscover;
        protected System.Windows.Forms.ContextMenuStrip cms_NewDevice;
        protected System.Windows.Forms.ContextMenuStrip cms_Concentrator;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_EditDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DelDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_NewDcuOnDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_NewDcuII;
        protected System.Windows.Forms.ContextMenuStrip cms_NewAreaDcu;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_NewDcuIII;
        protected System.Windows.Forms.ToolStripMenuItem smi_GetDevices;
        protected System.Windows.Forms.TabPage tab_Device;
        protected System.Windows.Forms.TabControl tc_Navigate;
        protected System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest_CamelTest;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DcuTest_DiamondConfig;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ConfigDcuByXml;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DCUMeter_BatchParamExport;
    }
}
