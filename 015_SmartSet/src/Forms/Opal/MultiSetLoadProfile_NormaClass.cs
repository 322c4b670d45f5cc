/*
 * Writes a load profile configuration to one meter over DLMS, retrying the connection and
 * reporting progress through the controls held in com. The constructor reads connection settings
 * from the INI file and routes the DLMS send and receive callbacks to a per-device log file. It
 * also builds the DeviceClass and LoadProfileExtend objects that every later call shares. StartSet
 * runs AutoConnectAndSet on a background thread, which resolves the IP through a hostname lookup
 * when needed and connects through ConnectMeter and Connect. Set then writes the capture objects
 * and, only if that succeeded, the capture period. A failed pass calls AutoConnectAndSet again
 * until ResumeCount reaches RepeatedlyMaxCount, and the outcome lands in info.iTransferRlt, which
 * Release saves before disconnecting and dropping the DLMS objects.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using SmartSet.Common;
using BLL;
using SmartSet.Forms.Configure;

using DayProfileStatus = System.UInt16;
using Melsazo.DLMS;
using SmartSet.Forms.DbAcs;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Each instance serves one meter, identified by info.DeviceNo; the DLMS operator, device and
    /// load profile objects below live from the constructor until Release sets them to null.
    /// </summary>
    public class MultiSetLoadProfile_NormaClass
    {
        /// <summary>
        /// Read from the INI file in the constructor and passed to UpdateIP, so that after three
        /// failed lookups of the primary hostname the backup hostname gets three tries of its own.
        /// </summary>
        protected bool IPv6HostName_bUseBackup = false;//Hostname for the backup domain
        /// <summary>
        /// When true, UpdateIP looks the address up again even if info.IP already holds one.
        /// </summary>
        protected bool IPv6HostName_bAutoGet = false;//自动获取 设备IP(true)
        protected bool connectServer = false;

        protected LogManager _log;

        /// <summary>
        /// Indexes 0 to 5 are used: the first three show the connection state and the last three
        /// the transfer result.
        /// </summary>
        private ImageList imageMultiTransfer;
        /// <summary>
        /// Supplies DeviceNo and IP, and receives iConnected and iTransferRlt as the connection and
        /// transfer outcomes.
        /// </summary>
        public Struct_MeterInfo info = new Struct_MeterInfo();
        /// <summary>
        /// Holds the controls this class writes to: the IP box, the percentage box, the status
        /// label and the two state images.
        /// </summary>
        public Struct_MeterComponent com = new Struct_MeterComponent();

        public DLMSOperator dlmsOper = null;
        public DeviceClass deviceClass = null;
        public LoadProfileExtend loadProfile;
        /// <summary>
        /// The same list object becomes loadProfile.CaptureObjects, so it decides which channels
        /// SetCaptureObjects writes.
        /// </summary>
        protected List<Melsazo.DLMS.CaptureObject> lstCaptureObject;
        /// <summary>
        /// Optional listeners; RecvSendData and RecvReceivedData forward each logged frame to them
        /// when they are set.
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnSendData;
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;
        public int RecvCount;
        private Thread thread;
        /// <summary>
        /// Starts at -1 so that the first AutoConnectAndSet call raises it to 0. The value 0 marks
        /// the first pass, the only one that connects without waiting first.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Highest value ResumeCount may reach; AutoConnectAndSet stops starting passes once the
        /// count gets there.
        /// </summary>
        protected int RepeatedlyMaxCount = 3;
        /// <summary>
        /// Seconds WaitAutoConnect counts down before each retried connection attempt.
        /// </summary>
        protected int IntervalPerTimes = 10;
        protected int MeterCountEveryTime = 1;
        protected string DefaultPort = "4059";
        /// <summary>
        /// Copied into loadProfile.CapturePeriod here, and again by SetCapturePeriod just before it
        /// is written.
        /// </summary>
        protected UInt32 Param_LoadProfile_Period = 900;

        public MultiSetLoadProfile_NormaClass(Struct_MeterInfo _info,
                                            Struct_MeterComponent _com,
                                            int _RepeatedlyMaxCount,
                                            int _IntervalPerTimes,
                                            int _MeterCountEveryTime,
                                            UInt32 _Param_LoadProfile_Period,
                                            List<Melsazo.DLMS.CaptureObject> _lstCaptureObject,
                                            ImageList _imageMultiTransfer)
        {
            // The INI readers catch their own exceptions, so an unreadable config leaves the field
            // defaults in place rather than failing construction.
            GetDefaultPort();
            GetIPv6HostName_bUseBackup();
            RepeatedlyMaxCount = _RepeatedlyMaxCount;
            IntervalPerTimes = _IntervalPerTimes;
            MeterCountEveryTime = _MeterCountEveryTime;
            Param_LoadProfile_Period = _Param_LoadProfile_Period;

            lstCaptureObject = _lstCaptureObject;

            imageMultiTransfer = _imageMultiTransfer;

            info = _info;
            com = _com;
            dlmsOper = new DLMSOperator();
            // Both DLMS callbacks route through this instance, so every frame is written to the
            // per-device log created below.
            dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(this.RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(this.RecvReceivedData);
            // PopulateDefaultKeys runs after Global.PopulateParam, so the default keys it writes
            // are the ones left in place; PopulateMeterKeys may replace them per meter when
            // connecting.
            Global.PopulateParam(dlmsOper);
            PopulateDefaultKeys();


            // The time format uses hyphens instead of colons, which Windows file names do not
            // allow; the file is named by device number and creation time to the second.
            string f = info.DeviceNo + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            string filepath = AppDomain.CurrentDomain.BaseDirectory + @"LogFiles\" + f + ".log";
            _log = LogManager.GetInstance(filepath);

            deviceClass = new DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            // Serial numbers and both address fields start from info.DeviceNo and info.IP; if IP
            // is empty here, UpdateComIp fills the addresses once a lookup succeeds.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;//设置设备类型
            // Unknown makes the first AutoConnectAndSet pass go straight to ConnectMeter instead
            // of probing an existing link.
            deviceClass.connected = ConnectResult.Unknown;
            deviceClass.remoteConnType = 7;
            // Writes into deviceClass, so it must stay after the object is created.
            GetParameter_DeviceClass();


            loadProfile = new LoadProfileExtend();
            loadProfile.oBis = loadProfile.OBIS = "0100630100FF";
            loadProfile.CaptureObjects = lstCaptureObject;
            loadProfile.CapturePeriod = Param_LoadProfile_Period;
        }
        /// <summary>
        /// Returns true at once when an address is known and auto-get is off. Otherwise it builds
        /// DeviceNo.hostname, so device N and suffix S give N.S, and tries the lookup up to three
        /// times, stopping at the first non-empty result; a thrown lookup counts as a failed try.
        /// The final string goes to UpdateComIp, so the result is false only when every try came
        /// back empty, and info.IP then keeps its previous value.
        /// </summary>
        public Boolean UpdateIP(bool usebak)
        {
            if (!string.IsNullOrEmpty(info.IP) && !IPv6HostName_bAutoGet)
                return true;
            string str = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                str = string.Empty;
                string str2 = string.Empty;
                str2 = String.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostName());
                RecvSubFormMessageState("getIPAddress(" + str2 + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                try
                {
                    str = Global.getIPAddress(str2);
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiSetLoadProfile-Class:UpdateIP()-getIPAddress(" + str2 + ") Exception - " + ex.Message);
                    RecvSubFormMessageState("getIPAddress(" + str2 + ") failed:" + ex.Message.ToString(), en_state.en_error);
                }
                if (string.IsNullOrEmpty(str))
                    RecvSubFormMessageState("getIPAddress(" + str2 + ") failed", en_state.en_error);
                else
                {
                    RecvSubFormMessageState("getIPAddress(" + str2 + ")  success", en_state.en_normal);
                    break;
                }
            }
            // Reached only when all primary lookups gave nothing; with usebak false the empty
            // string goes straight to UpdateComIp and yields false.
            if (string.IsNullOrEmpty(str) & usebak)
            {
                RecvSubFormMessageState("Get IP by backup hostname.", en_state.en_normal);
                for (int i = 0; i < 3; i++)
                {
                    str = string.Empty;
                    string str2 = string.Empty;
                    str2 = String.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostNameBackup());
                    RecvSubFormMessageState("getIPAddress(" + str2 + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                    try
                    {
                        str = Global.getIPAddress(str2);
                    }
                    catch (Exception ex)
                    {
                        Global.SaveExceptionLog("MultiSetLoadProfile-Class:UpdateIP()-getIPAddress(" + str2 + ") Exception - " + ex.Message);
                        RecvSubFormMessageState("getIPAddress(" + str2 + ") failed:" + ex.Message.ToString(), en_state.en_error);
                    }
                    if (string.IsNullOrEmpty(str))
                        RecvSubFormMessageState("getIPAddress(" + str2 + ") failed", en_state.en_error);
                    else
                    {
                        RecvSubFormMessageState("getIPAddress(" + str2 + ")  success", en_state.en_normal);
                        break;
                    }
                }
            }
            return UpdateComIp(str);
        }
        /// <summary>
        /// Single-attempt variant with no backup hostname and no result: a failed lookup is only
        /// reported, leaving info.IP empty. When an IP is already known, it only copies it into
        /// deviceClass if the device address is still empty.
        /// </summary>
        public void UpdateIP()
        {
            if (string.IsNullOrEmpty(info.IP))
            {
                RecvSubFormMessageState("getIPAddress......", en_state.en_normal);
                string str = String.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostName());
                string ipaddr = string.Empty;
                try
                {
                    ipaddr = Global.getIPAddress(str);
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState("getIPAddress(" + str + ") failed:" + ex.Message.ToString(), en_state.en_error);
                    return;
                }
                if (string.IsNullOrEmpty(ipaddr))
                {
                    RecvSubFormMessageState("getIPAddress(" + str + ") failed", en_state.en_error);
                    return;
                }
                RecvSubFormMessageState("getIPAddress success", en_state.en_normal);
                UpdateComIp(ipaddr);
            }
            else
            {
                if (deviceClass != null && string.IsNullOrEmpty(deviceClass.Address))
                {
                    deviceClass.Address = deviceClass.ipAddr = info.IP;
                }
            }
        }
        #region 根据配置文件解析 自动获取 设备IP(true)
        /// <summary>
        /// Both flags stay false if the INI read throws, because the exception is logged and
        /// swallowed.
        /// </summary>
        private void GetIPv6HostName_bUseBackup()
        {
            IniFile configFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                IPv6HostName_bUseBackup = configFile.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bUseBackup", false);
                IPv6HostName_bAutoGet = configFile.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bAutoGet", false);
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:GetIPv6HostName_bUseBackup() Exception - " + ex.Message);
            }
            finally
            {
                configFile = null;
            }
        }
        /// <summary>
        /// Keeps 4059 when the key is absent or the read throws.
        /// </summary>
        private void GetDefaultPort()
        {
            IniFile configFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DefaultPort = configFile.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:GetDefaultPort() Exception - " + ex.Message);
            }
            finally
            {
                configFile = null;
            }
        }
        /// <summary>
        /// Defaults of SapId 1, UpperAddr 1 and LowerAddr 0 apply when keys are absent, and the two
        /// addresses are stored as strings. An exception partway through leaves the fields already
        /// read set and the rest unchanged.
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            IniFile configFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                deviceClass.SapId = deviceClass.sapId = configFile.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = (configFile.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1)).ToString();
                deviceClass.LowerAddr = (configFile.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 0)).ToString();
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:GetParameter_DeviceClass() Exception - " + ex.Message);
            }
            finally
            {
                configFile = null;
            }
        }
        #endregion
        /// <summary>
        /// Called by the DLMS layer for each outgoing frame: writes the device number and frame to
        /// the log, then forwards to OnSendData. Exceptions are logged and swallowed, so the log or
        /// a listener cannot fail the DLMS exchange that raised the callback.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
             try
             {
                 _log.WriteLog(info.DeviceNo + "  " + cmdData);
                 if (OnSendData != null)
                     OnSendData(cmdData);
             }
             catch (Exception ex)
             {
                 Global.SaveExceptionLog("MultiSetLoadProfile-Class:RecvSendData(" + cmdData + ") Exception - " + ex.Message);
             }
           
        }
        /// <summary>
        /// Same as RecvSendData, but for incoming frames and OnReceiveData.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
             try
             {
                 _log.WriteLog(info.DeviceNo + "  " + cmdData);
                 if (OnReceiveData != null)
                     OnReceiveData(cmdData);
             }
             catch (Exception ex)
             {
                 Global.SaveExceptionLog("MultiSetLoadProfile-Class:RecvReceivedData(" + cmdData + ") Exception - " + ex.Message);
             }
            
        }
        /// <summary>
        /// Writes loadProfile.CaptureObjects to the meter. Returns false without contacting the
        /// meter when dlmsOper or loadProfile is null, as after Release; on a meter-side failure
        /// the DLMS error message is shown.
        /// </summary>
        private bool SetCaptureObjects()
        {
            if (dlmsOper != null)
            {
                if (loadProfile != null)
                {
                    RecvSubFormMessageState("Set Capture Objects......", en_state.en_normal);
                    if (loadProfile.SetCaptureChannel(dlmsOper,false))
                    {
                        RecvSubFormMessageState("Set Capture Objects Success.", en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        RecvSubFormMessageState("Set Capture Objects Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes the period only when both objects exist. Unlike SetCaptureObjects it shows no
        /// start message, only the outcome.
        /// </summary>
        private bool SetCapturePeriod()
        {
            if (loadProfile != null && dlmsOper != null)
            {
                // Reapplied from the field so that the value sent is Param_LoadProfile_Period even
                // if the shared loadProfile was changed since construction.
                loadProfile.CapturePeriod = Param_LoadProfile_Period;
                if (loadProfile.SetCapturePeriod(dlmsOper, false))
                {
                    RecvSubFormMessageState("Set Capture Period Success.", en_state.en_normal);
                    return true;
                }
                else
                {
                    RecvSubFormMessageState("Set Capture Period Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Fills every default key slot from Global; these stay in use whenever PopulateMeterKeys
        /// keeps the defaults for a public-connection-first setup.
        /// </summary>
        protected void PopulateDefaultKeys()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;
            dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
            dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }
        #region AUTO CONNECT AND SET

        /// <summary>
        /// Order matters: the result is saved and the meter disconnected while info and deviceClass
        /// are still set, because Disonnectmeter reads deviceClass and info.iTransferRlt; only then
        /// are the objects dropped.
        /// </summary>
        public void Release()
        {
            SaveTransferResultLog();
            Disonnectmeter();
            loadProfile = null;
            deviceClass = null;
            dlmsOper = null;
        }

        /// <summary>
        /// Stores info.iTransferRlt under this device number in the Access database; a failure is
        /// only logged, so Release still goes on to disconnect.
        /// </summary>
        private void SaveTransferResultLog()
        {
            try
            {
                DAL.AccessDB accdb = DAL.AccessDB.GetInstance();
                accdb.Update_MultiTransfer_MeterNoInfo(info.DeviceNo, info.iTransferRlt);
                accdb.Close();
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:SaveTransferResultLog() Exception - " + ex.Message);
            }
        }
        /// <summary>
        /// Does nothing unless the device is marked ConnectOk. After a disconnect it marks the
        /// device Unknown and reports the set as succeeded when iTransferRlt is 1, failed
        /// otherwise.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);//是否需要进行DLMS disconnect操作
                    deviceClass.connected = ConnectResult.Unknown;
                    if (info.iTransferRlt == 1)
                    {
                        RecvSubFormMessageState("Set Success. " + Const.S_DisconnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState("Set Failed. " + Const.S_DisconnSucc, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiSetLoadProfile-Class:Disonnectmeter() Exception - " + ex.Message);
                }

                // Runs even when the disconnect threw, in which case the flag is still ConnectOk
                // and the image keeps showing a connected meter.
                SetItemImage_Connect();
            }
        }
        /// <summary>
        /// Returns false for an empty ip, or if updating the text box raises
        /// InvalidOperationException. From the worker thread the box is updated through
        /// BeginInvoke.
        /// </summary>
        public Boolean UpdateComIp(string ip)
        {
            try
            {
                if (!string.IsNullOrEmpty(ip))
                {
                    this.info.IP = ip;
                    if (this.com.tx_Ip.InvokeRequired)
                        this.com.tx_Ip.BeginInvoke(new MethodInvoker(() => this.com.tx_Ip.Text = ip));
                    else
                        this.com.tx_Ip.Text = this.info.IP;
                    // Keeps both address fields of deviceClass equal to info.IP, so the next
                    // Connect uses the resolved address.
                    if (deviceClass != null)
                        deviceClass.Address = deviceClass.ipAddr = info.IP;
                    return true;
                }
                return false;
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:UpdateComIp() InvalidOperationException - " + e.Message);
                return false;
            }
        }
        /// <summary>
        /// Every status update in this class goes through here; Application.DoEvents pumps pending
        /// window messages so the label repaints during long synchronous steps.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            System.Windows.Forms.Application.DoEvents();
        }
        /// <summary>
        /// Shows val as a percentage, so 42 becomes 42%; an InvalidOperationException is logged and
        /// ignored.
        /// </summary>
        protected void RecvUpdateProcess(int val)
        {
            try
            {
                this.com.tx_Percentage.Text = val.ToString() + "%";
                Application.DoEvents();
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:RecvUpdateProcess() InvalidOperationException - " + e.Message);
            }
        }
        /// <summary>
        /// Error gives bold red, warning bold blue, anything else regular black at size 9, with a
        /// new Font on each call. The label is set directly, and an InvalidOperationException, such
        /// as a cross-thread access error, is logged and swallowed.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9);
                        com.sl_text.ForeColor = System.Drawing.Color.Black;
                        break;
                }
                com.sl_text.Text = message;
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:ShowStatusMessage() InvalidOperationException - " + e.Message);
            }

        }


        /// <summary>
        /// Derives info.iConnected from deviceClass.connected, 1 for ConnectOk and 0 otherwise,
        /// then shows image 2 or image 1 to match.
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass.connected == ConnectResult.ConnectOk)
                {
                    info.iConnected = 1;
                }
                else
                {
                    info.iConnected = 0;
                }
                com.imgConn.Image = (info.iConnected == -1) ? imageMultiTransfer.Images[0] : (info.iConnected == 0) ? imageMultiTransfer.Images[1] : imageMultiTransfer.Images[2];
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:SetItemImage_Connect() InvalidOperationException - " + e.Message);
            }

        }
        /// <summary>
        /// Refreshes the connection image first, then stores the outcome in info.iTransferRlt, 1
        /// for success and 0 for failure, and shows image 5 or 4; Release later saves this value to
        /// the database.
        /// </summary>
        protected void SetItemImage_TransferResult(bool bSucc)
        {
            try
            {
                SetItemImage_Connect();
                if (bSucc)
                {
                    info.iTransferRlt = 1;
                }
                else
                {
                    info.iTransferRlt = 0;
                }
                com.imgRlt.Image = (info.iTransferRlt == -1) ? imageMultiTransfer.Images[3] : (info.iTransferRlt == 0) ? imageMultiTransfer.Images[4] : imageMultiTransfer.Images[5];
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:SetItemImage_TransferResult() InvalidOperationException - " + e.Message);
            }

        }
        /// <summary>
        /// Runs only while loadProfile exists. Capture objects are written first, and the
        /// &amp;&amp; skips the period write when they failed, so bSucc is true only if both writes
        /// succeeded.
        /// </summary>
        protected void Set()
        {
            if (loadProfile != null)
            {
                try
                {
                    RecvSubFormMessageState("Start Set Load Profile......", en_state.en_normal);

                    bool bSucc = SetCaptureObjects();
                    bSucc = bSucc && SetCapturePeriod();
                    
                    SetItemImage_TransferResult(bSucc);
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiSetLoadProfile-Class:Set() Exception - " + ex.Message);
                    RecvSubFormMessageState("Set error:" + ex.Message, en_state.en_error);
                    // An exception starts a fresh AutoConnectAndSet pass, which reconnects and
                    // calls Set again; the ResumeCount check bounds this recursion.
                    AutoConnectAndSet();
                }
            }
        }
        /// <summary>
        /// Counts num down from time to 0, showing each value and sleeping one second between
        /// values. With time 10 it shows 10 down to 0, eleven messages and ten sleeps, about ten
        /// seconds; with time 0 it shows one message and does not sleep. It is virtual, so derived
        /// classes may replace the wait.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int num = time;
            while (true)
            {
                RecvSubFormMessageState("Repeatedly connect(" + ResumeCount.ToString() + ")" +
                                        ".Device is disconnect." +
                                        "Waiting for auto connect( " + num.ToString() + " seconds)", en_state.en_normal);
                num--;
                if (num < 0)
                    break;
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Probes the link by reading the register at that OBIS code; the link counts as up only
        /// when a response object with a non-null Result comes back, and false is returned when
        /// dlmsOper is null.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                Utils.SingleRegisterData singleRegResult = dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (singleRegResult != null)
                {
                    if (singleRegResult.Result != null)
                        return true;
                    else
                        return false;
                }
                else return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Starts AutoConnectAndSet on a new thread unless an earlier one is still running, so a
        /// call during a run does nothing. As a background thread it does not keep the process
        /// alive on exit.
        /// </summary>
        public void StartSet()
        {
            try
            {
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(this.AutoConnectAndSet));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiSetLoadProfile-Class:StartSet() Exception - " + ex.Message);
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        /// Makes up to three attempts. Only the first attempt of the first pass (ResumeCount 0, i
        /// 0) connects at once; every other attempt first waits IntervalPerTimes seconds and
        /// refreshes the IP. The loop stops at the first ConnectOk.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult bSucc = ConnectResult.Unknown;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if ((ResumeCount != 0) || (i != 0))
                    {
                        WaitAutoConnect(i, IntervalPerTimes);
                        // A failed IP refresh skips this attempt entirely, but it still counts
                        // toward the three.
                        if (!UpdateIP(IPv6HostName_bUseBackup))
                        {
                            continue;//=>  for循环
                        }
                    }
                    // A device still marked ConnectOk, for example after a failed liveness probe,
                    // is disconnected before reconnecting.
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        deviceClass.DisConnect(dlmsOper);
                    }

                    bSucc = Connect(deviceClass);
                    if (bSucc == ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);
                        SetItemImage_Connect();

                        break;
                    }
                    else
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                        SetItemImage_Connect();
                    }
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiSetLoadProfile-Class:ConnectMeter() Exception - " + ex.Message);
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }

            // Returns the status of the last attempt, or Unknown if every attempt was skipped
            // or threw.
            return bSucc;
        }
        
        /// <summary>
        /// Each call is one pass and raises ResumeCount by one. With RepeatedlyMaxCount 3, passes
        /// run at counts 0, 1, 2 and 3, and the next call marks the transfer failed; at three
        /// connect attempts per pass that allows up to twelve attempts. A pass resolves the IP if
        /// needed, reuses a live connection or reconnects, and then runs Set.
        /// </summary>
        public void AutoConnectAndSet()
        {
            if (ResumeCount < RepeatedlyMaxCount)
            {
                ResumeCount++;
                // When no address is known and the lookup fails, the pass ends as a failed
                // transfer and no further pass is started.
                if (string.IsNullOrEmpty(info.IP))
                {
                    if (!UpdateIP(IPv6HostName_bUseBackup))
                    {
                        SetItemImage_TransferResult(false);
                       
                        return;
                    }
                } 
                if( string.IsNullOrEmpty(info.IP))
                {
                    AutoConnectAndSet();
                    return;
                }
                else
                {
                     // bSucc stays Unknown until ConnectMeter or the probe decides it; a device
                     // already marked connected is probed first, so a live link is reused without
                     // reconnecting.
                     ConnectResult bSucc = ConnectResult.Unknown;

                    /////////check meter connected flag.////////
                    if (deviceClass.connected != ConnectResult.ConnectOk)
                    {
                        bSucc = ConnectMeter();
                    }
                    else
                    {
                        if (CheckConnectedbyReadMeterNo() == false)
                        {
                            bSucc = ConnectMeter();
                        }
                        else
                            bSucc = ConnectResult.ConnectOk;
                    }

                    if (bSucc == ConnectResult.ConnectOk)
                    {
                        // Set runs on the first pass. A later successful connect shows a
                        // warning and then runs Set.
                        if (ResumeCount == 0)
                        {
                            Set();
                        }
                        else
                        {
                            RecvSubFormMessageState("Repeatedly Connect(" + ResumeCount.ToString() + ")...", en_state.en_warning);
                            Set();
                        }
                    }
                    else
                    {
                        // All connect attempts of this pass failed, so another pass starts; the
                        // ResumeCount check at the top ends the recursion.
                        AutoConnectAndSet();
                    }
                }
            }
            else
            {
                // Reached once ResumeCount equals RepeatedlyMaxCount; the item is marked failed
                // without any connect attempt.
                SetItemImage_TransferResult(false);
            }
        }
        
        /// <summary>
        /// With Global.IsPublicConnFirst the current key is cleared and the defaults from
        /// PopulateDefaultKeys stay. Otherwise every key slot is replaced with the per-meter value
        /// Global returns for device.DeviceNo. The console lines print only a mask or an empty
        /// string, not the key itself.
        /// </summary>
        protected void PopulateMeterKeys(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                ///////////if use public connection to read or set,then don't use node security.///
                if (Global.IsPublicConnFirst)
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                }
                else
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device.DeviceNo);
                    dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_AKey);
                    Console.WriteLine("1:" + (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey) ? "" : "****")); 

                    dlmsOper.GetClassDLMS.DefaultBKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_BKey);
                    dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_EKey);
                    dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_HLSKey_Unicast);
                    dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_LLSKey);
                    dlmsOper.GetClassDLMS.DefaultMasterKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_KEK);
                    dlmsOper.GetClassDLMS.DefaultUKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_UpgradeKey);
                }
            }
        }

        /// <summary>
        /// Sets the client type from Global.userman.UserLevel and the public address for the device
        /// type; Connect calls this before every connection.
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
        /// Chooses the key slot by mechanism name: the low level name saves an LLS key, and the
        /// high level name saves the upgrade key when UserLevel is 3 and the HLS key otherwise. Any
        /// other name saves nothing, a null MechName throws, and device must be a MeterClass or the
        /// cast throws.
        /// </summary>
        protected virtual void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    //save lls key
                    DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        //save upgrade key
                        DbAcsClass.SaveKeyToDB((MeterClass)device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        //save hls key
                        DbAcsClass.SaveHLSKeyToDB((MeterClass)device, acskey);
                    }
                }
            }
        }
        /// <summary>
        /// Prepares the client address and keys, connects through the virtual DeviceConnect, then
        /// reads the result from device.connected and mirrors it into Global._connected. Returns
        /// Unknown for a null device.
        /// </summary>
        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult bResult = ConnectResult.Unknown;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                { 
                    PopulateMacAddrToBLLLayer(device);
                    PopulateMeterKeys(device);

                    Console.WriteLine("2:" + (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey) ? "" : "****")); 
                    DeviceConnect(device);

                    bResult = Global._connected=device.connected;

                    Console.WriteLine("3:" + (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey) ? "" : "****")); 

                    if (bResult == ConnectResult.ConnectOk)
                    {
                        // A public-connection-first setup leaves CurrentUsingKey empty before
                        // connecting; after a successful connect it is filled from the meter.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                        // The calendar is read only for Mt_DiB meters, and the meter type only
                        // for a normal connection type on a meter device.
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
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    Global.SaveExceptionLog("MultiSetLoadProfile-Class:Connect() Exception - " + ex.Message);
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    // On an exception the result is still Unknown, because it is only
                    // assigned after DeviceConnect returns.
                    return bResult;
                }
            }
            return bResult;
        }
        /// <summary>
        /// Connect reads device.connected after this returns, so an override must leave the
        /// connection outcome there.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }
        #endregion


    }
}
