namespace SmartSet
{
    partial class MainFormNew
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormNew));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Local");
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolbtn_newsite = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_renamesite = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_del = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_default = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_NewDcu = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_EditDcu = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_DelDcu = new System.Windows.Forms.ToolStripButton();
            this.toolsep_EditDcu = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_newmeter = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_editmeter = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_DelMeter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_GetDevices = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_conn = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_disconn = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_read = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_readall = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_config = new System.Windows.Forms.ToolStripButton();
            this.toolbtn_command = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_DcuTest = new System.Windows.Forms.ToolStripButton();
            this.toolSep_Dcu = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_Protocal = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_about = new System.Windows.Forms.ToolStripButton();
            this.tss_RightOfAbout = new System.Windows.Forms.ToolStripSeparator();
            this.toolbtn_exit = new System.Windows.Forms.ToolStripButton();
            this.Mainmenu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_OpenFile = new System.Windows.Forms.ToolStripMenuItem();
            this.configureSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerServiceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadProfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.eventLogfileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.powerQualityMonitoringToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_ChangeUser = new System.Windows.Forms.ToolStripMenuItem();
            this.openConfigureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentConfigToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.MenuItem_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.tool_hhu = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_CollectHHU = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_ConfigHHU = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Report = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_History = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_UserMan = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_User = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_Group = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_Setting = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_MeterPs = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_DefaultKey = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Import = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_ImportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.MenuItem_Help = new System.Windows.Forms.ToolStripMenuItem();
            this.SubMenu_About = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.Status_User = new System.Windows.Forms.ToolStripDropDownButton();
            this.sl_Middle = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.sl_FrontDeviceConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_FrontDeviceDisconn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_DeviceConn = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_DeviceDisconn = new System.Windows.Forms.ToolStripStatusLabel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.cms_ListView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.Menu_Conn = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Disconn = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Device_FrameCounter = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Read = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_readsetting = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_readall = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_ReadConfiguration = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Config = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Command = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_Sep = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_NewMeter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditMeter = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelMeter = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_sep2 = new System.Windows.Forms.ToolStripSeparator();
            this.Menu_Histry = new System.Windows.Forms.ToolStripMenuItem();
            this.Menu_sep3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_BatchSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_MeterTest_LoadProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_Test = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.cms_TreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_NewSite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_RenameSite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DelSite = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DefaultSite = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_Site = new System.Windows.Forms.Panel();
            this.lab_site = new System.Windows.Forms.Label();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.lab_meter = new System.Windows.Forms.Label();
            this.openFileDialogXML = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialogXMl = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            this.Mainmenu.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.cms_ListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.cms_TreeView.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(36, 36);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolbtn_newsite,
            this.toolbtn_renamesite,
            this.toolbtn_del,
            this.toolbtn_default,
            this.toolStripSeparator3,
            this.toolbtn_NewDcu,
            this.toolbtn_EditDcu,
            this.toolbtn_DelDcu,
            this.toolsep_EditDcu,
            this.toolbtn_newmeter,
            this.toolbtn_editmeter,
            this.toolbtn_DelMeter,
            this.toolStripSeparator6,
            this.toolbtn_GetDevices,
            this.toolStripSeparator2,
            this.toolbtn_conn,
            this.toolbtn_disconn,
            this.toolStripSeparator5,
            this.toolbtn_read,
            this.toolbtn_readall,
            this.toolbtn_config,
            this.toolbtn_command,
            this.toolStripSeparator4,
            this.toolbtn_DcuTest,
            this.toolSep_Dcu,
            this.toolbtn_Protocal,
            this.toolStripSeparator8,
            this.toolbtn_about,
            this.tss_RightOfAbout,
            this.toolbtn_exit});
            this.toolStrip1.Location = new System.Drawing.Point(0, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(933, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbtn_newsite
            // 
            this.toolbtn_newsite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_newsite.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_newsite.Image")));
            this.toolbtn_newsite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_newsite.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_newsite.Name = "toolbtn_newsite";
            this.toolbtn_newsite.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_newsite.Tag = "";
            this.toolbtn_newsite.Text = "New site";
            this.toolbtn_newsite.ToolTipText = "New site";
            this.toolbtn_newsite.Click += new System.EventHandler(this.toolbtn_newsite_Click);
            // 
            // toolbtn_renamesite
            // 
            this.toolbtn_renamesite.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_renamesite.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_renamesite.Image")));
            this.toolbtn_renamesite.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_renamesite.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_renamesite.Name = "toolbtn_renamesite";
            this.toolbtn_renamesite.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_renamesite.Text = "toolStripButton2";
            this.toolbtn_renamesite.ToolTipText = "Rename site";
            this.toolbtn_renamesite.Click += new System.EventHandler(this.toolbtn_renamesite_Click);
            // 
            // toolbtn_del
            // 
            this.toolbtn_del.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_del.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_del.Image")));
            this.toolbtn_del.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_del.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_del.Name = "toolbtn_del";
            this.toolbtn_del.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_del.Text = "toolStripButton3";
            this.toolbtn_del.ToolTipText = "Delete";
            this.toolbtn_del.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolbtn_default
            // 
            this.toolbtn_default.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_default.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_default.Image")));
            this.toolbtn_default.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_default.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_default.Name = "toolbtn_default";
            this.toolbtn_default.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_default.Text = "toolStripButton19";
            this.toolbtn_default.ToolTipText = "Default site";
            this.toolbtn_default.Click += new System.EventHandler(this.toolbtn_default_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_NewDcu
            // 
            this.toolbtn_NewDcu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_NewDcu.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_NewDcu.Image")));
            this.toolbtn_NewDcu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_NewDcu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_NewDcu.Name = "toolbtn_NewDcu";
            this.toolbtn_NewDcu.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_NewDcu.Text = "New concentrator";
            this.toolbtn_NewDcu.Visible = false;
            this.toolbtn_NewDcu.Click += new System.EventHandler(this.toolbtn_NewDcu_Click);
            // 
            // toolbtn_EditDcu
            // 
            this.toolbtn_EditDcu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_EditDcu.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_EditDcu.Image")));
            this.toolbtn_EditDcu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_EditDcu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_EditDcu.Name = "toolbtn_EditDcu";
            this.toolbtn_EditDcu.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_EditDcu.Text = "Edit concentrator";
            this.toolbtn_EditDcu.Visible = false;
            this.toolbtn_EditDcu.Click += new System.EventHandler(this.toolbtn_EditDcu_Click);
            // 
            // toolbtn_DelDcu
            // 
            this.toolbtn_DelDcu.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_DelDcu.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_DelDcu.Image")));
            this.toolbtn_DelDcu.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_DelDcu.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_DelDcu.Name = "toolbtn_DelDcu";
            this.toolbtn_DelDcu.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_DelDcu.Text = "Delete concentrator";
            this.toolbtn_DelDcu.Visible = false;
            this.toolbtn_DelDcu.Click += new System.EventHandler(this.toolbtn_DelDcu_Click);
            // 
            // toolsep_EditDcu
            // 
            this.toolsep_EditDcu.Name = "toolsep_EditDcu";
            this.toolsep_EditDcu.Size = new System.Drawing.Size(6, 39);
            this.toolsep_EditDcu.Visible = false;
            // 
            // toolbtn_newmeter
            // 
            this.toolbtn_newmeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_newmeter.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_newmeter.Image")));
            this.toolbtn_newmeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_newmeter.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolbtn_newmeter.Name = "toolbtn_newmeter";
            this.toolbtn_newmeter.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_newmeter.Tag = "";
            this.toolbtn_newmeter.Text = "New meter";
            this.toolbtn_newmeter.ToolTipText = "New meter";
            this.toolbtn_newmeter.Click += new System.EventHandler(this.toolbtn_newmeter_Click);
            // 
            // toolbtn_editmeter
            // 
            this.toolbtn_editmeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_editmeter.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_editmeter.Image")));
            this.toolbtn_editmeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_editmeter.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.toolbtn_editmeter.Name = "toolbtn_editmeter";
            this.toolbtn_editmeter.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_editmeter.Text = "toolStripButton1";
            this.toolbtn_editmeter.ToolTipText = "Edit meter";
            this.toolbtn_editmeter.Click += new System.EventHandler(this.toolbtn_editmeter_Click);
            // 
            // toolbtn_DelMeter
            // 
            this.toolbtn_DelMeter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_DelMeter.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_DelMeter.Image")));
            this.toolbtn_DelMeter.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_DelMeter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_DelMeter.Name = "toolbtn_DelMeter";
            this.toolbtn_DelMeter.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_DelMeter.Text = "Delete meter";
            this.toolbtn_DelMeter.Click += new System.EventHandler(this.toolbtn_DelMeter_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_GetDevices
            // 
            this.toolbtn_GetDevices.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_GetDevices.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_GetDevices.Image")));
            this.toolbtn_GetDevices.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_GetDevices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_GetDevices.Name = "toolbtn_GetDevices";
            this.toolbtn_GetDevices.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_GetDevices.ToolTipText = "Get devices";
            this.toolbtn_GetDevices.Visible = false;
            this.toolbtn_GetDevices.Click += new System.EventHandler(this.toolbtn_GetDevices_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator2.Visible = false;
            // 
            // toolbtn_conn
            // 
            this.toolbtn_conn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_conn.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_conn.Image")));
            this.toolbtn_conn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_conn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_conn.Name = "toolbtn_conn";
            this.toolbtn_conn.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_conn.Text = "Connect";
            this.toolbtn_conn.Click += new System.EventHandler(this.toolbtn_conn_Click);
            // 
            // toolbtn_disconn
            // 
            this.toolbtn_disconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_disconn.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_disconn.Image")));
            this.toolbtn_disconn.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_disconn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_disconn.Name = "toolbtn_disconn";
            this.toolbtn_disconn.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_disconn.Text = "Disconnect";
            this.toolbtn_disconn.Click += new System.EventHandler(this.toolbtn_disconn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_read
            // 
            this.toolbtn_read.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_read.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_read.Image")));
            this.toolbtn_read.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_read.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_read.Name = "toolbtn_read";
            this.toolbtn_read.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_read.Tag = "100000";
            this.toolbtn_read.Text = "toolStripButton1";
            this.toolbtn_read.ToolTipText = "Read";
            this.toolbtn_read.Click += new System.EventHandler(this.toolbtn_read_Click);
            // 
            // toolbtn_readall
            // 
            this.toolbtn_readall.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_readall.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_readall.Image")));
            this.toolbtn_readall.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_readall.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_readall.Name = "toolbtn_readall";
            this.toolbtn_readall.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_readall.Tag = "110000";
            this.toolbtn_readall.Text = "toolStripButton1";
            this.toolbtn_readall.ToolTipText = "Read all";
            this.toolbtn_readall.Click += new System.EventHandler(this.toolbtn_readall_Click);
            // 
            // toolbtn_config
            // 
            this.toolbtn_config.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_config.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_config.Image")));
            this.toolbtn_config.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_config.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_config.Name = "toolbtn_config";
            this.toolbtn_config.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_config.Tag = "130000";
            this.toolbtn_config.Text = "toolStripButton1";
            this.toolbtn_config.ToolTipText = "Configure";
            this.toolbtn_config.Click += new System.EventHandler(this.toolbtn_config_Click);
            // 
            // toolbtn_command
            // 
            this.toolbtn_command.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_command.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_command.Image")));
            this.toolbtn_command.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_command.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_command.Name = "toolbtn_command";
            this.toolbtn_command.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_command.Tag = "140000";
            this.toolbtn_command.Text = "Meter command";
            this.toolbtn_command.ToolTipText = "Command";
            this.toolbtn_command.Click += new System.EventHandler(this.toolbtn_command_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_DcuTest
            // 
            this.toolbtn_DcuTest.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_DcuTest.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_DcuTest.Image")));
            this.toolbtn_DcuTest.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_DcuTest.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_DcuTest.Name = "toolbtn_DcuTest";
            this.toolbtn_DcuTest.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_DcuTest.Tag = "150000";
            this.toolbtn_DcuTest.Text = "toolStripButton1";
            this.toolbtn_DcuTest.ToolTipText = "Concentrator test";
            this.toolbtn_DcuTest.Visible = false;
            this.toolbtn_DcuTest.Click += new System.EventHandler(this.toolbtn_DcuTest_Click);
            // 
            // toolSep_Dcu
            // 
            this.toolSep_Dcu.Name = "toolSep_Dcu";
            this.toolSep_Dcu.Size = new System.Drawing.Size(6, 39);
            this.toolSep_Dcu.Tag = "150000";
            this.toolSep_Dcu.Visible = false;
            // 
            // toolbtn_Protocal
            // 
            this.toolbtn_Protocal.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_Protocal.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_Protocal.Image")));
            this.toolbtn_Protocal.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_Protocal.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_Protocal.Name = "toolbtn_Protocal";
            this.toolbtn_Protocal.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_Protocal.Tag = "7000";
            this.toolbtn_Protocal.Text = "toolStripButton1";
            this.toolbtn_Protocal.ToolTipText = "View communication log";
            this.toolbtn_Protocal.Click += new System.EventHandler(this.toolbtn_Protocal_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 39);
            this.toolStripSeparator8.Tag = "7000";
            // 
            // toolbtn_about
            // 
            this.toolbtn_about.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_about.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_about.Image")));
            this.toolbtn_about.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_about.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolbtn_about.Name = "toolbtn_about";
            this.toolbtn_about.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_about.Text = "toolStripButton1";
            this.toolbtn_about.ToolTipText = "About SmartSet";
            this.toolbtn_about.Click += new System.EventHandler(this.toolbtn_about_Click);
            // 
            // tss_RightOfAbout
            // 
            this.tss_RightOfAbout.Name = "tss_RightOfAbout";
            this.tss_RightOfAbout.Size = new System.Drawing.Size(6, 39);
            // 
            // toolbtn_exit
            // 
            this.toolbtn_exit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolbtn_exit.Image = ((System.Drawing.Image)(resources.GetObject("toolbtn_exit.Image")));
            this.toolbtn_exit.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolbtn_exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolbtn_exit.Name = "toolbtn_exit";
            this.toolbtn_exit.Size = new System.Drawing.Size(36, 36);
            this.toolbtn_exit.Text = "Exit";
            this.toolbtn_exit.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Mainmenu
            // 
            this.Mainmenu.BackColor = System.Drawing.Color.White;
            this.Mainmenu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Mainmenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.tool_hhu,
            this.MenuItem_Report,
            this.MenuItem_UserMan,
            this.MenuItem_Options,
            this.MenuItem_Import,
            this.MenuItem_Help});
            this.Mainmenu.Location = new System.Drawing.Point(0, 0);
            this.Mainmenu.Name = "Mainmenu";
            this.Mainmenu.Padding = new System.Windows.Forms.Padding(8, 4, 0, 4);
            this.Mainmenu.Size = new System.Drawing.Size(933, 27);
            this.Mainmenu.TabIndex = 3;
            this.Mainmenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItem_OpenFile,
            this.MenuItem_ChangeUser,
            this.openConfigureToolStripMenuItem,
            this.saveCurrentConfigToolStripMenuItem,
            this.toolStripSeparator1,
            this.MenuItem_Exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(39, 19);
            this.fileToolStripMenuItem.Tag = "1000";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // MenuItem_OpenFile
            // 
            this.MenuItem_OpenFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configureSetToolStripMenuItem,
            this.registerServiceListToolStripMenuItem,
            this.loadProfileToolStripMenuItem,
            this.eventLogfileToolStripMenuItem,
            this.powerQualityMonitoringToolStripMenuItem});
            this.MenuItem_OpenFile.Name = "MenuItem_OpenFile";
            this.MenuItem_OpenFile.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_OpenFile.Tag = "1200";
            this.MenuItem_OpenFile.Text = "&Open file ..";
            // 
            // configureSetToolStripMenuItem
            // 
            this.configureSetToolStripMenuItem.Name = "configureSetToolStripMenuItem";
            this.configureSetToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.configureSetToolStripMenuItem.Tag = "1210";
            this.configureSetToolStripMenuItem.Text = "Configuration set";
            this.configureSetToolStripMenuItem.Click += new System.EventHandler(this.configureSetToolStripMenuItem_Click);
            // 
            // registerServiceListToolStripMenuItem
            // 
            this.registerServiceListToolStripMenuItem.Name = "registerServiceListToolStripMenuItem";
            this.registerServiceListToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.registerServiceListToolStripMenuItem.Text = "Register / Service list";
            this.registerServiceListToolStripMenuItem.Visible = false;
            // 
            // loadProfileToolStripMenuItem
            // 
            this.loadProfileToolStripMenuItem.Name = "loadProfileToolStripMenuItem";
            this.loadProfileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.loadProfileToolStripMenuItem.Text = "Load profile";
            this.loadProfileToolStripMenuItem.Visible = false;
            // 
            // eventLogfileToolStripMenuItem
            // 
            this.eventLogfileToolStripMenuItem.Name = "eventLogfileToolStripMenuItem";
            this.eventLogfileToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.eventLogfileToolStripMenuItem.Text = "Event logfile";
            this.eventLogfileToolStripMenuItem.Visible = false;
            // 
            // powerQualityMonitoringToolStripMenuItem
            // 
            this.powerQualityMonitoringToolStripMenuItem.Name = "powerQualityMonitoringToolStripMenuItem";
            this.powerQualityMonitoringToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.powerQualityMonitoringToolStripMenuItem.Text = "Power quality monitoring";
            this.powerQualityMonitoringToolStripMenuItem.Visible = false;
            // 
            // MenuItem_ChangeUser
            // 
            this.MenuItem_ChangeUser.Name = "MenuItem_ChangeUser";
            this.MenuItem_ChangeUser.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_ChangeUser.Tag = "1300";
            this.MenuItem_ChangeUser.Text = "&Change user";
            this.MenuItem_ChangeUser.Click += new System.EventHandler(this.changeuserToolStripMenuItem_Click);
            // 
            // openConfigureToolStripMenuItem
            // 
            this.openConfigureToolStripMenuItem.Name = "openConfigureToolStripMenuItem";
            this.openConfigureToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.openConfigureToolStripMenuItem.Text = "Open Configure";
            this.openConfigureToolStripMenuItem.Click += new System.EventHandler(this.openConfigureToolStripMenuItem_Click);
            // 
            // saveCurrentConfigToolStripMenuItem
            // 
            this.saveCurrentConfigToolStripMenuItem.Name = "saveCurrentConfigToolStripMenuItem";
            this.saveCurrentConfigToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.saveCurrentConfigToolStripMenuItem.Text = "Save Current Config";
            this.saveCurrentConfigToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentConfigToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Image = ((System.Drawing.Image)(resources.GetObject("MenuItem_Exit.Image")));
            this.MenuItem_Exit.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new System.Drawing.Size(184, 22);
            this.MenuItem_Exit.Text = "&Exit";
            this.MenuItem_Exit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // tool_hhu
            // 
            this.tool_hhu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_CollectHHU,
            this.SubMenu_ConfigHHU});
            this.tool_hhu.Name = "tool_hhu";
            this.tool_hhu.Size = new System.Drawing.Size(73, 19);
            this.tool_hhu.Tag = "2000";
            this.tool_hhu.Text = "&Configure";
            // 
            // SubMenu_CollectHHU
            // 
            this.SubMenu_CollectHHU.Name = "SubMenu_CollectHHU";
            this.SubMenu_CollectHHU.Size = new System.Drawing.Size(200, 22);
            this.SubMenu_CollectHHU.Tag = "2100";
            this.SubMenu_CollectHHU.Text = "Collect data";
            this.SubMenu_CollectHHU.Click += new System.EventHandler(this.tool_collecthhu_Click);
            // 
            // SubMenu_ConfigHHU
            // 
            this.SubMenu_ConfigHHU.Name = "SubMenu_ConfigHHU";
            this.SubMenu_ConfigHHU.Size = new System.Drawing.Size(200, 22);
            this.SubMenu_ConfigHHU.Tag = "2200";
            this.SubMenu_ConfigHHU.Text = "Reading type configure";
            this.SubMenu_ConfigHHU.Click += new System.EventHandler(this.tool_confighhu_Click);
            // 
            // MenuItem_Report
            // 
            this.MenuItem_Report.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_History});
            this.MenuItem_Report.Name = "MenuItem_Report";
            this.MenuItem_Report.Size = new System.Drawing.Size(56, 19);
            this.MenuItem_Report.Tag = "4000";
            this.MenuItem_Report.Text = "&Report";
            // 
            // SubMenu_History
            // 
            this.SubMenu_History.Name = "SubMenu_History";
            this.SubMenu_History.Size = new System.Drawing.Size(143, 22);
            this.SubMenu_History.Text = "Meter history";
            this.SubMenu_History.Click += new System.EventHandler(this.SubMenu_History_Click);
            // 
            // MenuItem_UserMan
            // 
            this.MenuItem_UserMan.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_User,
            this.SubMenu_Group});
            this.MenuItem_UserMan.Name = "MenuItem_UserMan";
            this.MenuItem_UserMan.Size = new System.Drawing.Size(53, 19);
            this.MenuItem_UserMan.Tag = "3000";
            this.MenuItem_UserMan.Text = "U&sers";
            // 
            // SubMenu_User
            // 
            this.SubMenu_User.Name = "SubMenu_User";
            this.SubMenu_User.Size = new System.Drawing.Size(108, 22);
            this.SubMenu_User.Tag = "3100";
            this.SubMenu_User.Text = "User";
            this.SubMenu_User.Click += new System.EventHandler(this.SubMenu_User_Click);
            // 
            // SubMenu_Group
            // 
            this.SubMenu_Group.Name = "SubMenu_Group";
            this.SubMenu_Group.Size = new System.Drawing.Size(108, 22);
            this.SubMenu_Group.Tag = "3200";
            this.SubMenu_Group.Text = "Group";
            this.SubMenu_Group.Click += new System.EventHandler(this.SubMenu_Group_Click);
            // 
            // MenuItem_Options
            // 
            this.MenuItem_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_Setting,
            this.SubMenu_MeterPs,
            this.SubMenu_DefaultKey});
            this.MenuItem_Options.Name = "MenuItem_Options";
            this.MenuItem_Options.Size = new System.Drawing.Size(62, 19);
            this.MenuItem_Options.Tag = "6000";
            this.MenuItem_Options.Text = "&Options";
            // 
            // SubMenu_Setting
            // 
            this.SubMenu_Setting.Name = "SubMenu_Setting";
            this.SubMenu_Setting.Size = new System.Drawing.Size(168, 22);
            this.SubMenu_Setting.Tag = "6100";
            this.SubMenu_Setting.Text = "&Connect Settings";
            this.SubMenu_Setting.Click += new System.EventHandler(this.Menu_Setting_Click);
            // 
            // SubMenu_MeterPs
            // 
            this.SubMenu_MeterPs.Name = "SubMenu_MeterPs";
            this.SubMenu_MeterPs.Size = new System.Drawing.Size(168, 22);
            this.SubMenu_MeterPs.Tag = "6200";
            this.SubMenu_MeterPs.Text = "&Meter key";
            this.SubMenu_MeterPs.Click += new System.EventHandler(this.Menu_MeterPs_Click);
            // 
            // SubMenu_DefaultKey
            // 
            this.SubMenu_DefaultKey.Name = "SubMenu_DefaultKey";
            this.SubMenu_DefaultKey.Size = new System.Drawing.Size(168, 22);
            this.SubMenu_DefaultKey.Tag = "6300";
            this.SubMenu_DefaultKey.Text = "&Default key";
            this.SubMenu_DefaultKey.Click += new System.EventHandler(this.SubMenu_DefaultKey_Click);
            // 
            // MenuItem_Import
            // 
            this.MenuItem_Import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_ImportExcel});
            this.MenuItem_Import.Name = "MenuItem_Import";
            this.MenuItem_Import.Size = new System.Drawing.Size(54, 19);
            this.MenuItem_Import.Tag = "5000";
            this.MenuItem_Import.Text = "&Import";
            this.MenuItem_Import.Visible = false;
            // 
            // SubMenu_ImportExcel
            // 
            this.SubMenu_ImportExcel.Name = "SubMenu_ImportExcel";
            this.SubMenu_ImportExcel.Size = new System.Drawing.Size(140, 22);
            this.SubMenu_ImportExcel.Tag = "5100";
            this.SubMenu_ImportExcel.Text = "Import excel";
            this.SubMenu_ImportExcel.Click += new System.EventHandler(this.MenuItem_ImportExcel_Click);
            // 
            // MenuItem_Help
            // 
            this.MenuItem_Help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SubMenu_About});
            this.MenuItem_Help.Name = "MenuItem_Help";
            this.MenuItem_Help.Size = new System.Drawing.Size(45, 19);
            this.MenuItem_Help.Text = "&Help";
            this.MenuItem_Help.Visible = false;
            // 
            // SubMenu_About
            // 
            this.SubMenu_About.Name = "SubMenu_About";
            this.SubMenu_About.Size = new System.Drawing.Size(105, 22);
            this.SubMenu_About.Text = "&About";
            this.SubMenu_About.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Status_User,
            this.sl_Middle,
            this.sl_text,
            this.sb_rgbar,
            this.sl_FrontDeviceConn,
            this.sl_FrontDeviceDisconn,
            this.sl_DeviceConn,
            this.sl_DeviceDisconn});
            this.statusbar.Location = new System.Drawing.Point(0, 547);
            this.statusbar.Name = "statusbar";
            this.statusbar.Padding = new System.Windows.Forms.Padding(1, 0, 19, 0);
            this.statusbar.ShowItemToolTips = true;
            this.statusbar.Size = new System.Drawing.Size(933, 22);
            this.statusbar.TabIndex = 6;
            this.statusbar.Text = "statusStrip1";
            // 
            // Status_User
            // 
            this.Status_User.AutoToolTip = false;
            this.Status_User.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.Status_User.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.Status_User.Name = "Status_User";
            this.Status_User.ShowDropDownArrow = false;
            this.Status_User.Size = new System.Drawing.Size(174, 20);
            this.Status_User.Text = "User: Admin   UserGroup:Test";
            this.Status_User.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_Middle
            // 
            this.sl_Middle.BackColor = System.Drawing.SystemColors.Control;
            this.sl_Middle.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Left | System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.sl_Middle.DoubleClickEnabled = true;
            this.sl_Middle.Name = "sl_Middle";
            this.sl_Middle.Size = new System.Drawing.Size(613, 17);
            this.sl_Middle.Spring = true;
            this.sl_Middle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sl_Middle.DoubleClick += new System.EventHandler(this.sl_Middle_DoubleClick);
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(86, 16);
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // sl_FrontDeviceConn
            // 
            this.sl_FrontDeviceConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceConn.Image = ((System.Drawing.Image)(resources.GetObject("sl_FrontDeviceConn.Image")));
            this.sl_FrontDeviceConn.ImageTransparentColor = System.Drawing.Color.White;
            this.sl_FrontDeviceConn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_FrontDeviceConn.Name = "sl_FrontDeviceConn";
            this.sl_FrontDeviceConn.Size = new System.Drawing.Size(16, 17);
            this.sl_FrontDeviceConn.Text = "Device connect state";
            this.sl_FrontDeviceConn.ToolTipText = "FEP connected";
            this.sl_FrontDeviceConn.Visible = false;
            // 
            // sl_FrontDeviceDisconn
            // 
            this.sl_FrontDeviceDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceDisconn.Image = ((System.Drawing.Image)(resources.GetObject("sl_FrontDeviceDisconn.Image")));
            this.sl_FrontDeviceDisconn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_FrontDeviceDisconn.Name = "sl_FrontDeviceDisconn";
            this.sl_FrontDeviceDisconn.Size = new System.Drawing.Size(16, 17);
            this.sl_FrontDeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_FrontDeviceDisconn.ToolTipText = "FEP disconnected";
            this.sl_FrontDeviceDisconn.Visible = false;
            // 
            // sl_DeviceConn
            // 
            this.sl_DeviceConn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_DeviceConn.Image = ((System.Drawing.Image)(resources.GetObject("sl_DeviceConn.Image")));
            this.sl_DeviceConn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_DeviceConn.Name = "sl_DeviceConn";
            this.sl_DeviceConn.Size = new System.Drawing.Size(16, 17);
            this.sl_DeviceConn.Text = "toolStripStatusLabel1";
            this.sl_DeviceConn.ToolTipText = "Device connect state";
            this.sl_DeviceConn.Visible = false;
            // 
            // sl_DeviceDisconn
            // 
            this.sl_DeviceDisconn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sl_DeviceDisconn.Image = ((System.Drawing.Image)(resources.GetObject("sl_DeviceDisconn.Image")));
            this.sl_DeviceDisconn.Margin = new System.Windows.Forms.Padding(1, 3, 0, 2);
            this.sl_DeviceDisconn.Name = "sl_DeviceDisconn";
            this.sl_DeviceDisconn.Size = new System.Drawing.Size(16, 17);
            this.sl_DeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_DeviceDisconn.ToolTipText = "Device disconnected";
            this.sl_DeviceDisconn.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            // 
            // cms_ListView
            // 
            this.cms_ListView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_ListView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_Conn,
            this.Menu_Disconn,
            this.tsmi_Device_FrameCounter,
            this.Menu_Read,
            this.Menu_Config,
            this.Menu_Command,
            this.Menu_Sep,
            this.tsmi_NewMeter,
            this.tsmi_EditMeter,
            this.tsmi_DelMeter,
            this.Menu_sep2,
            this.Menu_Histry,
            this.Menu_sep3,
            this.tsmi_BatchSetting,
            this.tsmi_MeterTest_LoadProfile,
            this.tsmi_Test});
            this.cms_ListView.Name = "contextMenuStrip1";
            this.cms_ListView.Size = new System.Drawing.Size(201, 308);
            this.cms_ListView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // Menu_Conn
            // 
            this.Menu_Conn.Name = "Menu_Conn";
            this.Menu_Conn.Size = new System.Drawing.Size(200, 22);
            this.Menu_Conn.Text = "&Connect";
            this.Menu_Conn.Click += new System.EventHandler(this.Menu_Conn_Click);
            // 
            // Menu_Disconn
            // 
            this.Menu_Disconn.Name = "Menu_Disconn";
            this.Menu_Disconn.Size = new System.Drawing.Size(200, 22);
            this.Menu_Disconn.Text = "D&isconnect";
            this.Menu_Disconn.Click += new System.EventHandler(this.Menu_Disconn_Click);
            // 
            // tsmi_Device_FrameCounter
            // 
            this.tsmi_Device_FrameCounter.Name = "tsmi_Device_FrameCounter";
            this.tsmi_Device_FrameCounter.Size = new System.Drawing.Size(200, 22);
            this.tsmi_Device_FrameCounter.Tag = "0";
            this.tsmi_Device_FrameCounter.Text = "FrameCounter";
            this.tsmi_Device_FrameCounter.Click += new System.EventHandler(this.tsmi_Device_FrameCounter_Click);
            // 
            // Menu_Read
            // 
            this.Menu_Read.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Menu_readsetting,
            this.Menu_readall,
            this.Menu_ReadConfiguration});
            this.Menu_Read.Name = "Menu_Read";
            this.Menu_Read.Size = new System.Drawing.Size(200, 22);
            this.Menu_Read.Tag = "";
            this.Menu_Read.Text = "Re&ad";
            // 
            // Menu_readsetting
            // 
            this.Menu_readsetting.Name = "Menu_readsetting";
            this.Menu_readsetting.Size = new System.Drawing.Size(178, 22);
            this.Menu_readsetting.Tag = "110000";
            this.Menu_readsetting.Text = "Read all";
            this.Menu_readsetting.Click += new System.EventHandler(this.Menu_readsetting_Click);
            // 
            // Menu_readall
            // 
            this.Menu_readall.Name = "Menu_readall";
            this.Menu_readall.Size = new System.Drawing.Size(178, 22);
            this.Menu_readall.Tag = "100000";
            this.Menu_readall.Text = "Read item";
            this.Menu_readall.Click += new System.EventHandler(this.Menu_readall_Click);
            // 
            // Menu_ReadConfiguration
            // 
            this.Menu_ReadConfiguration.Name = "Menu_ReadConfiguration";
            this.Menu_ReadConfiguration.Size = new System.Drawing.Size(178, 22);
            this.Menu_ReadConfiguration.Tag = "120000";
            this.Menu_ReadConfiguration.Text = "Read configuration";
            this.Menu_ReadConfiguration.Click += new System.EventHandler(this.Menu_ReadConfiguration_Click);
            // 
            // Menu_Config
            // 
            this.Menu_Config.Name = "Menu_Config";
            this.Menu_Config.Size = new System.Drawing.Size(200, 22);
            this.Menu_Config.Tag = "130000";
            this.Menu_Config.Text = "Configuration ";
            this.Menu_Config.Click += new System.EventHandler(this.Menu_Config_Click);
            // 
            // Menu_Command
            // 
            this.Menu_Command.Name = "Menu_Command";
            this.Menu_Command.Size = new System.Drawing.Size(200, 22);
            this.Menu_Command.Tag = "140000";
            this.Menu_Command.Text = "Co&mmands";
            this.Menu_Command.Click += new System.EventHandler(this.Menu_Command_Click);
            // 
            // Menu_Sep
            // 
            this.Menu_Sep.Name = "Menu_Sep";
            this.Menu_Sep.Size = new System.Drawing.Size(197, 6);
            // 
            // tsmi_NewMeter
            // 
            this.tsmi_NewMeter.Name = "tsmi_NewMeter";
            this.tsmi_NewMeter.Size = new System.Drawing.Size(200, 22);
            this.tsmi_NewMeter.Text = "New meter";
            this.tsmi_NewMeter.Click += new System.EventHandler(this.tsmi_NewMeter_Click);
            // 
            // tsmi_EditMeter
            // 
            this.tsmi_EditMeter.Name = "tsmi_EditMeter";
            this.tsmi_EditMeter.Size = new System.Drawing.Size(200, 22);
            this.tsmi_EditMeter.Text = "&Edit meter";
            this.tsmi_EditMeter.Click += new System.EventHandler(this.tsmi_EditMeter_Click);
            // 
            // tsmi_DelMeter
            // 
            this.tsmi_DelMeter.Name = "tsmi_DelMeter";
            this.tsmi_DelMeter.Size = new System.Drawing.Size(200, 22);
            this.tsmi_DelMeter.Text = "&Delete meter";
            this.tsmi_DelMeter.Click += new System.EventHandler(this.tsmi_DelMeter_Click);
            // 
            // Menu_sep2
            // 
            this.Menu_sep2.Name = "Menu_sep2";
            this.Menu_sep2.Size = new System.Drawing.Size(197, 6);
            this.Menu_sep2.Tag = "2100";
            // 
            // Menu_Histry
            // 
            this.Menu_Histry.Name = "Menu_Histry";
            this.Menu_Histry.Size = new System.Drawing.Size(200, 22);
            this.Menu_Histry.Text = "Meter &history";
            this.Menu_Histry.Click += new System.EventHandler(this.Menu_Histry_Click);
            // 
            // Menu_sep3
            // 
            this.Menu_sep3.Name = "Menu_sep3";
            this.Menu_sep3.Size = new System.Drawing.Size(197, 6);
            this.Menu_sep3.Tag = "130140";
            // 
            // tsmi_BatchSetting
            // 
            this.tsmi_BatchSetting.Name = "tsmi_BatchSetting";
            this.tsmi_BatchSetting.Size = new System.Drawing.Size(200, 22);
            this.tsmi_BatchSetting.Tag = "130140";
            this.tsmi_BatchSetting.Text = "&Batch setting";
            this.tsmi_BatchSetting.Click += new System.EventHandler(this.Menu_BatchSetting_Click);
            // 
            // tsmi_MeterTest_LoadProfile
            // 
            this.tsmi_MeterTest_LoadProfile.Name = "tsmi_MeterTest_LoadProfile";
            this.tsmi_MeterTest_LoadProfile.Size = new System.Drawing.Size(200, 22);
            this.tsmi_MeterTest_LoadProfile.Tag = "0";
            this.tsmi_MeterTest_LoadProfile.Text = "Test-Read Load Profile";
            this.tsmi_MeterTest_LoadProfile.Click += new System.EventHandler(this.tsmi_MeterTest_LoadProfile_Click);
            // 
            // tsmi_Test
            // 
            this.tsmi_Test.Name = "tsmi_Test";
            this.tsmi_Test.Size = new System.Drawing.Size(200, 22);
            this.tsmi_Test.Tag = "0";
            this.tsmi_Test.Text = "&Test";
            this.tsmi_Test.Visible = false;
            this.tsmi_Test.Click += new System.EventHandler(this.testToolStripMenuItem_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 66);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            this.splitContainer2.Panel1.Controls.Add(this.pnl_Site);
            this.splitContainer2.Panel1.Font = new System.Drawing.Font("Arial", 9F);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.listView1);
            this.splitContainer2.Panel2.Controls.Add(this.lab_meter);
            this.splitContainer2.Size = new System.Drawing.Size(933, 481);
            this.splitContainer2.SplitterDistance = 236;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 9;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.cms_TreeView;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "节点0";
            treeNode1.Text = "Local";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(236, 456);
            this.treeView1.TabIndex = 1;
            this.treeView1.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_BeforeLabelEdit);
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // cms_TreeView
            // 
            this.cms_TreeView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cms_TreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_NewSite,
            this.tsmi_RenameSite,
            this.tsmi_DelSite,
            this.tsmi_DefaultSite});
            this.cms_TreeView.Name = "cms_TreeView";
            this.cms_TreeView.Size = new System.Drawing.Size(146, 92);
            // 
            // tsmi_NewSite
            // 
            this.tsmi_NewSite.Name = "tsmi_NewSite";
            this.tsmi_NewSite.Size = new System.Drawing.Size(145, 22);
            this.tsmi_NewSite.Text = "New s&ite";
            this.tsmi_NewSite.Click += new System.EventHandler(this.tsmi_NewSite_Click);
            // 
            // tsmi_RenameSite
            // 
            this.tsmi_RenameSite.Name = "tsmi_RenameSite";
            this.tsmi_RenameSite.Size = new System.Drawing.Size(145, 22);
            this.tsmi_RenameSite.Text = "R&ename site";
            this.tsmi_RenameSite.Click += new System.EventHandler(this.tsmi_RenameSite_Click);
            // 
            // tsmi_DelSite
            // 
            this.tsmi_DelSite.Name = "tsmi_DelSite";
            this.tsmi_DelSite.Size = new System.Drawing.Size(145, 22);
            this.tsmi_DelSite.Text = "D&elete site";
            this.tsmi_DelSite.Click += new System.EventHandler(this.tsmi_DeleteSite_Click);
            // 
            // tsmi_DefaultSite
            // 
            this.tsmi_DefaultSite.Name = "tsmi_DefaultSite";
            this.tsmi_DefaultSite.Size = new System.Drawing.Size(145, 22);
            this.tsmi_DefaultSite.Text = "Default site";
            this.tsmi_DefaultSite.Click += new System.EventHandler(this.tsmi_DefaultSite_Click);
            // 
            // pnl_Site
            // 
            this.pnl_Site.Controls.Add(this.lab_site);
            this.pnl_Site.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_Site.Font = new System.Drawing.Font("Arial", 7.2F);
            this.pnl_Site.Location = new System.Drawing.Point(0, 0);
            this.pnl_Site.Name = "pnl_Site";
            this.pnl_Site.Size = new System.Drawing.Size(236, 25);
            this.pnl_Site.TabIndex = 2;
            // 
            // lab_site
            // 
            this.lab_site.BackColor = System.Drawing.Color.White;
            this.lab_site.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_site.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_site.Font = new System.Drawing.Font("Arial", 9F);
            this.lab_site.Location = new System.Drawing.Point(0, 0);
            this.lab_site.Name = "lab_site";
            this.lab_site.Size = new System.Drawing.Size(236, 25);
            this.lab_site.TabIndex = 0;
            this.lab_site.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader5,
            this.columnHeader4});
            this.listView1.ContextMenuStrip = this.cms_ListView;
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(0, 25);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(692, 456);
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.TabIndex = 2;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listView1_ColumnClick);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            this.listView1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.listView1_GiveFeedback);
            this.listView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDoubleClick);
            this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView1_MouseDown);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Serial Number";
            this.columnHeader2.Width = 150;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Lower Address";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Upper Address";
            this.columnHeader5.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Serial Number(In Meter)";
            this.columnHeader4.Width = 0;
            // 
            // lab_meter
            // 
            this.lab_meter.BackColor = System.Drawing.Color.White;
            this.lab_meter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lab_meter.Dock = System.Windows.Forms.DockStyle.Top;
            this.lab_meter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_meter.Location = new System.Drawing.Point(0, 0);
            this.lab_meter.Name = "lab_meter";
            this.lab_meter.Size = new System.Drawing.Size(692, 25);
            this.lab_meter.TabIndex = 1;
            this.lab_meter.Text = "Meters: ";
            this.lab_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // openFileDialogXML
            // 
            this.openFileDialogXML.Filter = "\"XML File|*.XML|All File|*.*\"";
            // 
            // saveFileDialogXMl
            // 
            this.saveFileDialogXMl.Filter = "\"XML File|*.xml|All File|*.*\"";
            // 
            // MainFormNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(933, 569);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Mainmenu);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "MainFormNew";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SmartSet";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainFormNew_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainFormNew_FormClosed);
            this.Load += new System.EventHandler(this.MainFormNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Mainmenu.ResumeLayout(false);
            this.Mainmenu.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.cms_ListView.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.cms_TreeView.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
