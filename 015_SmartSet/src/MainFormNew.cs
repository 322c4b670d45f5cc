/*
 * Main window for meter work. It builds a site tree from an XML settings file, lists the meters of
 * the selected site, and uses one shared DLMSOperator to connect to one meter at a time and open
 * dialogs for reading, configuring, commands, keys and history. Almost every handler starts from
 * CurrentNode, whose Tag is an XmlNode, and CurrentItem, whose Tag is a ListObject pairing a Meter
 * element with its MeterClass. A row's icon index doubles as its connection state, so the enable
 * rules follow ImageIndex. Frames reported by dlmsOper are logged and forwarded to whichever
 * dialog last set OnSendData, OnReceiveData and OnShowProgress.
 */
using System;
using DAL;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Management;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using AccessRight;
using BLL;
using DataExchange_PC;
using Melsazo;
using Melsazo.DLMS;
using SmartSet;
using SmartSet.Forms;
using SmartSet.Common.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Read;
using SmartSet.Forms.TUNA;
using SmartSet.XML;

using Utils;

namespace SmartSet
{
    /// <summary>
    /// Summary description for MainForm.
    /// </summary>

    public partial class MainFormNew : System.Windows.Forms.Form
    {
        #region UI control components

        //data communication
        protected Melsazo.DLMS.CommunicationLog OnSendData;
        /// <summary>
        /// Together with OnSendData, this is a forwarding slot rather than a DLMS hook.
        /// RecvSendData and RecvReceivedData call these delegates after logging each frame.
        /// Menu_Config_Click and Menu_readall_Click point them at the dialog they open, so frames
        /// reach the dialog most recently opened by either of those handlers. While the slot is
        /// null, the frame is only logged.
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;

        #region Define ImageList const values
        /// <summary>
        /// Store TreeView and ListView imagelist const values
        /// </summary>
        protected const int img_top = 0;
        /// <summary>
        /// Indexes into imageList1, shared by the tree and the list. For list rows the index is
        /// also the connection flag: contextMenuStrip1_Opening, Toolbtnconfig and the read handlers
        /// compare ImageIndex with img_conn, img_disconn and img_hhu instead of asking the meter
        /// object.
        /// </summary>
        protected const int img_lv = 2;
        /// <summary>
        /// Tree nodes below the root use this index when selected and img_lv otherwise (see
        /// GetSelectedImageIndex and GetImageIndex).
        /// </summary>
        protected const int img_selectedlv = 3;
        /// <summary>
        /// Index 1 carries the key "disconnect.gif" in the designer's image list. NewMeterItem
        /// starts every new row with the literal 1, which is this value.
        /// </summary>
        protected const int img_disconn = 1;
        /// <summary>
        /// Index 4 carries the key "connect.gif". SetCurItemConn and SetItemImage assign it when a
        /// meter reports ConnectOk.
        /// </summary>
        protected const int img_conn = 4;
        /// <summary>
        /// Index 5 carries the key "colsuc.ico". The read, configuration and batch handlers skip
        /// the connect step for a row that shows this icon.
        /// </summary>
        protected const int img_hhu = 5;
        #endregion

        #region Define some variables
        /// <summary>
        /// Site and meter XML loaded in the constructor. The tree is built from its RootElement,
        /// and every site and meter edit is written back through its NewNode, WriteString,
        /// WriteAttrib and RemoveNode calls.
        /// </summary>
        protected XMLConfig xmlconfig;
        /// <summary>
        /// Selected tree node, also set by FillNode for a site with Default="1". FillListView,
        /// NewSite, NewMeter and the site handlers read its Tag as the XmlNode to work on.
        /// </summary>
        protected TreeNode CurrentNode;
        /// <summary>
        /// Selected list row, or null when none is selected. Tree clicks reset it to null, and
        /// Toolbtnconfig uses that null to switch between the site buttons and the meter buttons.
        /// </summary>
        protected ListViewItem CurrentItem;
        /// <summary>
        /// The single communication object. It is handed to every dialog and meter method, so a
        /// connection made in one place is the connection every other dialog uses.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Per-session log created in the constructor. RecvSendData and RecvReceivedData append
        /// every frame to it, and CommLogForm displays it.
        /// </summary>
        protected LogManager _log;
        protected MeterDataManager dataexchange;
        protected PC_ConfigManager pcconfigmanager;
        /// <summary>
        /// Holds the connected meter's ListObject. FillListView reuses the meter object in slot 0
        /// when it rebuilds the list, so a connection survives switching sites and coming back.
        /// </summary>
        protected List<ListObject> MeterConnList;
        /// <summary>
        /// Opened on the executable's own .config file. It is passed to every MeterClass and to the
        /// read, history and option dialogs.
        /// </summary>
        protected XMLConfig appconfig;
        /// <summary>
        /// When true, the tree and list mouse handlers stop changing the selection and remove the
        /// context menus, so a long read cannot be redirected to another meter.
        /// </summary>
        protected bool bReadAll;
        /// <summary>
        /// Progress callback of the open read or config dialog. It is invoked on every sent or
        /// received frame.
        /// </summary>
        public ShowPrgress OnShowProgress;
        /// <summary>
        /// Set once a configuration set file has been loaded. Toolbtnconfig and the list context
        /// menu then enable Configure for a selected row even without a live connection.
        /// </summary>
        protected bool isLoadConfigFile;
        private ListViewSorterClass listViewSorter;

        /// <summary>
        /// Background loop started in MainFormNew_Load that purges expired meter keys from the
        /// database every five minutes.
        /// </summary>
        private Thread t_DeleteExpiryTimeMeterkeys;
        #endregion

        #region  Windows Form Designer variables
        protected System.Windows.Forms.ImageList imageList1;
        private System.ComponentModel.IContainer components;
        #endregion

        #endregion UI control components        

        #region UI InitializeComponent
        private System.Windows.Forms.ToolStripMenuItem registerServiceListToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadProfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem eventLogfileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem powerQualityMonitoringToolStripMenuItem;
        private ToolStripStatusLabel sl_text;
        private ToolStripDropDownButton Status_User;
        private ToolStripMenuItem Menu_readall;
        private ToolStripProgressBar sb_rgbar;
        protected ToolStripButton toolbtn_newsite;
        protected ToolStripButton toolbtn_renamesite;
        protected ToolStripButton toolbtn_del;
        protected ToolStripButton toolbtn_default;
        protected ToolStripSeparator toolStripSeparator3;
        protected ToolStripButton toolbtn_newmeter;
        protected ToolStripButton toolbtn_editmeter;
        protected ToolStripSeparator toolStripSeparator2;
        protected TreeView treeView1;
        protected ToolStrip toolStrip1;
        protected ToolStripButton toolbtn_read;
        protected ToolStripSeparator toolStripSeparator4;
        protected ToolStripButton toolbtn_readall;
        protected ToolStripButton toolbtn_command;
        protected ToolStripButton toolbtn_about;
        protected ToolStripSeparator toolStripSeparator5;
        protected ToolStripButton toolbtn_conn;
        protected ToolStripButton toolbtn_disconn;
        protected ToolStripButton toolbtn_exit;
        protected ToolStripSeparator tss_RightOfAbout;
        protected ToolStripButton toolbtn_config;
        protected MenuStrip Mainmenu;
        protected ToolStripMenuItem fileToolStripMenuItem;
        protected ToolStripMenuItem MenuItem_Options;
        protected ToolStripMenuItem MenuItem_Help;
        protected ToolStripMenuItem tool_hhu;
        protected ToolStripMenuItem MenuItem_UserMan;
        protected ToolStripMenuItem MenuItem_Report;
        protected ToolStripMenuItem MenuItem_OpenFile;
        protected ToolStripMenuItem MenuItem_ChangeUser;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripMenuItem MenuItem_Exit;
        protected ToolStripMenuItem SubMenu_About;
        protected ToolStripMenuItem SubMenu_CollectHHU;
        protected ToolStripMenuItem SubMenu_ConfigHHU;
        protected ToolStripMenuItem SubMenu_User;
        protected ToolStripMenuItem SubMenu_Group;
        protected ToolStripMenuItem SubMenu_History;
        protected ToolStripMenuItem SubMenu_Setting;
        protected ToolStripMenuItem SubMenu_MeterPs;
        protected ContextMenuStrip cms_ListView;
        protected ToolStripSeparator Menu_Sep;
        protected ToolStripMenuItem tsmi_NewMeter;
        protected ToolStripMenuItem tsmi_DelMeter;
        protected ToolStripMenuItem tsmi_EditMeter;
        protected ToolStripSeparator Menu_sep2;
        protected ToolStripMenuItem Menu_Histry;
        protected ToolStripMenuItem Menu_Conn;
        protected ToolStripMenuItem Menu_Disconn;
        protected ToolStripMenuItem Menu_Read;
        protected ToolStripMenuItem Menu_Config;
        protected ToolStripMenuItem Menu_Command;
        protected Label lab_site;
        protected ListView listView1;
        protected ColumnHeader columnHeader1;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader3;
        protected ColumnHeader columnHeader4;
        protected ColumnHeader columnHeader5;
        protected SplitContainer splitContainer2;
        protected Panel pnl_Site;
        protected Label lab_meter;
        protected ToolStripButton toolbtn_GetDevices;
        protected StatusStrip statusbar;
        protected ToolStripStatusLabel sl_DeviceConn;
        protected ToolStripStatusLabel sl_FrontDeviceConn;
        protected ToolStripStatusLabel sl_DeviceDisconn;
        protected ToolStripStatusLabel sl_FrontDeviceDisconn;
        private ToolStripButton toolbtn_Protocal;
        private ToolStripSeparator toolStripSeparator8;
        protected ToolStripMenuItem MenuItem_Import;
        protected ToolStripMenuItem SubMenu_ImportExcel;
        private ToolStripMenuItem tsmi_Test;
        protected ToolStripButton toolbtn_DcuTest;
        protected ToolStripSeparator toolSep_Dcu;
        private ContextMenuStrip cms_TreeView;
        private ToolStripMenuItem tsmi_NewSite;
        private ToolStripMenuItem tsmi_RenameSite;
        private ToolStripMenuItem tsmi_DelSite;
        protected ToolStripSeparator toolStripSeparator6;
        protected ToolStripMenuItem tsmi_DefaultSite;
        protected ToolStripButton toolbtn_DelMeter;
        protected ToolStripButton toolbtn_NewDcu;
        protected ToolStripButton toolbtn_EditDcu;
        protected ToolStripButton toolbtn_DelDcu;
        protected ToolStripSeparator Menu_sep3;
        protected ToolStripSeparator toolsep_EditDcu;
        protected ToolStripMenuItem Menu_readsetting;
        protected ToolStripMenuItem Menu_ReadConfiguration;
        protected ToolStripMenuItem tsmi_BatchSetting;
        protected ToolStripMenuItem tsmi_MeterTest_LoadProfile;
        protected ToolStripMenuItem tsmi_Device_FrameCounter;
        protected ToolStripMenuItem SubMenu_DefaultKey;
        protected ToolStripMenuItem configureSetToolStripMenuItem;
        private ToolStripMenuItem openConfigureToolStripMenuItem;
        protected OpenFileDialog openFileDialogXML;
        private ToolStripMenuItem saveCurrentConfigToolStripMenuItem;
        protected SaveFileDialog saveFileDialogXMl;

        protected System.Windows.Forms.ToolStripStatusLabel sl_Middle;

        /// <summary>
        /// These items are created here rather than by the designer, so they always exist.
        /// contextMenuStrip1_Opening and CommandFuncVisible can set their Enabled and Visible even
        /// when no derived form has added them to a menu.
        /// </summary>
        protected ToolStripMenuItem tsmi_SetMeterKey_ToDB = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_SetMeterKey_ToMeter = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_SetDcuKey_ToDB = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_SetDcuKey_ToDCU = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_FrameCounter = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_GbtPduSize = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_GetMeterKeysFromHes = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_UpdateTransportKey = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_DedicatedKey = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_DbModify = new ToolStripMenuItem();

        /// <summary>
        /// When false, ConnectState ignores every state change from the DLMS layer, so the status
        /// bar and row icons stop tracking connections.
        /// </summary>
        public bool IsShowState = true;
        #endregion

        /// <summary>
        /// The order here matters. dlmsOper must exist before GetParameters fills its HDLC and AARQ
        /// settings, and GetParameters loads the keys into Global before PopulateDefaultKeys copies
        /// them into the DLMS object.
        /// </summary>
        public MainFormNew()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            //Init Local Treeview
            xmlconfig = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "Setting", "Local");
            // The application's own .config file, given to meter objects and dialogs as appconfig.
            appconfig = new XMLConfig(System.Windows.Forms.Application.ExecutablePath + ".config");

            //Init DLMS
            dlmsOper = new DLMSOperator();
            // The DLMS layer reports state changes and frames through these delegates.
            // ConnectState marshals onto the UI thread when needed, because the callbacks may
            // arrive from another thread.
            dlmsOper.GetClassDLMS.OnStateChange = new DLMSStateChange(ConnectState);
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
            //Get Meter Communicaiton Parameter From Config.Ini
            GetParameters();

            // Must follow GetParameters, whose Global.PopulateDefaultKey call loads the key values
            // that are copied here.
            PopulateDefaultKeys();

            // Column 0, the meter name, is the initial sort column; listView1_ColumnClick changes
            // the column and order later.
            listViewSorter = new SmartSet.Forms.Configure.ListViewSorterClass();
            listViewSorter.SortColumn = 0;
            listView1.ListViewItemSorter = listViewSorter;

            //connected meter list
            MeterConnList = new List<ListObject>();

            // Builds a timestamp such as "yyyy-MM-dd HH-mm-ss": the colons of the time part are
            // replaced with dashes because a colon cannot appear in a Windows file name.
            string sFileName = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(":", "-");

            // new pdu log file
            string PduLogPath = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + sFileName + ".log";
            // One log file per program start under LogFiles, named by start time; the same path is
            // published in Global for other code that decodes PDUs.
            _log = LogManager.GetInstance(PduLogPath);

            // for decoded coocmmeter pdu info
            Global.PduLogPathFileName = PduLogPath;

            //Init Data Exchange Manager object
            dataexchange = new MeterDataManager();
            //Init Config Manager object
            pcconfigmanager = new PC_ConfigManager();
            // Loads the PC configuration XML; any load error is swallowed, so the form still opens
            // with whatever state the manager has.
            InitConfigManager();

            Global.connectkey = Global.GetEncryptKey();
        }
        #region EndUIInitializeComponent

        /// <summary>
        /// Copies the key values held in Global into the DLMS object's defaults. It runs at
        /// construction, after a user change and after the default key dialog closes, so a change
        /// to the Global keys reaches the DLMS layer only on its next call.
        /// </summary>
        protected void PopulateDefaultKeys()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;

            // The LLS and HLS defaults come from Global getter methods, while the other keys are
            // read from Global fields directly.
            dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
            dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }

        /// <summary>
        /// Restores the saved window size, then builds the visible state: title, tree, user info,
        /// menu visibility by meter type and user, project menus, the key purge thread and, for the
        /// "Camel" project, the local MAC address.
        /// </summary>
        protected void MainFormNew_Load(object sender, System.EventArgs e)
        {
            // Set Window Size by IniFile
            Global.SetFormSizeFromIni(this, "MainForm");

            // In the designer none of the runtime setup runs, because it reads INI files, the
            // database and network adapters.
            if (!DesignMode)
            {
                //show Form Text
                ShowFormText();
                //FIll TreeView with local data
                FillTreeView();
                //show username
                ShowUserInf();
                ViewLogBtnVisible();
                // Hides the Configure menu for Mt_Amber meters; CommandFuncVisible below can also
                // hide it for the Poplar sub-type.
                tool_hhu.Visible = Global.metertype != EN_MeterType.Mt_Amber; //show config in hhu menu

                CommandFuncVisible();

                // The public build removes the meter key and default key items entirely; the other
                // builds get the frame counter item instead.
                if (Global.GetIsPublicHideOther())
                {
                    MenuItem_Options.DropDownItems.Remove(SubMenu_MeterPs);
                    MenuItem_Options.DropDownItems.Remove(SubMenu_DefaultKey);
                }
                else
                {
                    AddFrameCounterSubMenu();
                }
                LoadProjectOptions();

                // A background thread does not keep the process alive, so closing the form ends
                // the purge loop without joining it.
                t_DeleteExpiryTimeMeterkeys = new Thread(DeleteExpiryTimeMeterkeys);
                t_DeleteExpiryTimeMeterkeys.IsBackground = true;
                t_DeleteExpiryTimeMeterkeys.Start();

                if (Global.ProjectVersion == "Camel")
                {
                    string macAdress = string.Empty;
                    // Every adapter that reports an address overwrites the previous one, so the last
                    // adapter wins; if none reports one, the string stays empty. (The adapters come
                    // from the framework's list: WMI is not there under Mono.)
                    foreach (System.Net.NetworkInformation.NetworkInterface adapter in System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces())
                    {
                        byte[] address = adapter.GetPhysicalAddress().GetAddressBytes();
                        if (address.Length > 0)
                        {
                            // BitConverter.ToString writes the address bytes as dash-separated hex
                            // pairs, and the dashes are turned into colons for display.
                            macAdress = BitConverter.ToString(address).Replace("-", ":");
                        }
                    }
                    ShowMiddleText("MAC: " + macAdress, en_state.en_normal);

                    // The address is stored in the INI without separators, then PopulateParam
                    // reloads the parameters into dlmsOper so the new value takes effect.
                    IniFile inifile = new IniFile(Global.ConfigIniFilePath);
                    try
                    {
                        inifile.WriteString("IECParam", "ModeEDeviceAddress", macAdress.Replace(":", ""));
                        Global.PopulateParam(dlmsOper);
                    }
                    finally
                    {
                        inifile = null;
                    }
                    // Enables the middle status label so that sl_Middle_DoubleClick can copy the
                    // shown address to the clipboard.
                    sl_Middle.Enabled = true;
                }

                // Runs last, so the translation also covers the menu items added dynamically
                // above.
                Global.InitFormLanguage(this);
            }
        }

        protected void LoadProjectOptions()
        {
            // The two HES key menus are added only when keys come from a HES and the project is
            // not "Camel"; that project takes meter keys from its licence data in
            // ProjectGetMeterKeysFromHES instead.
            if (Global.IsGetMeterKeysFromHes && Global.ProjectVersion != "Camel")
            {
                AddGetMeterKeysFromHes();
                AddUpdateTransportKey();
            }
        }

        /// <summary>
        /// Builds the Options entry for fetching meter keys from a HES. Its caption is set for the
        /// Dolphin and Cetus02 builds only. For Cetus02 it is enabled only in offline mode, because
        /// online mode fetches keys during connect instead.
        /// </summary>
        protected void AddGetMeterKeysFromHes()
        {
            SubMenu_GetMeterKeysFromHes.Name = "SubMenu_GetMeterKeysFromHes";
            SubMenu_GetMeterKeysFromHes.Size = new System.Drawing.Size(134, 22);
            if (Global.IsDolphinVersion)
            {
                SubMenu_GetMeterKeysFromHes.Text = "&GetMeterKeysFromHes";
            }
            else if (Global.IsCetus02Version)
            {
                SubMenu_GetMeterKeysFromHes.Text = "&Get Meter Key From HES(Off Line)";
                if (Global.GetMeterKeysMode == EN_GetMeterKeysMode.Online)
                {
                    SubMenu_GetMeterKeysFromHes.Enabled = false;
                }
                else
                {
                    SubMenu_GetMeterKeysFromHes.Enabled = true;
                }
            }
            // Removing before adding keeps a single handler even if this method runs more than
            // once.
            SubMenu_GetMeterKeysFromHes.Click -= SubMenu_GetMeterKeysFromHes_Click;
            SubMenu_GetMeterKeysFromHes.Click += SubMenu_GetMeterKeysFromHes_Click;
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_GetMeterKeysFromHes);

            // The Cetus02 variant without the A/B/C customers gets the item removed right after it
            // was added, so it never shows.
            if (Global.IsCetus02NoABC)
            {
                this.MenuItem_Options.DropDownItems.Remove(this.SubMenu_GetMeterKeysFromHes);
            }
        }

        /// <summary>
        /// Dolphin opens its own key dialog. Cetus02 first rebuilds the transport key dictionary
        /// from tb_TransportKey and then opens the offline key form of the current customer. When
        /// the table is empty, the user is sent to the transport key form first.
        /// </summary>
        protected virtual void SubMenu_GetMeterKeysFromHes_Click(object sender, EventArgs e)
        {
            if (Global.IsDolphinVersion)
            {
                DolphinGetMeterKeys getMeterKey = new DolphinGetMeterKeys();
                getMeterKey.ShowDialog();
            }
            else if (Global.IsCetus02Version)
            {
                AccessDB accessDb = AccessDB.GetInstance();
                string strSql = "select * from tb_TransportKey";
                DataSet ds = accessDb.GetDataSetBySQL(strSql, "tb_TransportKey");

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string WrapKey = "";
                    // Each customer name selects its own wrap key for unwrapping the stored
                    // transport keys; any other name leaves WrapKey empty.
                    switch (Global.CustomName)
                    {
                        case "A":
                            WrapKey = Global.A_SaveTransfer_WrapKey2; break;
                        case "B":
                            WrapKey = Global.B_SaveTransfer_WrapKey2; break;
                        case "C":
                            WrapKey = Global.C_SaveTransfer_WrapKey2; break;
                        default:
                            WrapKey = ""; break;
                    }
                    DataTable tranTable = ds.Tables[0];
                    // The dictionary is replaced on every call, so rows deleted from the table do
                    // not linger. A key label that appears twice in column 1 makes Add throw.
                    Global.Keylable_TransportKey_dic = new Dictionary<string, string>();
                    foreach (DataRow row in tranTable.Rows)
                    {
                        // Columns are read by position: column 1 is the key label and column 2 the
                        // wrapped key, unwrapped with RFC 3394 AES key unwrap.
                        Global.Keylable_TransportKey_dic.Add(row[1].ToString(), EncryptAlgorithm.RFC3394_UnwrapKey(row[2].ToString(), WrapKey));
                    }
                }
                else
                {
                    MessageBox.Show("You need to get Transport Key at first.\nBecause it has not stored Transport Key in SmartSet currently.", "About Transport Key", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Tools.GetMeterKeys.Cetus02GetTransportKeyForm cftk = new SmartSet.Tools.GetMeterKeys.Cetus02GetTransportKeyForm();
                    cftk.lbKeyLabel.Text = "      KeyLabel:";
                    cftk.ShowDialog();
                }

                // Opens the offline HES key form that matches the customer name; with any other
                // name no form opens.
                if (Global.CustomName == "A")
                {
                    Tools.GetMeterKeys.Cetus02GetHesKey_A_Meldatia_OffLine_Form getMeterKey = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_A_Meldatia_OffLine_Form();
                    getMeterKey.ShowDialog();
                }
                else if (Global.CustomName == "B")
                {
                    Tools.GetMeterKeys.Cetus02GetHesKey_B_Lantano_OffLine_Form getMeterKey = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_B_Lantano_OffLine_Form();
                    getMeterKey.ShowDialog();
                }
                else if (Global.CustomName == "C")
                {
                    Tools.GetMeterKeys.Cetus02GetHesKey_C_Brimetro_OffLine_Form getMeterKey = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_C_Brimetro_OffLine_Form();
                    getMeterKey.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds the Options entry for re-entering the transport key, with the same single-handler
        /// and Cetus02NoABC removal rules as AddGetMeterKeysFromHes.
        /// </summary>
        protected void AddUpdateTransportKey()
        {
            SubMenu_UpdateTransportKey.Name = "SubMenu_UpdateTransportKey";
            SubMenu_UpdateTransportKey.Size = new System.Drawing.Size(134, 22);
            if (Global.IsCetus02Version)
            {
                SubMenu_UpdateTransportKey.Text = "&Update Transport Key";
            }
            SubMenu_UpdateTransportKey.Click -= SubMenu_UpdateTransportKey_Click;
            SubMenu_UpdateTransportKey.Click += SubMenu_UpdateTransportKey_Click;
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_UpdateTransportKey);
            if (Global.IsCetus02NoABC)
            {
                this.MenuItem_Options.DropDownItems.Remove(this.SubMenu_UpdateTransportKey);
            }
        }

        /// <summary>
        /// Loads any stored transport keys into the dictionary. Unlike the get-keys handler, it
        /// then always opens the transport key form, whether or not the table had rows.
        /// </summary>
        protected virtual void SubMenu_UpdateTransportKey_Click(object sender, EventArgs e)
        {
            if (Global.IsCetus02Version)
            {
                AccessDB accessDb = AccessDB.GetInstance();
                string strSql = "select * from tb_TransportKey";
                DataSet ds = accessDb.GetDataSetBySQL(strSql, "tb_TransportKey");

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    string WrapKey = "";
                    switch (Global.CustomName)
                    {
                        case "A":
                            WrapKey = Global.A_SaveTransfer_WrapKey2; break;
                        case "B":
                            WrapKey = Global.B_SaveTransfer_WrapKey2; break;
                        case "C":
                            WrapKey = Global.C_SaveTransfer_WrapKey2; break;
                        default:
                            WrapKey = ""; break;
                    }
                    DataTable tranTable = ds.Tables[0];
                    Global.Keylable_TransportKey_dic = new Dictionary<string, string>();
                    foreach (DataRow row in tranTable.Rows)
                    {
                        Global.Keylable_TransportKey_dic.Add(row[1].ToString(), EncryptAlgorithm.RFC3394_UnwrapKey(row[2].ToString(), WrapKey));
                    }
                }

                Tools.GetMeterKeys.Cetus02GetTransportKeyForm cftk = new SmartSet.Tools.GetMeterKeys.Cetus02GetTransportKeyForm();
                cftk.lbKeyLabel.Text = "      KeyLabel:";
                cftk.ShowDialog();
            }
        }

        protected void AddDedicatedKeySubMenu()
        {
            SubMenu_DedicatedKey.Name = "SubMenu_DedicatedKey";
            SubMenu_DedicatedKey.Size = new System.Drawing.Size(134, 22);
            SubMenu_DedicatedKey.Text = "&Dedicated Key";
            SubMenu_DedicatedKey.Click += SubMenu_DedicatedKey_Click;
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_DedicatedKey);
        }

        protected virtual void SubMenu_DedicatedKey_Click(object sender, EventArgs e)
        {
            SetDedicatedKeyForm setDedicatedKeyForm = new SetDedicatedKeyForm();
            setDedicatedKeyForm.ShowDialog();
        }

        /// <summary>
        /// The DB Modify entry exists only when Global.DBModify is set.
        /// </summary>
        protected void AddSubMenu_DbModify()
        {
            if (!Global.DBModify)
            {
                return;
            }

            SubMenu_DbModify.Name = "SubMenu_DbModify";
            SubMenu_DbModify.Size = new System.Drawing.Size(134, 22);
            SubMenu_DbModify.Text = "&DB Modify";
            SubMenu_DbModify.Click += SubMenu_DbModify_Click;
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_DbModify);
        }

        protected virtual void SubMenu_DbModify_Click(object sender, EventArgs e)
        {
            new DbModifyForm().ShowDialog();
        }

        /// <summary>
        /// Added only when the frame counter option is shown and the counter is not loaded per
        /// meter user. The Contains and Remove check keeps a single copy of the item in the Options
        /// menu.
        /// </summary>
        protected void AddFrameCounterSubMenu()
        {
            if (Global.bShowSetFrameCounter && !Global.bLoadFrameCounterByMeterUser)
            {
                SubMenu_FrameCounter.Name = "SubMenu_FrameCounter";
                SubMenu_FrameCounter.Size = new System.Drawing.Size(134, 22);
                SubMenu_FrameCounter.Text = "&" + Global.FrameCounterText;
                SubMenu_FrameCounter.Click += SubMenu_FrameCounter_Click;
                if (this.MenuItem_Options.DropDownItems.Contains(SubMenu_FrameCounter))
                {
                    this.MenuItem_Options.DropDownItems.Remove(SubMenu_FrameCounter);
                }
                this.MenuItem_Options.DropDownItems.Add(this.SubMenu_FrameCounter);
            }
        }

        /// <summary>
        /// Before the dialog opens, Global.FrameCounter is raised to the DLMS object's counter if
        /// that is larger; it is never lowered. For example, a DLMS counter of 120 and a Global
        /// value of 100 make the dialog start at 120.
        /// </summary>
        protected void SubMenu_FrameCounter_Click(object sender, EventArgs e)
        {
            if (dlmsOper != null && dlmsOper.GetClassDLMS.FrameCounter > Global.FrameCounter)
            {
                Global.FrameCounter = dlmsOper.GetClassDLMS.FrameCounter;
            }
            SetFrameCounterForm setFrameCounterForm = new SetFrameCounterForm(dlmsOper);
            if (setFrameCounterForm.ShowDialog() == DialogResult.OK)
            {
                // Only an OK result is logged, with the value the dialog left in
                // Global.FrameCounter.
                _log.WriteLog(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss]") + " Set Frame Counter by User in Form." + "(FrameCounter=" + Global.FrameCounter +")");
            }
        }

        /// <summary>
        /// Shown only when Global.bShowSetGbtPduSize is set; the dialog edits the PDU size on the
        /// shared dlmsOper.
        /// </summary>
        protected void AddSubMenu_GbtPduSize()
        {
            if (!Global.bShowSetGbtPduSize)
                return;

            SubMenu_GbtPduSize.Name = "SubMenu_GbtPduSize";
            SubMenu_GbtPduSize.Size = new System.Drawing.Size(134, 22);
            SubMenu_GbtPduSize.Text = "Set GBT Pdu Size";
            SubMenu_GbtPduSize.Click += SubMenu_GbtPduSize_Click;
            if (this.MenuItem_Options.DropDownItems.Contains(SubMenu_GbtPduSize))
            {
                this.MenuItem_Options.DropDownItems.Remove(SubMenu_GbtPduSize);
            }
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_GbtPduSize);
        }

        protected void SubMenu_GbtPduSize_Click(object sender, EventArgs e)
        {
            SetGbtPduSizeForm setGbtPduSizeForm = new SetGbtPduSizeForm(this.dlmsOper);
            setGbtPduSizeForm.ShowDialog();
        }

        /// <summary>
        /// Gated by the same bShowSetGbtPduSize flag as the GBT PDU size item. Each call builds a
        /// new menu item.
        /// </summary>
        protected void AddSubMenu_DlmsDisConnectWithReason()
        {
            if (!Global.bShowSetGbtPduSize)
                return;

            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem1.Name = "SubMenu_DlmsDisConnectWithReason";
            toolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            toolStripMenuItem1.Text = "Dlms Disconnect(RLRQ)(Reason)" ;
            toolStripMenuItem1.Click += SubMenu_DlmsDisConnectWithReason_Click;
            if (this.MenuItem_Options.DropDownItems.Contains(toolStripMenuItem1))
            {
                this.MenuItem_Options.DropDownItems.Remove(toolStripMenuItem1);
            }
            this.MenuItem_Options.DropDownItems.Add(toolStripMenuItem1);
        }

        protected void SubMenu_DlmsDisConnectWithReason_Click(object sender, EventArgs e)
        {
            // true asks DlmsDisconnect for the release request with a reason, as the menu caption
            // states; the sibling handler passes false.
            dlmsOper.DlmsDisconnect(true);
        }

        protected void AddSubMenu_DlmsDisConnectNoReason()
        {
            if (!Global.bShowSetGbtPduSize)
                return;

            ToolStripMenuItem toolStripMenuItem1 = new ToolStripMenuItem();
            toolStripMenuItem1.Name = "SubMenu_DlmsDisConnectNoReason";
            toolStripMenuItem1.Size = new System.Drawing.Size(134, 22);
            toolStripMenuItem1.Text = "Dlms Disconnect(RLRQ)(No Reason)";
            toolStripMenuItem1.Click += SubMenu_DlmsDisConnectNoReason_Click;
            if (this.MenuItem_Options.DropDownItems.Contains(toolStripMenuItem1))
            {
                this.MenuItem_Options.DropDownItems.Remove(toolStripMenuItem1);
            }
            this.MenuItem_Options.DropDownItems.Add(toolStripMenuItem1);
        }

        protected void SubMenu_DlmsDisConnectNoReason_Click(object sender, EventArgs e)
        {
            dlmsOper.DlmsDisconnect(false);
        }

        /// <summary>
        /// Runs forever on the background thread. Every five minutes it deletes the key row and
        /// then the expiry row of each meter whose ExpiryTime is earlier than now. An exception
        /// from the database skips the rest of that pass.
        /// </summary>
        private void DeleteExpiryTimeMeterkeys()
        {
            while (true)
            {
                try
                {
                    AccessDB accessDb = AccessDB.GetInstance();
                    string strSql = "select * from tb_MeterKeyExpiryTime";
                    DataSet ds = accessDb.GetDataSetBySQL(strSql, "tb_MeterKeyExpiryTime");

                    if (ds != null && ds.Tables.Count > 0)
                    {
                        DataTable MeterInfoTable = ds.Tables[0];
                        foreach (DataRow row in MeterInfoTable.Rows)
                        {
                            if (DateTime.Compare(Convert.ToDateTime(row["ExpiryTime"]), DateTime.Now) < 0)
                            {
                                // Single quotes in the meter number are doubled so they stay
                                // inside the SQL string literal.
                                strSql = string.Format("delete from tb_MeterKey where MeterNo='{0}'", row["MeterNo"].ToString().Replace("'", "''"));
                                // The MAC condition is added only when the row has one, so a row
                                // without a MAC deletes every key row of that meter number.
                                if (!string.IsNullOrEmpty(row["ClientMacAddress"].ToString()))
                                {
                                    strSql += string.Format(" and ClientMacAddress='{0}'", row["ClientMacAddress"].ToString().Replace("'", "''"));
                                }
                                // Exactly one affected row counts as success. Any other count
                                // shows a message and returns, which ends the thread, so no
                                // further purges run until the next start.
                                if (accessDb.ExecuteSQL(strSql) != 1)
                                {
                                    MessageBox.Show("Delete tb_MeterKey Info fail: MeterNo=" + row["MeterNo"].ToString() + "Expiry Time =" + row["ExpiryTime"].ToString());
                                    return;
                                }
                                strSql = string.Format("delete from tb_MeterKeyExpiryTime where MeterNo='{0}'", row["MeterNo"].ToString().Replace("'", "''"));
                                if (!string.IsNullOrEmpty(row["ClientMacAddress"].ToString()))
                                {
                                    strSql += string.Format(" and ClientMacAddress='{0}'", row["ClientMacAddress"].ToString().Replace("'", "''"));
                                }
                                if (accessDb.ExecuteSQL(strSql) != 1)
                                {
                                    MessageBox.Show("Delete tb_MeterKeyExpiryTime Info fail: MeterNo=" + row["MeterNo"].ToString() + "Expiry Time =" + row["ExpiryTime"].ToString());
                                    return;
                                }
                            }

                        }
                    }
                }
                catch
                {
                    ;
                }
                // 300000 ms is five minutes between passes.
                Thread.Sleep(300000);
            }
        }

        /// <summary>
        /// Builds the path of MarsConfig.xml under the "SmartSet Data" folder next to the
        /// executable, adding a backslash only when StartupPath lacks one, so a path ending in
        /// "\App" and one ending in "\App\" give the same result.
        /// </summary>
        private void InitXMLPath()
        {
            string s = System.Windows.Forms.Application.StartupPath;

            string m;
            if (s.Substring(s.Length - 1, 1) == "\\") //如果末尾有“\”
            {
                m = s + @"SmartSet Data\MarsConfig.xml";
            }
            else
            {
                m = s + @"\SmartSet Data\MarsConfig.xml";
            }

            Global.mars_xml_path = m;
        }

        protected virtual void ShowFormText()
        {
            Text = Global.ShowFormText();
        }

        /// <summary>
        /// Licensed builds hide the communication log button and its separator. AddLog writes to
        /// the log only while that button is visible.
        /// </summary>
        private void ViewLogBtnVisible()
        {
            if (Global.IsLicense)
            {
                toolbtn_Protocal.Visible = false;
                toolStripSeparator8.Visible = false;
            }
        }

        /// <summary>
        /// The form is hidden while the authorization list loads. An exception is shown as a
        /// message. If the user ends up with no functions at all, the process exits with code 1;
        /// otherwise the form is shown again.
        /// </summary>
        private void GetUserFunction()
        {
            this.Hide();
            try
            {
                if (GlobalAccessRight.GetAuthorizeUserFunction())
                {
                    InitInterface();
                }
            }
            catch(Exception ex)
            {
                SmartSet.Common.Forms.DialogForm.Msg(ex.Message);
            }
            finally
            {
                if (GlobalAccessRight.userFunctionList == null || GlobalAccessRight.userFunctionList.Count == 0)
                {
                    System.Environment.Exit(1);
                }
                else
                {
                    this.Show();
                }
            }
            
        }

        /// <summary>
        /// Applies the access rights to the main menu, both context menus and the toolbar.
        /// </summary>
        protected virtual void InitInterface()
        {
            InitInterface(this.Mainmenu);
            InitInterface(this.cms_ListView);
            InitInterface(this.cms_TreeView);
            InitInterface(this.toolStrip1);
        }

        private void InitInterface(ToolStrip toolstrip)
        {
            if (toolstrip != null)
            {
                InitStripItems(toolstrip.Items);
            }
        }

        /// <summary>
        /// Only items with a Tag are checked, so untagged items such as the Help menu keep their
        /// visibility. A tag of "" still counts as non-null. Child items are checked only under an
        /// authorized parent, because a hidden parent hides them anyway.
        /// </summary>
        private static void InitStripItems(ToolStripItemCollection toolstripitems)
        {
            if (toolstripitems != null)
            {
                foreach (ToolStripItem item in toolstripitems)
                {
                    if (item.Tag != null)
                    {
                        bool ret = GlobalAccessRight.IsAuthorized(item);
                        item.Visible = ret;
                        if (ret && item is ToolStripDropDownItem)
                        {
                            InitStripItems(((ToolStripDropDownItem)item).DropDownItems);
                        }
                    }
                }
            }
        }

        private void InitConfigManager()
        {
            if (pcconfigmanager != null)
            {
                try
                {
                    pcconfigmanager.LoadXML();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Get Meter Comm Parameter
        /// </summary>
        protected virtual void GetParameters()
        {
            // Reads the meter type and the serial, HDLC and AARQ parameters from the INI file into
            // Global and dlmsOper, using the given default for each missing key. For example, a
            // missing Baudrate gives 9600 and a missing ResponseTimeout gives 3000.
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                //1.Version
                Global.metertype = (EN_MeterType)inifile.ReadInteger("Version", "MeterType", 0);
                Global.meterSubType = (EN_MeterSubType)inifile.ReadInteger("Version", "MeterSubType", 0);
                dlmsOper.GetClassDLMS.ProjectType = (int)Global.metertype;
                dlmsOper.GetClassDLMS.ProjectSubType = (int)Global.meterSubType;

                // CapObjIndex changes only for Mt_Amber (0) and Mt_India (1); other meter types
                // keep whatever value it already had.
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    Global.CapObjIndex = 0;
                }
                else if (Global.metertype == EN_MeterType.Mt_India)
                {
                    Global.CapObjIndex = 1;
                }

                Global.tariffnum = inifile.ReadInteger("Version", "TariffNum", 9);

                //2.CommPortParam
                dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = inifile.ReadInteger("ComPortParams", "ComPortNumber", 1);
                dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.Echoing = inifile.ReadBool("ComPortParams", "Echoing", false);

                //3.HDLC
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.Baud = inifile.ReadInteger("HDLCParams", "Baudrate", 9600);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize = inifile.ReadInteger("HDLCParams", "ServerAddressSize", 2);
                // The INI values are cast to UInt16, so a value above 65535 wraps rather than
                // failing.
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = (UInt16)inifile.ReadInteger("HDLCParams", "ServerLowerMACAddressValue", 0);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = (UInt16)inifile.ReadInteger("HDLCParams", "ServerUpperMACAddressValue", 1);

                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.InactivityTimeout = inifile.ReadInteger("HDLCParams", "InactivityTimeout", 20000);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.DiscToNDMTimeout = inifile.ReadInteger("HDLCParams", "DiscToNDMTimeout", 1000);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.InterFrameTimeout = inifile.ReadInteger("HDLCParams", "InterFrameTimeout", 40);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ResponseTimeout = inifile.ReadInteger("HDLCParams", "ResponseTimeout", 3000);

                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = inifile.ReadBool("HDLCParams", "OpeningUsesIEC", false);

                //4.AARQ Parameters
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize = (UInt16)inifile.ReadInteger("AARQParams", "ClientMaxReceivePDUSize", 65535);

                // The connect type lives in the ComPortParams section. CommandFuncVisible and
                // Connect use it to tell local meter connections from the others.
                Global.connectType = (EN_ConnectType)inifile.ReadInteger("ComPortParams", "ConnectType", 0);

                //5.MacAddress
                Global.PopulateMacAddr(inifile);

                // Loads the key values into Global. The caller must then run PopulateDefaultKeys
                // to pass them on to the DLMS object.
                Global.PopulateDefaultKey(inifile);

                dlmsOper.GetClassDLMS.ChangeKeyNeedEncrypt = inifile.ReadBool("Other", "ChangeKeyNeedEncrypt", true);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        ///Broadcast Connect Status
        /// </summary>
        protected virtual void ConnectState(StateType type)
        {
            // Callback from the DLMS layer for every state change. Connected marks the selected
            // row; any other state is treated as a failure and marks all rows disconnected.
            if (!IsShowState)
            {
                return;
            }
            if (type == StateType.Connected)
            {
                RecvSubFormMessage(Const.S_ConnSucc);

                // The callback can arrive on a worker thread, and list items may only be changed
                // on the thread that owns listView1, so the update is marshalled with Invoke.
                if (listView1.InvokeRequired)
                {
                    listView1.Invoke((MethodInvoker)delegate { SetCurItemConn(); });
                }
                else
                {
                    SetCurItemConn();
                }
            }
            else
            {
                RecvSubFormMessageState(Const.S_ConnFail, en_state.en_error);

                if (listView1.InvokeRequired)
                {
                    listView1.Invoke((MethodInvoker)delegate { SetAllItemDiscon(); });
                }
                else
                {
                    SetAllItemDiscon();
                }
            }
        }

        /// <summary>
        /// Marks only CurrentItem as connected, so the connection reported by the DLMS layer is
        /// assumed to belong to the selected row.
        /// </summary>
        protected virtual void SetCurItemConn()
        {
            Global._connected = ConnectResult.ConnectOk;

            if (CurrentItem != null)
            {
                ListObject listObject = (ListObject)CurrentItem.Tag;
                MeterClass m = listObject.meter;
                if (m != null) m.connected = ConnectResult.ConnectOk;

                CurrentItem.ImageIndex = img_conn;
                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Resets Global._connected and every meter row to disconnected, saving the frame counter
        /// once per meter row, then refreshes the buttons.
        /// </summary>
        protected virtual void SetAllItemDiscon()
        {
            Global._connected = ConnectResult.ConnectFailed;

            foreach (ListViewItem item in listView1.Items)
            {
                ListObject listObject = (ListObject)item.Tag;
                if (listObject.node != null && listObject.meter != null)
                {
                    MeterClass m = listObject.meter;
                    if (m != null) m.connected = ConnectResult.ConnectFailed;
                    item.ImageIndex = img_disconn;
                    Global.SaveFrameCounter(dlmsOper);
                }
            }
            Toolbtnconfig();
        }

        /// <summary>
        /// Builds the translated status text, for example "User:name     Level:..." with "
        /// Group:..." appended only when the group name is not empty.
        /// </summary>
        private void ShowUserInf()
        {
            if (Global.userman != null)
            {
                string userinf = SmartSet.Common.Lang.Get("User") + ":" + Global.userman.UserName + "     " + SmartSet.Common.Lang.Get("Level") + ":" + SmartSet.Common.Lang.Get(Global.GetUserLevel(Global.userman.UserLevel));
                if (Global.userman.GroupName != string.Empty)
                    userinf = userinf + "    " + SmartSet.Common.Lang.Get("Group") + ":" + Global.userman.GroupName;
                Status_User.Text = userinf;
            }
        }

        /// <summary>
        /// Fill TreeView with xmlconfig class
        /// </summary>
        protected virtual void FillTreeView()
        {
            // Rebuilds the tree from scratch: one root named after the XML root element, then
            // FillNode for each child. A failure is only logged, and the partly built tree is
            // still expanded and given a selection.
            try
            {
                treeView1.Nodes.Clear();

                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    TreeNode tmp_tn = new TreeNode(xmlconfig.RootElement.Name);
                    tmp_tn.Tag = xmlconfig.RootElement;

                    treeView1.Nodes.Add(tmp_tn);
                    foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {
                        FillNode(tmp_tn.Nodes, node);
                    }
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info("FillTreeView:" + ex.Message);
            }
            treeView1.ExpandAll();
            SelectCurrentNode();
        }

        /// <summary>
        /// Selects CurrentNode and runs the left-click handler directly, so the list and buttons
        /// refresh as if the user had clicked the node.
        /// </summary>
        private void SelectCurrentNode()
        {
            if (CurrentNode != null)
            {
                treeView1.SelectedNode = CurrentNode;
                treeView1_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(CurrentNode, System.Windows.Forms.MouseButtons.Left, 1, 0, 0));
            }
        }

        /// <summary>
        /// Only Site elements with a name attribute become tree nodes; Meter elements are skipped
        /// here because FillListView shows them. A Site without a name drops its whole subtree from
        /// the view. When several sites have Default="1", the last one visited becomes CurrentNode.
        /// </summary>
        private void FillNode(TreeNodeCollection treenodes, XmlNode xmlnode)
        {
            if (xmlnode.Name == "Site")
            {
                XmlAttribute attr = xmlnode.Attributes["name"];
                if (attr != null)
                {
                    TreeNode new_tn = new TreeNode(attr.Value);
                    new_tn.Tag = xmlnode;
                    treenodes.Add(new_tn);
                    new_tn.ImageIndex = GetImageIndex(new_tn);
                    new_tn.SelectedImageIndex = GetSelectedImageIndex(new_tn);
                    attr = xmlnode.Attributes["Default"];
                    if (attr != null)
                    {
                        if (attr.Value == "1")
                            CurrentNode = new_tn;
                    }
                    if (xmlnode.HasChildNodes)
                    {
                        foreach (XmlNode node in xmlnode.ChildNodes)
                        {
                            FillNode(new_tn.Nodes, node);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the list menu from the selected row each time it opens. Connect requires the
        /// disconnected icon, Disconnect, Commands and Batch setting require the connected icon,
        /// and Configure also accepts the HHU icon or a loaded configuration set.
        /// </summary>
        protected virtual void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The connected flag is read from the meter object instead of the icon, and it is used
            // only for "Set Key to Meter".
            bool bconn = CurrentItem != null && CurrentItem.Tag != null && CurrentMeter.connected == ConnectResult.ConnectOk;
            Menu_Conn.Enabled = (CurrentItem != null && (CurrentItem.ImageIndex == img_disconn));
            Menu_Disconn.Enabled = (CurrentItem != null && (CurrentItem.ImageIndex == img_conn));
            tsmi_DelMeter.Enabled = (CurrentItem != null);
            tsmi_EditMeter.Enabled = (CurrentItem != null);
            Menu_Read.Enabled = (CurrentItem != null);
            Menu_Config.Enabled = (CurrentItem != null && (CurrentItem.ImageIndex == img_conn || CurrentItem.ImageIndex == img_hhu || isLoadConfigFile));
            Menu_Command.Enabled = (CurrentItem != null && (CurrentItem.ImageIndex == img_conn));
            Menu_Histry.Enabled = (CurrentItem != null);

            tsmi_BatchSetting.Enabled = (CurrentItem != null && (CurrentItem.ImageIndex == img_conn));

            tsmi_SetMeterKey_ToDB.Enabled = (CurrentItem != null);
            tsmi_SetMeterKey_ToMeter.Enabled = bconn;
        }

        /// <summary>
        /// Asks for a name and creates a Site element under the current site's XML node and a
        /// matching tree node. The tree node's Tag is the new element, so later edits reach the
        /// XML.
        /// </summary>
        private void NewSite()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                SiteForm siteform = new SiteForm();;
                if (siteform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string sitename = siteform.sitename;
                    TreeNode tmp_node = new TreeNode(sitename);
                    XmlNode curnode = (XmlNode)CurrentNode.Tag;
                    XmlNode AddNode = xmlconfig.NewNode(curnode, "Site");
                    xmlconfig.WriteAttrib(AddNode, "name", sitename);
                    tmp_node.Tag = AddNode;
                    CurrentNode.Nodes.Add(tmp_node);

                    tmp_node.ImageIndex = GetImageIndex(tmp_node);
                    tmp_node.SelectedImageIndex = GetSelectedImageIndex(tmp_node);

                    curnode.AppendChild(AddNode);
                }
                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Opens the meter form with a fresh meter object wired to the status bar. On OK it writes
        /// a Meter element with name, serialno, LowerAddr and UpperAddr children under the current
        /// site and adds a row.
        /// </summary>
        protected virtual void NewMeter()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                MeterForm new_meter_form = GetMeterForm(xmlconfig, null);
                MeterClass mc = GetMeterClass();
                mc.onDelegateRec = new SmartSet.Common.Forms.DelegateRecv(RecvSubFormMessage);
                mc.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState);
                new_meter_form.Meter = mc;
                new_meter_form.Dlmsoper = dlmsOper;
                // Lets the meter form report a meter it connected, so RecvConnMeter can mark that
                // row as connected.
                new_meter_form.OnConnMeter = new DelegateConnectMeter(RecvConnMeter);

                if (new_meter_form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    string name = new_meter_form.MeterName;
                    string serialno = new_meter_form.MeterSerialNumber;
                    string loweraddr = new_meter_form.LowerAddress;
                    string upperaddr = new_meter_form.UpperAddress;
                    XmlNode curnode = (XmlNode)CurrentNode.Tag;
                    if (curnode != null)
                    {
                        XmlNode newnode = xmlconfig.NewNode(curnode, "Meter");
                        XmlNode namenode = xmlconfig.NewNode(newnode, "name");
                        xmlconfig.WriteString(namenode, name);
                        XmlNode serialnode = xmlconfig.NewNode(newnode, "serialno");
                        xmlconfig.WriteString(serialnode, serialno);
                        XmlNode loweraddrnode = xmlconfig.NewNode(newnode, "LowerAddr");
                        xmlconfig.WriteString(loweraddrnode, loweraddr);
                        XmlNode upperaddrnode = xmlconfig.NewNode(newnode, "UpperAddr");
                        xmlconfig.WriteString(upperaddrnode, upperaddr);

                        if (mc != null)
                        {
                            mc.name = name;
                            mc.serialno = serialno;
                            mc.LowerAddr = loweraddr;
                            mc.UpperAddr = upperaddr;
                            NewMeterItem(newnode, mc);
                            ShowMeterCount(listView1.Items.Count.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Level 0 is the root and uses img_top (0); every deeper level uses img_lv (2).
        /// </summary>
        protected int GetImageIndex(TreeNode treenode)
        {
            int level = treenode.Level;
            if (level == 0) return img_top;
            else return img_lv;
        }

        protected int GetSelectedImageIndex(TreeNode treenode)
        {
            int level = treenode.Level;
            if (level == 0) return img_top;
            else return img_selectedlv;
        }

        /// <summary>
        /// Selects the row under the mouse, or none when the click hits empty space. The list menu
        /// is attached on right-click only when the current site has no sub-sites. The last line
        /// enables Configure regardless of the rules in Toolbtnconfig.
        /// </summary>
        protected virtual void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            if (!bReadAll)
            {
                CurrentItem = listView1.GetItemAt(e.X, e.Y);

                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (CurrentNode != null && CurrentNode.Nodes.Count == 0)
                        listView1.ContextMenuStrip = cms_ListView;
                }
                Toolbtnconfig();
            }
            else
            {
                listView1.ContextMenuStrip = null;
            }
            toolbtn_config.Enabled = true;
        }

        /// <summary>
        /// Left or right click selects the node and rebuilds the list. On right-click, New site is
        /// enabled only if the site has no Meter children, and Delete site only if its XML element
        /// has no children at all.
        /// </summary>
        protected virtual void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!bReadAll)
            {
                CurrentNode = e.Node;
                CurrentItem = null;
                lab_site.Text = "Site: " + CurrentNode.Text;
                FillListView(CurrentNode);
                Toolbtnconfig();
                if (e.Button == System.Windows.Forms.MouseButtons.Right)
                {
                    if (CurrentNode.Tag == null) return;
                    XmlNode curnode = (XmlNode)CurrentNode.Tag;
                    tsmi_NewSite.Enabled = !HasMeterChild(curnode);
                    tsmi_DelSite.Enabled = !curnode.HasChildNodes;
                    CurrentNode.ContextMenuStrip = cms_TreeView;
                }
            }
            else
            {
                treeView1.ContextMenuStrip = null;
            }
        }

        /// <summary>
        /// Site buttons need a node and no selected row; meter buttons need a row; Connect,
        /// Disconnect, Command and Configure also check the row icon.
        /// </summary>
        protected virtual void Toolbtnconfig()
        {
            toolbtn_newsite.Enabled = (CurrentNode != null && CurrentItem == null);
            toolbtn_renamesite.Enabled = (CurrentNode != null && CurrentItem == null);
            toolbtn_default.Enabled = (CurrentNode != null && CurrentItem == null);
            toolbtn_del.Enabled = (CurrentNode != null && CurrentItem == null);

            toolbtn_newmeter.Enabled = (CurrentNode != null);
            toolbtn_editmeter.Enabled = (CurrentNode != null && CurrentItem != null);
            toolbtn_read.Enabled = (CurrentNode != null && CurrentItem != null);
            toolbtn_readall.Enabled = (CurrentNode != null && CurrentItem != null);


            // && binds tighter than ||, so Configure is enabled when node, row and connected icon
            // are all present, or when any row is selected and a configuration set is loaded.
            toolbtn_config.Enabled = (CurrentNode != null && CurrentItem != null && CurrentItem.ImageIndex == img_conn || CurrentItem != null && isLoadConfigFile);
            toolbtn_command.Enabled = (CurrentNode != null && CurrentItem != null && CurrentItem.ImageIndex == img_conn);
            toolbtn_conn.Enabled = (CurrentNode != null && CurrentItem != null && CurrentItem.ImageIndex == img_disconn);
            toolbtn_disconn.Enabled = (CurrentNode != null && CurrentItem != null && CurrentItem.ImageIndex == img_conn);
            toolbtn_DelMeter.Enabled = (CurrentNode != null && CurrentItem != null);
            if (MenuItem_Options.Visible)
            {
                SubMenu_MeterPs.Enabled = (CurrentNode != null && CurrentItem != null && CurrentItem.ImageIndex == img_conn);
            }

            // The "CamelTypeTest" project turns off every meter operation button after the rules
            // above.
            if (Global.ProjectVersion == "CamelTypeTest")
            {
                toolbtn_command.Enabled = false;
                toolbtn_config.Enabled = false;
                toolbtn_read.Enabled = false;
                toolbtn_readall.Enabled = false;
                toolbtn_DcuTest.Enabled = false;
            }
        }

        /// <summary>
        /// Looks only at direct children, so a site whose sub-sites contain meters still counts as
        /// having none.
        /// </summary>
        private bool HasMeterChild(XmlNode node)
        {
            if (node != null && node.HasChildNodes)
            {
                foreach (XmlNode tmp in node.ChildNodes)
                {
                    if (tmp.Name == "Meter") return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Clears the list and adds one row per Meter child of the site, reading the four fields
        /// from its child elements; a missing field shows as empty.
        /// </summary>
        protected virtual void FillListView(TreeNode node)
        {
            if (node == null || node.Tag == null) return;
            XmlNode curnode = (XmlNode)node.Tag;
            int metercnt = 0;
            string name = "";
            string serialno = "";
            string loweraddr = "";
            string upperaddr = "";

            listView1.Items.Clear();
            foreach (XmlNode tmpnode in curnode.ChildNodes)
            {
                if (tmpnode.Name == "Meter")
                {
                    name = ""; serialno = ""; loweraddr = ""; upperaddr = "";
                    foreach (XmlNode cldnode in tmpnode.ChildNodes)
                    {
                        if (cldnode.Name == "name")
                        {
                            name = cldnode.InnerText;
                        }
                        else if (cldnode.Name == "serialno")
                        {
                            serialno = cldnode.InnerText;
                        }
                        else if (cldnode.Name == "LowerAddr")
                        {
                            loweraddr = cldnode.InnerText;
                        }
                        else if (cldnode.Name == "UpperAddr")
                        {
                            upperaddr = cldnode.InnerText;
                        }
                    }
                    MeterClass mc = null;
                    // The connected meter's object is reused when its XML element is this one, so
                    // its connected flag and icon survive switching sites.
                    if (MeterConnList != null && MeterConnList.Count > 0 && MeterConnList[0].node == tmpnode)
                    {//是连接的电表
                        mc = MeterConnList[0].meter;
                    }
                    else
                    {
                        mc = GetMeterClass();
                        mc.onDelegateRec = new SmartSet.Common.Forms.DelegateRecv(RecvSubFormMessage);
                        mc.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState);
                        mc.name = name;
                        mc.serialno = serialno;
                        mc.LowerAddr = loweraddr;
                        mc.UpperAddr = upperaddr;
                    }
                    if (mc != null)
                    {
                        NewMeterItem(tmpnode, mc);
                    }
                    ++metercnt;
                }
            }
            // The count includes every Meter element seen. SetItemImage then sets each icon from
            // its meter's connected flag.
            ShowMeterCount(metercnt.ToString());
            SetItemImage();
        }

        /// <summary>
        /// Every combination except Mt_Amber with ms_IvoryHK gets a DeviceClass. For example,
        /// Mt_Amber with ms_Poplar still gets a DeviceClass.
        /// </summary>
        protected virtual MeterClass GetMeterClass()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber || Global.meterSubType != EN_MeterSubType.ms_IvoryHK)
            {
                return new SmartSet.Forms.Configure.DeviceClass(appconfig);
            }
            return new MeterClass(appconfig);
        }

        protected virtual void ShowMeterCount(string metercnt)
        {
            lab_meter.Text = SmartSet.Common.Lang.Get("Records") + ": " + metercnt;
        }

        /// <summary>
        /// New rows start with index 1, the disconnected icon. The Tag pairs the XML element with
        /// the meter object, which later handlers cast back.
        /// </summary>
        protected void NewMeterItem(XmlNode tmpnode, MeterClass meterclass)
        {
            ListViewItem newitem = new ListViewItem();
            ListObject listobject = new ListObject();
            listobject.node = tmpnode;
            listobject.meter = meterclass;
            newitem.ImageIndex = 1;
            newitem.Tag = listobject;
            listView1.Items.Add(newitem);
            SetListItem(newitem);
        }

        /// <summary>
        /// Fills the row columns in the header order: name, serial, lower address, upper address,
        /// and the serial read from the meter, whose column the designer gives a width of 0.
        /// </summary>
        protected virtual void SetListItem(ListViewItem item)
        {
            if (item == null || item.Tag == null) return;
            ListObject listobject = (ListObject)item.Tag;
            if (listobject.meter == null) return;
            MeterClass mc = (MeterClass)listobject.meter;
            item.SubItems.Clear();
            item.Text = mc.name;
            item.SubItems.Add(mc.serialno);
            item.SubItems.Add(mc.LowerAddr);
            item.SubItems.Add(mc.UpperAddr);
            item.SubItems.Add(mc.SerialInMeter);
        }

        /// <summary>
        /// Only a leaf tree node can be deleted. Its XML element must have no children at all,
        /// meters included. A node without a Tag is removed from the tree only, and the root, which
        /// has no parent, is never removed.
        /// </summary>
        private void DelSite()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                if (CurrentNode.Nodes.Count == 0)
                {
                    if (CurrentNode.Tag != null)
                    {
                        XmlNode node = (XmlNode)CurrentNode.Tag;
                        if (node.ChildNodes.Count == 0)
                        {
                            xmlconfig.RemoveNode(node);
                            RemoveCurrentNode();
                        }
                        else
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Please delete node children first!");
                        }
                    }
                    else
                    {
                        RemoveCurrentNode();
                    }
                }
                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Works on the list's selected row rather than CurrentItem. It removes the Meter element
        /// and the row, then clears the selection and the frame counter device selection.
        /// </summary>
        private void DelMeter()
        {
            if (CurrentNode != null && xmlconfig != null && listView1.SelectedItems.Count > 0 && CurrentNode.Tag != null)
            {
                ListViewItem item = listView1.SelectedItems[0];
                ListObject listobject = (ListObject)item.Tag;
                if (listobject.node != null)
                {
                    XmlNode node = listobject.node;
                    xmlconfig.RemoveNode(node);
                    listView1.Items.Remove(item);
                    CurrentItem = null;

                    Global.FillFrameCounterDeviceNo_CurrentSelect(null);
                    Toolbtnconfig();
                }
            }
        }

        private void RemoveCurrentNode()
        {
            if (CurrentNode.Parent != null)
            {
                CurrentNode.Parent.Nodes.Remove(CurrentNode);
            }
        }

        /// <summary>
        /// Label editing is switched on only for this edit; treeView1_AfterLabelEdit switches it
        /// off again.
        /// </summary>
        private void RenameSite()
        {
            treeView1.LabelEdit = true;
            CurrentNode.BeginEdit();
        }

        /// <summary>
        /// Opens the meter form in edit mode with the row's current values. On OK it writes the
        /// four fields to the XML element, the meter object and the row columns.
        /// </summary>
        protected virtual void EditMeter()
        {
            if (this.CurrentItem != null)
            {
                ListObject listobject = (ListObject)this.CurrentItem.Tag;
                if (listobject.node != null && listobject.meter != null)
                {
                    XmlNode node = listobject.node;
                    MeterClass mc = listobject.meter;
                    MeterForm editform = GetMeterForm(xmlconfig, node);
                    editform.OperateState = MeterForm.OpState.op_edit;

                    editform.MeterName = CurrentItem.Text;
                    editform.MeterSerialNumber = CurrentItem.SubItems[1].Text;
                    editform.LowerAddress = CurrentItem.SubItems[2].Text;
                    editform.UpperAddress = CurrentItem.SubItems[3].Text;

                    if (editform.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        string name = editform.MeterName;
                        string serialno = editform.MeterSerialNumber;
                        string loweraddr = editform.LowerAddress;
                        string upperaddr = editform.UpperAddress;
                        RenameNodeChild(node, name, serialno, loweraddr, upperaddr);
                        mc.name = name;
                        mc.serialno = serialno;
                        mc.LowerAddr = loweraddr;
                        mc.UpperAddr = upperaddr;
                        this.CurrentItem.SubItems.Clear();
                        this.CurrentItem.Text = name;
                        this.CurrentItem.SubItems.Add(serialno);
                        this.CurrentItem.SubItems.Add(loweraddr);
                        this.CurrentItem.SubItems.Add(upperaddr);
                    }
                }
            }
        }

        /// <summary>
        /// Factory hook so derived forms can supply another meter form.
        /// </summary>
        protected virtual MeterForm GetMeterForm(XMLConfig xmlconfig, XmlNode xmlnode)
        {
            return new SmartSet.Forms.Configure.MeterForm(xmlconfig, xmlnode);
        }

        /// <summary>
        /// Rewrites the four fields, creating any child element that is missing, so a meter saved
        /// with fewer fields gains them on edit.
        /// </summary>
        private void RenameNodeChild(XmlNode node, string name, string serialno, string loweraddr, string upperaddr)
        {
            if (xmlconfig != null && node != null)
            {
                XmlNode namenode = FindNode(node, "name");
                if (namenode == null)
                    namenode = xmlconfig.NewNode(node, "name");
                xmlconfig.WriteString(namenode, name);

                namenode = FindNode(node, "serialno");
                if (namenode == null)
                    namenode = xmlconfig.NewNode(node, "serialno");
                xmlconfig.WriteString(namenode, serialno);

                namenode = FindNode(node, "LowerAddr");
                if (namenode == null)
                    namenode = xmlconfig.NewNode(node, "LowerAddr");
                xmlconfig.WriteString(namenode, loweraddr);

                namenode = FindNode(node, "UpperAddr");
                if (namenode == null)
                    namenode = xmlconfig.NewNode(node, "UpperAddr");
                xmlconfig.WriteString(namenode, upperaddr);
            }
        }

        /// <summary>
        /// Returns the first direct child with the given name, or null.
        /// </summary>
        protected XmlNode FindNode(XmlNode node, string name)
        {
            if (node == null) return null;
            foreach (XmlNode fnode in node.ChildNodes)
            {
                if (fnode.Name == name)
                    return fnode;
            }
            return null;
        }

        /// <summary>
        /// Switches label editing off when the edited node is not the current node and is the
        /// tree's top visible node.
        /// </summary>
        private void treeView1_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Node != CurrentNode && e.Node == treeView1.TopNode)
                treeView1.LabelEdit = false;
        }

        /// <summary>
        /// A null label means the edit ended without a change, so nothing is written. A label that
        /// is empty or contains @ . , ! is rejected and the node goes back into edit mode; for
        /// example "Site.1" is refused and "Site 1" is saved.
        /// </summary>
        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (e.Label != null)
            {
                if (e.Label.Length > 0)
                {
                    if (e.Label.IndexOfAny(new char[] { '@', '.', ',', '!' }) == -1)
                    {
                        // Stop editing without canceling the label change.
                        e.Node.EndEdit(false);
                        // Only a node with an XML Tag gets its name attribute written.
                        if (e.Node.Tag != null && xmlconfig != null)
                        {
                            XmlNode node = (XmlNode)e.Node.Tag;
                            xmlconfig.WriteAttrib(node, "name", e.Label);
                        }
                    }
                    else
                    {
                        /* Cancel the label edit action and 
                           place the node in edit mode again. */
                        e.CancelEdit = true;
                        e.Node.BeginEdit();
                    }
                }
                else
                {
                    /* Cancel the label edit action and 
                       place the node in edit mode again. */
                    e.CancelEdit = true;
                    e.Node.BeginEdit();
                }
                treeView1.LabelEdit = false;
            }
        }

        private void DefaultSite()
        {
            if (CurrentNode != null && xmlconfig != null && CurrentNode.Tag != null)
            {
                XmlNode node = (XmlNode)CurrentNode.Tag;
                DefaultNode(node);
            }
        }

        /// <summary>
        /// Writes Default="0" through SetNoDefault starting from the root, then Default="1" on the
        /// chosen site. FillNode reads that flag to pick the initial CurrentNode.
        /// </summary>
        private void DefaultNode(XmlNode node)
        {
            if (xmlconfig != null)
            {
                SetNoDefault(xmlconfig.RootElement);
                xmlconfig.WriteAttrib(node, "Default", "1");
            }
        }

        /// <summary>
        /// Writes Default="0" on each Site child of the given node, then calls itself on every
        /// child of that site.
        /// </summary>
        private void SetNoDefault(XmlNode node)
        {
            if (node == null) return;
            foreach (XmlNode tmp in node.ChildNodes)
            {
                if (tmp.Name == "Site")
                {
                    xmlconfig.WriteAttrib(tmp, "Default", "0");
                    foreach (XmlNode subnode in tmp.ChildNodes)
                        SetNoDefault(subnode);
                }
            }
        }

        protected virtual void Menu_Config_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    ContainForm cf = null;

                    // Sent and received frames and progress are routed into the open ConfigForm
                    // through OnSendData, OnReceiveData and OnShowProgress. They are not unhooked when the dialog
                    // closes.
                    cf = new ConfigForm(((ListObject)CurrentItem.Tag).meter, dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                    if (cf != null)
                    {
                        OnShowProgress = new ShowPrgress(cf.RecvShowPrgress);
                        OnSendData = new CommunicationLog(cf.OnSendData);
                        OnReceiveData = new CommunicationLog(cf.OnReceiveData);
                        cf.MonitorLog = false;
                        cf.ShowDialog();
                        // The dialog may have read a new serial number from the meter, so the row
                        // and the XML are brought in line once it closes.
                        SynMeterno(CurrentItem);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// 对连接时读到的序列号和节点中的序列号不符时，同步序列号
        /// </summary>
        /// <param name="item"></param>
        protected virtual void SynMeterno(ListViewItem item)
        {
            // When the meter object's serial differs from column 1, the XML serialno element is
            // overwritten (created if missing) and the row redrawn. For example, a row showing 123
            // for a meter that reported 456 is saved as 456.
            if (item != null && item.Tag != null)
            {
                ListObject listobject = (ListObject)item.Tag;
                if (listobject.meter != null && listobject.meter.serialno != item.SubItems[1].Text)
                {
                    XmlNode node = listobject.node;
                    if (xmlconfig != null && node != null)
                    {
                        XmlNode namenode = FindNode(node, "serialno");
                        if (namenode == null)
                            namenode = xmlconfig.NewNode(node, "serialno");
                        xmlconfig.WriteString(namenode, listobject.meter.serialno);
                    }
                    SetListItem(item);
                }
            }
        }

        protected virtual void toolbtn_newsite_Click(object sender, EventArgs e)
        {
            NewSite();
        }

        protected virtual void toolbtn_renamesite_Click(object sender, EventArgs e)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                RenameSite();
            }
        }

        private void toolbtn_default_Click(object sender, EventArgs e)
        {
            DefaultSite();
        }

        protected virtual void toolbtn_del_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                return;
            DelSite();
        }

        protected virtual void toolbtn_newmeter_Click(object sender, EventArgs e)
        {
            NewMeter();
        }

        protected virtual void toolbtn_editmeter_Click(object sender, EventArgs e)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                EditMeter();
            }
        }

        /// <summary>
        /// The Read button opens the item-by-item read dialog through Menu_readall_Click, while the
        /// Read all button goes to Menu_readsetting_Click; the handler names are swapped relative
        /// to their captions.
        /// </summary>
        private void toolbtn_read_Click(object sender, EventArgs e)
        {
            Menu_readall_Click(sender, e);
        }

        private void toolbtn_config_Click(object sender, EventArgs e)
        {
            Menu_Config_Click(sender, e);
        }

        /// <summary>
        /// Opens the command dialog on the selected meter with the shared dlmsOper and log; it does
        /// not connect first.
        /// </summary>
        protected virtual void Menu_Command_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.Configure.MeterAllForm metereAllForm = null;

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                metereAllForm = new SmartSet.Forms.Configure.MeterAllForm(((ListObject)CurrentItem.Tag).meter, dlmsOper, _log);

                if (metereAllForm != null)
                {
                    metereAllForm.ShowDialog();
                }
            }

        }

        protected virtual void toolbtn_command_Click(object sender, EventArgs e)
        {
            Menu_Command_Click(sender, e);
        }

        private void Menu_newSite_Click(object sender, EventArgs e)
        {
            NewSite();
        }

        private void Menu_newMeter_Click(object sender, EventArgs e)
        {
            NewMeter();
        }

        protected virtual void Menu_Conn_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                Connectmeter(CurrentItem, "");
            }
            Toolbtnconfig();
        }

        /// <summary>
        /// Disconnects any other connected meter first. An already connected meter only gets its
        /// icons and status refreshed; otherwise the meter's stored keys are loaded and Connect
        /// runs. A DLMS-level rejection offers a key prompt, and any exception is shown in the
        /// status bar.
        /// </summary>
        protected virtual ConnectResult Connectmeter(ListViewItem item, string p)
        {
            ConnectResult connresult = ConnectResult.ConnectFailed;

            if (item != null && item.Tag != null)
            {
                ListObject listObject = (ListObject)item.Tag;
                if (listObject.meter == null || dlmsOper == null)
                    return ConnectResult.ConnectFailed;

                DisonnectPrevConnMeter(listObject);
                try
                {
                    connresult = listObject.meter.connected;
                    if (connresult != ConnectResult.ConnectOk)
                    {
                        PopulateMeterKeys(listObject.meter);
                        connresult = Connect(item);
                        if (connresult == ConnectResult.DlmsConnectFail)
                        {
                            RecvRejectAction(item);
                        }
                    }
                    else
                    {
                        SetItemImage();
                        RecvSubFormMessage(Const.S_ConnSucc);
                    }
                }
                catch (Exception e)
                {
                    RecvSubFormMessageState(e.Message, en_state.en_error);
                    return connresult;
                }
            }
            return connresult;
        }

        /// <summary>
        /// Asks for a key unless the security mechanism is the lowest level. For HLS the input
        /// length is limited to Global.MaxLength_HlsKey. The key entered is tried at once, and it
        /// is stored only if that connection succeeds.
        /// </summary>
        protected virtual void RecvRejectAction(ListViewItem item)
        {
            if (item != null && dlmsOper != null)
            {
                ListObject listObject = (ListObject)item.Tag;
                string MechName = Global.GetMechanismName();
                if (MechName.CompareTo(Const.S_LowestLevel) != 0)
                {
                    EnterKeyForm enterkeyForm = new EnterKeyForm();
                    if (MechName.CompareTo(Const.S_HighLevel) == 0)
                    {
                        enterkeyForm.Length = Global.MaxLength_HlsKey;
                    }
                    if (enterkeyForm.ShowDialog() == DialogResult.OK)
                    {
                        dlmsOper.GetClassDLMS.CurrentUsingKey = enterkeyForm.acskey;
                        if (Connect(item) == ConnectResult.ConnectOk)
                        {
                            SaveMeterKeyToDB(listObject.meter, MechName, enterkeyForm.acskey);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// LLS keys are stored as LLS keys. HLS keys are stored as the upgrade key for user level
        /// 3, with a result message, and as the unicast HLS key otherwise. Keys for any other
        /// mechanism are not stored.
        /// </summary>
        protected virtual void SaveMeterKeyToDB(MeterClass meterClass, string MechName, string acskey)
        {
            if (meterClass != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    DbAcsClass.SaveLLSKeyToDB(meterClass.serialno, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)//保存升级Key
                    {
                        if (DbAcsClass.SaveKeyToDB(meterClass.serialno, acskey, EN_KeyType.kt_UpgradeKey))
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Save upgrade key to database " + Const.S_Succ);
                        }
                        else
                        {
                            SmartSet.Common.Forms.DialogForm.Msg("Save upgrade key to database" + Const.S_Fail);
                        }
                    }
                    else
                    {
                        DbAcsClass.SaveKeyToDB(meterClass.serialno, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the key stored for this serial number into the DLMS object before connecting.
        /// </summary>
        protected virtual void PopulateMeterKeys(MeterClass meterClass)
        {
            if (dlmsOper != null)
                dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(meterClass.serialno);
        }

        /// <summary>
        /// Compares by reference, so reconnecting the meter already in slot 0 does not disconnect
        /// it.
        /// </summary>
        protected void DisonnectPrevConnMeter(ListObject listObject)
        {
            if (MeterConnList != null && MeterConnList.Count > 0)
            {
                ListObject preObj = MeterConnList[0];
                if (preObj.meter != null && preObj.meter != listObject.meter)
                {
                    Disonnectmeter(preObj);
                    preObj.meter.connected = ConnectResult.ConnectFailed;
                }
            }
        }

        /// <summary>
        /// Sets the client type and address, installs the HES key hooks, and runs the meter's
        /// connect. After a successful local connection it reads the meter type for the listed
        /// meter types and checks the serial number. The cursor is reset in every case, including
        /// errors.
        /// </summary>
        protected virtual ConnectResult Connect(ListViewItem item)
        {
            ConnectResult connresult = ConnectResult.ConnectFailed;

            if (item != null && item.Tag != null)
            {
                ListObject listObject = (ListObject)item.Tag;
                MeterClass m = listObject.meter;

                RecvSubFormMessage(Const.S_Conning);
                Cursor = Cursors.AppStarting;

                try
                {
                    PopulateMacAddrToBLLLayer();

                    // In online mode the DLMS layer calls ProjectGetMeterKeysFromHES during
                    // connect to fetch the keys.
                    if (Global.IsGetMeterKeysFromHes && Global.GetMeterKeysMode == EN_GetMeterKeysMode.Online)
                    {
                        dlmsOper.GetClassDLMS.GetMeterKeysFromHES = this.ProjectGetMeterKeysFromHES;
                    }
                    // In offline mode the encrypt key is taken from
                    // Global.A_SaveTransfer_WrapKey1. The two checks are independent.
                    if (Global.IsGetMeterKeysFromHes && Global.GetMeterKeysMode == EN_GetMeterKeysMode.Offline)
                    {
                        dlmsOper.GetClassDLMS.Aes256EncryptKey = Global.A_SaveTransfer_WrapKey1;
                    }
                    // The result is read back from the meter's connected flag rather than from a
                    // return value.
                    m.connect(dlmsOper);
                    connresult = m.connected;
                    Global._connected = connresult;
                    if (connresult == ConnectResult.ConnectOk)
                    {
                        SetConnMeter(listObject);
                        RecvSubFormMessage(Const.S_ConnSucc);
                        if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_Tallenor
                            || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            // The post-connect reads run only for local connections. Amber reads
                            // the calendar first, then every listed type reads the meter type, and
                            // Tallenor also reads its sub-type.
                            if ((EN_ConnectType)Global.connectType == EN_ConnectType.ct_Meter)
                            {
                                if (Global.metertype == EN_MeterType.Mt_Amber)
                                    listObject.meter.ReadMeterCalendar(dlmsOper);
                                listObject.meter.ReadMeterType(dlmsOper);
                                if (Global.metertype == EN_MeterType.Mt_Tallenor)
                                {
                                    PopulateTallenorType(listObject.meter);
                                }
                                CheckMeterNo(item);
                            }
                        }
                        SetItemImage();
                    }
                    else
                    {
                        // Appends the DLMS layer's error text so the status bar shows why the
                        // connection failed.
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception e)
                {
                    RecvSubFormMessageState(e.Message, en_state.en_error);
                    return connresult;
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
            return connresult;
        }

        /// <summary>
        /// Key hook called by the DLMS layer with the meter number. Dolphin fetches keys from the
        /// HES with a login token. Cetus02 asks the user through the customer's online form.
        /// "Camel" takes them from the licence data. Every non-empty key is set both as the key in
        /// use and as the default.
        /// </summary>
        public void ProjectGetMeterKeysFromHES(string MeterNo)
        {
            if (Global.IsDolphinVersion)
            {
                DolphinGetMeterKeys getMeterKeys = new DolphinGetMeterKeys();
                string token = getMeterKeys.LoginGetToken(Global.GetMeterkeys_HESAddress, Global.GetMeterkeys_UserName, Global.GetMeterkeys_UserPassword);
                SmartSet.Common.MeterKeysFromInterface Retmeterkeys = getMeterKeys.GetMeterKeys(Global.GetMeterkeys_HESAddress, MeterNo, token);
                if (!string.IsNullOrEmpty(Retmeterkeys.AKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = Retmeterkeys.AKey;
                    dlmsOper.GetClassDLMS.DefaultAKey = Retmeterkeys.AKey;
                }

                if (!string.IsNullOrEmpty(Retmeterkeys.EKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = Retmeterkeys.EKey;
                    dlmsOper.GetClassDLMS.DefaultEKey = Retmeterkeys.EKey;
                }

                if (!string.IsNullOrEmpty(Retmeterkeys.HLSKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingHlsKey = Retmeterkeys.HLSKey;
                    dlmsOper.GetClassDLMS.DefaultHlsKey = Retmeterkeys.HLSKey;
                }

                if (!string.IsNullOrEmpty(Retmeterkeys.MasterKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey = Retmeterkeys.MasterKey;
                    dlmsOper.GetClassDLMS.DefaultMasterKey = Retmeterkeys.MasterKey;
                }

            }
            else if (Global.IsCetus02Version)
            {

                AccessDB accessDb = AccessDB.GetInstance();
                string strSql = "select * from tb_TransportKey";
                DataSet ds = accessDb.GetDataSetBySQL(strSql, "tb_TransportKey");
                string WrapKey = "";
                switch (Global.CustomName)
                {
                    case "A":
                        WrapKey = Global.A_SaveTransfer_WrapKey2; break;
                    case "B":
                        WrapKey = Global.B_SaveTransfer_WrapKey2; break;
                    case "C":
                        WrapKey = Global.C_SaveTransfer_WrapKey2; break;
                    default:
                        WrapKey = ""; break;
                }
                // Same rebuild as in the menu handler. When the table is empty, the dictionary is
                // left empty and the transport key form opens before the online form.
                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    DataTable tranTable = ds.Tables[0];
                    Global.Keylable_TransportKey_dic = new Dictionary<string, string>();
                    foreach (DataRow row in tranTable.Rows)
                    {
                        Global.Keylable_TransportKey_dic.Add(row[1].ToString(), EncryptAlgorithm.RFC3394_UnwrapKey(row[2].ToString(), WrapKey));
                    }
                }
                else
                {
                    MessageBox.Show("You need to get Transport Key at first.\nBecause it has not stored Transport Key in SmartSet currently.", "About Transport Key", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    Global.Keylable_TransportKey_dic = new Dictionary<string, string>();
                    var cft = new Tools.GetMeterKeys.Cetus02GetTransportKeyForm();
                    cft.lbKeyLabel.Text = "      KeyLabel:";
                    cft.ShowDialog();
                }

                SmartSet.Common.MeterKeysFromInterface MeterKeys = new SmartSet.Common.MeterKeysFromInterface();
                DialogResult diaResult = DialogResult.No;
                if (Global.CustomName == "A")
                {
                    SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_A_Meldatia_OnLine_Form cfs = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_A_Meldatia_OnLine_Form();
                    cfs.MeterNo = MeterNo;
                    // The client address of the logged-in user selects the RoleId string sent by
                    // the form. Addresses not listed leave RoleId unset.
                    switch (Global.userman.clientMacAddr)
                    {
                        case "6":
                            cfs.RoleId = "mm";
                            break;
                        case "7":
                            cfs.RoleId = "cf";
                            break;
                        case "5":
                            cfs.RoleId = "mi";
                            break;
                        default: break;
                    }
                    diaResult = cfs.ShowDialog();
                    MeterKeys = cfs.meterkeys;
                }
                else if (Global.CustomName == "B")
                {
                    SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_B_Lantano_OnLine_Form cfs = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_B_Lantano_OnLine_Form();
                    cfs.MeterNo = MeterNo;
                    switch (Global.userman.clientMacAddr)
                    {
                        case "6":
                            cfs.RoleId = "006";
                            break;
                        case "7":
                            cfs.RoleId = "007";
                            break;
                        case "5":
                            cfs.RoleId = "005";
                            break;
                        case "1":
                            cfs.RoleId = "001";
                            break;
                        case "2":
                            cfs.RoleId = "002";
                            break;
                        default: break;
                    }
                    diaResult = cfs.ShowDialog();
                    MeterKeys = cfs.meterkeys;
                }
                else if (Global.CustomName == "C")
                {
                    SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_C_Brimetro_OnLine_Form cfs = new SmartSet.Tools.GetMeterKeys.Cetus02GetHesKey_C_Brimetro_OnLine_Form();
                    cfs.MeterNo = MeterNo;
                    switch (Global.userman.clientMacAddr)
                    {
                        case "6":
                            cfs.RoleId = "MA";
                            break;
                        case "7":
                            cfs.RoleId = "CC";
                            break;
                        case "5":
                            cfs.RoleId = "IC";
                            break;
                        default: break;
                    }
                    diaResult = cfs.ShowDialog();
                    MeterKeys = cfs.meterkeys;
                }
                if (MeterKeys == null)
                {
                    MeterKeys = new SmartSet.Common.MeterKeysFromInterface();
                }
                // The A, E and HLS keys are all required, while the master key is optional. If any
                // required key is missing, nothing is applied, and unless the dialog returned Yes
                // the encrypt key is set to the literal "FAIL".
                if (string.IsNullOrEmpty(MeterKeys.AKey) || string.IsNullOrEmpty(MeterKeys.EKey) || string.IsNullOrEmpty(MeterKeys.HLSKey))
                {
                    if (diaResult != DialogResult.Yes)
                    {
                        dlmsOper.GetClassDLMS.Aes256EncryptKey = "FAIL";
                    }

                    return;
                }

                if (!string.IsNullOrEmpty(MeterKeys.AKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = MeterKeys.AKey;
                    dlmsOper.GetClassDLMS.DefaultAKey = MeterKeys.AKey;
                }

                if (!string.IsNullOrEmpty(MeterKeys.EKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = MeterKeys.EKey;
                    dlmsOper.GetClassDLMS.DefaultEKey = MeterKeys.EKey;
                }

                if (!string.IsNullOrEmpty(MeterKeys.HLSKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingHlsKey = MeterKeys.HLSKey;
                    dlmsOper.GetClassDLMS.DefaultHlsKey = MeterKeys.HLSKey;
                }

                if (!string.IsNullOrEmpty(MeterKeys.MasterKey))
                {
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey = MeterKeys.MasterKey;
                    dlmsOper.GetClassDLMS.DefaultMasterKey = MeterKeys.MasterKey;
                }
            }
            else if (Global.ProjectVersion == "Camel")
            {
                if (Global.CamelLicInfo != null)
                {
                    foreach (var meterinfo in Global.CamelLicInfo.MeterInfoList)
                    {
                        // Compares the last 8 characters of each licensed meter number with
                        // MeterNo as given and with its octet-string form. A licensed number
                        // shorter than 8 characters makes Substring throw. There is no break, so
                        // when several entries match, the keys of the last one win.
                        if (meterinfo.MeterNo.Substring(meterinfo.MeterNo.Length - 8, 8) == MeterNo || meterinfo.MeterNo.Substring(meterinfo.MeterNo.Length - 8, 8) == UsefulFunction.StringToOctetString(MeterNo))
                        {
                            if (!string.IsNullOrEmpty(meterinfo.MeterKeys.AKey))
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = meterinfo.MeterKeys.AKey;
                                dlmsOper.GetClassDLMS.DefaultAKey = meterinfo.MeterKeys.AKey;
                            }
                            if (!string.IsNullOrEmpty(meterinfo.MeterKeys.Ekey))
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = meterinfo.MeterKeys.Ekey;
                                dlmsOper.GetClassDLMS.DefaultEKey = meterinfo.MeterKeys.Ekey;
                            }
                            if (!string.IsNullOrEmpty(meterinfo.MeterKeys.HLSKey))
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingHlsKey = meterinfo.MeterKeys.HLSKey;
                                dlmsOper.GetClassDLMS.DefaultHlsKey = meterinfo.MeterKeys.HLSKey;
                            }
                            if (!string.IsNullOrEmpty(meterinfo.MeterKeys.KEK))
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey = meterinfo.MeterKeys.KEK;
                                dlmsOper.GetClassDLMS.DefaultMasterKey = meterinfo.MeterKeys.KEK;
                            }
                            if (!string.IsNullOrEmpty(meterinfo.MeterKeys.LLSKey))
                            {
                                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingLlsKey = meterinfo.MeterKeys.LLSKey;
                                dlmsOper.GetClassDLMS.DefaultLlsKey = meterinfo.MeterKeys.LLSKey;
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Reads attribute 2 of the OBIS object 1.0.0.2.4.255 as an integer. Value 3 clears issp,
        /// while 1 and any other value set it. A failed read or conversion leaves issp unchanged.
        /// </summary>
        private void PopulateTallenorType(MeterClass meter)
        {
            try
            {
                int type = Convert.ToInt32(Global.GetOBISValue(dlmsOper, "1.0.0.2.4.255", "1", 2));
                switch (type)
                {
                    case 1:
                        {
                            meter.issp = true;
                            break;
                        }
                    case 3:
                        {
                            meter.issp = false;
                            break;
                        }
                    default:
                        {
                            meter.issp = true;
                            break;
                        }
                }
            }
            catch
            {
                ;
            }
        }

        /// <summary>
        /// Takes the client type from the logged-in user's level and the public address from Global
        /// before each connect.
        /// </summary>
        private void PopulateMacAddrToBLLLayer()
        {
            if (dlmsOper != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress();
            }
        }

        /// <summary>
        /// Used after connecting. If the meter reports a serial different from the stored one and
        /// the user agrees, the meter object adopts it, and SynMeterno then writes it to the XML
        /// and the row.
        /// </summary>
        protected virtual void CheckMeterNo(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                ListObject listObject = (ListObject)item.Tag;
                if (listObject.meter != null)
                {
                    if (listObject.meter.IsSrDiffer())
                    {
                        if (Global.GetAnswered(Const.S_Warn, Const.S_MeterSerialDiff, "Yes", "No"))
                        {
                            listObject.meter.SynMeterNo();
                            SynMeterno(item);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads the serial from the meter and returns true only when it differs after trimming and
        /// the user agrees to change it. For example, " 123" and "123" count as equal. It changes
        /// nothing itself.
        /// </summary>
        private bool CheckMeterNo(ListObject listObject)
        {
            if (listObject.meter != null)
            {
                string preMeterNo = listObject.meter.serialno;
                if (listObject.meter.ReadMeterNo(dlmsOper, true))
                {
                    if (preMeterNo.Trim() != listObject.meter.serialno.Trim())
                    {
                        if (Global.GetAnswered(Const.S_Warn, Const.S_MeterSerialDiff, "Yes", "No"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// MeterConnList never holds more than one entry: index 0 is the connected meter. A
        /// different previous meter is marked ConnectFailed before being replaced.
        /// </summary>
        protected void SetConnMeter(ListObject listObject)
        {
            if (MeterConnList != null)
            {
                if (MeterConnList.Count > 0)
                {
                    ListObject tmp = MeterConnList[0];
                    // An entry with a null meter is left in place, and listObject is not stored.
                    if (tmp.meter != null)
                    {
                        if (tmp.meter != listObject.meter)
                        {
                            tmp.meter.connected = ConnectResult.ConnectFailed;
                        }
                        tmp = listObject;
                        MeterConnList[0] = tmp;
                    }
                }
                else
                {
                    MeterConnList.Add(listObject);
                }
            }
        }

        /// <summary>
        /// Frame callback from the DLMS layer for sent data. It logs, advances the dialog's
        /// progress and forwards the frame. Exceptions are only logged so they never propagate back
        /// into the DLMS layer.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);

                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                if (OnSendData != null)
                {
                    OnSendData(cmdData);
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Same as RecvSendData for received frames, and it also saves the frame counter after
        /// every received frame.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
                if (OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }

                Global.SaveFrameCounter(dlmsOper);
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Unlike the two frame callbacks, it writes to the log only while the log button is
        /// visible, which ViewLogBtnVisible turns off for licensed builds.
        /// </summary>
        protected void AddLog(string cmdData)
        {
            try
            {
                if (this.toolbtn_Protocal.Visible)
                {
                    _log.WriteLog( cmdData);
                }
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Reads the COM port number from the INI file, defaulting to 1.
        /// </summary>
        private int GetComport()
        {
            IniFile config_ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return config_ini.ReadInteger("ComPortParams", "ComPortNumber", 1);
            }
            finally
            {
                config_ini = null;
            }
        }

        /// <summary>
        /// Marks the row whose trimmed serial equals meterno as connected or disconnected and marks
        /// every other row disconnected, saving the frame counter once per row.
        /// </summary>
        private void SetItemImage(string meterno, bool isconn)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.SubItems[1].Text.Trim() == meterno)
                {
                    if (isconn)
                        item.ImageIndex = img_conn;
                    else
                        item.ImageIndex = img_disconn;
                }
                else
                {
                    item.ImageIndex = img_disconn;
                }
                Global.SaveFrameCounter(dlmsOper);
            }
        }

        /// <summary>
        /// Redraws every row's icon from its meter's connected flag and saves the frame counter
        /// once per meter row. This only ever sets Global._connected to ConnectOk; ConnectFailed is set by
        /// the disconnect paths.
        /// </summary>
        protected virtual void SetItemImage()
        {
            foreach (ListViewItem item in listView1.Items)
            {
                ListObject listObject = (ListObject)item.Tag;
                if (listObject.node != null && listObject.meter != null)
                {
                    MeterClass m = listObject.meter;
                    if (m != null && m.connected == ConnectResult.ConnectOk)
                    {
                        item.ImageIndex = img_conn;
                        Global._connected = ConnectResult.ConnectOk;
                    }
                    else
                    {
                        item.ImageIndex = img_disconn;
                    }
                    Global.SaveFrameCounter(dlmsOper);
                }
            }
            Toolbtnconfig();
        }

        /// <summary>
        /// Disconnects the selected meter; Toolbtnconfig runs through the SetItemImage call inside
        /// Disonnectmeter.
        /// </summary>
        protected virtual void Menu_Disconn_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                Disonnectmeter((ListObject)CurrentItem.Tag);
            }
        }

        /// <summary>
        /// Acts only on a connected meter. It closes the DLMS link, with the release request when
        /// Global.IsNeedDlmsDisconnect is set, marks the meter and Global as disconnected and
        /// empties the connected list. An exception is only logged, and icons are refreshed either
        /// way.
        /// </summary>
        protected virtual void Disonnectmeter(ListObject listObject)
        {
            if (listObject.meter == null) return;
            if (listObject.meter.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessage(Const.S_Disconn);
                Cursor = Cursors.WaitCursor;
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    listObject.meter.connected = ConnectResult.ConnectFailed;
                    RecvSubFormMessage(Const.S_DisconnSucc);
                    Global._connected = ConnectResult.ConnectFailed;
                    ClearConnList();
                }
                catch (Exception ex)
                {
                    Utils.LoggingService.Error(ex.Message);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
                SetItemImage();
            }
        }
        protected virtual void ClearConnList()
        {
            if (MeterConnList != null)
                MeterConnList.Clear();
        }
        /// <summary>
        /// Alternative path through the meter's own DisConnect. It changes Global._connected only
        /// on success and touches neither the meter's flag nor MeterConnList.
        /// </summary>
        protected void Disonnectmeter(MeterClass meter)
        {
            if (meter == null) return;
            if (meter.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessage("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        RecvSubFormMessage("Disconnect OK");
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Cancelling the confirmation keeps the form open. Otherwise connected meters are
        /// disconnected and Global.Rename_HideSmartSetDB runs before the window closes.
        /// </summary>
        private void MainFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            //退出前提示
            if (!Global.GetAnswered(Const.S_Warn, SmartSet.Common.Lang.Get("Are you sure to exit?"), "Yes", "No"))
            {
                e.Cancel = true;
                return;
            }
            DisconnAllMeter(); // disconnect all connected meters
            Global.Rename_HideSmartSetDB(true);
        }

        /// <summary>
        /// Visits only the rows of the site currently shown, calling Disonnectmeter for each meter
        /// flagged as connected.
        /// </summary>
        protected virtual void DisconnAllMeter()
        {
            //断开所有连接的表
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Tag != null)
                {
                    MeterClass m = ((ListObject)item.Tag).meter;
                    if (m != null && m.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter((ListObject)item.Tag);
                    }
                }
            }
        }

        /// <summary>
        /// Called by the HHU collect form. It adds a Meter element under the current site with the
        /// name "NewMeter" and address values "0" and "1", unless the serial already exists
        /// anywhere in the tree, then refreshes the list.
        /// </summary>
        public EN_HHUCollect AddHHUMeter(string meterno)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                if (!ExistMeter(meterno))
                {
                    XmlNode curnode = (XmlNode)CurrentNode.Tag;
                    if (curnode != null)
                    {
                        XmlNode newnode = xmlconfig.NewNode(curnode, "Meter");
                        XmlNode namenode = xmlconfig.NewNode(newnode, "name");
                        xmlconfig.WriteString(namenode, "NewMeter");
                        XmlNode serialnode = xmlconfig.NewNode(newnode, "serialno");
                        xmlconfig.WriteString(serialnode, meterno);
                        XmlNode loweraddrnode = xmlconfig.NewNode(newnode, "LowerAddr");
                        xmlconfig.WriteString(loweraddrnode, "0");
                        XmlNode upperaddrnode = xmlconfig.NewNode(newnode, "UpperAddr");
                        xmlconfig.WriteString(upperaddrnode, "1");
                        SelectCurrentNode();
                        return EN_HHUCollect.EN_AddSucc;
                    }
                    return EN_HHUCollect.EN_AddFail;
                }
                return EN_HHUCollect.EN_Exist;
            }
            return EN_HHUCollect.EN_AddFail;
        }

        /// <summary>
        /// Searches every top-level element of the XML; returns false when no config is loaded.
        /// </summary>
        public bool ExistMeter(string meterno)
        {
            if (xmlconfig == null) return false;
            foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
            {
                if (ExistMeter(node, meterno)) return true;
            }
            return false;
        }

        /// <summary>
        /// Meter elements match on exact serialno text, without trimming. Site elements are
        /// searched recursively, and any other element never matches.
        /// </summary>
        public bool ExistMeter(XmlNode node, string meterno)
        {
            if (node.Name == "Meter")
            {
                foreach (XmlNode cldnode in node.ChildNodes)
                {
                    if (cldnode.Name == "serialno" && cldnode.InnerText == meterno)
                        return true;
                }
            }
            else if (node.Name == "Site")
            {
                XmlNodeList childnodes = xmlconfig.GetChildNodes(node);
                if (childnodes != null)
                {
                    foreach (XmlNode childnode in childnodes)
                    {
                        if (ExistMeter(childnode, meterno)) return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the read dialog on the selected meter and routes frame logging and progress into
        /// it. It does not connect first.
        /// </summary>
        protected virtual void Menu_readall_Click(object sender, EventArgs e)
        {
            MeterRead meterReadform = null;

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                meterReadform = new MeterRead(((ListObject)CurrentItem.Tag).meter, dlmsOper, appconfig);
                if (meterReadform != null)
                {
                    OnShowProgress = new ShowPrgress(meterReadform.RecvShowPrgress);
                    OnSendData = new CommunicationLog(meterReadform.OnSendData);
                    OnReceiveData = new CommunicationLog(meterReadform.OnReceiveData);
                    meterReadform.MonitorLog = false;
                    meterReadform.ShowDialog();
                    SynMeterno(CurrentItem);
                }
            }
        }

        /// <summary>
        /// After confirmation it connects unless the row shows the HHU icon, locks the window and
        /// reads every setting with progress reported to the status bar. The finally block unlocks
        /// the window and hides the progress bar even after an error.
        /// </summary>
        protected virtual void Menu_readsetting_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to read all items?", "Yes", "No"))
                return;

            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (CurrentItem.ImageIndex != img_hhu && Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    SmartSet.Common.Forms.DialogForm.Msg(Const.S_ConnFail);
                    return;
                }
                Cursor = Cursors.WaitCursor;
                SetControlEnable(false);
                try
                {
                    if (((ListObject)CurrentItem.Tag).meter != null)
                    {
                        ((ListObject)CurrentItem.Tag).meter.onDelegateProgress = new SmartSet.Common.Forms.DelegateProgress(this.RecvSubFormProgress);
                        ((ListObject)CurrentItem.Tag).meter.ReadSetting(dlmsOper, pcconfigmanager);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                finally
                {
                    Cursor = Cursors.Default;
                    SetControlEnable(true);
                    RecvSubFormProgress(0);
                }
            }
        }

        /// <summary>
        /// Locks or unlocks every control the user could use to start another operation during a
        /// long synchronous read.
        /// </summary>
        protected virtual void SetControlEnable(bool val)
        {
            treeView1.Enabled = val;
            listView1.Enabled = val;
            cms_ListView.Enabled = val;
            Mainmenu.Enabled = val;
            toolStrip1.Enabled = val;
        }

        protected void RecvSubFormMessage(string message)
        {
            RecvSubFormMessageState(message, en_state.en_normal);
        }


        /// <summary>
        /// Calls from worker threads are marshalled with Invoke. On the UI thread, DoEvents lets
        /// the status bar repaint while a long synchronous operation is running.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(
                    (MethodInvoker)delegate { ShowStatusMessage(message, state); });
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Errors are shown bold red, warnings bold blue, and every other state in regular black.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    {
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0F, System.Drawing.FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    }
                case en_state.en_warning:
                    {
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0F, System.Drawing.FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    }
                default:
                    {
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.0F);
                        sl_text.ForeColor = System.Drawing.Color.Black;
                        break;
                    }
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// Same styling as the status text plus en_tip in bold green, applied to the middle label.
        /// </summary>
        protected void ShowMiddleText(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    {
                        sl_Middle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0F, System.Drawing.FontStyle.Bold);
                        sl_Middle.ForeColor = System.Drawing.Color.Red;
                        break;
                    }
                case en_state.en_warning:
                    {
                        sl_Middle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0F, System.Drawing.FontStyle.Bold);
                        sl_Middle.ForeColor = System.Drawing.Color.Blue;
                        break;
                    }
                case en_state.en_tip:
                    {
                        sl_Middle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0F, System.Drawing.FontStyle.Bold);
                        sl_Middle.ForeColor = System.Drawing.Color.Green;
                        break;
                    }
                default:
                    {
                        sl_Middle.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.0F);
                        sl_Middle.ForeColor = System.Drawing.Color.Black;
                        break;
                    }
            }
            sl_Middle.Text = message;
        }

        protected void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke((MethodInvoker)delegate { ProgressPos(val); });
            }
            else
            {
                ProgressPos(val);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// A value of 0 fills the bar and hides it. Otherwise the bar restarts from Minimum once it
        /// is full and then advances by val, so it cycles without a known total. With the default
        /// range 0 to 100, a bar at 98 reaches 100 after an increment of 5, and the next call
        /// restarts it at 0 and adds 5.
        /// </summary>
        private void ProgressPos(int val)
        {
            if (val == 0)
            {
                sb_rgbar.Value = sb_rgbar.Maximum;
                sb_rgbar.Visible = false;
            }
            else
            {
                sb_rgbar.Visible = true;
                if (sb_rgbar.Value == sb_rgbar.Maximum) sb_rgbar.Value = sb_rgbar.Minimum;
                sb_rgbar.Increment(val);
            }
        }

        /// <summary>
        /// Opens the history form for the selected meter with the shared connection.
        /// </summary>
        protected virtual void Menu_Histry_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                HistoryForm histryform = new HistoryForm(((ListObject)CurrentItem.Tag).meter, dlmsOper, appconfig);
                histryform.ShowDialog();
            }
        }

        #region 连接电表状态
        /// <summary>
        /// Callback from the meter form. Every row whose meter serial equals meterno is flagged as
        /// connected, and icons are refreshed once per match.
        /// </summary>
        protected void RecvConnMeter(string meterno)
        {
            foreach (ListViewItem item in listView1.Items)
            {
                ListObject listObject = (ListObject)item.Tag;
                if (listObject.node != null && listObject.meter != null)
                {
                    MeterClass m = listObject.meter;
                    if (m != null && m.serialno == meterno)
                    {
                        m.connected = ConnectResult.ConnectOk;
                        SetItemImage();
                    }
                }
            }
        }
        #endregion

        #region 手持机菜单
        private void tool_collecthhu_Click(object sender, EventArgs e)
        {

            // Passes this form so the collect dialog can call AddHHUMeter; SelectCurrentNode
            // afterwards shows any meters it added.
            CollectHHUForm collectform = new CollectHHUForm(dataexchange, this);
            collectform.ShowDialog();
            SelectCurrentNode();
        }

        private void tool_confighhu_Click(object sender, EventArgs e)
        {
            DownloadReadToHHUForm configform = GetConfigureHHUForm();
            if (configform != null)
            {
                configform.ShowDialog();
            }
        }

        /// <summary>
        /// Factory hook so derived forms can supply another HHU configuration dialog.
        /// </summary>
        protected virtual DownloadReadToHHUForm GetConfigureHHUForm()
        {
            return new DownloadReadToHHUForm(appconfig, pcconfigmanager, dataexchange);
        }
        #endregion

        private void toolbtn_conn_Click(object sender, EventArgs e)
        {
            Menu_Conn_Click(sender, e);
        }

        private void toolbtn_disconn_Click(object sender, EventArgs e)
        {
            Menu_Disconn_Click(sender, e);
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem_Click(sender, e);
        }

        private void SubMenu_User_Click(object sender, EventArgs e)
        {
            UserManForm userform = GetUserManForm();
            if (userform != null)
            {
                userform.ShowDialog();
            }
            ShowUserInf();
        }

        /// <summary>
        /// 3100 matches the Tag of the User menu item; GetGroupManForm passes the Group item's
        /// 3200.
        /// </summary>
        protected virtual UserManForm GetUserManForm()
        {
            return new UserManForm(3100);
        }

        /// <summary>
        /// The Read all button runs the confirmed read of every setting; see the note at
        /// toolbtn_read_Click.
        /// </summary>
        private void toolbtn_readall_Click(object sender, EventArgs e)
        {
            Menu_readsetting_Click(sender, e);
        }

        /// <summary>
        /// Project versions containing "Leo" get the alternative about form.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form f = new SmartSet.Forms.AboutForm();
            if (Global.ProjectVersion.Contains("Leo"))
            {
                f = new SmartSet.Forms.AboutMapleForm();
            }
            f.ShowDialog();
        }

        private void toolbtn_about_Click(object sender, EventArgs e)
        {
            aboutToolStripMenuItem_Click(sender, e);
        }

        private void SubMenu_Group_Click(object sender, EventArgs e)
        {//group
            UserManForm form = GetGroupManForm();
            if (form != null)
            {
                form.ShowDialog();
            }
        }
        protected virtual UserManForm GetGroupManForm()
        {
            return new UserManForm(3200);
        }

        /// <summary>
        /// The form is hidden during login. On OK it disconnects all meters, reloads the INI
        /// parameters and then the default keys in that order, and rebuilds the list for the
        /// current node. Cancelling the login exits the process with code 0.
        /// </summary>
        private void changeuserToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, Const.S_SureChangeUser, Const.S_Yes, Const.S_No))
                return;
            this.Hide();
            LoginForm f = new LoginForm();
            f.IsChangeUser = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
                DisconnAllMeter();
                ShowUserInf();
                CommandFuncVisible();
                GetParameters();
                PopulateDefaultKeys();

                RecvSubFormMessage("");
                treeView1_NodeMouseClick(sender, new TreeNodeMouseClickEventArgs(CurrentNode, MouseButtons.Left, 1, 0, 0));
                InitMainShow_ChangeUser();

                this.Show();
                this.BringToFront();
            }
            else
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// Empty hook that derived forms override to refresh their own parts after a user change.
        /// </summary>
        protected virtual void InitMainShow_ChangeUser()
        {
            ;
        }

        private void SubMenu_History_Click(object sender, EventArgs e)
        {
            ShowQueryForm();
        }

        /// <summary>
        /// Mt_TuNa meters get their own history form; every other type uses the generic one.
        /// </summary>
        protected virtual void ShowQueryForm()
        {
            QueryHistoryForm queryForm = null;
            if (Global.metertype == EN_MeterType.Mt_TuNa)
            {
                queryForm = new TunaHistoryForm(dlmsOper, appconfig);
            }
            else
            {
                queryForm = new QueryHistoryForm(dlmsOper, appconfig);
            }

            if (queryForm != null)
            {
                queryForm.ShowDialog();
            }
        }

        /// <summary>
        /// Amber Poplar meters get their own options form. When the options ask for a reload, all
        /// meters are disconnected and the menu visibility is recomputed.
        /// </summary>
        protected virtual void Menu_Setting_Click(object sender, EventArgs e)
        {
            OptionNewForm optform = new SmartSet.Forms.OptionNewForm(dlmsOper);
            if (Global.metertype == EN_MeterType.Mt_Amber && Global.meterSubType == EN_MeterSubType.ms_Poplar)
            {
                optform = new PoplarOptionForm(dlmsOper);
            }

            if (optform.ShowDialog() == DialogResult.OK && optform.bReLoad)
            {
                DisconnAllMeter();
                CommandFuncVisible();
            }
        }

        /// <summary>
        /// Batch setting shows only for Mt_DiB. For Mt_Amber, user level above 0 shows Configure,
        /// Command and Users, and above 1 the key-to-device items. The India and HK types show
        /// Configure and the key items from level 2 up, and Read all only for local connections.
        /// The Poplar sub-type finally hides the HHU menu and the bulk read entries.
        /// </summary>
        protected virtual void CommandFuncVisible()
        {
            tsmi_BatchSetting.Visible = (Global.metertype == EN_MeterType.Mt_DiB);
            Menu_sep3.Visible = (Global.metertype == EN_MeterType.Mt_DiB);

            if (Global.metertype == EN_MeterType.Mt_Amber)
            {
                toolbtn_config.Visible = Global.userman.UserLevel > 0;
                toolbtn_command.Visible = Global.userman.UserLevel > 0;

                MenuItem_UserMan.Visible = Global.userman.UserLevel > 0;
                MenuItem_Options.Visible = true;
                SubMenu_MeterPs.Visible = false;

                tsmi_SetDcuKey_ToDCU.Visible = Global.userman.UserLevel > 1;
                tsmi_SetMeterKey_ToMeter.Visible = Global.userman.UserLevel > 1;

                Menu_Config.Enabled = toolbtn_config.Visible;
                Menu_Command.Enabled = toolbtn_command.Visible;
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber
                || Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_DoryHK
                || Global.metertype == EN_MeterType.Mt_IvoryHK)
            {
                bool visible = Global.userman.UserLevel > 1;
                toolbtn_config.Visible = visible;
                Menu_Config.Visible = visible;
                toolbtn_command.Visible = visible && (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK);
                Menu_Command.Visible = visible;
                MenuItem_UserMan.Visible = Global.userman.UserLevel > 0;
                MenuItem_Options.Visible = true;
                SubMenu_MeterPs.Visible = false;

                tsmi_SetDcuKey_ToDCU.Visible = visible;
                tsmi_SetMeterKey_ToMeter.Visible = visible;

                bool visible1 = Global.connectType == EN_ConnectType.ct_Meter &&
                                   (Global.metertype == EN_MeterType.Mt_Amber
                                   || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK
                                   || (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Ivory));

                toolbtn_readall.Visible = visible1;
                Menu_readsetting.Visible = visible1;
                Menu_ReadConfiguration.Visible = Global.connectType == EN_ConnectType.ct_Meter && Global.metertype == EN_MeterType.Mt_DiB;
            }


            if (Global.metertype == EN_MeterType.Mt_Amber && Global.meterSubType == EN_MeterSubType.ms_Poplar)
            {
                tool_hhu.Visible = false;
                Menu_readsetting.Visible = false;
                toolbtn_readall.Visible = false;
                Menu_ReadConfiguration.Visible = false;
            }


        }

        protected void Menu_MeterPs_Click(object sender, EventArgs e)
        {
            SetDeviceKeyToDevice(EN_DeviceType.dt_Meter);
        }

        /// <summary>
        /// For dt_Meter the plain meter key form always opens, and the later branches are reached
        /// only for other device types. There the form is chosen by build variant, then by user
        /// level: Cetus02 at level 2 gets its own form, and level 3 gets the upgrade key form.
        /// Nothing opens without a logged-in user.
        /// </summary>
        protected virtual void SetDeviceKeyToDevice(EN_DeviceType deviceType)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                SmartSet.Forms.Configure.MeterPsForm psForm = null;
                if (Global.userman != null)
                {
                    if (deviceType == EN_DeviceType.dt_Meter)
                    {
                        psForm = new SmartSet.Forms.Configure.MeterPsForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter, deviceType);
                    }
                    else if (Global.IsIvoryVersion)
                    {
                        psForm = new SmartSet.Forms.Configure.MeterPsIvoryForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
                    }
                    else if (Global.IsIvyVersion || Global.IsRoseVersion)
                    {
                        psForm = new SmartSet.Forms.Configure.MeterPsIvyForm(dlmsOper, ((DeviceClass)CurrentItem.Tag));
                    }
                    else if (Global.IsBeryl06Version)
                    {
                        psForm = new SmartSet.Forms.Configure.MeterPsBeryl06Form(dlmsOper, ((DeviceClass)CurrentItem.Tag));
                    }
                    else if (Global.userman.UserLevel == 2)
                    {
                        if (Global.IsCetus02Version)
                        {
                            psForm = new SmartSet.Forms.Configure.MeterPs32Form(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
                        }
                        else
                        {
                            psForm = new SmartSet.Forms.Configure.MeterPsForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
                        }
                    }
                    else if (Global.userman.UserLevel == 3)
                    {
                        psForm = new SmartSet.Forms.Configure.UpgradeKeyForm(dlmsOper, ((ListObject)CurrentItem.Tag).meter);
                    }

                    if (psForm != null)
                    {
                        psForm.ShowDialog();
                    }
                }
            }
        }

        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Shows the no-move cursor while a row is dragged; nothing handles a drop.
            Cursor.Current = System.Windows.Forms.Cursors.NoMove2D;
        }

        private void listView1_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            e.UseDefaultCursors = false;
            Cursor.Current = System.Windows.Forms.Cursors.NoMove2D;
        }

        /// <summary>
        /// Same refresh as a left click in treeView1_NodeMouseClick, but it also runs during
        /// bReadAll and when selection changes from the keyboard.
        /// </summary>
        protected virtual void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            CurrentNode = e.Node;

            CurrentItem = null;
            lab_site.Text = "Site: " + CurrentNode.Text;
            FillListView(CurrentNode);
            Toolbtnconfig();
        }

        private void toolbtn_Protocal_Click(object sender, EventArgs e)
        {
            // Shows the session log in a resizable dialog.
            CommLogForm form = new CommLogForm(_log);
            form.FormBorderStyle= FormBorderStyle.Sizable;
            form.ShowDialog();
        }
        #endregion

        /// <summary>
        /// Empty body, so the hidden Get devices button does nothing unless a derived form
        /// overrides it.
        /// </summary>
        protected virtual void toolbtn_GetDevices_Click(object sender, EventArgs e)
        {
        }

        #region MenuItem_Import
        protected virtual void MenuItem_ImportExcel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Decrypts a .conf file into Global.meterFromXml and copies it into every meter of the
        /// current list. Success sets isLoadConfigFile, which lets Configure work offline, while a
        /// failure only shows the error. The buttons are refreshed in both cases.
        /// </summary>
        private void configureSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "Config files (*.conf)|*.conf";

            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    Global.meterFromXml = MeterClass.DecryptMeterFromXml(ofd.FileName);
                    this.CopyXmlMeterToAllListMeter();
                    this.isLoadConfigFile = true;
                    this.RecvSubFormMessage("Load configuration set file " + Const.S_Succ);
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Only the meters of the site currently listed receive the loaded configuration.
        /// </summary>
        protected virtual void CopyXmlMeterToAllListMeter()
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Tag != null)
                {
                    MeterClass m = ((ListObject)item.Tag).meter;
                    if (m != null)
                    {
                        m.Copy(Global.meterFromXml);
                    }
                }
            }
        }


        protected virtual void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TestForm tf = new TestForm(this.dlmsOper, ((ListObject)this.CurrentItem.Tag).meter);
            tf.ShowDialog();
        }

        private void Menu_ReadConfiguration_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to read all configuration items?", Const.S_Yes, Const.S_No))
                return;

            ReadConfiguration();
        }

        /// <summary>
        /// Connects unless the row shows the HHU icon, then reads the configuration with the window
        /// locked; unlike Menu_readsetting_Click, it does not reset the progress bar afterwards.
        /// </summary>
        protected virtual void ReadConfiguration()
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (CurrentItem.ImageIndex != img_hhu && Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    SmartSet.Common.Forms.DialogForm.Msg(Const.S_ConnFail);
                    return;
                }
                Cursor = Cursors.WaitCursor;
                SetControlEnable(false);
                try
                {
                    if (((ListObject)CurrentItem.Tag).meter != null)
                    {
                        ((ListObject)CurrentItem.Tag).meter.onDelegateProgress = new SmartSet.Common.Forms.DelegateProgress(this.RecvSubFormProgress);
                        ((ListObject)CurrentItem.Tag).meter.ReadConfiguration(dlmsOper);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                finally
                {
                    Cursor = Cursors.Default;
                    SetControlEnable(true);
                }
            }
        }

        /// <summary>
        /// Locks the window around BatchSetting; errors from the connect or the write go to the
        /// status bar.
        /// </summary>
        private void Menu_BatchSetting_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to batch set all configuration items?", "Yes", "No"))
                return;

            Cursor = Cursors.WaitCursor;
            SetControlEnable(false);
            try
            {
                this.BatchSetting();
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
                SetControlEnable(true);
            }

        }

        /// <summary>
        /// Connects unless the row shows the HHU icon, then writes the batch settings to the meter
        /// with progress in the status bar.
        /// </summary>
        protected virtual void BatchSetting()
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                if (CurrentItem.ImageIndex != img_hhu && Connectmeter(CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    SmartSet.Common.Forms.DialogForm.Msg(Const.S_ConnFail);
                    return;
                }

                if (((ListObject)CurrentItem.Tag).meter != null)
                {
                    ((ListObject)CurrentItem.Tag).meter.onDelegateProgress = new SmartSet.Common.Forms.DelegateProgress(RecvSubFormProgress);
                    ((ListObject)CurrentItem.Tag).meter.BatchSetting(this.dlmsOper);
                }
            }
        }

        private void tsmi_MeterTest_LoadProfile_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // Uses CurrentMeter, so it works for rows tagged with a ListObject or with the
                // device itself.
                SmartSet.Forms.ConcentratorTest.Meter_LoadProfileForm meterForm = new SmartSet.Forms.ConcentratorTest.Meter_LoadProfileForm(CurrentMeter, dlmsOper);
                meterForm.FormBorderStyle = FormBorderStyle.Sizable;
                meterForm.ShowDialog();
            }
        }

        private void tsmi_Device_FrameCounter_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // The device number comes from the meter serial, which the frame counter form is
                // given.
                string deviceNumber = GetMeterNoForKey(CurrentItem);
                SmartSet.Forms.Configure.SetFrameCounterForm setFrameCounterForm = new SmartSet.Forms.Configure.SetFrameCounterForm(dlmsOper, deviceNumber);
                if (setFrameCounterForm.ShowDialog() == DialogResult.OK)
                {
                    _log.WriteLog(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss]") + " Set Frame Counter by User in Form." + "(FrameCounter=" + Global.FrameCounter + ")");
                }
            }
        }

        protected virtual void toolbtn_DcuTest_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // Casts the row's meter to DeviceClass, which GetMeterClass creates for every type
                // except Mt_Amber with ms_IvoryHK.
                SmartSet.Forms.ConcentratorTest.DcuMeterForm dcuForm = new SmartSet.Forms.ConcentratorTest.DcuMeterForm(((DeviceClass)((ListObject)CurrentItem.Tag).meter), dlmsOper);
                dcuForm.FormBorderStyle = FormBorderStyle.Sizable;
                dcuForm.ShowDialog();
            }
        }

        private void tsmi_DefaultSite_Click(object sender, EventArgs e)
        {
            DefaultSite();
        }

        private void tsmi_NewSite_Click(object sender, EventArgs e)
        {
            NewSite();
        }

        private void tsmi_RenameSite_Click(object sender, EventArgs e)
        {
            RenameSite();
        }

        private void tsmi_DeleteSite_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, Const.S_Yes, Const.S_No))
                return;
            DelSite();
        }

        protected virtual void toolbtn_DelMeter_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, Const.S_Yes, Const.S_No))
                return;
            DelMeter();
        }

        protected virtual void toolbtn_NewDcu_Click(object sender, EventArgs e)
        {
        }

        protected virtual void toolbtn_EditDcu_Click(object sender, EventArgs e)
        {
        }

        protected virtual void toolbtn_DelDcu_Click(object sender, EventArgs e)
        {
        }

        protected virtual void tsmi_NewMeter_Click(object sender, EventArgs e)
        {
            NewMeter();
        }

        protected virtual void tsmi_EditMeter_Click(object sender, EventArgs e)
        {
            EditMeter();
        }

        protected virtual void tsmi_DelMeter_Click(object sender, EventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                return;
            DelMeter();
        }

        private void MainFormNew_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the window size under the same "MainForm" key that MainFormNew_Load restores
            // from.
            Global.RecordFormSizeToIni(this, "MainForm");
        }

        /// <summary>
        /// Cetus02 uses its own key form. Either way PopulateDefaultKeys runs afterwards, so the
        /// DLMS defaults follow what the dialog saved.
        /// </summary>
        protected virtual void SubMenu_DefaultKey_Click(object sender, EventArgs e)
        {
            if (Global.IsCetus02Version)
            {
                DefaultKey32Form df = new DefaultKey32Form();
                df.ShowDialog();
            }
            else
            {
                DefaultKeyForm df = new DefaultKeyForm();
                df.ShowDialog();
            }

            PopulateDefaultKeys();
        }


        /// <summary>
        /// Adds the two key items to the end of the list menu unless the public build hides them.
        /// The Deer build captions the database item differently.
        /// </summary>
        protected void AddSetKeyMenuItem()
        {
            if (Global.GetIsPublicHideOther())//公版屏蔽以下功能
            {
                return;
            }
            // 另存smartset database key
            this.tsmi_SetMeterKey_ToDB.Name = "tsmi_SetMeterKey_ToDB";
            this.tsmi_SetMeterKey_ToDB.Size = new System.Drawing.Size(145, 22);
            if (Global.IsDeerVersion)
            {
                this.tsmi_SetMeterKey_ToDB.Text = "Set SmartSet key";
            }
            else
            {
                this.tsmi_SetMeterKey_ToDB.Text = "Modify Key to Database";
            }

            this.tsmi_SetMeterKey_ToDB.Click += tsmi_SetMeterKey_ToDB_Click;
            this.cms_ListView.Items.Add(this.tsmi_SetMeterKey_ToDB);

            //write to meter
            this.tsmi_SetMeterKey_ToMeter.Name = "tsmi_SetMeterKey_ToMeter";
            this.tsmi_SetMeterKey_ToMeter.Size = new System.Drawing.Size(145, 22);
            this.tsmi_SetMeterKey_ToMeter.Text = "Set Key to Meter";
            this.tsmi_SetMeterKey_ToMeter.Click += this.tsmi_SetMeterKey_ToMeter_Click;
            this.cms_ListView.Items.Add(this.tsmi_SetMeterKey_ToMeter);
        }

        protected void tsmi_SetMeterKey_ToDB_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                SetDbMeterKey(CurrentItem, EN_DeviceType.dt_Meter);
            }
        }

        protected void tsmi_SetMeterKey_ToMeter_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                SetDeviceKeyToDevice(EN_DeviceType.dt_Meter);
            }
        }

        /// <summary>
        /// When Global.IsPublicConnFirst is set, the user must confirm that the device number
        /// matches the real one before the database form opens. After the form closes,
        /// Global.MainForm_PopulateMeterKeys reloads the keys for that number into dlmsOper.
        /// </summary>
        protected virtual void SetDbMeterKey(ListViewItem currentItem, EN_DeviceType deviceType)
        {
            string MyName = System.Reflection.Assembly.GetExecutingAssembly().GetName().Name;

            if (currentItem != null && currentItem.Tag != null)
            {
                if (Global.IsPublicConnFirst)
                {
                    string warnMessage = "";
                    if (deviceType == EN_DeviceType.dt_Meter)
                    {
                        warnMessage = SmartSet.Common.Lang.Get("Current config is IsPublicConnFirst=true.") + "\n" +
                            SmartSet.Common.Lang.Get("Please make sure DeviceNo=ReallyMeterNo,otherwise Set Meter Key is invalid.") + "\n" + SmartSet.Common.Lang.Get("Modify DeviceNo Way:Choose meter - Right Click - Edit Meter") + "\n\n" +
                            SmartSet.Common.Lang.Get("Are you sure to continue Set Meter Key to " + MyName + " DB?");

                    }
                    else if (deviceType == EN_DeviceType.dt_Concentrator)
                    {
                        warnMessage = SmartSet.Common.Lang.Get("Current config is IsPublicConnFirst=true.") + "\n" +
                            SmartSet.Common.Lang.Get("Please make sure DeviceNo=ReallyDcuNo,otherwise Set DCU Key is invalid.") + "\n" + SmartSet.Common.Lang.Get("Modify DeviceNo Way:Choose Concentrator - Right Click - Edit Concentrator") + "\n\n" +
                            SmartSet.Common.Lang.Get("Are you sure to continue Set DCU Key to " + MyName + " DB?");
                    }
                    if (MessageBox.Show(warnMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }

                Forms.Configure.Amber.MeterKeyDbForm mKeyForm = null;

                if (Global.IsCetus02Version)
                {
                    mKeyForm = new Forms.Configure.Amber.MeterKeyDb32Form();
                }
                else
                {
                    mKeyForm = new Forms.Configure.Amber.MeterKeyDbForm();
                }
                // The caption says Meter for dt_Meter and DCU for every other device type.
                mKeyForm.Text = "Set " + (deviceType == EN_DeviceType.dt_Meter ? "Meter" : "DCU") + " Key to SmartSet DB";
                mKeyForm.meterNo = GetMeterNoForKey(currentItem);
                mKeyForm.ShowDialog();

                Global.MainForm_PopulateMeterKeys(GetMeterNoForKey(currentItem), dlmsOper, false);
            }
        }

        /// <summary>
        /// The selected row's meter: the site list tags each row with a ListObject holding it, the
        /// GPRS lists with the device itself.
        /// </summary>
        protected MeterClass CurrentMeter
        {
            get { return CurrentItem.Tag is ListObject ? ((ListObject)CurrentItem.Tag).meter : (MeterClass)CurrentItem.Tag; }
        }

        /// <summary>
        /// Reads the serial of the row's meter, or returns an empty string when no row or tag is
        /// given.
        /// </summary>
        protected virtual string GetMeterNoForKey(ListViewItem currentItem)
        {
            if (currentItem != null && currentItem.Tag != null)
            {
                return ((ListObject)(currentItem.Tag)).meter.serialno;
            }
            return string.Empty;
        }
        #endregion

        #region ListViewSorterClass :IComparer

        /// <summary>
        /// Clicking the sorted column flips its order; clicking another column sorts that one
        /// ascending. For example, two clicks on Serial Number sort ascending and then descending.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == listViewSorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (listViewSorter.Order == SortOrder.Ascending)
                {
                    listViewSorter.Order = SortOrder.Descending;
                }
                else
                {
                    listViewSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                listViewSorter.SortColumn = e.Column;
                listViewSorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.listView1.Sort();
        }
        #endregion

        /// <summary>
        /// Selects the row under the cursor and shows the newest stored reading of its meter.
        /// DeviceClass tags are skipped. Mt_TuNa serials are left-padded with zeros to 12
        /// characters before the query, so "12345" becomes "000000012345".
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            CurrentItem = listView1.GetItemAt(e.X, e.Y);
            if (CurrentItem != null && CurrentItem.Tag != null && !(CurrentItem.Tag is DeviceClass))
            {
                ListObject listobject = (ListObject)CurrentItem.Tag;
                if (listobject.meter != null)
                {
                    MeterHistory hist = MeterHistory.GetInstance(Global.dbaccess);
                    string meterno = listobject.meter.serialno;
                    if (Global.metertype == EN_MeterType.Mt_TuNa)
                    {
                        meterno = meterno.PadLeft(12, '0');
                    }
                    List<MeterInf> meterinfs = hist.QueryLatestOne(meterno);
                    if (meterinfs != null && meterinfs.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            MeterInf tmp = meterinfs[0];
                            if (tmp.ms != null)
                            {
                                try
                                {
                                    // The stream is rewound because it may already have been read.
                                    // Tallenor readings are stored as TallenorMeterData, so they need
                                    // their own serializer type.
                                    tmp.ms.Position = 0;
                                    PublicClass.MeterData md = null;
                                    if (Global.metertype == EN_MeterType.Mt_Tallenor)
                                    {
                                        System.Xml.Serialization.XmlSerializer s = new System.Xml.Serialization.XmlSerializer(typeof(SmartSet.Forms.Tallenor.ClassLib.TallenorMeterData));
                                        md = (SmartSet.Forms.Tallenor.ClassLib.TallenorMeterData)s.Deserialize(tmp.ms);
                                    }
                                    else
                                    {
                                        System.Xml.Serialization.XmlSerializer s1 = new System.Xml.Serialization.XmlSerializer(typeof(PublicClass.MeterData));
                                        md = (PublicClass.MeterData)s1.Deserialize(tmp.ms);
                                    }
                                    CommonFun.ShowViewForm(md, dlmsOper, appconfig);
                                }
                                catch (Exception ex)
                                {
                                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                                }
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }

        #region Menu item Export excel
        /// <summary>
        /// Same "SmartSet Data" folder as InitXMLPath, adding a backslash only when StartupPath
        /// lacks one.
        /// </summary>
        protected string GetCurrentPath()
        {
            string s = System.Windows.Forms.Application.StartupPath;

            string m;
            if (s.Substring(s.Length - 1, 1) == "\\") //如果末尾有“\”
            {
                m = s + @"SmartSet Data";
            }
            else
            {
                m = s + @"\SmartSet Data";
            }
            return m;
        }

        /// <summary>
        /// Points Global.mars_xml_path and the XML helper at the chosen file and reports it in the
        /// middle status label.
        /// </summary>
        protected virtual void openConfigureToolStripMenuItem_Click(object sender, EventArgs e)
        {

            this.openFileDialogXML.InitialDirectory = GetCurrentPath();

            if (DialogResult.OK == this.openFileDialogXML.ShowDialog())
            {
                #region 新的方式
                Global.mars_xml_path = this.openFileDialogXML.FileName;
                SmartSet.XML.SmartSetXML.SetXMlPath(Global.mars_xml_path);
                ShowMiddleText("Load " + Global.mars_xml_path + "OK", en_state.en_tip);
                #endregion 
            }
        }

        protected virtual void saveCurrentConfigToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empty body, so Save Current Config does nothing unless a derived form overrides it.
            ;
        }
        #endregion
        private void sl_Middle_DoubleClick(object sender, EventArgs e)
        {
            // Copies the MAC shown by MainFormNew_Load without its "MAC:" prefix and surrounding
            // spaces.
            System.Windows.Forms.Clipboard.SetDataObject(sl_Middle.Text.Replace("MAC:", "").Trim());
        }
    }
}
