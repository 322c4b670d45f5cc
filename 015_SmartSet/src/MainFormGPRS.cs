/*
 * Main window for managing meters and concentrators over serial, Ethernet or GPRS links. It builds
 * an area tree and a concentrator tree from the tables in frontDevice and fills listView1 with the
 * devices under the clicked node. The selection is kept in CurrentNode, CurrentItem, selDevice and
 * selRoot, and Toolbtnconfig and the context-menu Opening handlers recompute enabled and visible
 * states from it. Connecting goes through Connect: it drops the device held in
 * GPRSMeterConnList[0], loads keys, calls DeviceConnect, may retry with alternate or user-entered
 * keys, and on success records the device as the one connected device. In GPRS mode the front-end
 * server link (connectServer) must be up before devices can be fetched, and the timer repeats that
 * fetch guarded by Global.autoResetEvent. Area, concentrator and meter edits write through
 * Global.dbaccess first, then frontDevice, then redraw the trees and list.
 */
using System;
using DAL;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Reflection;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Forms.Configure;
using SmartSet.Forms.EditForm;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Forms.DbAcs;
using System.Windows.Forms;
using System.Xml;
using System.Drawing;
using SmartSet.Tools;
using System.Diagnostics;
using System.IO;
using SmartSet.BatchSetting;
using SmartSet.Forms.CGI;
using System.Security.Cryptography;
using System.Text;
using Utils;
namespace SmartSet
{
    public partial class MainFormGPRS : MainFormNew
    {
        #region 变量定义
        /// <summary>
        /// Holds the device currently linked through dlmsOper. Only SetConnMeter adds to it, and it
        /// overwrites element 0 when the list is not empty, so the list never holds more than one
        /// device. DisonnectPrevConnMeter, DisconnAllMeter and the heartbeat loop all read element
        /// 0 or iterate this list; ClearConnList empties it.
        /// </summary>
        private List<DeviceClass> GPRSMeterConnList = new List<DeviceClass>();
        /// <summary>
        /// Device behind the last clicked tree node or list item. It is null when the root, an area
        /// or empty list space is clicked, and every enable rule in Toolbtnconfig and
        /// contextMenuStrip1_Opening checks it for null first.
        /// </summary>
        protected DeviceClass selDevice = null;        
        /// <summary>
        /// True only after a click on a GPRS root node (image img_RootLink or img_RootUnlink).
        /// Menu_Conn_Click and Menu_Disconn_Click use it to act on the front-end server instead of
        /// on a device.
        /// </summary>
        protected bool selRoot = false;
        // The link and the device the option form chose, as Global keeps them.
        protected EN_CommType commType { get { return Global.commType; } }
        /// <summary>
        /// Both properties read Global on every access, so a change made by the option dialog takes
        /// effect without reloading the form.
        /// </summary>
        protected EN_ConnectType connectType { get { return Global.connectType; } }
        //Auto Register
        protected FrontDevice frontDevice = null;
        /// <summary>
        /// Indices into imageList1. Tree and list code decides what kind of node was clicked from
        /// its ImageIndex alone, so each value must stay distinct per kind and must match the order
        /// of images in the image list. img_Root is used only when the link is not GPRS.
        /// </summary>
        const int img_Concentrator = 17;
        const int img_ConcentratorOffline = 15;
        const int img_ConcentartorConn = 11;
        const int img_MeterOffline = 16;
        const int img_MeterConn = 13;
        const int img_MeterDisconn = 12;
        const int img_Meter = 18;
        const int img_Root = 0;
        const int img_Area = 2;
        const int img_RootUnlink = 10;
        const int img_RootLink = 14;
        /// <summary>
        /// Column comparer set on listView1 in the constructor; listView1_ColumnClick changes its
        /// column and order, and FillRootListView resets its column to -1.
        /// </summary>
        private GPRSListViewColumnSorter lvColumnSorter = null;

        /// <summary>
        /// True only after ConnectServer returns ConnectOk in Menu_Conn_Click. DisconnectServer and
        /// the Excel import reset it; Get Devices, the root icon and the root menu enables depend
        /// on it.
        /// </summary>
        protected bool connectServer = false;
        private List<ConInfo> conInfoList = null;
        /// <summary>
        /// Background thread started by SendHeartWrap; a new one is created only when this one is
        /// missing or no longer alive.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Menu items built in code rather than in the designer; each is added to a menu only when
        /// its condition in SpecialDealMainMenu or the Add methods holds.
        /// </summary>
        protected ToolStripMenuItem menuItem_ChangePassword = new ToolStripMenuItem();
        protected ToolStripMenuItem menuItem_SendDisconnect = new ToolStripMenuItem();
        protected ToolStripMenuItem SubMenu_SetComPort = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_ReadoutList = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_ReadoutListNew = new ToolStripMenuItem();

        /// <summary>
        /// Alternate connect and disconnect buttons added by ForTestButton; EnableConnectButton
        /// swaps them with the standard toolbar buttons.
        /// </summary>
        private ToolStripButton EnableConnectButton = new ToolStripButton();
        private ToolStripButton ConnectButton = new ToolStripButton();
        private ToolStripButton DisConnectButton = new ToolStripButton();
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainFormGPRS()
        {
            // Designer controls must exist before anything below touches listView1 or the context
            // menus.
            InitializeComponent();

            // Virtual so a derived form can supply another FrontDevice; because it is called from
            // this constructor, an override runs before the derived class's own constructor body.
            NewFrontDeviceInstance();
            // Sorting starts on column 0; listView1 re-sorts through this comparer whenever
            // listView1.Sort is called.
            lvColumnSorter = new GPRSListViewColumnSorter();
            this.lvColumnSorter.SortColumn = 0;
            this.listView1.ListViewItemSorter = lvColumnSorter;
            AddSetKeyMenuItem();
        }

        protected virtual void NewFrontDeviceInstance()
        {
            frontDevice = new FrontDevice(appconfig);
        }

        /// <summary>
        /// 加载窗体函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void MainFormGPRS_Load(object sender, EventArgs e)
        {
            // Initialisation is skipped in the designer, where the configuration and connection
            // objects are not available.
            if (!DesignMode)
            {
                // Menus, list columns, status icons and the refresh timer are set up in this
                // order; Toolbtnconfig runs after InitListViewShow so the enables reflect the
                // replayed selection.
                InitToolStrip();
                InitMainMenu();
                InitContextMenu();
                InitListViewShow();
                InitListView();
                InitStatusBar();
                InitTimer();
                Toolbtnconfig();
                SpecialDealMainMenu();

                // The key menu items are added before the language pass below so that their texts
                // are translated along with the rest of cms_Concentrator.
                AddSetDcuKeyMenuItem();
                // The translation runs last, after every menu item has been created or renamed in
                // code, and for each context menu separately because they are not children of the
                // form.
                Global.InitFormLanguage(cms_Concentrator);
                Global.InitFormLanguage(cms_NewDevice);
                Global.InitFormLanguage(cms_NewAreaDcu);
                Global.InitFormLanguage(cms_Area);
                Global.InitFormLanguage(this);
            }
        }


        private void Add_menuItem_ChangePassword()
        {
            // Added to the File menu after SpecialDealMainMenu has cleared it, so it lands between
            // Change User and the separator.
            this.menuItem_ChangePassword.Name = "menuItem_ChangePassword";
            this.menuItem_ChangePassword.Text = "Change Password";
            this.menuItem_ChangePassword.Click += new System.EventHandler(menuItem_ChangePassword_Click);
            this.fileToolStripMenuItem.DropDownItems.Add(this.menuItem_ChangePassword);
        }

        private void menuItem_ChangePassword_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with the logged-in user's id and password from Global.userman.
            UserRecord temprec = new UserRecord();
            temprec.UserID = Global.userman.userID;            
            temprec.UserPass = Global.userman.UserPass;
            PassEditForm passedt = new PassEditForm();
            passedt.UserRec = temprec;
            // The record is read back from the dialog only when the user confirms with OK.
            if (passedt.ShowDialog() == DialogResult.OK)
            {
                UserRecord curRec = passedt.UserRec;
            }
        }

        private void Add_menuItem_SendDisconnect()
        {
            // The menu entry exists only when the Other section of the ini file sets
            // bForceDisConnect; an absent key reads as false.
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (iniFile.ReadBool("Other", "bForceDisConnect", false))
                {
                    this.menuItem_SendDisconnect.Name = "menuItem_SendDisconnect";                    
                    this.menuItem_SendDisconnect.Text = "HDLC Force DisConnect";
                    this.menuItem_SendDisconnect.Click += new System.EventHandler(this.menuItem_SendDisconnect_Click);
                    this.MenuItem_Options.DropDownItems.Add(this.menuItem_SendDisconnect);                    
                }
            }
            finally
            {
                // The ini wrapper is released in finally whether or not reading throws.
                iniFile = null;
            }
        }

        private void menuItem_SendDisconnect_Click(object sender, EventArgs e)
        {
            // Forces a link release on the selected list device. Returns at once when no device or
            // no dlmsOper is available.
            if (this.CurrentItem != null && this.CurrentItem.Tag != null )
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                if (device == null || this.dlmsOper == null)
                {
                    return;
                }
                try
                {
                    // A device not marked connected is reached by opening and closing a raw HDLC
                    // link instead of the normal disconnect path.
                    if (device.connected != ConnectResult.ConnectOk)
                    {
                        // MAC address, meter keys and connect parameters must be loaded before
                        // HdlcConnect, which reads them from dlmsOper.
                        Global.PopulateMacAddrToBLLLayer(this.dlmsOper, device.DeviceType);
                        
                        PopulateMeterKeys(device);
                        device.ModifyConnectParameter(this.dlmsOper, Global.commType);

                        //Force to change Logical Device , HDLC Only to display AARQ and RLRQ manually
                        this.dlmsOper.GetClassDLMS.bPreEstablished = true;
                        // The flags are switched for the HdlcConnect call only and restored before
                        // HdlcDisConnect, so later normal connections see the usual settings.
                        this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = false;
                        this.dlmsOper.HdlcConnect();
                        this.RecvSubFormMessage("Hdlc DisConnecting......");

                        this.dlmsOper.GetClassDLMS.bPreEstablished = false;
                        // IEC opening is restored as true only when the CommProfileType Value in
                        // the ini file is the string "0"; a missing value reads as "" and gives
                        // false.
                        this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = Global.GetStringFromIni(Global.CommProfileType, "Value", "") == "0";

                        this.dlmsOper.HdlcDisConnect();
                        this.RecvSubFormMessage("DisConnect OK!");
                    }
                    else
                    {
                        // A device already marked connected takes the ordinary list-item
                        // disconnect path.
                        Disonnectmeter(this.CurrentItem);
                    }
                    // Both paths report success and then repaint the list images and toolbar from
                    // the new connection state.
                    RecvSubFormMessage(Const.S_DisconnSucc);
                    SetItemImage();
                }
                catch (Exception ex)
                {
                    // Any failure from the HDLC calls is shown in the status bar and the images
                    // are not refreshed.
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                
            }
        }

        protected void AddSubMenu_SetComPort()
        {
            // Added to the Options menu only in the Deer branch of SpecialDealMainMenu, after that
            // menu has been cleared.
            this.SubMenu_SetComPort.Name = "SubMenu_SetComPort";
            this.SubMenu_SetComPort.Size = new System.Drawing.Size(134, 22);
            this.SubMenu_SetComPort.Text = "Connect Parameters Setting";
            this.SubMenu_SetComPort.Click += new System.EventHandler(this.SubMenu_SetComPort_Click);
            this.MenuItem_Options.DropDownItems.Add(this.SubMenu_SetComPort);
        }

        protected virtual void SubMenu_SetComPort_Click(object sender, EventArgs e)
        {
            // The dialog works on dlmsOper, so its settings apply to the next connection.
            SetComTcpIpForm setcom = new SetComTcpIpForm(dlmsOper);
            if (setcom.ShowDialog() == DialogResult.OK)
            {
                // The timer is re-evaluated first because the link type may have changed to or
                // from GPRS.
                InitTimer();
                try
                {
                    this.Cursor = Cursors.AppStarting;
                    // Element 0 is the single connected device; it is released only when it is
                    // marked ConnectOk.
                    if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0 && GPRSMeterConnList[0].connected == ConnectResult.ConnectOk)
                    {
                        if (connectServer)
                        {
                            // With a server link the device is released through DeviceDisconnect;
                            // otherwise DisConnected is called with the configured release flag.
                            dlmsOper.DeviceDisconnect();
                        }
                        else
                        {
                            dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                        }
                        // The device is marked failed and offline only if the DLMS object confirms
                        // it is no longer connected, but the global state is reset in either case.
                        if (!dlmsOper.GetClassDLMS.Connected)
                        {
                            this.GPRSMeterConnList[0].connected = ConnectResult.ConnectFailed;
                            this.GPRSMeterConnList[0].IsOnline = false;
                        }
                        Global._connected = ConnectResult.ConnectFailed;
                    }

                    // The server link is dropped after the device, since the device link runs
                    // through it.
                    if (connectServer)
                    {
                        this.DisconnectServer();
                    }

                    InitStatusBar();
                    this.RecvSubFormMessageState("", en_state.en_normal);

                    // Trees, list images and columns are rebuilt because root text, root icon and
                    // column layout depend on the link type.
                    FillTreeView();
                    SetItemImage();
                    InitListView();
                }
                catch
                {
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Adapts the main menu to the build. Both branches hide import, report and the hhu button
        /// and rebuild the File menu; the Deer branch also hides user management and replaces the
        /// Options entries with the connection settings item.
        /// </summary>
        protected void SpecialDealMainMenu()
        {
            if (Global.IsDeerVersion)
            {
                this.MenuItem_Import.Visible = false;
                this.SubMenu_ImportExcel.Visible = false;
                this.MenuItem_Report.Visible = false;
                this.tool_hhu.Visible = false;

                this.fileToolStripMenuItem.Text = "&System";
                fileToolStripMenuItem.DropDownItems.Clear();//删除所有
                fileToolStripMenuItem.DropDownItems.Add(this.MenuItem_ChangeUser);//添加选项
                fileToolStripMenuItem.DropDownItems.Add(this.toolStripSeparator1);//添加选项
                fileToolStripMenuItem.DropDownItems.Add(this.MenuItem_Exit);//添加选项

                this.MenuItem_UserMan.Visible = false;
                this.MenuItem_Options.DropDownItems.Clear();
                AddSubMenu_SetComPort();
            }
            else
            {
                #region 屏蔽了工具栏上的修改表计密钥按钮
                // In the non-Deer branch the meter password submenu is always hidden, while the
                // two set-key-to-device items follow the configured flag.
                bool ShowOptionMetarKey = Global.GetIsShowOptionMeterKey();
                this.SubMenu_MeterPs.Visible = false;
                this.tsmi_SetDcuKey_ToDCU.Visible = ShowOptionMetarKey;
                this.tsmi_SetMeterKey_ToMeter.Visible = ShowOptionMetarKey;
                #endregion
                this.MenuItem_Import.Visible = false;
                this.SubMenu_ImportExcel.Visible = false;
                this.MenuItem_Report.Visible = false;
                this.tool_hhu.Visible = false;

                this.fileToolStripMenuItem.Text = "&System";
                // Clearing first and re-adding the kept items fixes the File menu order: Change
                // User, Change Password, separator, Exit.
                fileToolStripMenuItem.DropDownItems.Clear();//删除所有
                fileToolStripMenuItem.DropDownItems.Add(this.MenuItem_ChangeUser);//添加选项
                Add_menuItem_ChangePassword();
                fileToolStripMenuItem.DropDownItems.Add(this.toolStripSeparator1);//添加选项
                fileToolStripMenuItem.DropDownItems.Add(this.MenuItem_Exit);//添加选项

                // In the Rose build only super users keep the user management menu.
                if (Global.IsRoseVersion)
                {
                    if (!Global.userman.isSuper)
                    {
                        this.MenuItem_UserMan.Visible = false;
                    }
                }

                Add_menuItem_SendDisconnect();
            }

            // These entries are added for every build, after the branch-specific menus, so they
            // appear last.
            AddSubMenu_DbModify();
            AddReadoutListItem();
            AddReadoutListNewItem();
            AddSubMenu_GbtPduSize();
            AddSubMenu_DlmsDisConnectWithReason();
            AddSubMenu_DlmsDisConnectNoReason();
        }

        /// <summary>
        /// Sets ChangeKeyMode to 1 on the DLMS object and appends three extra toolbar buttons. The
        /// alternate connect and disconnect buttons start hidden; EnableConnectButton shows them in
        /// place of the standard ones.
        /// </summary>
        private void ForTestButton()
        {
            dlmsOper.GetClassDLMS.ChangeKeyMode = 1;

            EnableConnectButton.Size = new System.Drawing.Size(36, 36);
            EnableConnectButton.Image = global::SmartSet.Properties.Resources.EnableDisable;
            EnableConnectButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            EnableConnectButton.ToolTipText = "Enable/Disable Connection Button";
            EnableConnectButton.Name = "EnableDisable Button";
            EnableConnectButton.Click += new System.EventHandler(this.EnableConnectButton_Click);

            this.toolStrip1.Items.Add(new ToolStripSeparator());
            this.toolStrip1.Items.Add(EnableConnectButton);

            ConnectButton.Size = new System.Drawing.Size(36, 36);
            ConnectButton.Image = global::SmartSet.Properties.Resources.connect;
            ConnectButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            ConnectButton.ToolTipText = "Connect";
            ConnectButton.Name = "ConnectButton";
            ConnectButton.Click += new System.EventHandler(this.ConnectButton_Click);

            this.toolStrip1.Items.Add(ConnectButton);

            DisConnectButton.Size = new System.Drawing.Size(36, 36);
            DisConnectButton.Image = global::SmartSet.Properties.Resources.disconnect;
            DisConnectButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            DisConnectButton.ToolTipText = "Disconnect";
            DisConnectButton.Name = "DisconnectButton";
            DisConnectButton.Click += new System.EventHandler(this.DisConnectButton_Click);

            this.toolStrip1.Items.Add(DisConnectButton);

            // Hidden until EnableConnectButton_Click swaps them in.
            ConnectButton.Visible = DisConnectButton.Visible = false;
        }

        /// <summary>
        /// Adds a top-level Readout List menu only when ReadoutList/bEnabled is true in the ini
        /// file; an absent key reads as false.
        /// </summary>
        private void AddReadoutListItem()
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (iniFile.ReadBool("ReadoutList", "bEnabled", false))
                {
                    this.tsmi_ReadoutList.Name = "ReadoutListMenuItem";
                    this.tsmi_ReadoutList.Text = "Readout List";
                    this.Mainmenu.Items.Add(this.tsmi_ReadoutList);
                    this.tsmi_ReadoutList.Click += new EventHandler(tsmi_ReadoutList_Click);                    
                }
            }
            finally 
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Opens the readout list dialog modally; nothing is passed in from the current selection.
        /// </summary>
        void tsmi_ReadoutList_Click(object sender, EventArgs e)
        {
            IvoryReadoutListForm readoutform = new IvoryReadoutListForm();
            readoutform.ShowDialog();
        }

        /// <summary>
        /// Same pattern as AddReadoutListItem but keyed on bEnabledNew and opening the newer
        /// dialog; with both keys set, two menu entries with the same text appear.
        /// </summary>
        private void AddReadoutListNewItem()
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                if (iniFile.ReadBool("ReadoutList", "bEnabledNew", false))
                {
                    this.tsmi_ReadoutListNew.Name = "tsmi_ReadoutListNew";
                    this.tsmi_ReadoutListNew.Text = "Readout List";
                    this.Mainmenu.Items.Add(this.tsmi_ReadoutListNew);
                    this.tsmi_ReadoutListNew.Click += new EventHandler(tsmi_ReadoutListNew_Click);
                }
            }
            finally
            {
                iniFile = null;
            }
        }

        void tsmi_ReadoutListNew_Click(object sender, EventArgs e)
        {
            IvoryReadoutListNewForm readoutform = new IvoryReadoutListNewForm();
            readoutform.ShowDialog();
        }

        /// <summary>
        /// Toggles which pair of connect and disconnect buttons is visible. If either standard
        /// button is visible, both standard ones are hidden and the alternates shown; otherwise the
        /// standard pair returns.
        /// </summary>
        private void EnableConnectButton_Click(System.Object sender, System.EventArgs e)
        {
            if (toolbtn_conn.Visible || toolbtn_disconn.Visible)
            {
                toolbtn_conn.Visible = toolbtn_disconn.Visible = false;
                ConnectButton.Visible = DisConnectButton.Visible = true;
            }
            else
            {
                toolbtn_conn.Visible = toolbtn_disconn.Visible = true;
                ConnectButton.Visible = DisConnectButton.Visible = false;
            }
        }

        /// <summary>
        /// Disconnects the selected device and first tries to write back its stored dedicated key.
        /// The button stays disabled until finally, and SetEnableButtonStatus also locks the toggle
        /// button meanwhile.
        /// </summary>
        private void DisConnectButton_Click(System.Object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;

            this.DisConnectButton.Enabled = false;
            SetEnableButtonStatus();

            try
            {
                // Nothing is done on a GPRS root selection, where there is no device to act on.
                if ((this.commType != EN_CommType.ct_GPRS) || (this.selRoot == false))
                {
                    if (this.CurrentItem != null && this.CurrentItem.Tag != null && this.toolbtn_disconn.Enabled)
                    {
                        DeviceClass meter = (DeviceClass)this.CurrentItem.Tag;

                        DBObjectLists _dbOList = DBObjectLists.GetInstance();

                        string eKey = "";
                        // The key is looked up in the database by the serial number stored in the
                        // meter; if none is found, the global default Global.sEKey is used.
                        if (!_dbOList.GetMeterEKey(meter.SerialInMeter, out eKey, ""))
                        {
                            eKey = Global.sEKey;
                        }

                        // Only a 32-character key, the length GenerateRandomKey produces from 16
                        // bytes, is written; any other length skips the write but the device is
                        // still disconnected in finally.
                        if (string.IsNullOrEmpty(eKey) == false && eKey.Length == 32)
                        {
                            List<Melsazo.DLMS.KeyData> keyList = new List<Melsazo.DLMS.KeyData>();
                            Melsazo.DLMS.KeyData key = new Melsazo.DLMS.KeyData();
                            // The key is sent as a list holding one KeyData entry of type 0 with
                            // the key text.
                            key.KeyType = 0;
                            key.KeyValue = eKey;
                            keyList.Add(key);

                            bool changeGlobalKeyResult = false;
                            
                            // These builds pass the extra argument from
                            // Global.GetChangeGlobalKey_IVY; the others use the three-argument
                            // overload.
                            if (Global.IsIvyVersion || Global.IsRoseVersion || Global.IsIvoryVersion || Global.IsBeryl06Version)
                            {
                                changeGlobalKeyResult = dlmsOper.GetClassDLMS.ChangeGlobalKey(keyList, meter.SerialInMeter, "00002B0000FF", Global.GetChangeGlobalKey_IVY());
                            }
                            else
                            {
                                changeGlobalKeyResult = dlmsOper.GetClassDLMS.ChangeGlobalKey(keyList, meter.SerialInMeter, "00002B0000FF");
                            }

                            if (changeGlobalKeyResult)
                            {
                                DialogForm.Msg("Dedicated key has been reset to the last value .");
                            }
                            else
                            {
                                DialogForm.Msg("Reset  dedicated key " + Const.S_Fail);
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
            finally
            {
                // The disconnect runs in finally, so it happens even when the key write throws or
                // is skipped.
                this.Disonnectmeter(CurrentItem);
                // The alternate buttons copy the enable state of the standard buttons, which
                // Disonnectmeter has refreshed through SetItemImage and Toolbtnconfig.
                this.DisConnectButton.Enabled = this.toolbtn_disconn.Enabled;
                this.ConnectButton.Enabled = this.toolbtn_conn.Enabled;
                SetEnableButtonStatus();


                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Connects the selected device and then replaces its dedicated key with a fresh random one
        /// through ChangeEkey. UsingSecretEKey is on only for the duration of this connect.
        /// </summary>
        private void ConnectButton_Click(System.Object sender, System.EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;

            this.ConnectButton.Enabled = false;
            SetEnableButtonStatus();

            try
            {
                if ((this.commType != EN_CommType.ct_GPRS) || (this.selRoot == false))
                {
                    dlmsOper.GetClassDLMS.UsingSecretEKey = true;

                    if (this.CurrentItem != null && this.CurrentItem.Tag != null && this.toolbtn_conn.Enabled)
                    {
                        // The key is changed only after a confirmed connection, since
                        // ChangeGlobalKey needs an open association.
                        if (this.Connectmeter(this.CurrentItem, "") == ConnectResult.ConnectOk)
                        {
                            DeviceClass meter = (DeviceClass)this.CurrentItem.Tag;
                            string serialNum = meter.serialno;

                            ChangeEkey(meter);

                            // Tree icons and toolbar enables are refreshed so the newly connected
                            // concentrator and the enabled actions show at once.
                            RefreshNavigateTreeNodeImageIndex();
                            Toolbtnconfig();
                        }
                    }

                    // Reset both here and in finally, so an exception cannot leave the secret key
                    // mode switched on for later connections.
                    dlmsOper.GetClassDLMS.UsingSecretEKey = false;
                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState(ex.Message, en_state.en_error);
                LoggingService.Error(ex.Message);
            }
            finally
            {
                dlmsOper.GetClassDLMS.UsingSecretEKey = false;
                this.DisConnectButton.Enabled = this.toolbtn_disconn.Enabled;
                this.ConnectButton.Enabled = this.toolbtn_conn.Enabled;
                SetEnableButtonStatus();

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        /// <summary>
        /// The toggle button is enabled only while both alternate buttons are enabled, so it cannot
        /// be used while a connect or disconnect is running.
        /// </summary>
        private void SetEnableButtonStatus()
        {
            if (this.DisConnectButton.Enabled && this.ConnectButton.Enabled)
            {
                EnableConnectButton.Enabled = true;
            }
            else
            {
                EnableConnectButton.Enabled = false;
            }
        }

        /// <summary>
        /// Writes a newly generated 32-character key as the dedicated key and shows the new value
        /// to the user in a message.
        /// </summary>
        private void ChangeEkey(MeterClass meter)
        {
            string rnd_ekey = GenerateRandomKey();
            if (string.IsNullOrEmpty(rnd_ekey) == false && rnd_ekey.Length == 32)
            {
                List<Melsazo.DLMS.KeyData> keyList = new List<Melsazo.DLMS.KeyData>();
                Melsazo.DLMS.KeyData key = new Melsazo.DLMS.KeyData();
                key.KeyType = 0;
                key.KeyValue = rnd_ekey;
                keyList.Add(key);

                bool changeGlobalKeyResult = false;
                // Same build split and fixed object string as in DisConnectButton_Click.
                if (Global.IsIvyVersion || Global.IsRoseVersion || Global.IsIvoryVersion || Global.IsBeryl06Version)
                {
                    changeGlobalKeyResult = dlmsOper.GetClassDLMS.ChangeGlobalKey(keyList, meter.SerialInMeter, "00002B0000FF", Global.GetChangeGlobalKey_IVY());
                }
                else
                {
                    changeGlobalKeyResult = dlmsOper.GetClassDLMS.ChangeGlobalKey(keyList, meter.SerialInMeter, "00002B0000FF");
                }

                if (changeGlobalKeyResult)
                {
                    DialogForm.Msg("The dedicated key has been modified to  " + rnd_ekey + " .");
                }
                else
                {
                    DialogForm.Msg("Change dedicated key " + Const.S_Fail);
                }
            }
        }

        /// <summary>
        /// Fills 16 bytes from the cryptographic random generator and writes each as two hex
        /// digits, so the result is always 32 characters; for example bytes 0x0A and 0xFF become
        /// "0AFF".
        /// </summary>
        private string GenerateRandomKey()
        {
            byte[] byteArray = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(byteArray);
            }
            StringBuilder strRNDNumber = new StringBuilder();
            for (int i = 0; i < byteArray.Length; i++)
                strRNDNumber.Append(byteArray[i].ToString("X2").ToUpper());

            return strRNDNumber.ToString();
        }

        /// <summary>
        /// 连接表计
        /// </summary>
        /// <param name="item"></param>
        /// <param name="p"></param>
        /// <returns></returns>
        protected ConnectResult ConnectmeterForDiBTest(ListViewItem item, string p)
        {
            // Variant of Connectmeter for a list item that uses ConnectDiBTest and does not
            // repaint any images afterwards. Returns the device's current state if it is already
            // connected.
            ConnectResult connect = ConnectResult.ConnectFailed;
            if (item != null && item.Tag != null)
            {
                DeviceClass device = (DeviceClass)item.Tag;
                if (device == null || this.dlmsOper == null)
                {
                    return ConnectResult.ConnectFailed;
                }

                try
                {
                    connect = device.connected;
                    if (connect != ConnectResult.ConnectOk)
                    {
                        connect = ConnectDiBTest(device);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                    return connect;
                }
            }
            return connect;
        }
        /// <summary>
        /// 保存密钥的连接
        /// </summary>
        /// <param name="device"></param>
        /// <returns></returns>
        private ConnectResult ConnectDiBTest(DeviceClass device)
        {
            // Connect path that saves an entered key to the database. It differs from Connect in
            // having no alternate-default-key retry, no key text conversion and no calendar or
            // type read after connecting.
            ConnectResult connect = ConnectResult.ConnectFailed;
            if (device != null)
            {
                // Any other device in the connection slot is released first, since only one device
                // is linked at a time.
                DisonnectPrevConnMeter(device);

                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                this.Cursor = Cursors.AppStarting;
                try
                {
                    // MAC address and keys must be loaded into dlmsOper before DeviceConnect,
                    // which reads them.
                    Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);

                    PopulateMeterKeys(device);

                    this.DeviceConnect(device);
                    connect = Global._connected = device.connected;
                    // A DLMS association refusal leads to a key prompt unless the mechanism is the
                    // lowest level, which needs no key.
                    if (this.IsNeedAuth(connect))
                    {
                        string mechname = Global.GetMechanismName();
                        if (mechname.CompareTo(Const.S_LowestLevel) != 0)
                        {
                            EnterKeyForm keyform = new EnterKeyForm();
                            if (mechname.CompareTo(Const.S_HighLevel) == 0)
                            {
                                // For high level security the key box accepts up to the configured
                                // HLS key length.
                                keyform.Length = Global.MaxLength_HlsKey;
                            }

                            if (keyform.ShowDialog() == DialogResult.OK)
                            {
                                dlmsOper.GetClassDLMS.CurrentUsingKey = keyform.acskey;
                                this.DeviceConnect(device);
                                connect = Global._connected = device.connected;
                                if (connect == ConnectResult.ConnectOk)
                                {
                                    // The entered key is stored only after it has produced a
                                    // working connection.
                                    this.SaveMeterKeyToDb(device, mechname, keyform.acskey);
                                }
                            }
                        }
                    }

                    if (connect == ConnectResult.ConnectOk)
                    {

                        // When no key was set during connecting, the device's default key is
                        // filled in so later operations have one.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }

                        // The device becomes the single entry in GPRSMeterConnList.
                        this.SetConnMeter(device);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    this.RecvSubFormMessageState(ex.Message, en_state.en_error);
                    return connect;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            return connect;
        }

        private void DisonnectmeterDiBTest(ListViewItem CurrentItem)
        {
            // Disconnects the item's device and clears the global connected state only when
            // DeviceDisconnect reports success; nothing is repainted here.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass device = CurrentItem.Tag as DeviceClass;
                try
                {
                    if (this.DeviceDisconnect(device))
                    {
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
        /// Sets column titles and widths for the link type; a width of 0 hides a column.
        /// </summary>
        private void InitListView()
        {
            ch_IpAddr.Text = "IP Address";
            switch (Global.commType)
            {
                case EN_CommType.ct_Comport:
                    // For a serial link without a modem, address and port are hidden; with a modem
                    // the address column is retitled and shows the phone number kept in ipAddr,
                    // which Connectmeter sends as the remote address.
                    if (Global.gModemActived == 0)
                    {
                        ch_IpAddr.Width = 0;
                        ch_Port.Width = 0;
                    }
                    else
                    {
                        ch_IpAddr.Text = "Phone Number";
                        ch_IpAddr.Width = 110;
                        ch_Port.Width = 0;
                    }
                    break;
                case EN_CommType.ct_GPRS:
                    ch_IpAddr.Width = 110;
                    ch_Port.Width = 0;
                    break;
                // Only Ethernet shows the port column; any other link type leaves the widths
                // unchanged.
                case EN_CommType.ct_Ethernet:
                    ch_IpAddr.Width = 110;
                    ch_Port.Width = 60;
                    break;
            }
        }

        private void InitTimer()
        {
            // Auto-refresh runs only for GPRS with bRefreshDevices set.
            timer.Enabled = (Global.commType == EN_CommType.ct_GPRS && Global.bRefreshDevices);
            if (timer.Enabled)
            {
                // RefreshInterval is in seconds, so 30 becomes 30000 ms; it must be at least 1
                // because the timer rejects intervals below one millisecond.
                timer.Interval = Global.RefreshInterval * 1000;
            }
        }

        /// <summary>
        /// The menus are set up before the base interface initialisation runs.
        /// </summary>
        protected override void InitInterface()
        {
            InitToolStrip();
            InitMainMenu();
            InitContextMenu();
            base.InitInterface();
        }

        protected override void GetParameters()
        {
            // Loads communication parameters into dlmsOper and default keys from the ini file.
            Global.PopulateParam(dlmsOper);
            Global.PopulateDefaultKey(new IniFile(Global.ConfigIniFilePath));
        }

        private void InitStatusBar()
        {
            // Both the device and server status icons start in the disconnected state.
            ChangeDeviceStatusIcon(false);
            ChangeServerStatusIcon(false);
        }

        /// <summary>
        /// Server icons appear only for GPRS, where the root node of both trees is also switched
        /// between the link and unlink images; other links hide both icons.
        /// </summary>
        private void ChangeServerStatusIcon(bool isconn)
        {
            if (Global.commType == EN_CommType.ct_GPRS)
            {
                sl_FrontDeviceDisconn.Visible = !isconn;
                sl_FrontDeviceConn.Visible = isconn;
                if (tv_Device.Nodes.Count > 0)
                {
                    // SelectedImageIndex follows ImageIndex so the icon does not change when the
                    // root is selected.
                    tv_Device.Nodes[0].ImageIndex = isconn ? img_RootLink : img_RootUnlink;
                    tv_Device.Nodes[0].SelectedImageIndex = tv_Device.Nodes[0].ImageIndex;
                }
                if (tv_Area.Nodes.Count > 0)
                {
                    tv_Area.Nodes[0].ImageIndex = isconn ? img_RootLink : img_RootUnlink;
                    tv_Area.Nodes[0].SelectedImageIndex = tv_Area.Nodes[0].ImageIndex;
                }
            }
            else
            {
                sl_FrontDeviceConn.Visible = false;
                sl_FrontDeviceDisconn.Visible = false;
            }
        }

        private void ChangeDeviceStatusIcon(bool isconn)
        {
            sl_DeviceDisconn.Visible = !isconn;
            sl_DeviceConn.Visible = isconn;
        }

        /// <summary>
        /// Replays a left click on the selected node of the visible tab so the list and selection
        /// state are rebuilt; with no selected node nothing happens.
        /// </summary>
        protected void InitListViewShow()
        {
            if (tc_Navigate.SelectedTab == tab_Device)
            {
                if (tv_Device.Nodes.Count > 0 && tv_Device.SelectedNode != null)
                {
                    tv_Area_NodeMouseClick(tv_Device, new TreeNodeMouseClickEventArgs(tv_Device.SelectedNode, MouseButtons.Left, 1, 0, 0));
                }
            }
            else if (tc_Navigate.SelectedTab == tab_Area)
            {
                if (tv_Area.Nodes.Count > 0 && tv_Area.SelectedNode != null)
                {
                    tv_Area_NodeMouseClick(tv_Area, new TreeNodeMouseClickEventArgs(tv_Area.SelectedNode, MouseButtons.Left, 1, 0, 0));
                }
            }
        }

        private void InitContextMenu()
        {
            Menu_sep2.Visible = false;
            Menu_Histry.Visible = false;
            // The command menu is hidden for SMR5 builds and for the Camel project version.
            if (Global.IsSMR5Version || Global.ProjectVersion == "Camel")
            {
                Menu_Command.Visible = false;
            }
        }

        private void InitMainMenu()
        {
            MenuItem_Import.Visible = true;
        }

        /// <summary>
        /// Virtual so a derived form can change which toolbar buttons are visible.
        /// </summary>
        protected virtual void InitToolStrip()
        {
            toolbtn_default.Visible = false;
            toolbtn_GetDevices.Visible = true;
            toolbtn_NewDcu.Visible = true;
            toolbtn_EditDcu.Visible = true;
            toolbtn_DelDcu.Visible = true;
            toolsep_EditDcu.Visible = true;
            AddToolStripButton_BatchTransfer();
        }

        /// <summary>
        /// The upgrade button is only added for Mars02 builds.
        /// </summary>
        protected void AddToolStripButton_BatchTransfer()
        {
            if (Global.IsMars02Version)
            {
                // Inserted four places before the end; with 10 items it goes to index 6, so the
                // strip must hold at least four items.
                toolStrip1.Items.Insert(toolStrip1.Items.Count - 4, CreateToolStripButton_BatchTransfer());
            }
        }

        public ToolStripButton CreateToolStripButton_BatchTransfer()
        {
            ToolStripButton toolbtn_BatchTransfer = new ToolStripButton();
            toolbtn_BatchTransfer.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolbtn_BatchTransfer.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolbtn_BatchTransfer.ForeColor = System.Drawing.Color.Purple;
            toolbtn_BatchTransfer.ImageTransparentColor = System.Drawing.Color.Magenta;
            toolbtn_BatchTransfer.BackColor = System.Drawing.Color.LightCyan;
            toolbtn_BatchTransfer.Name = "toolbtn_BatchTransfer";
            toolbtn_BatchTransfer.Size = new System.Drawing.Size(51, 36);
            toolbtn_BatchTransfer.Text = "Upgrade";
            toolbtn_BatchTransfer.Click += new EventHandler(toolbtn_BatchTransfer_Click);
            return toolbtn_BatchTransfer;
        }

        /// <summary>
        /// Opens the batch transfer dialog for the selected list item's device.
        /// </summary>
        protected void toolbtn_BatchTransfer_Click(object sender, EventArgs e)
        {
            MeterClass meter = null;
            if (CurrentItem == null)
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
                return;
            }
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // The tag is cast to MeterClass, so the selected item must carry a meter object.
                meter = (MeterClass)CurrentItem.Tag;
            }
            if (meter != null)
            {
                Mars02BatchTransferForm form = new Mars02BatchTransferForm(dlmsOper, meter);
                // Progress and send/receive log callbacks are redirected to the dialog before it
                // opens, so traffic during the transfer is shown there.
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                form.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        /// <summary>
        /// Sets the list context menu according to where it opened and the selected device's state.
        /// </summary>
        protected override void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The check is on the source control's type name, so only a plain ListView source
            // takes this branch.
            if (cms_ListView.SourceControl.GetType().Name == "ListView")
            {
                // Connect is offered only for a device that is not connected; disconnect, read,
                // configure and command need ConnectOk.
                Menu_Conn.Enabled = selDevice != null && selDevice.connected != ConnectResult.ConnectOk;
                Menu_Disconn.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
                bool isMeter = Global.connectType == EN_ConnectType.ct_Meter;
                Menu_readsetting.Visible = isMeter;
                Menu_ReadConfiguration.Visible = isMeter;
                Menu_Read.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
                Menu_Config.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
                // Commands are allowed for a connected concentrator under any connection type, and
                // for other devices only when the connection type is meter.
                Menu_Command.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk && (selDevice.DeviceType == EN_DeviceType.dt_Concentrator || Global.connectType == EN_ConnectType.ct_Meter);
                tsmi_BatchSetting.Enabled = selDevice != null && Global.connectType == EN_ConnectType.ct_Meter;
                tsmi_MeterTest_LoadProfile.Enabled = selDevice != null && Global.connectType == EN_ConnectType.ct_Meter;
                tsmi_MeterTest_LoadProfile.Visible = GetVisible_tsmi_DcuTest_LoadProfile();
                tsmi_Device_FrameCounter.Enabled = selDevice != null && Global.connectType == EN_ConnectType.ct_Meter;
                // The frame counter item is shown only when loading by meter user is on and the
                // public build does not hide extra items.
                tsmi_Device_FrameCounter.Visible = Global.bLoadFrameCounterByMeterUser && !Global.GetIsPublicHideOther();
                if (Global.IsCetus02Version || Global.IsCusk01KeypadVersion)
                {
                    Menu_Command.Visible = selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
                }
                // Saving a key to the database needs only a selected item; writing it to the meter
                // needs a live connection.
                tsmi_SetMeterKey_ToDB.Enabled = CurrentItem != null;
                tsmi_SetMeterKey_ToMeter.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
            }
            else
            {
                // For any other source control, reading is disabled and configure and command are
                // hidden.
                Menu_Read.Enabled = false;
                Menu_Config.Visible = false;
                Menu_Command.Visible = false;
            }
        }

        /// <summary>
        /// Recomputes toolbar enables from selRoot, selDevice and connectServer. It is called after
        /// every selection, connection or server change.
        /// </summary>
        protected override void Toolbtnconfig()
        {
            // Get Devices needs GPRS, the root selected and the server link up.
            toolbtn_GetDevices.Enabled = Global.commType == EN_CommType.ct_GPRS && selRoot && connectServer;
            ConfigToolBtnEnable();
            toolbtn_command.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk && (selDevice.DeviceType == EN_DeviceType.dt_Concentrator || Global.connectType == EN_ConnectType.ct_Meter);
            // Connect is enabled for a device that is not connected, or for the GPRS root while
            // the server link is down.
            toolbtn_conn.Enabled = (selDevice != null && selDevice.connected != ConnectResult.ConnectOk) || (selRoot && !connectServer && Global.commType == EN_CommType.ct_GPRS);
            // The disconnect button is only recomputed for these builds; otherwise it keeps
            // whatever state the base form gave it.
            if (Global.isSimpleVersion || Global.IsCetus02BEVVersion || Global.IsCetus02ETSVersion)
            {
                toolbtn_disconn.Enabled = (selDevice != null && selDevice.connected == ConnectResult.ConnectOk) || (selRoot && connectServer && Global.commType == EN_CommType.ct_GPRS);
            }
            ReadToolBtnEnable();
            toolbtn_DcuTest.Enabled = selDevice != null && selDevice.DeviceType == EN_DeviceType.dt_Concentrator;
            if (MenuItem_Options.Visible)
            {
                SubMenu_MeterPs.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
            }
            EditToolBtnEnable();
            // The CamelTypeTest project disables these buttons after all other rules, so this
            // setting always wins.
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
        /// Configuring is also allowed without a connection while a configuration file is loaded.
        /// </summary>
        protected virtual void ConfigToolBtnEnable()
        {
            toolbtn_config.Enabled = selDevice != null && (selDevice.connected == ConnectResult.ConnectOk || isLoadConfigFile);
        }

        protected virtual void ReadToolBtnEnable()
        {
            toolbtn_read.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk;
            // Read-all needs a connected meter and the meter connection type.
            toolbtn_readall.Enabled = selDevice != null && selDevice.connected == ConnectResult.ConnectOk && selDevice.DeviceType == EN_DeviceType.dt_Meter && Global.connectType == EN_ConnectType.ct_Meter;
        }

        protected void EditToolBtnEnable()
        {
            EditAreaToolBtnEnable();
            EditConcentratorToolBtnEnable();
            EditMeterToolBtnEnable();
        }

        private void EditMeterToolBtnEnable()
        {
            // Edit and delete meter share the same enable state.
            toolbtn_editmeter.Enabled = selDevice != null && selDevice.DeviceType == EN_DeviceType.dt_Meter;
            toolbtn_DelMeter.Enabled = toolbtn_editmeter.Enabled;
        }

        /// <summary>
        /// Rebuilds both trees and then decides whether the concentrator tab is shown.
        /// </summary>
        protected override void FillTreeView()
        {
            FillDeviceTreeView();
            FillAreaTreeView();
            // A serial link removes the concentrator tab; other links add it back unless the meter
            // type is TuNa with the Diamond subtype, in which case it stays as it was.
            if (Global.commType == EN_CommType.ct_Comport)
            {
                if (tc_Navigate.TabPages.Contains(tab_Device))
                {
                    tc_Navigate.TabPages.Remove(tab_Device);
                }
            }
            else if (Global.metertype != EN_MeterType.Mt_TuNa || Global.meterSubType != EN_MeterSubType.ms_Diamond)
            {
                if (!tc_Navigate.TabPages.Contains(tab_Device))
                {
                    tc_Navigate.TabPages.Add(tab_Device);
                }
            }
        }

        /// <summary>
        /// Builds the area tree: a root tagged with frontDevice, one node per area, and under each
        /// area its concentrators.
        /// </summary>
        private void FillAreaTreeView()
        {
            tv_Area.Nodes.Clear();
            TreeNode rootnode = new TreeNode(GetTreeRootText());
            rootnode.ImageIndex = GetTreeRootImgIndex();
            rootnode.SelectedImageIndex = rootnode.ImageIndex;
            rootnode.Tag = frontDevice;
            tv_Area.Nodes.Add(rootnode);
            Hashtable areatable = frontDevice.AreaTable;
            if (areatable != null)
            {
                foreach (DictionaryEntry de in areatable)
                {
                    AreaClass area = (AreaClass)de.Value;
                    TreeNode areanode = new TreeNode(area.areaName);
                    areanode.Tag = area;
                    rootnode.Nodes.Add(areanode);
                    areanode.ImageIndex = img_Area;
                    areanode.SelectedImageIndex = img_Area;
                    // Concentrators are taken from areaDeviceTable using the same key as the area
                    // entry; meters in that list are skipped by FillConcentratorNode.
                    FillConcentratorNode(areanode, (List<DeviceClass>)frontDevice.areaDeviceTable[de.Key]);
                }
            }
            // Sorting orders sibling nodes by text; the root is then selected so InitListViewShow
            // can replay it.
            tv_Area.Sort();
            tv_Area.ExpandAll();
            tv_Area.SelectedNode = rootnode;
        }

        /// <summary>
        /// Picks the root icon; these three values are what FillListView and the click handler
        /// treat as the root.
        /// </summary>
        private int GetTreeRootImgIndex()
        {
            if (Global.commType != EN_CommType.ct_GPRS)
            {
                return img_Root;
            }
            if (!connectServer)
            {
                return img_RootUnlink;
            }
            return img_RootLink;
        }

        /// <summary>
        /// Virtual so a derived form can label the root differently; GPRS roots show "FEP" followed
        /// by the server address in parentheses, or just "FEP" when none is set.
        /// </summary>
        protected virtual string GetTreeRootText()
        {
            if (Global.commType != EN_CommType.ct_GPRS)
            {
                return "Local";
            }
            return "FEP" + GetServerIPAddress();
        }

        protected string GetServerIPAddress()
        {
            // Empty string when dlmsOper is missing or no server address is configured.
            if (dlmsOper != null && !string.IsNullOrEmpty(dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress))
            {
                return "(" + dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress + ")";
            }
            return "";
        }

        /// <summary>
        /// Adds a child node for each concentrator in the list; other device types are left out of
        /// the tree.
        /// </summary>
        private void FillConcentratorNode(TreeNode node, List<DeviceClass> list)
        {
            if (node != null && list != null)
            {
                foreach (DeviceClass device in list)
                {
                    if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        TreeNode dcunode = new TreeNode(device.DeviceNo);
                        dcunode.Tag = device;
                        node.Nodes.Add(dcunode);
                        dcunode.ImageIndex = GetDcuTreeNodeImageIndex(device);
                        dcunode.SelectedImageIndex = dcunode.ImageIndex;
                    }
                }
            }
        }

        /// <summary>
        /// For GPRS: offline gives the offline icon, online and connected the connected icon,
        /// online only the plain icon. For other links IsOnline is ignored. A null device gets the
        /// plain icon.
        /// </summary>
        private int GetDcuTreeNodeImageIndex(DeviceClass device)
        {
            int imageindex = img_Concentrator;
            if (device != null)
            {
                if (Global.commType == EN_CommType.ct_GPRS)
                {
                    if (device.IsOnline)
                    {
                        if (device.connected == ConnectResult.ConnectOk)
                        {
                            imageindex = img_ConcentartorConn;
                        }
                        else
                        {
                            imageindex = img_Concentrator;
                        }
                    }
                    else
                    {
                        imageindex = img_ConcentratorOffline;
                    }
                }
                else if (device.connected == ConnectResult.ConnectOk)
                {
                    imageindex = img_ConcentartorConn;
                }
                else
                {
                    imageindex = img_Concentrator;
                }
            }
            return imageindex;
        }

        /// <summary>
        /// Fills an area node from the database by area name, always with the plain concentrator
        /// icon regardless of connection state.
        /// </summary>
        private void FillAreaNode(TreeNode areanode)
        {
            if (areanode != null)
            {
                List<DeviceClass> list = GetConcentratorsInArea(areanode.Text);
                if (list != null)
                {
                    foreach (DeviceClass device in list)
                    {
                        TreeNode dcunode = new TreeNode(device.DeviceNo);
                        dcunode.Tag = device;
                        areanode.Nodes.Add(dcunode);
                        dcunode.ImageIndex = img_Concentrator;
                        dcunode.SelectedImageIndex = img_Concentrator;
                    }
                }
            }
        }

        private List<DeviceClass> GetConcentratorsInArea(string area)
        {
            // The data access object is created on first use and then shared through Global.
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            return Global.dbaccess.GetConcentratorsInArea(area, appconfig);
        }

        private List<AreaClass> GetAreas()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            return Global.dbaccess.GetAreas();
        }

        /// <summary>
        /// Rebuilds the concentrator tree under a new root tagged with frontDevice and expands it.
        /// </summary>
        private void FillDeviceTreeView()
        {
            tv_Device.Nodes.Clear();
            TreeNode rootnode = new TreeNode(GetTreeRootText());
            rootnode.ImageIndex = GetTreeRootImgIndex();
            rootnode.SelectedImageIndex = rootnode.ImageIndex;
            rootnode.Tag = frontDevice;
            tv_Device.Nodes.Add(rootnode);
            FillDeviceRootTreeView(rootnode);
            tv_Device.ExpandAll();
        }

        /// <summary>
        /// Replaces the root's children with the root-level concentrators in sorted order; meters
        /// at root level appear only in the list view.
        /// </summary>
        private void FillDeviceRootTreeView(TreeNode rootnode)
        {
            if (rootnode == null)
            {
                return;
            }
            // Children are cleared before the frontDevice check, so a missing frontDevice leaves
            // an empty root.
            rootnode.Nodes.Clear();
            if (frontDevice == null)
            {
                return;
            }
            List<DeviceClass> list = frontDevice.GetRootDeviceList();
            // Sorted with CompareByTypeAndNo, so online concentrators come before offline ones.
            list.Sort(new Comparison<DeviceClass>(CompareByTypeAndNo));
            if (list != null)
            {
                foreach (DeviceClass device in list)
                {
                    if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        TreeNode dcunode = new TreeNode(device.DeviceNo);
                        dcunode.Tag = device;
                        rootnode.Nodes.Add(dcunode);
                        dcunode.ImageIndex = GetDcuTreeNodeImageIndex(device);
                        dcunode.SelectedImageIndex = dcunode.ImageIndex;
                    }
                }
            }
        }

        private List<DeviceClass> GetRootConcentrators()
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            return Global.dbaccess.GetRootConcentrators(appconfig);
        }

        /// <summary>
        /// Chooses what to list from the node's icon: root images list the root devices,
        /// concentrator images that concentrator's devices, the area image that area's devices.
        /// Errors are logged and not shown.
        /// </summary>
        private void FillListView(TreeNode treenode)
        {
            if (treenode != null)
            {
                this.Cursor = Cursors.WaitCursor;
                try
                {
                    if (treenode.ImageIndex == img_Root || treenode.ImageIndex == img_RootLink || treenode.ImageIndex == img_RootUnlink)
                    {
                        FillRootListView(frontDevice.GetRootDeviceList());
                    }
                    else if (treenode.ImageIndex == img_Concentrator || treenode.ImageIndex == img_ConcentratorOffline || treenode.ImageIndex == img_ConcentartorConn)
                    {
                        FillConcentratorListView(treenode);
                    }
                    else if (treenode.ImageIndex == img_Area)
                    {
                        FillAreaListView((AreaClass)treenode.Tag);
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error("GPRSMainForm FillListView:" + ex.Message);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Lists the devices of an area from areaDeviceTable keyed by area id, sorted, with an
        /// "Area : name Records:n" header.
        /// </summary>
        private void FillAreaListView(AreaClass area)
        {
            if (area != null)
            {
                List<DeviceClass> list = (List<DeviceClass>)frontDevice.areaDeviceTable[area.iD];
                // The list is cleared even when the area has no entry, so an unknown area shows an
                // empty list without a header update.
                listView1.Items.Clear();
                if (list != null)
                {
                    list.Sort(new Comparison<DeviceClass>(CompareByTypeAndNo));
                    ShowMeterCount(Common.Lang.Get("Area") + " : " + area.areaName + "      " + Common.Lang.Get("Records") + ":" + list.Count.ToString());
                    foreach (DeviceClass device in list)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = device;
                        FillListItem(item);
                        listView1.Items.Add(item);
                        SetItemImgIndex(device, item);
                    }
                }
            }
        }

        /// <summary>
        /// Lists the devices under a concentrator node, keyed by the concentrator's id, in the
        /// table's own order.
        /// </summary>
        private void FillConcentratorListView(TreeNode treenode)
        {
            if (treenode != null && treenode.Tag != null)
            {
                DeviceClass dcu = (DeviceClass)treenode.Tag;
                List<DeviceClass> list = (List<DeviceClass>)frontDevice.concentratorDeviceTable[dcu.iD];
                listView1.Items.Clear();
                if (list != null)
                {
                    ShowMeterCount("Concentrator : " + dcu.DeviceNo + "      Records:" + list.Count.ToString());
                    foreach (DeviceClass device in list)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = device;
                        FillListItem(item);
                        listView1.Items.Add(item);
                        SetItemImgIndex(device, item);
                    }
                }
            }
        }

        /// <summary>
        /// Same as the node overload but starts from the device object.
        /// </summary>
        private void FillConcentratorListView(DeviceClass deviceClass)
        {
            if (deviceClass == null)
            {
                return;
            }
            List<DeviceClass> list = (List<DeviceClass>)frontDevice.concentratorDeviceTable[deviceClass.iD];
            listView1.Items.Clear();
            if (list != null)
            {
                ShowMeterCount("Concentrator : " + deviceClass.DeviceNo + "      Records:" + list.Count.ToString());
                foreach (DeviceClass device in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = device;
                    FillListItem(item);
                    listView1.Items.Add(item);
                    SetItemImgIndex(device, item);
                }
            }
        }

        /// <summary>
        /// Lists the root devices sorted with CompareByTypeAndNo.
        /// </summary>
        private void FillRootListView(List<DeviceClass> list)
        {
            list.Sort(new Comparison<DeviceClass>(CompareByTypeAndNo));
            // A sort column of -1 never equals a clicked column, so the next header click starts a
            // new ascending sort.
            lvColumnSorter.SortColumn = -1;
            listView1.Items.Clear();
            if (list != null)
            {
                ShowMeterCount(Common.Lang.Get("System") + "     " + Common.Lang.Get("Records") + ":" + list.Count.ToString());
                foreach (DeviceClass device in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = device;
                    // In these builds CurrentItem is set to each item in turn, so it ends as the
                    // last listed device.
                    if (Global.IsCetus02VersionCustom || Global.IsDeerVersion || Global.ProjectVersion == "Bootis")
                    {
                        CurrentItem = item;
                    }
                    FillListItem(item);
                    listView1.Items.Add(item);
                    SetItemImgIndex(device, item);
                }
            }
        }

        /// <summary>
        /// Icon rules for list items: for GPRS, offline devices get offline icons and online ones
        /// are split by connection; other links use only the connection state; unknown types get
        /// the plain meter icon.
        /// </summary>
        private static void SetItemImgIndex(DeviceClass device, ListViewItem item)
        {
            if (Global.commType == EN_CommType.ct_GPRS)
            {
                switch (device.DeviceType)
                {
                    case EN_DeviceType.dt_Concentrator:
                        if (device.IsOnline)
                        {
                            item.ImageIndex = device.connected == ConnectResult.ConnectOk ? img_ConcentartorConn : img_Concentrator;
                        }
                        else
                        {
                            item.ImageIndex = img_ConcentratorOffline;
                        }
                        break;
                    case EN_DeviceType.dt_Meter:
                        if (device.IsOnline)
                        {
                            item.ImageIndex = device.connected == ConnectResult.ConnectOk ? img_MeterConn : img_Meter;
                        }
                        else
                        {
                            item.ImageIndex = img_MeterOffline;
                        }
                        break;
                    default:
                        item.ImageIndex = img_Meter;
                        break;
                }
            }
            else
            {
                switch (device.DeviceType)
                {
                    case EN_DeviceType.dt_Concentrator:
                        item.ImageIndex = device.connected == ConnectResult.ConnectOk ? img_ConcentartorConn : img_Concentrator;
                        break;
                    case EN_DeviceType.dt_Meter:
                        item.ImageIndex = device.connected == ConnectResult.ConnectOk ? img_MeterConn : img_Meter;
                        break;
                    default:
                        item.ImageIndex = img_Meter;
                        break;
                }
            }
        }

        /// <summary>
        /// Lists devices using the area name as the key into AreaTable.
        /// </summary>
        private void FillAreaListView(string area)
        {
            List<DeviceClass> list = (List<DeviceClass>)frontDevice.AreaTable[area];
            list.Sort(new Comparison<DeviceClass>(CompareByTypeAndNo));
            listView1.Items.Clear();
            if (list != null)
            {
                ShowMeterCount("Area : " + area + "      Records:" + list.Count.ToString());
                foreach (DeviceClass device in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = device;
                    FillListItem(item);
                    listView1.Items.Add(item);
                    SetItemImgIndex(device, item);
                }
            }
        }

        /// <summary>
        /// Sort order: online devices first, then by DeviceType enum value, then by DeviceNo as
        /// text. Text order means "10" sorts before "9"; two online meters "M01" and "M10" come in
        /// that order.
        /// </summary>
        private int CompareByTypeAndNo(DeviceClass x, DeviceClass y)
        {
            if (x.IsOnline != y.IsOnline)
            {
                return x.IsOnline ? -1 : 1;
            }
            if ((int)x.DeviceType > (int)y.DeviceType)
            {
                return 1;
            }
            if ((int)x.DeviceType < (int)y.DeviceType)
            {
                return -1;
            }
            if (x.DeviceNo.CompareTo(y.DeviceNo) > 0)
            {
                return 1;
            }
            if (x.DeviceNo.CompareTo(y.DeviceNo) < 0)
            {
                return -1;
            }
            return 0;
        }

        private List<DeviceClass> GetAreaDeviceList(string area)
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            return Global.dbaccess.GetAreaDeviceList(area, appconfig);
        }

        /// <summary>
        /// Lists devices fetched from the database by parent name; an empty name gives the "Node :
        /// Root" title.
        /// </summary>
        private void FillListView(string devicename)
        {
            List<DeviceClass> list = GetDeviceList(devicename);
            listView1.Items.Clear();
            if (list != null)
            {
                string title = string.IsNullOrEmpty(devicename) ? "Node : Root" : "Concentrator : " + devicename;
                ShowMeterCount(title + "       Records:" + list.Count.ToString());
                foreach (DeviceClass device in list)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = device;
                    listView1.Items.Add(item);
                    FillListItem(item);
                    SetItemImgIndex(device, item);
                }
            }
        }

        /// <summary>
        /// Writes the item's columns in a fixed order: name, device number, account, address, area,
        /// SAP id, lower address, IP address, port. SynMeterno reads the device number from
        /// SubItems[1], so this order must be kept.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DeviceClass device = (DeviceClass)item.Tag;
                // SubItems.Clear leaves the item text slot, so the first Add lands at index 1.
                item.SubItems.Clear();
                // The device name is passed through the language table before display.
                item.Text = Common.Lang.Get(device.Name);
                item.SubItems.Add(device.DeviceNo);
                item.SubItems.Add(device.AccountNo);
                item.SubItems.Add(device.Address);
                item.SubItems.Add(GetAreaName(device.areaID));
                item.SubItems.Add(device.SapId.ToString());
                item.SubItems.Add(device.LowerAddr);
                item.SubItems.Add(device.ipAddr);
                item.SubItems.Add(device.port);
            }
        }

        /// <summary>
        /// Returns the area's name for an id, or "" when the id is not in areaTable.
        /// </summary>
        protected string GetAreaName(int areaid)
        {
            if (frontDevice.areaTable != null)
            {
                AreaClass area = (AreaClass)frontDevice.areaTable[areaid];
                if (area != null)
                {
                    return area.areaName;
                }
            }
            return "";
        }

        private List<DeviceClass> GetDeviceList(string devicename)
        {
            if (Global.dbaccess == null)
            {
                Global.dbaccess = AccessDB.GetInstance();
            }
            return Global.dbaccess.GetDeviceList(devicename, appconfig);
        }

        /// <summary>
        /// Releases the device in the connection slot and the server link and resets the status
        /// icons; same sequence as after the settings dialog.
        /// </summary>
        protected override void DisconnAllMeter()
        {
            if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0 && GPRSMeterConnList[0].connected == ConnectResult.ConnectOk)
            {
                if (connectServer)
                {
                    dlmsOper.DeviceDisconnect();
                }
                else
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                }
                if (!dlmsOper.GetClassDLMS.Connected)
                {
                    GPRSMeterConnList[0].connected = ConnectResult.ConnectFailed;
                    GPRSMeterConnList[0].IsOnline = false;
                }
                Global._connected = ConnectResult.ConnectFailed;
            }
            if (connectServer)
            {
                DisconnectServer();
            }
            InitStatusBar();
        }

        protected void AddSetDcuKeyMenuItem()
        {
            // The public build that hides other items gets no concentrator key menu entries.
            if (Global.GetIsPublicHideOther())
            {
                return;
            }
            tsmi_SetDcuKey_ToDB.Name = "tsmi_SetDcuKey_ToDB";
            tsmi_SetDcuKey_ToDB.Size = new System.Drawing.Size(145, 22);
            tsmi_SetDcuKey_ToDB.Text = "Modify Key to Database";
            tsmi_SetDcuKey_ToDB.Click += new EventHandler(tsmi_SetDcuKey_ToDB_Click);
            // The items are appended after the designer items, so they follow Delete concentrator
            // in cms_Concentrator.
            cms_Concentrator.Items.Add(tsmi_SetDcuKey_ToDB);
            tsmi_SetDcuKey_ToDCU.Name = "tsmi_SetDcuKey_ToDCU";
            tsmi_SetDcuKey_ToDCU.Size = new System.Drawing.Size(145, 22);
            tsmi_SetDcuKey_ToDCU.Text = "Set Key to DCU";
            tsmi_SetDcuKey_ToDCU.Click += new EventHandler(tsmi_SetDcuKey_ToDCU_Click);
            cms_Concentrator.Items.Add(tsmi_SetDcuKey_ToDCU);
        }

        protected void tsmi_SetDcuKey_ToDB_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // Saves a concentrator key into the database for the selected item.
                SetDbMeterKey(CurrentItem, EN_DeviceType.dt_Concentrator);
            }
        }

        protected void tsmi_SetDcuKey_ToDCU_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                // Writes a key to the connected concentrator through SetDeviceKeyToDevice.
                SetDeviceKeyToDevice(EN_DeviceType.dt_Concentrator);
            }
        }

        protected override void ShowMeterCount(string metercnt)
        {
            // The record count header is shown in lab_meter.
            lab_meter.Text = metercnt;
        }

        /// <summary>
        /// Shared click handler for both trees; InitListViewShow and the new-concentrator handler
        /// also call it with a synthetic left click. While a read-all runs, clicks only clear the
        /// tree's context menu.
        /// </summary>
        private void tv_Area_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (!bReadAll)
            {
                TreeNode node = e.Node;
                ((TreeView)sender).SelectedNode = node;
                CurrentNode = node;
                // A tree click clears CurrentItem, so the list item actions and the connected flag
                // in cms_Concentrator_Opening treat nothing as selected.
                CurrentItem = null;
                FillListView(node);
                // Only one tree keeps a selection: the tree on the other tab is deselected.
                DeselecteNode();
                // Node kind comes from its icon: concentrator icons select that device, GPRS root
                // icons select the root, anything else, including the non-GPRS root icon, selects
                // nothing.
                if (e.Node.ImageIndex == img_Concentrator || e.Node.ImageIndex == img_ConcentratorOffline || e.Node.ImageIndex == img_ConcentartorConn)
                {
                    selRoot = false;
                    selDevice = (DeviceClass)e.Node.Tag;
                    if (e.Button == MouseButtons.Right)
                    {
                        // On right-click the menu is attached to the node, which then takes
                        // precedence over the tree's menu set in tv_Device_MouseDown.
                        node.ContextMenuStrip = cms_Concentrator;
                    }
                }
                else if (e.Node.ImageIndex == img_RootLink || e.Node.ImageIndex == img_RootUnlink)
                {
                    selRoot = true;
                    selDevice = null;
                    if (e.Button == MouseButtons.Right)
                    {
                        node.ContextMenuStrip = cms_ForRootDevice;
                    }
                }
                else
                {
                    selRoot = false;
                    selDevice = null;
                    if (e.Node.ImageIndex == img_Area && e.Button == MouseButtons.Right)
                    {
                        node.ContextMenuStrip = cms_Area;
                    }
                }
                // The frame counter view follows the selected device, or none.
                Global.FillFrameCounterDeviceNo_CurrentSelect(selDevice);
            }
            else
            {
                ((TreeView)sender).ContextMenuStrip = null;
            }
            // Runs on every click, including while read-all is busy.
            Toolbtnconfig();
        }

        /// <summary>
        /// Clears the selection of the tree that is not on the visible tab.
        /// </summary>
        private void DeselecteNode()
        {
            if (tc_Navigate.SelectedTab == tab_Device)
            {
                tv_Area.SelectedNode = null;
            }
            else if (tc_Navigate.SelectedTab == tab_Area)
            {
                tv_Device.SelectedNode = null;
            }
        }

        /// <summary>
        /// Picks the list's context menu from the item under the mouse; while read-all runs the
        /// menu is only removed.
        /// </summary>
        protected override void listView1_MouseDown(object sender, MouseEventArgs e)
        {
            listView1.ContextMenuStrip = null;
            if (!bReadAll)
            {
                selRoot = false;
                // A click on empty space gives a null item, which clears selDevice and offers the
                // new-device menu.
                CurrentItem = listView1.GetItemAt(e.X, e.Y);
                if (CurrentItem != null)
                {
                    selDevice = (DeviceClass)CurrentItem.Tag;
                }
                else
                {
                    selDevice = null;
                }
                if (selDevice != null)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // Right-clicking a meter shows the meter menu and a concentrator the
                        // concentrator menu; other device types get no menu.
                        if (selDevice.DeviceType == EN_DeviceType.dt_Meter)
                        {
                            listView1.ContextMenuStrip = cms_ListView;
                        }
                        else if (selDevice.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            listView1.ContextMenuStrip = cms_Concentrator;
                        }
                    }
                }
                else
                {
                    listView1.ContextMenuStrip = cms_NewDevice;
                }
                Global.FillFrameCounterDeviceNo_CurrentSelect(selDevice);
                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Fetches the root device list from the front-end server and redraws both trees and the
        /// list. It does nothing unless the link is GPRS and the server is connected.
        /// </summary>
        protected void smi_GetDevices_Click(object sender, EventArgs e)
        {
            try
            {
                if (Global.commType == EN_CommType.ct_GPRS && connectServer)
                {
                    this.Cursor = Cursors.WaitCursor;
                    ShowMiddleText("Get devices...", en_state.en_normal);
                    try
                    {
                        // The device list is fetched through dlmsOper before any redraw.
                        frontDevice.GetRootDevice(dlmsOper);
                        if (tv_Device.Nodes.Count > 0)
                        {
                            FillDeviceRootTreeView(tv_Device.Nodes[0]);
                        }
                        FillAreaTreeView();
                        InitListViewShow();
                        // The status line shows how many entries the front device's connection
                        // list holds after the fetch.
                        ShowMiddleText("Get online device count | " + frontDevice.conInfoList.Count.ToString(), en_state.en_normal);
                    }
                    catch (Exception ex)
                    {
                        // Fetch errors go to the status line; the outer catch only logs errors
                        // from outside the fetch.
                        ShowMiddleText("Get online server:" + ex.Message, en_state.en_error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Applies the option dialog. bReLoad drops the device and server links and rebuilds all
        /// views; bMeterReLoad only drops the device link and repaints icons.
        /// </summary>
        protected override void Menu_Setting_Click(object sender, EventArgs e)
        {
            OptionGPRSForm optionform = GetOptionForm();
            if (optionform.ShowDialog() == DialogResult.OK)
            {
                // The timer is re-evaluated on every OK because the link type or refresh interval
                // may have changed.
                InitTimer();
                try
                {
                    if (optionform.bReLoad)
                    {
                        this.Cursor = Cursors.AppStarting;
                        if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0 && GPRSMeterConnList[0].connected == ConnectResult.ConnectOk)
                        {
                            if (connectServer)
                            {
                                dlmsOper.DeviceDisconnect();
                            }
                            else
                            {
                                dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                            }
                            if (!dlmsOper.GetClassDLMS.Connected)
                            {
                                GPRSMeterConnList[0].connected = ConnectResult.ConnectFailed;
                                GPRSMeterConnList[0].IsOnline = false;
                            }
                            Global._connected = ConnectResult.ConnectFailed;
                        }
                        if (connectServer)
                        {
                            DisconnectServer();
                        }
                        InitStatusBar();
                        RecvSubFormMessageState("", en_state.en_normal);
                        FillTreeView();
                        SetItemImage();
                        InitListView();
                    }
                    else if (optionform.bMeterReLoad && GPRSMeterConnList != null && GPRSMeterConnList.Count > 0 && GPRSMeterConnList[0].connected == ConnectResult.ConnectOk)
                    {
                        dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                        if (!dlmsOper.GetClassDLMS.Connected)
                        {
                            GPRSMeterConnList[0].connected = ConnectResult.ConnectFailed;
                        }
                        Global._connected = ConnectResult.ConnectFailed;
                        SetItemImage();
                    }
                }
                catch
                {
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can supply its own option dialog. The HLS67 general protection
        /// flag is checked first, then meter type 0 or DoryHK, and anything else gets the standard
        /// GPRS dialog.
        /// </summary>
        protected virtual OptionGPRSForm GetOptionForm()
        {
            if (Global.bOption_HLS67_GeneralProtection)
            {
                return new CGIOptionHLS67_GeneralProtectionForm(dlmsOper);
            }
            if ((int)Global.metertype == 0 || Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                return new CGIOptionForm(dlmsOper);
            }
            return new OptionGPRSForm(dlmsOper);
        }

        protected override void toolbtn_DcuTest_Click(object sender, EventArgs e)
        {
            // Opens the concentrator meter test dialog for the selected list item, resizable.
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeterForm frm = new DcuMeterForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the concentrator's meter table into the local device data. It runs only for a
        /// connected concentrator.
        /// </summary>
        private void SyncConcentratorMeterTable(DeviceClass dcu)
        {
            if (dcu.connected != ConnectResult.ConnectOk)
            {
                return;
            }
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            // By default the update is automatic; when the ini flag IsAutoUpdateAchive is false
            // the user is asked first.
            if (iniFile.ReadBool("Other", "IsAutoUpdateAchive", true))
            {
                frontDevice.SyncConcentratorMeterTable(dcu);
            }
            else if (MessageBox.Show("Do you want to update achive management?", "Tip", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                frontDevice.SyncConcentratorMeterTable(dcu);
            }
        }

        /// <summary>
        /// Three routes: with the GPRS root selected it connects to the server, otherwise it
        /// connects the selected list item, or if none, the selected tree node's device.
        /// </summary>
        protected override void Menu_Conn_Click(object sender, EventArgs e)
        {
            if (Global.commType == EN_CommType.ct_GPRS && selRoot)
            {
                RecvSubFormMessageState(Const.S_ConnectServer, en_state.en_normal);
                this.Cursor = Cursors.AppStarting;
                try
                {
                    // The server connection uses Global.connectkey; connectServer is set only on
                    // ConnectOk.
                    if (dlmsOper.ConnectServer(Global.connectkey) == ConnectResult.ConnectOk)
                    {
                        connectServer = true;
                        RecvSubFormMessageState("Connect to server " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        connectServer = false;
                        RecvSubFormMessageState("Connect to server " + Const.S_Fail, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
                // The server icon and root images are updated whether the connect succeeded or
                // threw.
                ChangeServerStatusIcon(connectServer);
            }
            else if (CurrentItem != null && CurrentItem.Tag != null)
            {
                Connectmeter(CurrentItem, "");
                // Concentrator tree icons are refreshed after a list connect since the connected
                // device may also appear in the tree.
                RefreshNavigateTreeNodeImageIndex();
            }
            else if (CurrentNode != null && selDevice != null)
            {
                Connectmeter(CurrentNode, "");
            }
            // Toolbar enables are recomputed on every route.
            Toolbtnconfig();
        }

        /// <summary>
        /// Refreshes concentrator icons in the tree of the visible tab, starting below the root.
        /// </summary>
        private void RefreshNavigateTreeNodeImageIndex()
        {
            TreeView tv = null;
            if (tc_Navigate.SelectedTab == tab_Area)
            {
                tv = tv_Area;
            }
            else
            {
                tv = tv_Device;
            }
            if (tv.Nodes.Count > 0)
            {
                RefreshTreeNodeImageIndex(tv.Nodes[0].Nodes);
            }
        }

        /// <summary>
        /// Recursive walk over the whole subtree; only concentrator nodes are repainted, other
        /// nodes are still descended into.
        /// </summary>
        private void RefreshTreeNodeImageIndex(TreeNodeCollection treeNodes)
        {
            if (treeNodes != null)
            {
                foreach (TreeNode node in treeNodes)
                {
                    if (node.Tag != null && node.Tag is DeviceClass)
                    {
                        DeviceClass device = (DeviceClass)node.Tag;
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            node.ImageIndex = GetDcuTreeNodeImageIndex(device);
                            node.SelectedImageIndex = node.ImageIndex;
                        }
                    }
                    RefreshTreeNodeImageIndex(node.Nodes);
                }
            }
        }

        /// <summary>
        /// Connects the device behind a tree node and repaints that node on success; an already
        /// connected device only gets a success message.
        /// </summary>
        private ConnectResult Connectmeter(TreeNode node, string p)
        {
            ConnectResult connect = ConnectResult.ConnectFailed;
            if (node != null && node.Tag != null && node.Tag is DeviceClass)
            {
                DeviceClass device = (DeviceClass)node.Tag;
                // The cast result cannot be null after the is check, but a missing dlmsOper still
                // stops the attempt.
                if (device == null || dlmsOper == null)
                {
                    return ConnectResult.ConnectFailed;
                }
                try
                {
                    connect = device.connected;
                    if (connect != ConnectResult.ConnectOk)
                    {
                        connect = Connect(device);
                        if (connect == ConnectResult.ConnectOk)
                        {
                            SetNodeImage(node);
                        }
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                    return connect;
                }
            }
            return connect;
        }

        /// <summary>
        /// Repaints a concentrator node from the device state and recomputes the toolbar; for
        /// serial links the device status icon also follows the global connected state.
        /// </summary>
        private void SetNodeImage(TreeNode node)
        {
            if (node != null && node.Tag != null && node.Tag is DeviceClass)
            {
                DeviceClass device = (DeviceClass)node.Tag;
                node.ImageIndex = GetDcuTreeNodeImageIndex(device);
                node.SelectedImageIndex = node.ImageIndex;
            }
            Toolbtnconfig();
            if (Global.commType == EN_CommType.ct_Comport)
            {
                ChangeDeviceStatusIcon(Global._connected == ConnectResult.ConnectOk);
            }
        }

        /// <summary>
        /// Connects the device behind a list item. An already connected device only gets a success
        /// message; exceptions are shown and the last known state returned.
        /// </summary>
        protected override ConnectResult Connectmeter(ListViewItem item, string p)
        {
            ConnectResult connect = ConnectResult.ConnectFailed;
            if (item != null && item.Tag != null)
            {
                DeviceClass device = (DeviceClass)item.Tag;
                if (device == null || dlmsOper == null)
                {
                    return ConnectResult.ConnectFailed;
                }
                try
                {
                    connect = device.connected;
                    if (connect != ConnectResult.ConnectOk)
                    {
                        // With a modem active the device's ipAddr holds the phone number and is
                        // required; it is copied into the remote address before connecting.
                        if (dlmsOper.GetClassDLMS.ModemActived != 0)
                        {
                            if (string.IsNullOrEmpty(device.ipAddr))
                            {
                                string msg = " The phone number is must in modem comunication. you could input it in \"Edit meter\" function.";
                                DialogForm.Msg(msg);
                                RecvSubFormMessageState(msg, en_state.en_error);
                                return ConnectResult.ConnectFailed;
                            }
                            dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = device.ipAddr;
                        }
                        BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
                        // EnableDeviceAddress is read from the TCP/IP section of the ini file on
                        // every connect, so ini changes apply without restarting.
                        device.EnableDeviceAddress = iniFile.ReadBool(Global.TCPIPSec, "EnableDeviceAddress", false);
                        connect = Connect(device);
                        if (connect == ConnectResult.ConnectOk)
                        {
                            // All list icons are repainted, since the previously connected device
                            // was dropped as part of this connect.
                            SetItemImage();
                        }
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                    return connect;
                }
            }
            return connect;
        }

        /// <summary>
        /// Main connect sequence used by the list and tree handlers. Steps: release the previous
        /// device, load MAC and keys, connect, retry with alternate default keys, then prompt for a
        /// key if the association was refused. Returns the final ConnectResult, also stored in
        /// Global._connected.
        /// </summary>
        public ConnectResult Connect(DeviceClass device)
        {
            ConnectResult connect = ConnectResult.ConnectFailed;
            if (device != null)
            {
                try
                {
                    DisonnectPrevConnMeter(device);
                    RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                    this.Cursor = Cursors.AppStarting;
                    Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
                    PopulateMeterKeys(device);
                    // When meter keys come from the head-end system online, a callback is
                    // installed so the DLMS layer can request keys during the connect; the Cetus02
                    // build also sets the wrap key.
                    if (Global.IsGetMeterKeysFromHes && Global.GetMeterKeysMode == EN_GetMeterKeysMode.Online)
                    {
                        dlmsOper.GetClassDLMS.GetMeterKeysFromHES = new BLL.ClassDLMS.DGetMeterKeysFromHES(ProjectGetMeterKeysFromHES);
                        if (Global.IsCetus02Version)
                        {
                            dlmsOper.GetClassDLMS.Aes256EncryptKey = Global.A_SaveTransfer_WrapKey1;
                        }
                    }
                    else if (Global.IsGetMeterKeysFromHes && Global.GetMeterKeysMode == EN_GetMeterKeysMode.Offline)
                    {
                        dlmsOper.GetClassDLMS.Aes256EncryptKey = Global.A_SaveTransfer_WrapKey1;
                    }
                    this.DeviceConnect(device);
                    // In the FID2 project, when no serial number could be read from the meter, the
                    // device number is stored globally instead.
                    if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.SerialNumberInMeter) && Global.ProjectVersion == "FID2")
                    {
                        Global.DeviceNo = device.DeviceNo;
                    }
                    connect = Global._connected = device.connected;
                    // One retry with the configured alternate default keys, skipped for the user
                    // named Reader in the Lion project.
                    if (connect != ConnectResult.ConnectOk && Global.UseOtherDefaultKey)
                    {
                        if (Global.ProjectVersion != "Lion" || Global.userman.UserName != "Reader")
                        {
                            dlmsOper.GetClassDLMS.DefaultAKey = Global.UseOtherDefaultKey_AKey;
                            dlmsOper.GetClassDLMS.DefaultEKey = Global.UseOtherDefaultKey_EKey;
                            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.UseOtherDefaultKey_HLS;
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.UseOtherDefaultKey_HLS;
                            this.DeviceConnect(device);
                            connect = Global._connected = device.connected;
                        }
                    }
                    // Only a DlmsConnectFail result leads to a key prompt, and never for the
                    // lowest authentication level.
                    if (this.IsNeedAuth(connect))
                    {
                        string mechname = Global.GetMechanismName();
                        if (mechname.CompareTo(Const.S_LowestLevel) != 0)
                        {
                            EnterKeyForm keyform = new EnterKeyForm();
                            if (mechname.CompareTo(Const.S_HighLevel) == 0)
                            {
                                keyform.Length = Global.MaxLength_HlsKey;
                            }
                            if (keyform.ShowDialog() == DialogResult.OK)
                            {
                                // Keys for mechanisms other than high level are converted with
                                // OctetStringToString before use, and the converted text is what
                                // gets saved.
                                if (mechname.CompareTo(Const.S_HighLevel) != 0)
                                {
                                    keyform.acskey = Global.OctetStringToString(keyform.acskey);
                                }
                                dlmsOper.GetClassDLMS.CurrentUsingKey = keyform.acskey;
                                this.DeviceConnect(device);
                                connect = Global._connected = device.connected;
                                if (connect == ConnectResult.ConnectOk)
                                {
                                    this.SaveMeterKeyToDb(device, mechname, keyform.acskey);
                                }
                            }
                        }
                    }
                    if (connect == ConnectResult.ConnectOk)
                    {
                        // When no key is set after connecting, the device's default key is filled
                        // in for later operations.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }
                        this.SetConnMeter(device);
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                        // Meter type 0 also reads the meter calendar; for the listed meter types
                        // the meter type is read when a meter is connected with the meter
                        // connection type.
                        if ((int)Global.metertype == 0 || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            if ((int)Global.metertype == 0)
                            {
                                device.ReadMeterCalendar(dlmsOper);
                            }
                            if (Global.connectType == EN_ConnectType.ct_Meter && device.DeviceType == EN_DeviceType.dt_Meter)
                            {
                                device.ReadMeterType(dlmsOper);
                            }
                        }
                    }
                    else if (!string.IsNullOrEmpty(dlmsOper.GetClassDLMS.ErrorMessage))
                    {
                        string msg = dlmsOper.GetClassDLMS.ErrorMessage;
                        if (msg.Equals("ConnectInvalid", StringComparison.OrdinalIgnoreCase))
                        {
                            RecvSubFormMessageState(Const.S_ConnFail + ":" + msg + "(Maybe Key error)", en_state.en_error);
                        }
                        else
                        {
                            RecvSubFormMessageState(Const.S_ConnFail + ":" + msg, en_state.en_error);
                        }
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    // In the Camel project an exception mentioning ServiceNotSupported is shown as
                    // a blocked meter, both in the status line and in a warning box.
                    if (Global.ProjectVersion == "Camel" && ex.ToString().Contains("ServiceNotSupported"))
                    {
                        RecvSubFormMessageState("Meter blocked", en_state.en_error);
                        System.Windows.Forms.MessageBox.Show("Meter blocked", "Hint",
                                                             System.Windows.Forms.MessageBoxButtons.OK,
                                                             System.Windows.Forms.MessageBoxIcon.Warning);
                        return connect;
                    }
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                    return connect;
                }
                finally
                {
                    // The cursor is reset in finally; the AppStarting cursor is set inside the
                    // try.
                    this.Cursor = Cursors.Default;
                }
            }
            return connect;
        }

        /// <summary>
        /// 发送心跳包
        /// </summary>
        /// <exception cref="">
        /// SendHeartWrap:
        /// </exception>
        private void SendHeartWrap()
        {
            // Starts the heartbeat thread only when none is running; it runs in the background so
            // it does not keep the process alive on exit.
            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(SendHeartWrap_ThreadStart);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SendHeartWrap:" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 发送心跳包
        /// </summary>
        /// <exception cref="">
        /// SendHeartWrap_ThreadStart:
        /// </exception>
        private void SendHeartWrap_ThreadStart()
        {
            // Every 30 seconds reads the meter number of each connected device in
            // GPRSMeterConnList to keep the link active. The loop ends once the list is empty.
            try
            {
                while (true)
                {
                    if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0)
                    {
                        foreach (DeviceClass device in GPRSMeterConnList)
                        {
                            if (device != null && device.connected == ConnectResult.ConnectOk)
                            {
                                device.ReadMeterNo(dlmsOper, true);
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                    System.Threading.Thread.Sleep(30000);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("SendHeartWrap_ThreadStart:" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 接入
        /// </summary>
        /// <param name="device"></param>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            // Virtual so a derived form can change how a device connects; the result is read back
            // from device.connected by the callers.
            try
            {
                if (device != null)
                {
                    device.connect(this.dlmsOper, Global.commType);
                }
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace.
                throw;
            }
        }

        /// <summary>
        /// 保存加密密钥
        /// </summary>
        /// <param name="device"></param>
        /// <param name="MechName"></param>
        /// <param name="acskey"></param>
        protected virtual void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            // Virtual hook for saving an entered key. Low level keys go to the LLS slot; high
            // level keys go to the upgrade key slot for upgrade-level users and to the HLS slot
            // for everyone else. Other mechanism names save nothing.
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)//保存LLS密钥
                {
                    DbAcsClass.SaveLLSKeyToDB(device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)//保存HLS密钥
                {
                    if (Global.userman.UserLevel == (int)EN_UserLevel.UpgradeFWLevel)
                    {
                        DbAcsClass.SaveKeyToDB(device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        DbAcsClass.SaveHLSKeyToDB(device, acskey);
                    }
                }
            }
        }
        /// <summary>
        /// 保存加密密钥
        /// </summary>
        /// <param name="device"></param>
        /// <param name="MechName"></param>
        /// <param name="keyform"></param>
        /// <summary>
        /// The device refused the association: the user is asked for the key and it is tried again.
        /// </summary>
        private bool IsNeedAuth(ConnectResult connect)
        {
            return connect == ConnectResult.DlmsConnectFail;
        }

        /// <summary>
        /// Same branching as SaveMeterKeyToDb, taking the key from the dialog's acskey.
        /// </summary>
        private static void NewMethod(DeviceClass device, string MechName, EnterKeyForm keyform)
        {
            if (MechName.CompareTo(Const.S_LowLevel) == 0)//保存LLS密钥
            {
                DbAcsClass.SaveLLSKeyToDB(device, keyform.acskey);
            }
            else if (MechName.CompareTo(Const.S_HighLevel) == 0)//保存HLS密钥
            {
                if (Global.userman.UserLevel == (int)EN_UserLevel.UpgradeFWLevel)
                {
                    DbAcsClass.SaveKeyToDB(device, keyform.acskey, EN_KeyType.kt_UpgradeKey);
                }
                else
                {
                    DbAcsClass.SaveHLSKeyToDB(device, keyform.acskey);
                }
            }
        }
        /// <summary>
        /// 设置设备密钥
        /// </summary>
        /// <param name="device"></param>
        protected virtual void PopulateMeterKeys(DeviceClass device)
        {
            // Loads the keys for the device number into dlmsOper; virtual so a derived form can
            // load keys differently.
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
        }

        #region 尚未启用
        /// <summary>
        /// Sets the meter subtype from the first letter of the type text: "P" gives Ivory, anything
        /// else Diamond. Text of length 0 or 1 changes nothing.
        /// </summary>
        private void ParseDeviceType(string type)
        {
            if (type.Length > 1)
            {
                string str = type.Substring(0, 1);
                if (str == "P")
                {
                    Global.meterSubType = EN_MeterSubType.ms_Ivory;
                }
                else
                {
                    Global.meterSubType = EN_MeterSubType.ms_Diamond;
                }
                // The DLMS layer receives the subtype as its integer enum value.
                dlmsOper.GetClassDLMS.ProjectSubType = (int)Global.meterSubType;
            }
        }
        #endregion

        /// <summary>
        /// Reads the meter number over the link; if it differs from the stored one and the user
        /// agrees, the stored number and list row are updated.
        /// </summary>
        protected override void CheckMeterNo(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                DeviceClass device = (DeviceClass)item.Tag;
                if (device != null && device.ReadMeterNo(dlmsOper, true) && device.IsSrDiffer())
                {
                    if (Global.GetAnswered(Const.S_Warn, Const.S_MeterSerialDiff, "Yes", "No"))
                    {
                        device.SynMeterNo();
                        SynMeterno(item);
                    }
                }
            }
        }
        /// <summary>
        /// 修改表计编号
        /// </summary>
        /// <param name="item"></param>
        protected override void SynMeterno(ListViewItem item)
        {
            // Updates the device number from the serial number when it differs from the device
            // number column, SubItems[1], and redraws the row.
            if (item != null && item.Tag != null)
            {
                DeviceClass device = (DeviceClass)item.Tag;
                if (device != null && device.serialno != item.SubItems[1].Text)
                {
                    device.DeviceNo = device.serialno;
                    FillListItem(item);
                }
            }
        }

        /// <summary>
        /// 设置GPRS已连接的表计
        /// </summary>
        /// <param name="device"></param>
        private void SetConnMeter(DeviceClass device)
        {
            // Records the device as the connected one; in GPRS mode a connected device is also
            // marked online.
            if (this.commType == EN_CommType.ct_GPRS)
            {
                device.IsOnline = true;
            }
            if (GPRSMeterConnList != null)
            {
                if (GPRSMeterConnList.Count > 0)
                {
                    DeviceClass tempdevice = GPRSMeterConnList[0];
                    if (tempdevice != null)
                    {
                        // A different previous device is only marked failed here, without a
                        // disconnect call; Connect releases it earlier through
                        // DisonnectPrevConnMeter.
                        if (tempdevice != device)
                        {
                            tempdevice.connected = ConnectResult.ConnectFailed;
                        }
                        tempdevice = device;
                        GPRSMeterConnList[0] = tempdevice;
                    }
                }
                else
                {
                    GPRSMeterConnList.Add(device);
                }
            }

        }

        /// <summary>
        /// 断开已连接的表计
        /// </summary>
        /// <param name="device"></param>
        private void DisonnectPrevConnMeter(DeviceClass device)
        {
            // Disconnects whatever other device is in the connection slot and repaints list and
            // tree icons. Errors are shown but not rethrown, so the caller's new connect still
            // proceeds.
            try
            {
                if (GPRSMeterConnList != null)
                {
                    if (GPRSMeterConnList.Count > 0)
                    {
                        DeviceClass tempdevice = GPRSMeterConnList[0];
                        if (tempdevice != null && tempdevice != device)
                        {
                            this.Disonnectmeter(tempdevice);
                            tempdevice.connected = ConnectResult.ConnectFailed;

                            SetItemImage();
                            RefreshNavigateTreeNodeImageIndex();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// 委托断开其他在线连接
        /// </summary>
        /// <param name="device"></param>
        private void DelegateDisconnDevice(DeviceClass device)
        {
            // Releases the previous device and then resets every list icon to the plain
            // concentrator or meter image, ignoring online state.
            this.DisonnectPrevConnMeter(device);

            foreach (ListViewItem item in listView1.Items)
            {
                DeviceClass listViewItem = (DeviceClass)item.Tag;
                if (listViewItem != null)
                {
                    if (listViewItem.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        item.ImageIndex = img_Concentrator;
                    }
                    else
                    {
                        item.ImageIndex = img_Meter;
                    }
                }
            }
        }
        /// <summary>
        /// 设置对象图标
        /// </summary>
        protected override void SetItemImage()
        {
            // Repaints every list icon from online and connection state with the same rules as
            // SetItemImgIndex, except that device types other than meter or concentrator keep
            // their icon. Then recomputes the toolbar and device status icon.
            foreach (ListViewItem item in listView1.Items)
            {
                DeviceClass listViewItem = (DeviceClass)item.Tag;
                if (listViewItem != null)
                {
                    if (this.commType == EN_CommType.ct_GPRS)
                    {
                        if (listViewItem.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            if (listViewItem.IsOnline)
                            {
                                if (listViewItem.connected == ConnectResult.ConnectOk)
                                {
                                    item.ImageIndex = img_ConcentartorConn;
                                }
                                else
                                {
                                    item.ImageIndex = img_Concentrator;
                                }
                            }
                            else
                            {

                                item.ImageIndex = img_ConcentratorOffline;
                            }
                        }
                        else if (listViewItem.DeviceType == EN_DeviceType.dt_Meter)
                        {
                            if (listViewItem.IsOnline)
                            {
                                if (listViewItem.connected == ConnectResult.ConnectOk)
                                {
                                    item.ImageIndex = img_MeterConn;
                                }
                                else
                                {
                                    item.ImageIndex = img_Meter;
                                }
                            }
                            else
                            {
                                item.ImageIndex = img_MeterOffline;
                            }
                        }
                    }
                    else
                    {
                        if (listViewItem.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            if (listViewItem.connected == ConnectResult.ConnectOk)
                            {
                                item.ImageIndex = img_ConcentartorConn;
                            }
                            else
                            {
                                item.ImageIndex = img_Concentrator;
                            }
                        }
                        else if (listViewItem.DeviceType == EN_DeviceType.dt_Meter)
                        {
                            if (listViewItem.connected == ConnectResult.ConnectOk)
                            {
                                item.ImageIndex = img_MeterConn;
                            }
                            else
                            {
                                item.ImageIndex = img_Meter;
                            }
                        }
                    }
                }
            }
            this.Toolbtnconfig();
            this.ChangeDeviceStatusIcon(Global._connected == ConnectResult.ConnectOk);
        }

        /// <summary>
        /// With the GPRS root selected, drops the server link; otherwise disconnects the selected
        /// list item, or if none, the selected tree node's device.
        /// </summary>
        protected override void Menu_Disconn_Click(object sender, EventArgs e)
        {
            if (this.commType == EN_CommType.ct_GPRS && selRoot)
            {
                this.DisconnectServer();
            }
            else
            {
                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    this.Disonnectmeter(CurrentItem);
                }
                else
                {
                    if (CurrentNode != null && selDevice != null)
                    {
                        this.Disonnectmeter(CurrentNode);
                    }
                }
            }
        }

        /// <summary>
        /// Disconnects a tree node's device only when it is marked connected; the node is repainted
        /// even when the disconnect fails.
        /// </summary>
        private void Disonnectmeter(TreeNode CurrentNode)
        {
            if (CurrentNode != null && CurrentNode.Tag != null && CurrentNode.Tag is DeviceClass)
            {
                DeviceClass device = CurrentNode.Tag as DeviceClass;
                if (device.connected == ConnectResult.ConnectOk)
                {
                    RecvSubFormMessage("Disconnecting...");
                    try
                    {
                        if (this.DeviceDisconnect(device))
                        {
                            RecvSubFormMessage("Disconnect OK");
                            Global._connected = ConnectResult.ConnectFailed;
                        }
                    }
                    catch (Exception ex)
                    {
                        RecvSubFormMessageState(ex.Message, en_state.en_error);
                    }
                    this.SetNodeImage(CurrentNode);
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can change how a device disconnects; returns false for a null
        /// device.
        /// </summary>
        protected virtual bool DeviceDisconnect(DeviceClass device)
        {
            if (device != null)
            {
                return device.DisConnect(this.dlmsOper);
            }
            return false;
        }

        /// <summary>
        /// Unlike the tree overload this does not check the connected state first; the list icons
        /// are repainted whether or not the disconnect succeeded.
        /// </summary>
        private void Disonnectmeter(ListViewItem CurrentItem)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass device = CurrentItem.Tag as DeviceClass;
                RecvSubFormMessage(Common.Lang.Get("Disconnecting") + "...");
                try
                {
                    if (this.DeviceDisconnect(device))
                    {
                        RecvSubFormMessage(Common.Lang.Get("Disconnect") + " " + Common.Lang.Get("OK"));
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                this.SetItemImage();
            }
        }

        /// <summary>
        /// Drops the front-end server link. Only on success are the child devices marked offline
        /// and the trees, list icons, toolbar and status bar refreshed; on failure connectServer
        /// stays true.
        /// </summary>
        private void DisconnectServer()
        {
            if (this.connectServer && this.dlmsOper != null)
            {
                if (this.dlmsOper.DisconnectServer())
                {
                    this.connectServer = false;
                    if (this.frontDevice != null)
                    {
                        this.frontDevice.SetChildDeviceOffline();
                    }
                    this.RecvSubFormMessageState("Disconnect to server OK", en_state.en_normal);
                    this.Toolbtnconfig();
                    this.RefreshTreeView();
                    this.SetItemImage();
                    this.InitStatusBar();
                }
            }
        }

        /// <summary>
        /// Rebuilds the concentrator root children and the whole area tree, for example after
        /// devices go offline.
        /// </summary>
        private void RefreshTreeView()
        {
            if (this.tv_Device.Nodes.Count > 0)
            {
                FillDeviceRootTreeView(this.tv_Device.Nodes[0]);
            }
            FillAreaTreeView();
        }

        /// <summary>
        /// Empties the connection slot list without disconnecting anything.
        /// </summary>
        protected override void ClearConnList()
        {
            if (this.GPRSMeterConnList != null)
            {
                this.GPRSMeterConnList.Clear();
            }
        }

        /// <summary>
        /// Marks the global state and every listed device as not connected and resets their icons;
        /// errors are only written to the PDU log when a log path is set.
        /// </summary>
        protected override void SetAllItemDiscon()
        {
            try
            {
                Global._connected = ConnectResult.ConnectFailed;

                foreach (ListViewItem item in listView1.Items)
                {
                    DeviceClass device = (DeviceClass)item.Tag;
                    if (device != null)
                    {
                        device.connected = ConnectResult.ConnectFailed;
                        if (device.DeviceType == EN_DeviceType.dt_Meter)
                        {
                            item.ImageIndex = img_Meter;
                        }
                        else
                        {
                            item.ImageIndex = img_Concentrator;
                        }
                    }
                }
                this.Toolbtnconfig();
                this.ChangeDeviceStatusIcon(Global._connected == ConnectResult.ConnectOk);
            }
            catch (Exception ex)
            {
                if (!string.IsNullOrEmpty(Global.PduLogPathFileName))
                {
                    Global.SaveLog(ex.Message, Global.PduLogPathFileName, false);
                }
            }
        }

        /// <summary>
        /// Marks the selected item's device as the connected one after the previous device has been
        /// released, then repaints. Global._connected is set even when no item is selected.
        /// </summary>
        protected override void SetCurItemConn()
        {
            Global._connected = ConnectResult.ConnectOk;

            if (this.CurrentItem != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                if (device != null)
                {
                    this.DisonnectPrevConnMeter(device);

                    device.connected = ConnectResult.ConnectOk;
                    SetConnMeter(device);
                }
                SetItemImage();
            }
        }

        /// <summary>
        /// 读所有项目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Menu_readall_Click(object sender, EventArgs e)
        {
            // Opens the read-all dialog for the selected list item, or else for the selected tree
            // node's device. Concentrators open without a connect attempt.
            DeviceClass device = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                device = (DeviceClass)this.CurrentItem.Tag;
                // A list item whose image index is 5 also skips the connect attempt; any other
                // meter that fails to connect stops here.
                if (device.DeviceType != EN_DeviceType.dt_Concentrator && this.CurrentItem.ImageIndex != 5 && this.Connectmeter(this.CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    return;
                }
            }
            else if (this.CurrentNode != null && this.CurrentNode.Tag != null && this.CurrentNode.Tag is DeviceClass)
            {
                device = this.CurrentNode.Tag as DeviceClass;
                if (device.DeviceType != EN_DeviceType.dt_Concentrator && this.Connectmeter(CurrentNode, "") != ConnectResult.ConnectOk)
                {
                    return;
                }
            }
            if (device != null)
            {
                // Status messages from the device go to this form's status line while the dialog
                // runs.
                device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                ContainForm readForm = this.GetReadForm(device);
                if (readForm != null)
                {
                    // Progress callbacks go to the read dialog while it is open.
                    OnShowProgress = new ShowPrgress(readForm.RecvShowPrgress);
                    readForm.ShowDialog();
                }
                // After reading, the device number column is synced with any serial number read
                // from the meter.
                this.SynMeterno(CurrentItem);
            }
        }

        /// <summary>
        /// 设置读表dlg
        /// </summary>
        /// <returns></returns>
        private ContainForm GetReadForm(DeviceClass device)
        {
            // Chooses the read dialog: concentrators always get the concentrator reader, other
            // devices one of three readers by connection type. The send and receive logs are then
            // routed to the chosen dialog.
            ContainForm form = null;
            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    form = new SmartSet.Forms.Dcu.ReadDcuForm(device, dlmsOper, appconfig);
                }
                else
                {
                    switch (this.connectType)
                    {
                        case SmartSet.EN_ConnectType.ct_Meter:
                            form = new SmartSet.Forms.MeterRead(device, dlmsOper, appconfig);
                            break;
                        case SmartSet.EN_ConnectType.ct_PLCModule:
                            form = new SmartSet.Forms.PLCModule.ReadPlcModuleForm(device, dlmsOper, appconfig);
                            break;
                        case SmartSet.EN_ConnectType.ct_GPRSModule:
                            form = new SmartSet.Forms.GPRSModule.ReadGprsModuleForm(device, dlmsOper, appconfig);
                            break;
                    }
                }
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
            }
            return form;
        }

        /// <summary>
        /// 读表dlg
        /// </summary>
        /// <returns></returns>
        private ContainForm GetReadForm()
        {
            // Same choice as the device overload, taken from the selected list item.
            ContainForm form = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    form = new SmartSet.Forms.Dcu.ReadDcuForm(device, dlmsOper, appconfig);
                }
                else
                {
                    switch (this.connectType)
                    {
                        case EN_ConnectType.ct_Meter:
                            form = new SmartSet.Forms.MeterRead(device, dlmsOper, appconfig);
                            break;
                        case EN_ConnectType.ct_PLCModule:
                            form = new SmartSet.Forms.PLCModule.ReadPlcModuleForm(device, dlmsOper, appconfig);
                            break;
                        case EN_ConnectType.ct_GPRSModule:
                            form = new SmartSet.Forms.GPRSModule.ReadGprsModuleForm(device, dlmsOper, appconfig);
                            break;
                    }
                }
                form.MonitorLog = false;
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
            }
            return form;
        }

        /// <summary>
        /// 配置dlg
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Menu_Config_Click(object sender, EventArgs e)
        {
            // Opens configuration for the selected list item by device type, or for a concentrator
            // tree node, after which the concentrator list is refilled and the form text
            // re-translated.
            DeviceClass device = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                device = (DeviceClass)this.CurrentItem.Tag;
                switch (device.DeviceType)
                {
                    case EN_DeviceType.dt_Concentrator:
                        SetDcu();
                        break;
                    case EN_DeviceType.dt_Meter:
                        SetMeterOrModule();
                        break;
                }
            }
            else
            {
                if (this.CurrentNode != null && this.CurrentNode.Tag != null && this.CurrentNode.Tag is DeviceClass)
                {
                    device = this.CurrentNode.Tag as DeviceClass;
                    if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                    {
                        this.SetDcu(device);
                        this.FillConcentratorListView(device);
                        this.InitListViewShow();
                        Global.InitFormLanguage(this);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the concentrator configuration dialog and then offers to sync its meter table,
        /// unless configuration by XML is active.
        /// </summary>
        private void SetDcu(DeviceClass device)
        {
            if (device != null)
            {
                ContainForm form = this.GetDcuConfigForm(device);
                if (form != null)
                {
                    form.ShowDialog();
                }
                if (!Global.IsLoadDcuConfigByXML)
                {
                    this.SyncConcentratorMeterTable(device);
                }
            }
        }

        /// <summary>
        /// Opens the meter, PLC module or GPRS module configuration dialog for the selected list
        /// item, with progress, status and logs routed to it.
        /// </summary>
        private void SetMeterOrModule()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                ContainForm form = this.GetConfigForm();
                if (form != null)
                {
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    form.Text = Common.Lang.Get("Meter") + "-- (" + device.DeviceNo + ") " + Common.Lang.Get("Configuration");
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can supply its own concentrator dialog. The form is built only
        /// when a list item with a tag is selected; otherwise null is returned.
        /// </summary>
        protected virtual ContainForm GetDcuConfigForm(DeviceClass device)
        {
            ContainForm form = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                // In XML mode the dialog works on a fresh object loaded from the concentrator
                // function list file, carrying only the device number over.
                if (Global.IsLoadDcuConfigByXML)
                {
                    OpalMeterClass currentMeter = new OpalMeterClass(Global.XMLFunctionListsFilePathDCU,false);
                    currentMeter.DeviceNo = device.DeviceNo;
                    form = new SmartSet.Forms.Configure.OpalConfigForm(currentMeter, dlmsOper);
                }
                else
                {
                    string exceutingassemblyName = Assembly.GetExecutingAssembly().GetName().Name;

                    // The shared appconfig field is replaced here: test users load
                    // FullFunctionDcu.dll as the configuration file, others the executable's own
                    // .config file, and later dialogs use the replaced value.
                    if (Global.userman.IsTestUser)
                    {
                        appconfig = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + "FullFunctionDcu.dll");
                    }
                    else
                    {
                        appconfig = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + exceutingassemblyName + ".exe.config");
                    }
                    form = new SmartSet.Forms.Dcu.SetDcuForm(device, dlmsOper, appconfig);                    
                }

                // Status, progress and log callbacks are routed to the dialog before it is shown.
                device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                form.MonitorLog = false;
                form.Text = Common.Lang.Get("DCU") + "-- (" + device.DeviceNo + ") " + Common.Lang.Get("Configuration");
                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
            }
            return form;
        }

        private void SetDcu()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                this.SetDcu(device);
            }
        }

        /// <summary>
        /// 配置dlg
        /// </summary>
        /// <returns></returns>
        protected virtual ContainForm GetConfigForm()
        {
            // Virtual so a derived form can supply other dialogs; picks the configuration dialog
            // by connection type and routes logs to it.
            ContainForm form = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                switch (this.connectType)
                {
                    case EN_ConnectType.ct_Meter:
                        form = new SmartSet.Forms.Configure.ConfigForm(device, dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                        form.Text = Common.Lang.Get("Meter") + " -- (" + device.DeviceNo + ") " + Common.Lang.Get("Configuration");
                        break;
                    case EN_ConnectType.ct_PLCModule:
                        form = new SmartSet.Forms.PLCModule.SetPLCModuleForm(device, dlmsOper, appconfig);
                        form.Text = Common.Lang.Get("PLCModule") + " -- (" + device.DeviceNo + ") " + Common.Lang.Get("Configuration");
                        break;
                    case EN_ConnectType.ct_GPRSModule:
                        form = new SmartSet.Forms.GPRSModule.SetGPRSModuleForm(device, dlmsOper, appconfig);
                        form.Text = Common.Lang.Get("GPRSModule") + " -- (" + device.DeviceNo + ") " + Common.Lang.Get("Configuration");
                        break;
                }
                form.MonitorLog = false;

                this.OnSendData = new CommunicationLog(form.OnSendData);
                this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
            }
            return form;
        }

        /// <summary>
        /// After confirmation, connects the selected device if needed and reads all settings, with
        /// the form's controls disabled for the duration.
        /// </summary>
        protected override void Menu_readsetting_Click(object sender, EventArgs e)
        {
            if (Global.GetAnswered(Const.S_Warn, "Are you sure to read all items?", "Yes", "No"))
            {
                if (CurrentItem != null && CurrentItem.Tag != null)
                {
                    // Image index 5 skips the connect attempt, as in Menu_readall_Click.
                    if (this.CurrentItem.ImageIndex != 5 && this.Connectmeter(this.CurrentItem, "") != ConnectResult.ConnectOk)
                    {
                        DialogForm.Msg(Const.S_ConnFail);
                        return;
                    }
                    this.Cursor = Cursors.WaitCursor;

                    this.SetControlEnable(false);

                    try
                    {
                        if (((DeviceClass)this.CurrentItem.Tag) != null)
                        {
                            ((DeviceClass)this.CurrentItem.Tag).onDelegateProgress = new DelegateProgress(this.RecvSubFormProgress);
                            ((DeviceClass)this.CurrentItem.Tag).onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                            ((DeviceClass)this.CurrentItem.Tag).ReadSetting(dlmsOper, pcconfigmanager);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.RecvSubFormMessageState(ex.Message, en_state.en_error);
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                        this.SetControlEnable(true);
                        // Progress is reset to 0 after the read whether it succeeded or failed.
                        this.RecvSubFormProgress(0);
                    }
                }
            }
        }

        /// <summary>
        /// The navigation tabs are disabled together with the base controls so the selection cannot
        /// change during a long operation.
        /// </summary>
        protected override void SetControlEnable(bool val)
        {
            base.SetControlEnable(val);
            tc_Navigate.Enabled = val;
        }

        /// <summary>
        /// Opens the command dialog for the selected list item, or else the selected tree node's
        /// device.
        /// </summary>
        protected override void Menu_Command_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                device = CurrentItem.Tag as DeviceClass;
            }
            else if (CurrentNode != null && CurrentNode.Tag != null && CurrentNode.Tag is DeviceClass)
            {
                device = CurrentNode.Tag as DeviceClass;
            }

            if (device != null)
            {
                ContainForm form = this.GetCommandForm(device);
                if (form != null)
                {
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Only the meter connection type has a command dialog: concentrators get the concentrator
        /// command form, other devices the meter form. Other connection types return null.
        /// </summary>
        private ContainForm GetCommandForm(DeviceClass device)
        {
            ContainForm form = null;
            if (device != null)
            {
                switch (this.connectType)
                {
                    case SmartSet.EN_ConnectType.ct_Meter:
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            form = new SmartSet.Forms.Dcu.DcuCommandForm(device, dlmsOper, appconfig);
                        }
                        else
                        {
                            form = new SmartSet.Forms.Configure.MeterAllForm(device, dlmsOper, _log);
                        }

                        form.MonitorLog = false;
                        form.Text = "(" + device.DeviceNo + ") " + "Command";
                        this.OnSendData = new CommunicationLog(form.OnSendData);
                        this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                        break;
                    case SmartSet.EN_ConnectType.ct_PLCModule:
                        break;
                    case SmartSet.EN_ConnectType.ct_GPRSModule:
                        break;
                }
            }
            return form;
        }

        /// <summary>
        /// Same choice as the device overload, taken from the selected list item.
        /// </summary>
        private ContainForm GetCommandForm()
        {
            ContainForm form = null;
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                switch (this.connectType)
                {
                    case SmartSet.EN_ConnectType.ct_Meter:
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            form = new SmartSet.Forms.Dcu.DcuCommandForm(device, dlmsOper, appconfig);
                        }
                        else
                        {
                            form = new SmartSet.Forms.Configure.MeterAllForm(device, dlmsOper, _log);
                        }

                        form.MonitorLog = false;
                        form.Text = "(" + device.DeviceNo + ") " + "Command";
                        this.OnSendData = new CommunicationLog(form.OnSendData);
                        this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                        break;
                    case SmartSet.EN_ConnectType.ct_PLCModule:
                        break;
                    case SmartSet.EN_ConnectType.ct_GPRSModule:
                        break;
                }
            }
            return form;
        }

        /// <summary>
        /// Clicking the sorted column flips the order; clicking another column sorts it ascending;
        /// the list is then re-sorted.
        /// </summary>
        private void listView1_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == lvColumnSorter.SortColumn)
            {
                if (lvColumnSorter.Order == SortOrder.Ascending)
                {
                    lvColumnSorter.Order = SortOrder.Descending;
                }
                else
                {
                    lvColumnSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                lvColumnSorter.SortColumn = e.Column;
                lvColumnSorter.Order = SortOrder.Ascending;
            }
            this.listView1.Sort();
        }

        #region ToolStripButton 事件
        /// <summary>
        /// Any click in the base tree view replays the selected node of the visible tab.
        /// </summary>
        protected override void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            InitListViewShow();
        }

        /// <summary>
        /// The toolbar button shares the root menu's Get Devices code.
        /// </summary>
        protected override void toolbtn_GetDevices_Click(object sender, EventArgs e)
        {
            smi_GetDevices_Click(sender, e);
        }

        /// <summary>
        /// Runs the external data transfer program and waits for it to exit, then drops the server
        /// link, syncs device lists from the database, reloads frontDevice and rebuilds the trees.
        /// </summary>
        protected override void MenuItem_ImportExcel_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The UI thread blocks until the program exits.
                Process p = System.Diagnostics.Process.Start(AppDomain.CurrentDomain.BaseDirectory + "DLMSDataTransfer.exe");
                p.WaitForExit();
                p.Close();

                if (this.connectServer)
                {
                    this.DisconnectServer();
                }

                if (!SyncDeviceLists())
                {
                    RecvSubFormMessageState("Sync device list " + Const.S_Fail, en_state.en_error);
                }

                if (frontDevice != null)
                {
                    frontDevice.LoadAllResource();
                }

                this.FillTreeView();
                this.listView1.Items.Clear();
                // After the reload the server link is treated as down and the list and record
                // count are cleared.
                this.connectServer = false;
                this.InitStatusBar();
                lab_meter.Text = "";
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Periodic device fetch. WaitOne(1) tries to take the shared event for one millisecond; if
        /// another operation holds it, this tick is skipped.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            if (Global.autoResetEvent.WaitOne(1))
            {
                Global.autoResetEvent.Reset();
                // The timer is stopped during the fetch so ticks cannot overlap, and restarted in
                // finally before the event is released.
                timer.Enabled = false;
                try
                {
                    this.smi_GetDevices_Click(sender, e);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
                finally
                {
                    timer.Enabled = true;
                    Global.autoResetEvent.Set();
                }
            }
        }
        #endregion

        /// <summary>
        /// Opens the key change dialog for the selected item: concentrators always get one; for
        /// meters, English-level users get the Smet1 dialog and upgrade-level users the upgrade key
        /// dialog, and other levels get none.
        /// </summary>
        protected override void SetDeviceKeyToDevice(EN_DeviceType deviceType)
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                MeterPsForm changePsForm = null;
                Smet1MeterPsForm smet1Psform = null;
                if (Global.userman != null)
                {
                    if (deviceType == EN_DeviceType.dt_Concentrator)
                    {
                        changePsForm = new MeterPsForm(this.dlmsOper, ((ListObject)this.CurrentItem.Tag).meter, deviceType);
                    }
                    else if (Global.userman.UserLevel == (int)EN_UserLevel.English)
                    {
                        smet1Psform = new Smet1MeterPsForm(this.dlmsOper, (MeterClass)CurrentItem.Tag);
                    }
                    else if (Global.userman.UserLevel == (int)EN_UserLevel.UpgradeFWLevel)
                    {
                        changePsForm = new UpgradeKeyForm(this.dlmsOper, (MeterClass)CurrentItem.Tag);
                    }
                    if (changePsForm != null)
                    {
                        changePsForm.ShowDialog();
                    }
                    if (smet1Psform != null)
                    {
                        smet1Psform.ShowDialog();
                    }
                }

            }
        }

        /// <summary>
        /// Copies the settings of the meter loaded from XML into every listed device; each tag is
        /// cast to MeterClass.
        /// </summary>
        protected override void CopyXmlMeterToAllListMeter()
        {
            foreach (ListViewItem item in listView1.Items)
            {
                if (item.Tag != null)
                {
                    MeterClass meter = (MeterClass)item.Tag;
                    if (meter != null)
                    {
                        meter.Copy(Global.meterFromXml);
                    }
                }
            }
        }

        /// <summary>
        /// Connects if needed and reads the configuration of the selected device with the controls
        /// disabled; image index 5 skips the connect attempt.
        /// </summary>
        protected override void ReadConfiguration()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                if (this.CurrentItem.ImageIndex != 5 && this.Connectmeter(this.CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    DialogForm.Msg(Const.S_ConnFail);
                    return;
                }
                this.Cursor = Cursors.WaitCursor;

                this.SetControlEnable(false);

                try
                {
                    if (((DeviceClass)this.CurrentItem.Tag) != null)
                    {
                        ((DeviceClass)this.CurrentItem.Tag).onDelegateProgress = new DelegateProgress(this.RecvSubFormProgress);
                        ((DeviceClass)this.CurrentItem.Tag).onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                        ((DeviceClass)this.CurrentItem.Tag).ReadConfiguration(dlmsOper);
                    }
                }
                catch (Exception ex)
                {
                    this.RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                    this.SetControlEnable(true);
                }
            }
        }

        protected override void testToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the test dialog for the selected list item's device.
            TestForm frm_test = new TestForm(this.dlmsOper, (DeviceClass)CurrentItem.Tag);
            frm_test.ShowDialog();
        }

        /// <summary>
        /// Connects if needed and runs the device's batch setting with progress and status routed
        /// to this form; image index 5 skips the connect attempt.
        /// </summary>
        protected override void BatchSetting()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                if (this.CurrentItem.ImageIndex != 5 && this.Connectmeter(this.CurrentItem, "") != ConnectResult.ConnectOk)
                {
                    DialogForm.Msg(Const.S_ConnFail);
                    return;
                }
                if ((DeviceClass)this.CurrentItem.Tag != null)
                {
                    ((DeviceClass)this.CurrentItem.Tag).onDelegateProgress = new DelegateProgress(this.RecvSubFormProgress);
                    ((DeviceClass)this.CurrentItem.Tag).onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    ((DeviceClass)this.CurrentItem.Tag).BatchSetting(dlmsOper);

                }
            }
        }

        /// <summary>
        /// Connects the selected list item and then refreshes tree icons and the toolbar.
        /// </summary>
        private void tsmi_ConnectDcu_Click(object sender, EventArgs e)
        {
            this.Connectmeter(CurrentItem, "");
            RefreshNavigateTreeNodeImageIndex();
            Toolbtnconfig();
        }

        /// <summary>
        /// Repaints the tree node of a concentrator list item in the visible tab's tree; only
        /// ImageIndex is changed, not SelectedImageIndex.
        /// </summary>
        private void RefreshNavigateTreeNodeImageIndex(ListViewItem CurrentItem)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)CurrentItem.Tag;
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    System.Windows.Forms.TreeView tv = null;
                    if (tc_Navigate.SelectedTab == tab_Area)
                    {
                        tv = tv_Area;
                    }
                    else
                    {
                        tv = tv_Device;
                    }
                    if (tv != null)
                    {
                        TreeNode selNode = this.SelectDeviceNode(tv.Nodes, device);
                        if (selNode != null)
                        {
                            selNode.ImageIndex = GetDcuTreeNodeImageIndex(device);
                        }
                    }
                }
            }
        }

        private void tsmi_DisconnectDcu_Click(object sender, EventArgs e)
        {
            // Shares the general disconnect code, which also handles the GPRS root case.
            this.Menu_Disconn_Click(sender, e);
        }

        /// <summary>
        /// Unregisters the selected device after the user enters the operation password.
        /// </summary>
        private void tsmi_Unregister_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                EnterKeyForm frmEnterKey = new EnterKeyForm(false);
                frmEnterKey.Title = "Please enter the password";
                if (frmEnterKey.ShowDialog() == DialogResult.OK)
                {
                    // The entry must equal the OperationPassword application setting; when the
                    // setting is absent, CompareTo(null) returns a positive value and every entry
                    // is rejected.
                    if (frmEnterKey.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                    {
                        if (((DeviceClass)CurrentItem.Tag).Unregister(dlmsOper))
                        {
                            RecvSubFormMessageState("Unregister " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            RecvSubFormMessageState("Unregister " + Const.S_Fail, en_state.en_error);
                        }
                    }
                    else
                    {
                        DialogForm.Msg("The password is invalid.");
                    }
                }
            }
        }

        /// <summary>
        /// Starts meter discovery on the selected device after the same password check.
        /// </summary>
        private void tsmi_Discover_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                EnterKeyForm frmEnterKey = new EnterKeyForm(false);
                frmEnterKey.Title = "Please enter the password";
                if (frmEnterKey.ShowDialog() == DialogResult.OK)
                {
                    if (frmEnterKey.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                    {
                        // Cursor.Current changes the cursor only until the next message loop pass.
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            if (((DeviceClass)CurrentItem.Tag).Discover(dlmsOper))
                            {
                                RecvSubFormMessageState("Start discovering meters " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                RecvSubFormMessageState("Start discovering meters " + Const.S_Fail, en_state.en_error);
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        DialogForm.Msg("The password is invalid.");
                    }
                }
            }
        }

        /// <summary>
        /// Sets up the concentrator menu each time it opens. The connected flag comes from
        /// CurrentItem only, and a tree click clears CurrentItem, so a menu opened on a tree node
        /// hides the item-bound entries and keeps the new, edit and delete entries.
        /// </summary>
        private void cms_Concentrator_Opening(object sender, CancelEventArgs e)
        {
            bool connected = CurrentItem != null && CurrentItem.Tag != null && ((DeviceClass)CurrentItem.Tag).connected == ConnectResult.ConnectOk;
            this.tsmi_ConnectDcu.Enabled = !connected;
            this.tsmi_DisconnectDcu.Enabled = connected;
            this.tsmi_Unregister.Enabled = connected;
            this.tsmi_Discover.Enabled = connected;
            this.tsmi_CommandDcu.Enabled = connected;
            this.tsmi_ConfigDcu.Enabled = connected;
            this.tsmi_ConfigDcuByXml.Enabled = CurrentItem != null;
            this.tsmi_DcuTest.Enabled = connected;
            this.tsmi_DcuTest_LoadProfile.Enabled = connected;
            this.tsmi_DcuTest_RF.Enabled = connected;
            this.tsmi_DcuTest_SelfConfig.Enabled = connected;

            this.tsmi_ConnectDcu.Visible = CurrentItem != null;
            this.tsmi_DisconnectDcu.Visible = CurrentItem != null;
            this.tsmi_Unregister.Visible = CurrentItem != null;
            this.tsmi_Discover.Visible = CurrentItem != null;
            this.tsmi_StopDiscover.Visible = false;
            this.toolStripSeparator9.Visible = CurrentItem != null;
            this.tsmi_ReadDcu.Visible = CurrentItem != null;
            // Configuration by XML needs both a selected item and the XML visibility flag.
            this.tsmi_ConfigDcuByXml.Visible = CurrentItem != null && Global.IsVisiableDcuConfigByXML;
            this.tsmi_ConfigDcu.Visible = CurrentItem != null;
            this.tsmi_CommandDcu.Visible = CurrentItem != null;
            this.tsmi_DcuTest.Visible = CurrentItem != null;
            // The load profile test is visible only when its OBIS list file exists next to the
            // program; the RF test follows an ini flag alone.
            this.tsmi_DcuTest_LoadProfile.Visible = GetVisible_tsmi_DcuTest_LoadProfile();
            this.tsmi_DcuTest_RF.Visible = GetVisible_tsmi_DcuTest_RF();
            this.tsmi_DcuTest_SelfConfig.Visible = CurrentItem != null;
            this.toolStripSeparator8.Visible = CurrentItem != null;
            this.tsmi_SetDcuKey_ToDB.Visible = CurrentItem != null;
            this.tsmi_SetDcuKey_ToDCU.Visible = CurrentItem != null;

            this.tsmi_SetDcuKey_ToDB.Enabled = this.CurrentItem != null;
            this.tsmi_SetDcuKey_ToDCU.Enabled = connected;

            // The build overrides run after the general rules so they win.
            if (Global.IsRoseVersion && Global.IsRoseVersion_Custom)
            {
                this.toolbtn_DcuTest.Visible = false;
                this.tsmi_DcuTest.Visible = false;
                this.tsmi_DcuTest_LoadProfile.Visible = false;
                this.tsmi_DcuTest_SelfConfig.Visible = false;
            }

            if (Global.IsRoseVersion_CustomOnlySetMAC || Global.IsDolphinFCCVersion)
            {
                this.tsmi_Discover.Visible = false;
                this.tsmi_StopDiscover.Visible = false;
                this.toolStripSeparator9.Visible = false;
                this.tsmi_ReadDcu.Visible = false;              
                this.tsmi_CommandDcu.Visible = false;
                this.tsmi_DcuTest.Visible = false;
                this.tsmi_DcuTest_LoadProfile.Visible = false;
                this.tsmi_DcuTest_SelfConfig.Visible = false;
                this.toolStripSeparator8.Visible = false;
            }

            // The build-specific test entry starts hidden and is shown only for the Camel test
            // builds, with its text and handler set by project version.
            this.tsmi_DcuTest_CamelTest.Visible = false;
            if (Global.IsCamelDcuTestVersion)
            {
                if (Global.ProjectVersion == "Camel")
                {
                    this.tsmi_DcuTest_CamelTest.Text = "Concentrator Camel Test";
                    // Removing before adding keeps exactly one handler attached although this runs
                    // on every opening.
                    this.tsmi_DcuTest_CamelTest.Click -= new EventHandler(tsmi_DcuTest_CamelTest_Click);
                    this.tsmi_DcuTest_CamelTest.Click += new EventHandler(tsmi_DcuTest_CamelTest_Click);
                }
                else if (Global.ProjectVersion == "ZirconFenvevan")
                {
                    this.tsmi_DcuTest_CamelTest.Text = "Concentrator Zircon Test";
                    this.tsmi_DcuTest_CamelTest.Click -= new EventHandler(tsmi_DcuTest_ZirconTest_Click);
                    this.tsmi_DcuTest_CamelTest.Click += new EventHandler(tsmi_DcuTest_ZirconTest_Click);
                }
                this.tsmi_DcuTest_CamelTest.Visible = true;
            }
            // Batch parameter export is kept only for the Camel project and Diamond config only
            // for the DiamondK1000 project.
            if (Global.ProjectVersion != "Camel")
            {
                this.tsmi_DCUMeter_BatchParamExport.Visible = false;
            }
            if (Global.ProjectVersion != "DiamondK1000")
            {
                this.tsmi_DcuTest_DiamondConfig.Visible = false;
            }
            


            // The CamelTypeTest project disables the operating entries last, after every other
            // rule.
            if (Global.ProjectVersion == "CamelTypeTest")
            {
                this.tsmi_ReadDcu.Enabled = false;
                this.tsmi_CommandDcu.Enabled = false;
                this.tsmi_Unregister.Enabled = false;
                this.tsmi_Discover.Enabled = false;
                this.tsmi_ConfigDcu.Enabled = false;
                this.tsmi_DcuTest_SelfConfig.Enabled = false;
                this.tsmi_DcuTest.Enabled = false;
                this.tsmi_SetDcuKey_ToDB.Enabled = false;
                this.tsmi_SetDcuKey_ToDCU.Enabled = false;
            }
        }

        /// <summary>
        /// True only when DcuMeter_ReadLoadProfileObis.xml exists in the program folder and a list
        /// item is selected.
        /// </summary>
        private bool GetVisible_tsmi_DcuTest_LoadProfile()
        {
            bool result = false;
            if (System.IO.File.Exists(AppDomain.CurrentDomain.BaseDirectory + "DcuMeter_ReadLoadProfileObis.xml") && CurrentItem != null)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// DCUMeter Test RF 菜单是否显示
        /// </summary>
        /// <returns></returns>
        private bool GetVisible_tsmi_DcuTest_RF()
        {
            // Reads Other/IsShowDcuTestRF from the ini file; an absent key gives false.
            BLL.IniFile hhuIni = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                return hhuIni.ReadBool("Other", "IsShowDcuTestRF", false);
            }
            finally
            {
                hhuIni = null;
            }
        }
        /// <summary>
        /// 新增表计
        /// </summary>
        protected override void toolbtn_newmeter_Click(object sender, EventArgs e)
        {
            #region 新增一个表计对象
            // Area and concentrator ids come from the selected tree node: an area node gives its
            // id, a concentrator node its area and its own id; otherwise both stay 0.
            int areaid = 0;
            int dcuid = 0;
            if (this.CurrentNode != null && this.CurrentNode.Tag != null)
            {
                if (this.CurrentNode.Tag is AreaClass)
                {
                    areaid = ((AreaClass)this.CurrentNode.Tag).iD;
                }
                else if (this.CurrentNode.Tag is DeviceClass)
                {
                    areaid = ((DeviceClass)this.CurrentNode.Tag).areaID;
                    dcuid = ((DeviceClass)this.CurrentNode.Tag).iD;
                }
            }
            DeviceClass tempdevice = new DeviceClass("", "", "", Common.Lang.Get("New meter"), dcuid, areaid, EN_DeviceType.dt_Meter, 1, appconfig);

            // The default lower address is "16" for the Deer build and "256" otherwise; the user
            // can change it in the dialog.
            if (Global.IsDeerVersion)
            {
                tempdevice.LowerAddr = "16";
            }
            else
            {
                tempdevice.LowerAddr = "256";
            }

            #endregion
            EditMeterForm form = new EditMeterForm(tempdevice);
            // The dialog gets the area and concentrator tables so the user can pick from existing
            // entries.
            form.areaTable = this.frontDevice.areaTable;
            form.concentratorTable = this.frontDevice.concentratorTable;
            if (form.ShowDialog() == DialogResult.OK)
            {
                // The meter is added to frontDevice only after OK, and the selected node is
                // replayed to show it.
                this.frontDevice.AddMeter(form.deviceClass);
                this.InitListViewShow();
            }
        }

        /// <summary>
        /// 同步设备列表
        /// </summary>
        /// <returns></returns>
        private static bool SyncDeviceLists()
        {
            // Syncs the device lists through the shared data access object; returns false when the
            // sync fails.
            SyncDeviceListClass syncdevicelist = new SyncDeviceListClass(Global.dbaccess);
            return syncdevicelist.SyncDeviceList();
        }
        /// <summary>
        /// 修改站点属性
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void toolbtn_renamesite_Click(object sender, EventArgs e)
        {
            #region 修改站点属性
            // Edits the selected area on the Area tab. An area with id 0 is treated as new: its
            // name is copied into a fresh object, added to frontDevice, and the tree rebuilt.
            if (this.tc_Navigate.SelectedTab == tab_Area && this.CurrentNode != null && this.CurrentNode.Tag is AreaClass)
            {
                AreaClass area = (AreaClass)this.CurrentNode.Tag;
                if (area.iD == 0)
                {
                    AreaClass areaclass = new AreaClass(0, area.areaName);

                    EditAreaForm form = new EditAreaForm(areaclass);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.frontDevice.AddArea(form.areaClass);
                        this.FillAreaTreeView();
                    }
                }
                else
                {
                    EditAreaForm form = new EditAreaForm(area);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        // For an existing area only the node text is refreshed from the edited
                        // object.
                        FillAreaTreeViewNode(this.CurrentNode);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// 修改节点属性
        /// </summary>
        /// <param name="currentnode"></param>
        private void FillAreaTreeViewNode(TreeNode currentnode)
        {
            #region 修改节点属性
            if (currentnode != null && currentnode.Tag != null)
            {
                // The node's tag must be an AreaClass; its name becomes the node text.
                AreaClass area = (AreaClass)currentnode.Tag;
                currentnode.Text = area.areaName;
            }
            #endregion
        }

        /// <summary>
        /// 新增节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void toolbtn_newsite_Click(object sender, EventArgs e)
        {
            #region 新增节点
            // Adds a new area named "New area" when the dialog is confirmed and rebuilds the area
            // tree.
            AreaClass areaclass = new AreaClass(0, "New area");

            EditAreaForm form = new EditAreaForm(areaclass);
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.frontDevice.AddArea(form.areaClass);
                this.FillAreaTreeView();
            }
            #endregion
        }

        /// <summary>
        /// 删除节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void toolbtn_del_Click(object sender, EventArgs e)
        {
            #region 删除节点
            // Deletes the selected area after confirmation, and only when no devices remain in it.
            if (this.tc_Navigate.SelectedTab == tab_Area && this.CurrentNode != null && this.CurrentNode.Tag is AreaClass)
            {
                if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    AreaClass area = (AreaClass)this.CurrentNode.Tag;
                    if (this.AreaIsEmpty(area))
                    {
                        DelArea(this.CurrentNode);
                    }
                    else
                    {
                        DialogForm.Msg("Please remove the devices at the area first.");
                    }
                }
            }
            #endregion
        }


        /// <summary>
        /// 确认站点里面的设备被清除
        /// </summary>
        /// <param name="area"></param>
        /// <returns></returns>
        private bool AreaIsEmpty(AreaClass area)
        {
            // A missing list in areaDeviceTable counts as empty; a null area returns false, so it
            // is not deleted.
            if (area != null)
            {
                List<DeviceClass> devicelist = (List<DeviceClass>)this.frontDevice.areaDeviceTable[area.iD];
                return (devicelist == null || devicelist.Count == 0);
            }
            return false;
        }

        /// <summary>
        /// 删除站点
        /// </summary>
        /// <param name="currentnode"></param>
        private void DelArea(TreeNode currentnode)
        {
            // The database delete comes first; the in-memory area and the tree node are removed
            // only when it succeeds.
            if (currentnode != null && currentnode.Tag != null)
            {
                AreaClass area = (AreaClass)currentnode.Tag;
                if (Global.dbaccess != null && Global.dbaccess.DelAreaInDB(area))
                {
                    this.frontDevice.DelArea(area);
                    currentnode.Remove();
                }
            }
        }

        /// <summary>
        /// Switching tabs clears the selection, recomputes the edit buttons and rebuilds the tree
        /// on the new tab.
        /// </summary>
        private void tc_Navigate_SelectedIndexChanged(object sender, EventArgs e)
        {
            ResetCurrentState();
            EditToolBtnEnable();
            RefreshNavigateTreeView();
        }

        private void ResetCurrentState()
        {
            this.CurrentNode = null;
            this.CurrentItem = null;
            this.selDevice = null;
            // The frame counter view is cleared along with the selection.
            Global.FillFrameCounterDeviceNo_CurrentSelect(selDevice);
        }

        private void RefreshNavigateTreeView()
        {
            if (this.tc_Navigate.SelectedTab == tab_Area)
            {
                this.FillAreaTreeView();
            }
            else
            {
                this.FillDeviceTreeView();
            }
        }
        #region 设备树操作
        /// <summary>
        /// 修改站点、设备按钮状态
        /// </summary>
        private void EditConcentratorToolBtnEnable()
        {
            // Edit and delete concentrator need a selected concentrator.
            this.toolbtn_EditDcu.Enabled = (this.selDevice != null && this.selDevice.DeviceType == EN_DeviceType.dt_Concentrator);
            this.toolbtn_DelDcu.Enabled = this.toolbtn_EditDcu.Enabled;
        }
        /// <summary>
        /// 修改站点、设备按钮状态
        /// </summary>
        private void EditAreaToolBtnEnable()
        {
            // New area needs the Area tab; rename and delete also need an area node selected
            // there.
            this.toolbtn_newsite.Enabled = (this.tc_Navigate.SelectedTab == tab_Area);
            this.toolbtn_renamesite.Enabled = (this.tc_Navigate.SelectedTab == tab_Area && this.CurrentNode != null && this.CurrentNode.Tag is AreaClass);
            this.toolbtn_del.Enabled = this.toolbtn_renamesite.Enabled;
        }

        /// <summary>
        /// Creates a concentrator with lower address "256"; the area comes from the selected node
        /// only on the Area tab.
        /// </summary>
        protected override void toolbtn_NewDcu_Click(object sender, EventArgs e)
        {
            int areaid = 0;
            if (this.tc_Navigate.SelectedTab == tab_Area && this.CurrentNode != null && this.CurrentNode.Tag != null)
            {
                if (this.CurrentNode.Tag is AreaClass)
                {
                    areaid = ((AreaClass)this.CurrentNode.Tag).iD;
                }
                else if (this.CurrentNode.Tag is DeviceClass)
                {
                    areaid = ((DeviceClass)this.CurrentNode.Tag).areaID;
                }
            }
            DeviceClass device = new DeviceClass("", "", "", Common.Lang.Get("New device"), 0, areaid, EN_DeviceType.dt_Concentrator, 1, appconfig);
            device.LowerAddr = "256";
            EditConcentratorForm form = new EditConcentratorForm(device);
            form.areaTable = this.frontDevice.areaTable;
            if (form.ShowDialog() == DialogResult.OK)
            {
                this.frontDevice.AddConcentrator(form.deviceClass);
                // After adding, the visible tab's tree is rebuilt and a click on its root is
                // replayed so the list shows the new device.
                if (this.tc_Navigate.SelectedTab == tab_Area)
                {
                    this.FillAreaTreeView();
                    if (this.tv_Area.Nodes.Count > 0)
                    {
                        this.tv_Area_NodeMouseClick(tv_Area, new TreeNodeMouseClickEventArgs(tv_Area.Nodes[0], MouseButtons.Left, 1, 0, 0));
                    }
                }
                else
                {
                    this.FillDeviceTreeView();
                    if (this.tv_Device.Nodes.Count > 0)
                    {
                        this.tv_Area_NodeMouseClick(tv_Device, new TreeNodeMouseClickEventArgs(tv_Device.Nodes[0], MouseButtons.Left, 1, 0, 0));
                    }
                }
            }
        }

        /// <summary>
        /// With a tree node selected and no list item, edits the node's concentrator; otherwise
        /// edits the selected list item.
        /// </summary>
        protected override void toolbtn_EditDcu_Click(object sender, EventArgs e)
        {
            if (this.CurrentNode != null && this.CurrentItem == null)
            {
                this.EditDcuInTreeView();
            }
            else
            {
                this.EditDcuInListView();
            }
        }


        /// <summary>
        /// Edits the selected list concentrator; on OK the row is redrawn and the visible tree
        /// rebuilt.
        /// </summary>
        private void EditDcuInListView()
        {
            if (this.CurrentItem != null && (this.CurrentItem.Tag is DeviceClass) && ((DeviceClass)this.CurrentItem.Tag).DeviceType == EN_DeviceType.dt_Concentrator)
            {
                EditConcentratorForm form = new EditConcentratorForm((DeviceClass)this.CurrentItem.Tag);
                form.areaTable = this.frontDevice.areaTable;
                // Area changes made in the dialog are applied to frontDevice through
                // ChangeDeviceArea.
                form.onChangeArea = new DelegateChangeDeviceArea(this.ChangeDeviceArea);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.FillListItem(this.CurrentItem);
                    this.SyncTreeViewNode();
                }
            }
        }

        /// <summary>
        /// Edits the selected tree concentrator; on OK the tree is rebuilt, the node selected again
        /// and any list row for it redrawn.
        /// </summary>
        private void EditDcuInTreeView()
        {
            if (this.CurrentNode.Tag is DeviceClass)
            {
                EditConcentratorForm form = new EditConcentratorForm((DeviceClass)this.CurrentNode.Tag);
                form.areaTable = this.frontDevice.areaTable;
                form.onChangeArea = new DelegateChangeDeviceArea(this.ChangeDeviceArea);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    this.SyncTreeViewNode();
                    this.SelectTreeViewNode(form.deviceClass);
                    this.SyncListViewItem(form.deviceClass);
                }
            }
        }

        /// <summary>
        /// Selects the node of a device in the visible tab's tree and replays it; if the device is
        /// not found the selection is cleared and the list is left as is.
        /// </summary>
        private void SelectTreeViewNode(DeviceClass deviceclass)
        {
            if (this.tc_Navigate.SelectedTab == this.tab_Area)
            {
                this.tv_Area.SelectedNode = this.SelectDeviceNode(this.tv_Area.Nodes, deviceclass);
            }
            else
            {
                this.tv_Device.SelectedNode = this.SelectDeviceNode(this.tv_Device.Nodes, deviceclass);
            }
            this.InitListViewShow();
        }

        /// <summary>
        /// Rebuilds the tree on the visible tab.
        /// </summary>
        private void SyncTreeViewNode()
        {
            if (this.tc_Navigate.SelectedTab == tab_Area)
            {
                this.FillAreaTreeView();
            }
            else
            {
                this.FillDeviceTreeView();
            }
        }


        /// <summary>
        /// 同步列表项
        /// </summary>
        /// <param name="deviceclass"></param>
        private void SyncListViewItem(DeviceClass deviceclass)
        {
            // Rows are matched by object reference, not by device number.
            foreach (ListViewItem item in this.listView1.Items)
            {
                if (item.Tag != null && (DeviceClass)item.Tag == deviceclass)
                {
                    this.FillListItem(item);
                }
            }
        }

        /// <summary>
        /// 找到对应的树节点
        /// </summary>
        /// <param name="treenodes"></param>
        /// <param name="deviceclass"></param>
        /// <returns></returns>
        private TreeNode SelectDeviceNode(TreeNodeCollection treenodes, DeviceClass deviceclass)
        {
            // Depth-first search; returns the first node whose tag is the same object, or null.
            if (treenodes != null)
            {
                foreach (TreeNode treenode in treenodes)
                {
                    if (treenode.Tag != null && treenode.Tag is DeviceClass)
                    {
                        DeviceClass tempdeviceclass = (DeviceClass)treenode.Tag;
                        if (tempdeviceclass == deviceclass)
                        {
                            return treenode;
                        }
                    }
                    TreeNode tempnode = SelectDeviceNode(treenode.Nodes, deviceclass);
                    if (tempnode != null)
                    {
                        return tempnode;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Moves the device between area lists in frontDevice.
        /// </summary>
        private void ChangeDeviceArea(int oldareaid, DeviceClass deviceclass)
        {
            this.frontDevice.ChangeDeviceArea(oldareaid, deviceclass);
        }

        /// <summary>
        /// Moves the meter between concentrator lists in frontDevice.
        /// </summary>
        private void ChangeMeterConcentrator(int oldconcentratorid, DeviceClass device)
        {
            this.frontDevice.ChangeMeterConcentrator(oldconcentratorid, device);
        }

        /// <summary>
        /// Same tree or list choice as toolbtn_EditDcu_Click.
        /// </summary>
        protected override void toolbtn_DelDcu_Click(object sender, EventArgs e)
        {
            if (this.CurrentNode != null && this.CurrentItem == null)
            {
                this.DelDcuInTreeView();
            }
            else
            {
                this.DelDcuInListView();
            }
        }

        /// <summary>
        /// Deletes the tree concentrator after confirmation only when it has no devices, and only
        /// from memory and the tree after the database delete succeeds.
        /// </summary>
        private void DelDcuInTreeView()
        {
            if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
            {
                if (this.CurrentNode.Tag is DeviceClass)
                {
                    if (this.ConcentratorIsEmpty((DeviceClass)this.CurrentNode.Tag))
                    {
                        if (Global.dbaccess != null && Global.dbaccess.DelDeviceInDB((DeviceClass)this.CurrentNode.Tag))
                        {
                            this.frontDevice.DelConcentrator((DeviceClass)this.CurrentNode.Tag);
                            CurrentNode.Remove();
                        }
                    }
                    else
                    {
                        DialogForm.Msg("Please remove devices under the concentrater first.");
                    }
                }
            }
        }

        private bool ConcentratorIsEmpty(DeviceClass deviceclass)
        {
            if (deviceclass != null)
            {
                return this.frontDevice.ConcentratorIsEmpty(deviceclass.iD);
            }
            return false;
        }

        /// <summary>
        /// Deletes each selected concentrator that has no devices; non-empty ones each show a
        /// message. Other device types in the selection are ignored.
        /// </summary>
        private void DelDcuInListView()
        {
            if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
            {
                foreach (ListViewItem item in listView1.SelectedItems)
                {
                    if (item.Tag is DeviceClass)
                    {
                        DeviceClass device = (DeviceClass)item.Tag;
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            if (this.ConcentratorIsEmpty(device))
                            {
                                if (Global.dbaccess != null && Global.dbaccess.DelDeviceInDB(device))
                                {
                                    this.frontDevice.DelConcentrator(device);
                                    item.Remove();
                                    this.SyncTreeViewNode();
                                }
                            }
                            else
                            {
                                DialogForm.Msg("Please remove devices under the concentrater first.");
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Edits the selected list meter; tree selections are not used.
        /// </summary>
        protected override void toolbtn_editmeter_Click(object sender, EventArgs e)
        {
            if (this.CurrentItem != null)
            {
                this.EditMeterInListView();
            }
        }

        private void EditMeterInListView()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    EditMeterForm form = new EditMeterForm(device);
                    form.concentratorTable = this.frontDevice.concentratorTable;
                    form.areaTable = this.frontDevice.areaTable;
                    // Concentrator and area changes in the dialog are applied to frontDevice
                    // through the two callbacks.
                    form.onChangeConcentrator = new DelegateChangeDeviceArea(this.ChangeMeterConcentrator);
                    form.onChangeArea = new DelegateChangeDeviceArea(this.ChangeDeviceArea);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        this.FillListItem(this.CurrentItem);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the selected meters after one confirmation.
        /// </summary>
        protected override void toolbtn_DelMeter_Click(object sender, EventArgs e)
        {
            if (this.CurrentItem != null)
            {
                if (Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    this.DelMeterInListView();
                }
            }
        }

        /// <summary>
        /// Each selected meter is removed from memory and the list only after its database delete
        /// succeeds; concentrators in the selection are skipped.
        /// </summary>
        private void DelMeterInListView()
        {
            foreach (ListViewItem item in this.listView1.SelectedItems)
            {
                if (item != null && item.Tag != null)
                {
                    DeviceClass device = (DeviceClass)item.Tag;
                    if (device.DeviceType == EN_DeviceType.dt_Meter)
                    {
                        if (Global.dbaccess != null && Global.dbaccess.DelDeviceInDB(device))
                        {
                            this.frontDevice.DelMeter(device);
                            item.Remove();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The context menu handlers below forward to the toolbar handlers, so both entry points
        /// share one code path.
        /// </summary>
        private void tsmi_NewAreaOnArea_Click(object sender, EventArgs e)
        {
            toolbtn_newsite_Click(sender, e);
        }

        private void tsmi_NewDcuOnDcu_Click(object sender, EventArgs e)
        {
            toolbtn_NewDcu_Click(sender, e);
        }

        private void tsmi_EditArea_Click(object sender, EventArgs e)
        {
            toolbtn_renamesite_Click(sender, e);
        }

        private void tsmi_EditDcu_Click(object sender, EventArgs e)
        {
            toolbtn_EditDcu_Click(sender, e);
        }

        private void tsmi_DelArea_Click(object sender, EventArgs e)
        {
            toolbtn_del_Click(sender, e);
        }

        private void tsmi_DelDcu_Click(object sender, EventArgs e)
        {
            toolbtn_DelDcu_Click(sender, e);
        }

        protected override void tsmi_NewMeter_Click(object sender, EventArgs e)
        {
            toolbtn_newmeter_Click(sender, e);
        }

        protected override void tsmi_EditMeter_Click(object sender, EventArgs e)
        {
            toolbtn_editmeter_Click(sender, e);
        }

        protected override void tsmi_DelMeter_Click(object sender, EventArgs e)
        {
            toolbtn_DelMeter_Click(sender, e);
        }

        #endregion

        /// <summary>
        /// A double click selects the tree node of the device chosen by the preceding MouseDown.
        /// </summary>
        private void listView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.SelectTreeViewNode(selDevice);
        }

        private void tsmi_DcuTest_Click(object sender, EventArgs e)
        {
            // Shares the toolbar concentrator test code.
            toolbtn_DcuTest_Click(sender, e);
        }

        /// <summary>
        /// Opens the concentrator load profile test for the selected list item, resizable.
        /// </summary>
        private void tsmi_DcuTest_LoadProfile_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_LoadProfileForm frm = new DcuMeter_LoadProfileForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the concentrator RF test for the selected list item, resizable.
        /// </summary>
        private void tsmi_DcuTest_RF_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_RFForm frm = new DcuMeter_RFForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the concentrator self configuration test for the selected list item, resizable.
        /// </summary>
        private void tsmi_DcuTest_SelfConfig_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_SelfConfigForm frm = new DcuMeter_SelfConfigForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the batch parameter export dialog for the selected item with all tree node types
        /// and show-and-export reading.
        /// </summary>
        private void tsmi_DcuMeter_BatchParamExport_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DCUMeter_BatchSettingParamExportForm tt = new DCUMeter_BatchSettingParamExportForm(this.dlmsOper, (DeviceClass)CurrentItem.Tag, Enum_TreeNodeType.TreeNodeType_All, Enum_ReadType.ReadType_ShowAndExport);
                tt.FormBorderStyle = FormBorderStyle.Sizable;
                tt.ShowDialog();
            }
        }

        private void tsmi_ReadDcu_Click(object sender, EventArgs e)
        {
            this.ReadDcu();
        }

        /// <summary>
        /// Opens the concentrator read dialog for the selected list item with progress and logs
        /// routed to it.
        /// </summary>
        private void ReadDcu()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                ContainForm form = null;

                form = new SmartSet.Forms.Dcu.ReadDcuForm((DeviceClass)this.CurrentItem.Tag, dlmsOper, appconfig);

                if (form != null)
                {
                    OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                    form.MonitorLog = false;
                    form.Text = "(" + ((DeviceClass)this.CurrentItem.Tag).DeviceNo + ") " + "Read";
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
            }
        }

        private void tsmi_ConfigDcu_Click(object sender, EventArgs e)
        {
            this.SetDcu();
        }

        /// <summary>
        /// Opens the XML-based concentrator configuration for the selected item, using a fresh
        /// object from the concentrator function list file.
        /// </summary>
        private void tsmi_ConfigDcuByXml_Click(object sender, EventArgs e)
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)this.CurrentItem.Tag;
                if (device != null)
                {
                    ContainForm form = null;
                    if (this.CurrentItem != null && this.CurrentItem.Tag != null)
                    {
                        OpalMeterClass currentMeter = new OpalMeterClass(Global.XMLFunctionListsFilePathDCU, false);
                        currentMeter.DeviceNo = device.DeviceNo;
                        form = new SmartSet.Forms.Configure.OpalConfigForm(currentMeter, dlmsOper);
                        device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                        OnShowProgress = new ShowPrgress(form.RecvShowPrgress);
                        form.MonitorLog = false;
                        form.Text = Lang.Get("DCU") + " -- (" + device.DeviceNo + ") " + Lang.Get("Configuration By Xml");
                        this.OnSendData = new CommunicationLog(form.OnSendData);
                        this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    }
                    if (form != null)
                    {
                        form.ShowDialog();
                    }
                    // The meter table sync is offered only when XML loading is not the active
                    // configuration mode.
                    if (!Global.IsLoadDcuConfigByXML)
                    {
                        this.SyncConcentratorMeterTable(device);
                    }
                }
            }
        }

        private void tsmi_CommandDcu_Click(object sender, EventArgs e)
        {
            this.CommandDcu();
        }

        /// <summary>
        /// Opens the concentrator command dialog for the selected list item with the logs routed to
        /// it.
        /// </summary>
        private void CommandDcu()
        {
            if (this.CurrentItem != null && this.CurrentItem.Tag != null)
            {
                ContainForm form = null;
                form = new SmartSet.Forms.Dcu.DcuCommandForm((DeviceClass)this.CurrentItem.Tag, dlmsOper, appconfig);
                if (form != null)
                {
                    form.MonitorLog = false;
                    this.OnSendData = new CommunicationLog(form.OnSendData);
                    this.OnReceiveData = new CommunicationLog(form.OnReceiveData);
                    form.ShowDialog();
                }
            }
        }

        private void tsmi_NewMeterII_Click(object sender, EventArgs e)
        {
            // The new-device menu reuses the base new meter code.
            tsmi_NewMeter_Click(sender, e);
        }

        private void tsmi_NewDcuII_Click(object sender, EventArgs e)
        {
            tsmi_NewDcuOnDcu_Click(sender, e);
        }


        
        /// <summary>
        /// Imports meters from an Excel sheet into the database and frontDevice.
        /// </summary>
        private void tsmi_NewMeters_Click(object sender, EventArgs e)
        {
            #region 新增一个表计对象
            int areaid = 0;
            int dcuid = 0;

            if (this.CurrentNode != null && this.CurrentNode.Tag != null)
            {
                if (this.CurrentNode.Tag is AreaClass)
                {
                    areaid = ((AreaClass)this.CurrentNode.Tag).iD;
                }
                else if (this.CurrentNode.Tag is DeviceClass)
                {
                    areaid = ((DeviceClass)this.CurrentNode.Tag).areaID;
                    dcuid = ((DeviceClass)this.CurrentNode.Tag).iD;
                }
            }

            #endregion
            #region
            using (System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog())
            {
                // The filter patterns have no dot, so "*xlsx" matches any name ending in xlsx.
                openFileDialog.Filter = "xlsx|*xlsx|xls|*xls";
                openFileDialog.FileName = "MeterInfo.xlsx";
                openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "Other\\";
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    System.Data.DataTable table = Common.NPOIExportExcel.ReadExcel(openFileDialog.FileName);

                    // Rows from index 1 on are imported; row 0 is skipped.
                    for (int i = 1; i < table.Rows.Count; i++)
                    {
                        #region 赋值
                        // Columns by position: 0 name, 1 serial, 2 account, 3 address, 4 area
                        // name, 5 parent concentrator number, 6 SAP id, 7 lower address, 8 IP, 9
                        // port, 10 HDLC direct flag.
                        string name = string.Format("{0}", table.Rows[i].ItemArray[0]);
                        string serialid = string.Format("{0}", table.Rows[i].ItemArray[1]);
                        string accountno = string.Format("{0}", table.Rows[i].ItemArray[2]);
                        string address = string.Format("{0}", table.Rows[i].ItemArray[3]);
                        string area = string.Format("{0}", table.Rows[i].ItemArray[4]);
                        string parentdeviceNo = string.Format("{0}", table.Rows[i].ItemArray[5]);
                        string sapid = string.Format("{0}", table.Rows[i].ItemArray[6]);
                        string lowerid = string.Format("{0}", table.Rows[i].ItemArray[7]);
                        string ipaddr = string.Format("{0}", table.Rows[i].ItemArray[8]);
                        string port = string.Format("{0}", table.Rows[i].ItemArray[9]);
                        string isHdlcDirect = string.Format("{0}", table.Rows[i].ItemArray[10]);
                        // Rows without a name or serial number are skipped.
                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(serialid))
                        {
                            DeviceClass device = new DeviceClass();
                            device.Name = name;
                            device.DeviceNo = serialid;
                            device.AccountNo = accountno;
                            device.Address = address;
                            device.concentratorID = 0;
                            device.areaID = 0;
                            device.DeviceType = EN_DeviceType.dt_Meter;
                            // The SAP id must be an integer; it is also used as the upper address.
                            device.SapId = int.Parse(sapid);
                            device.UpperAddr = sapid;
                            device.LowerAddr = lowerid;
                            device.ipAddr = ipaddr;
                            device.port = port;
                            device.serialno = serialid;
                            device.SerialInMeter = serialid;
                            device.remoteConnType = (byte)EN_RemoteConnType.Hdlc_Direct;

                            // The area is matched by name and the concentrator by device number;
                            // the first match is taken, and with no match the id stays 0.
                            if (!String.IsNullOrEmpty(area) && frontDevice.areaTable != null)
                            {
                                foreach (DictionaryEntry de in frontDevice.areaTable)
                                {
                                    AreaClass areaClass = (AreaClass)de.Value;
                                    if (areaClass.areaName == area)
                                    {
                                        device.areaID = areaClass.iD;
                                        break;
                                    }
                                }
                            }
                            if (!String.IsNullOrEmpty(parentdeviceNo) && frontDevice.concentratorTable != null)
                            {
                                foreach (DictionaryEntry de in frontDevice.concentratorTable)
                                {
                                    DeviceClass cc = (DeviceClass)de.Value;
                                    if (cc.DeviceNo == parentdeviceNo)
                                    {
                                        device.concentratorID = cc.iD;
                                        break;
                                    }
                                }
                            }
                            bool isHdlc=false;
                            // TryParse accepts only "True" or "False" in any case; anything else,
                            // including an empty cell, gives false and so the server connection
                            // type, replacing the default set above.
                            Boolean.TryParse(isHdlcDirect, out isHdlc);
                            device.remoteConnType = isHdlc
                                                        ? (byte)EN_RemoteConnType.Hdlc_Direct
                                                        : (byte)EN_RemoteConnType.Hdlc_Server;

                            // The id returned by the insert is stored on the device before the
                            // update and before it goes into frontDevice.
                            device.iD = Global.dbaccess.AddDeviceInDB(device);
                            Global.dbaccess.UpdateDeviceInDB(device);
                            frontDevice.AddMeter(device);

                            // Progress is the share of rows processed; row 5 of 20 gives 25.
                            RecvSubFormProgress((int)(((float)i / (float)table.Rows.Count) * 100));
                        }
                        #endregion
                    }
                    // The view is refreshed once after all rows, and the progress bar reset to 0.
                    InitListViewShow();
                    RecvSubFormProgress(0);
                }
            }
            #endregion
        }

        private void tsmi_NewAreaII_Click(object sender, EventArgs e)
        {
            // Shares the new area code.
            toolbtn_newsite_Click(sender, e);
        }

        private void tsmi_NewDcuIII_Click(object sender, EventArgs e)
        {
            // Shares the new concentrator code.
            tsmi_NewDcuOnDcu_Click(sender, e);
        }

        private void cms_NewAreaDcu_Opening(object sender, CancelEventArgs e)
        {
            // New area is offered only on the Area tab.
            tsmi_NewAreaII.Visible = (tc_Navigate.SelectedTab == tab_Area);
        }

        /// <summary>
        /// Any mouse press on either tree sets the new area or concentrator menu as the tree's
        /// default; a node menu attached in NodeMouseClick takes precedence on that node.
        /// </summary>
        private void tv_Device_MouseDown(object sender, MouseEventArgs e)
        {
            ((TreeView)sender).ContextMenuStrip = cms_NewAreaDcu;
        }

        protected override string GetMeterNoForKey(ListViewItem currentItem)
        {            
            // The key lookup uses the device number; without a selected tagged item an empty
            // string is returned.
            if (currentItem != null && currentItem.Tag != null)
            {
                return ((DeviceClass)currentItem.Tag).DeviceNo;
            }
            return string.Empty;
        }

        /// <summary>
        /// Stops meter discovery on the selected device after the same password check as
        /// Unregister.
        /// </summary>
        private void tsmi_StopDiscover_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                EnterKeyForm frmEnterKey = new EnterKeyForm(false);
                frmEnterKey.Title = "Please enter the password";
                if (frmEnterKey.ShowDialog() == DialogResult.OK)
                {
                    if (frmEnterKey.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            if (((DeviceClass)CurrentItem.Tag).StopDiscover(dlmsOper))
                            {
                                RecvSubFormMessageState("Stop discovering meters " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                RecvSubFormMessageState("Stop discovering meters " + Const.S_Fail, en_state.en_error);
                            }
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                    else
                    {
                        DialogForm.Msg("The password is invalid.");
                    }
                }
            }
        }

        private void tv_Area_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }

        /// <summary>
        /// Opens the concentrator test dialog for the Camel project; it is attached only by
        /// cms_Concentrator_Opening.
        /// </summary>
        private void tsmi_DcuTest_CamelTest_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_ZirconTestForm frm = new DcuMeter_ZirconTestForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the same test dialog for the ZirconFenvevan project.
        /// </summary>
        private void tsmi_DcuTest_ZirconTest_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_ZirconTestForm frm = new DcuMeter_ZirconTestForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the DiamondK1000 configuration dialog for the selected list item, resizable.
        /// </summary>
        private void tsmi_DcuTest_DiamondConfig_Click(object sender, EventArgs e)
        {
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DcuMeter_DiamondK1000ConfigForm frm = new DcuMeter_DiamondK1000ConfigForm((DeviceClass)CurrentItem.Tag, dlmsOper);
                frm.FormBorderStyle = FormBorderStyle.Sizable;
                frm.ShowDialog();
            }
        }
    }
}
