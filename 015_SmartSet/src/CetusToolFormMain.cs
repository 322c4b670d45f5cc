/*
 * A Windows Forms main window that connects one meter at a time over DLMS through the shared
 * dlmsOper object and remembers which device is connected. A connect request from the menu or the
 * Read button goes to Connectmeter, which calls Connect. Connect first disconnects any other
 * tracked meter, then sets the client type and public address, loads keys and connects, and after
 * a DLMS failure it may ask the user for a key once. On success SetConnMeter records the device as
 * entry 0 of GPRSMeterConnList, which the settings handler and DisonnectPrevConnMeter later read
 * to disconnect it. Virtual hooks for the option form, the config form, key loading, key saving
 * and device creation let a subclass change each of these steps.
 */
using System;
using SmartSet.Common.Forms;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.DbAcs;


using Utils;
using BLL;
using DAL;


using DateFormt;
using AccessRight;
using SmartSet.Forms.PLCModule;
using SmartSet.Forms.GPRSModule;

namespace SmartSet {
	public class CetusToolFormMain : CetusToolForm {

        private const int img_Concentrator = 17;
        private const int img_ConcentratorOffline = 15;
        private const int img_ConcentartorConn = 11;
        private const int img_MeterOffline = 16;
        private const int img_MeterConn = 13;
        private const int img_MeterDisconn = 12;
        private const int img_Meter = 18;
        private const int img_Root = 0;
        private const int img_Area = 2;
        private const int img_RootUnlink = 10;
        private const int img_RootLink = 14;

        protected SmartSet.Forms.Configure.DeviceClass selDevice = null;
        protected bool selRoot = false;
        protected FrontDevice frontDevice = null;
        private GPRSListViewColumnSorter lvColumnSorter;

        // 当前连接服务器标志位
        protected bool connectServer = false;

        private List<Melsazo.DLMS.ConInfo> conInfoList;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds at most one device. In this class only SetConnMeter adds to it, and it adds only
        /// when the list is empty and otherwise replaces entry 0, so index 0 is the meter currently
        /// treated as connected.
        /// </summary>
        private List<DeviceClass> GPRSMeterConnList = new List<DeviceClass>();


		public CetusToolFormMain()
        {

			InitializeComponent();

            // A subclass can supply its own FrontDevice here. DisconnectServer later uses
            // frontDevice to mark child devices offline, so it must be set before any server
            // disconnect.
            NewFrontDeviceInstance();

            // Create an instance of the ListView column sorter
            lvColumnSorter = new GPRSListViewColumnSorter();
            // Sorting starts on the first column.
            lvColumnSorter.SortColumn = 0;
            //公共连接优先的情况下，不加载密钥设置菜单
            if (!Global.IsPublicConnFirst)
            {
                AddSetKeyMenuItem();
            }
		}




        /// <summary>
        /// Mt_DiB and Mt_DoryHK use the CGI option form; every other meter type uses the
        /// plain GPRS option form.
        /// </summary>
        protected virtual OptionGPRSForm GetOptionForm()
        {

            // The choice is keyed on Global.metertype, which is read each time the dialog is
            // requested.
            if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                return new SmartSet.Forms.CGI.CGIOptionForm(dlmsOper);
            }
            else
            {
               return new OptionGPRSForm(dlmsOper);
            }
        }




        /// <summary>
        /// Builds the configuration form for the selected list item according to
        /// Global.connectType. It returns null when nothing is selected, when the item has no tag,
        /// or when the connect type matches none of the three cases. Each case casts the tag to
        /// MeterClass, so a tag of any other DeviceClass type throws InvalidCastException.
        /// </summary>
        protected virtual ContainForm GetConfigForm()
        {
            ContainForm frm = null;
            if (CurrentItem != null && CurrentItem.Tag != null)
            {
                DeviceClass device = (DeviceClass)CurrentItem.Tag;
                switch (Global.connectType)
                {
                    case EN_ConnectType.ct_Meter:
                        frm = new ConfigForm((MeterClass)device, dlmsOper, _log, pcconfigmanager, appconfig, dataexchange);
                        break;
                    case EN_ConnectType.ct_PLCModule:
                        frm = new SetPLCModuleForm((MeterClass)device, dlmsOper, appconfig);
                        break;
                    case EN_ConnectType.ct_GPRSModule:
                        frm = new SetGPRSModuleForm((MeterClass)device, dlmsOper, appconfig);
                        break;
                }
            }

            return frm;
        }






        /// <summary>
        /// Acts only while a server connection is flagged and dlmsOper exists. State changes only
        /// when dlmsOper.DisconnectServer returns true: then the flag is cleared, child devices go
        /// offline, and the status bar and toolbar are refreshed. Otherwise connectServer stays
        /// true and nothing else changes.
        /// </summary>
        private void DisconnectServer()
        {
            if (connectServer && dlmsOper != null)
            {
                if (dlmsOper.DisconnectServer())
                {
                    connectServer = false;
                    frontDevice.SetChildDeviceOffline();
                    RecvSubFormMessageState("Disconnect to server OK", en_state.en_normal);
                    Toolbtnconfig();
                    InitStatusBar();
                }
            }
        }




        /// <summary>
        /// Opens the option dialog, and nothing else happens unless it returns OK. bReLoad triggers
        /// a full reset: the tracked meter is disconnected, then the server link, then the status,
        /// tree and list are rebuilt. bMeterReLoad only disconnects the tracked meter. The finally
        /// block restores the cursor whichever path runs.
        /// </summary>
        protected override void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OptionGPRSForm dlg = this.GetOptionForm();            
            
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                InitTimer();
                try
                {
                    if (dlg.bReLoad)
                    {
                        this.Cursor = Cursors.AppStarting;

                        if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0)
                        {
                            // Only a tracked meter that still reports ConnectOk is disconnected;
                            // an empty list skips straight to the server step.
                            if (GPRSMeterConnList[0].connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                            {
                                // With a server link the device is dropped through
                                // DeviceDisconnect; without one, DisConnected is called with
                                // Global.IsNeedDlmsDisconnect.
                                if (connectServer)
                                {
                                    dlmsOper.DeviceDisconnect();
                                }
                                else
                                {
                                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                                }

                                // The device is marked Unknown only if the DLMS layer confirms the
                                // link is down. Global._connected is reset either way.
                                if (!dlmsOper.GetClassDLMS.Connected)
                                {
                                    GPRSMeterConnList[0].connected = Melsazo.DLMS.ConnectResult.Unknown;
                                    GPRSMeterConnList[0].IsOnline = false;
                                }
                                Global._connected = Melsazo.DLMS.ConnectResult.Unknown;
                            }
                        }

                        // The meter is disconnected before the server link is closed.
                        if (connectServer)
                        {
                            DisconnectServer();
                        }

                        InitStatusBar();
                        RecvSubFormMessageState("", en_state.en_normal);
                        FillTreeView();
                        InitListView();
                    }
                    else if (dlg.bMeterReLoad)
                    {
                        if (GPRSMeterConnList != null && GPRSMeterConnList.Count > 0)
                        {
                            if (GPRSMeterConnList[0].connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                            {
                                // Unlike the full reload, this path always passes false and leaves
                                // IsOnline unchanged.
                                dlmsOper.DisConnected(false);
                                if (!dlmsOper.GetClassDLMS.Connected)
                                {
                                    GPRSMeterConnList[0].connected = Melsazo.DLMS.ConnectResult.Unknown;
                                }
                                Global._connected = Melsazo.DLMS.ConnectResult.Unknown;
                            }
                        }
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



        protected void AddSetKeyMenuItem() 
        {
        }






        protected virtual void NewFrontDeviceInstance()
        {
            frontDevice = new FrontDevice(appconfig);
        }



        /// <summary>
        /// Builds the menus, toolbars and views before the list, status bar and timer, and
        /// refreshes the toolbar buttons last.
        /// </summary>
        private void CetusToolFormMain_Load(object sender, EventArgs e)
		{
            InitToolStrip();
            InitMainMenu();
            InitContextMenu();
			InitListViewShow();
            
			InitListView();
            InitStatusBar();
            InitTimer();
            Toolbtnconfig();
		}

        /// <summary>
        /// Creates a fresh meter record named "New meter" with LowerAddr "256" and DeviceNo "1". It
        /// stores the record through AddDeviceInDB, keeps the returned value as its iD, and then
        /// connects that record. Connect runs unless the record already reports ConnectOk. An
        /// exception is shown as an error status, and the result obtained so far is returned.
        /// </summary>
        protected override Melsazo.DLMS.ConnectResult Connectmeter(ListViewItem item, string p)
        {
            Melsazo.DLMS.ConnectResult connected = Melsazo.DLMS.ConnectResult.Unknown;
            DeviceClass frontDeviceObj = new DeviceClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Meter, 1, appconfig);

            frontDeviceObj.LowerAddr = "256";
            frontDeviceObj.DeviceNo = "1";
            frontDeviceObj.iD = Global.dbaccess.AddDeviceInDB(frontDeviceObj);

            DeviceClass device = (DeviceClass)frontDeviceObj;
            if (device == null || dlmsOper == null)
                return Melsazo.DLMS.ConnectResult.Unknown;

            try
            {
                connected = device.connected;

                if (connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    connected = this.Connect(device);
                }
                else
                {
                    RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState(ex.Message, en_state.en_error);

                return connected;
            }

            return connected;
        }

        /// <summary>
        /// Connects the device attached to a tree node. It returns Unknown when the node carries no
        /// DeviceClass or when dlmsOper is null.
        /// </summary>
        private Melsazo.DLMS.ConnectResult Connectmeter(TreeNode node, string p)
        {
            Melsazo.DLMS.ConnectResult connected = Melsazo.DLMS.ConnectResult.Unknown;
            // The type test must pass before the cast, so a node holding any other tag returns
            // Unknown without touching the connection.
            if (node != null && node.Tag != null && node.Tag is DeviceClass)
            {
                DeviceClass device = (DeviceClass)node.Tag;
                if (device == null || dlmsOper == null)
                    return Melsazo.DLMS.ConnectResult.Unknown;

                try
                {
                    // A device that already reports ConnectOk is not reconnected; only the success
                    // message is shown. An exception from Connect, including one from
                    // DisonnectPrevConnMeter, is caught here and shown as an error status.
                    connected = device.connected;

                    if (connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        connected = this.Connect(device);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);

                    return connected;
                }
            }
            return connected;
        }

        /// <summary>
        /// Makes device the single tracked connection. Any different device held before is set back
        /// to Unknown. Over GPRS the device is also marked online.
        /// </summary>
        private void SetConnMeter(DeviceClass device)
        {
            if (Global.commType == EN_CommType.ct_GPRS)
                device.IsOnline = true;
            if (GPRSMeterConnList != null)
            {
                if (GPRSMeterConnList.Count > 0)
                {
                    DeviceClass deviceConn = GPRSMeterConnList[0];
                    if (deviceConn != null)
                    {
                        if (deviceConn != device)
                            deviceConn.connected = Melsazo.DLMS.ConnectResult.Unknown;

                        deviceConn = device;
                        GPRSMeterConnList[0] = deviceConn;
                    }
                }
                else
                {
                    GPRSMeterConnList.Add(device);
                }
            }
        }


        /// <summary>
        /// Only a meter that reports ConnectOk is disconnected. Global._connected is reset only
        /// when DisConnect returns true, and an exception becomes an error status message.
        /// </summary>
        protected void Disonnectmeter(MeterClass meter)
        {
            if (meter == null)
            {
                return;
            }

            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                RecvSubFormMessage("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        RecvSubFormMessage("Disconnect OK");
                        Global._connected = Melsazo.DLMS.ConnectResult.Unknown;
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState( ex.Message, en_state.en_error);
                }
            }
        }



        /// <summary>
        /// The tracked meter is disconnected only when it is a different object from device, so
        /// reconnecting the same meter keeps its link. The tracked entry is cast to MeterClass,
        /// which throws if it is another DeviceClass type.
        /// </summary>
        private void DisonnectPrevConnMeter(DeviceClass device)
        {
            if (GPRSMeterConnList != null)
            {
                if (GPRSMeterConnList.Count > 0)
                {
                    DeviceClass deviceConn = GPRSMeterConnList[0];
                    if (deviceConn != null)
                    {
                        if (deviceConn != device)
                        {
                            Disonnectmeter((MeterClass)deviceConn);
                            // Set to Unknown even when the disconnect failed, so tracking moves on
                            // regardless.
                            deviceConn.connected = Melsazo.DLMS.ConnectResult.Unknown;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Both values are set on dlmsOper before connecting: the client type comes from the
        /// logged-in user's level and the public address from the device type. With a null dlmsOper
        /// or device this does nothing.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }


        /// <summary>
        /// A subclass can override how the link is opened. The result is read back afterwards from
        /// device.connected rather than returned.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Order matters: drop the previous meter, set addressing, load keys, connect. On
        /// DlmsConnectFail the user may enter a key once, and the key is saved only if the retry
        /// succeeds.
        /// </summary>
        private Melsazo.DLMS.ConnectResult Connect(DeviceClass device)
        {
            Melsazo.DLMS.ConnectResult connected = Melsazo.DLMS.ConnectResult.Unknown;

            if (device != null)
            {
                //断开之前建立的连接
                this.DisonnectPrevConnMeter(device);

                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                this.Cursor = Cursors.AppStarting;
                
                try
                {
                    //根据设备类型设置客户端类型和公共地址
                    this.PopulateMacAddrToBLLLayer(device);

                    //获取密钥
                    this.PopulateMeterKeys(device);
                    this.DeviceConnect(device);
                    // The local result and Global._connected both take the state the device
                    // reports after connecting.
                    connected = Global._connected = device.connected;

                    if (connected == Melsazo.DLMS.ConnectResult.DlmsConnectFail)
                    {
                        string MechName = Global.GetMechanismName();

                        // No key prompt is shown for the lowest mechanism. For the high level the
                        // key length is set to 32; other levels keep EnterKeyForm's own length.
                        // MechName must not be null, because CompareTo is called on it.
                        if (MechName.CompareTo(Const.S_LowestLevel) != 0)
                        {
                            EnterKeyForm dlg = new EnterKeyForm();
                            if (MechName.CompareTo(Const.S_HighLevel) == 0)
                            {
                                dlg.Length = 32;
                            }

                            if (dlg.ShowDialog() == DialogResult.OK)
                            {
                                //验证密码
                                dlmsOper.GetClassDLMS.CurrentUsingKey = dlg.acskey;
                                this.DeviceConnect(device);
                                connected =Global._connected= device.connected;
                                //如果验证成功，将密钥保存至数据库
                                if (connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                                {
                                    this.SaveMeterKeyToDb(device, MechName, dlg.acskey);

                                }
                            }
                        }
                    }

                    if (connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // If no key is in use after connecting (public-connection-first mode
                        // clears it), the key is taken from Global.GetCurrentUsingKey for this
                        // meter. The cast to MeterClass throws for any other device type.
                        if(  string.IsNullOrEmpty (dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                        dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);

                        }
                        // The device is recorded as the tracked meter only after a successful
                        // connection.
                        this.SetConnMeter(device);

                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);

                        // Only these meter types read extra data after connecting. The calendar
                        // read is limited to Mt_DiB, and the meter-type read to direct
                        // meter connections.
                        if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            if (Global.metertype == EN_MeterType.Mt_DiB)
                            {
                                device.ReadMeterCalendar(dlmsOper);
                            }
                            if (Global.connectType == EN_ConnectType.ct_Meter && device.DeviceType == EN_DeviceType.dt_Meter)
                            {
                                device.ReadMeterType(dlmsOper);
                            }
                        }
                    }
                    else
                    {
                        // The DLMS layer's error text is appended after a colon to the failure
                        // message.
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState(ex.Message, en_state.en_error);
                    // The result so far is returned, and finally still resets the cursor.
                    return connected;
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }

            return connected;
        }



        /// <summary>
        /// 获取可用密钥
        /// </summary>
        protected virtual void PopulateMeterKeys(DeviceClass device)
        {
            if (Global.IsPublicConnFirst)
            {
                dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                return;
            }

            Global.PopulateMeterKeys(device, dlmsOper);
        }



        /// <summary>
        /// 在数据库中保存密钥
        /// </summary>
        protected virtual void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    SmartSet.Forms.DbAcs.DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB((MeterClass)device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveHLSKeyToDB((MeterClass)device, acskey);
                    }
                }
            }
        }

        private void InitMainMenu()
        {
        }

        protected void InitListViewShow()
        {
        }

		private void InitContextMenu()
		{
		}

        protected virtual void InitToolStrip()
        {
		}

        private void InitStatusBar()
        {
		}

        private void InitListView()
        {
        }

        private void InitTimer()
        {
        }

        protected override void Toolbtnconfig()
        {
        }

        /// <summary>
        /// Connects the currently selected item through the list overload, then refreshes the
        /// toolbar buttons to match the new state.
        /// </summary>
        protected override void Menu_Conn_Click(object sender, EventArgs e)
        {
            this.Connectmeter(CurrentItem, "");
            this.Toolbtnconfig();
        }

        protected override void buttonRead_Click(object sender, EventArgs e)
        {
            // The form's only meter control: the Read button connects, as in the Ex form.
            this.Menu_Conn_Click(sender, e);
        }

        /// <summary>
        /// Disposes this class's own container before the base form releases its resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CetusToolFormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(763, 444);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "CetusToolFormMain";
            this.Text = "CetusToolFormMain";
            this.Load += new System.EventHandler(this.CetusToolFormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
