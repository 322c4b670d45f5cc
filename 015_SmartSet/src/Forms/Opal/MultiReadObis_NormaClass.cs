/*
 * Reads a configured list of DLMS data items from one meter on a background thread and reports
 * progress to one row of status controls. StartRead launches AutoConnectAndRead. That method
 * resolves the meter's IP from a hostname built from the device number when needed, connects
 * through ConnectMeter and Connect, and then runs Read, which calls ReadObis to fetch the items
 * and write one result row. A failed connection or a read exception re-enters AutoConnectAndRead,
 * and ResumeCount, shared across these passes, caps the retries against RepeatedlyMaxCount. Status
 * text is posted to the UI thread through the context captured at construction, bStop is polled
 * throughout so a caller can cancel, and Release saves the transfer result, disconnects and drops
 * the DLMS objects.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using BLL;
using Utils;
using Melsazo.DLMS;


namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Holds the state for one meter's read job: the info and com values, one DLMSOperator, one
    /// DeviceClass and the item list whose Result values carry over between passes and rounds.
    /// </summary>
    public class MultiReadObis_NormaClass
    {
        /// <summary>
        /// -1 means no pass has started yet. AutoConnectAndRead increments it before each pass, so
        /// 0 marks the first pass, and only then does ConnectMeter skip its wait and IP refresh on
        /// the first attempt.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Used twice: as the pass limit in AutoConnectAndRead and as the number of read rounds in
        /// ReadObis. Passes run while ResumeCount is below it, so with 3 the counter goes -1, 0, 1,
        /// 2, 3 and up to four passes run.
        /// </summary>
        protected int RepeatedlyMaxCount = 3;
        /// <summary>
        /// Seconds that WaitAutoConnect counts down before every connect attempt except the first
        /// attempt of the first pass.
        /// </summary>
        protected int IntervalPerTimes = 10;
        protected int MeterCountEveryTime = 1;
        /// <summary>
        /// Replaced in the constructor by the DefaultPort INI value, which falls back to the same
        /// string.
        /// </summary>
        protected string DefaultPort = "4059";
        private string ReadResultFilePath = "";

        /// <summary>
        /// When set, ConnectMeter and AutoConnectAndRead call UpdateIP with usebak true, so failed
        /// primary hostname lookups fall back to the backup hostname suffix.
        /// </summary>
        protected bool IPv6HostName_bUseBackup;
        /// <summary>
        /// When set, UpdateIP(bool) resolves the hostname even if info.IP already holds an address.
        /// </summary>
        protected bool IPv6HostName_bAutoGet;

        /// <summary>
        /// Cancellation flag polled by the connect, wait and read loops. Once it is true they
        /// return without finishing, and ReadObis then writes no result row.
        /// </summary>
        public bool bStop;
        protected bool connectServer;
        protected LogManager _log;

        private System.Windows.Forms.ImageList imageMultiTransfer;

        /// <summary>
        /// UpdateComIp, SetItemImage_Connect and SetItemImage_TransferResult write IP, iConnected
        /// and iTransferRlt into this field, and SaveTransferResultLog reads iTransferRlt back from
        /// it.
        /// </summary>
        public Struct_MeterInfo info;
        /// <summary>
        /// Supplies the UI row for this meter: sl_text for status, tx_Ip for the address, imgConn
        /// and imgRlt for the icons taken from imageMultiTransfer.
        /// </summary>
        public Struct_MeterComponent com;

        public DLMSOperator dlmsOper;
        public DeviceClass deviceClass;
        /// <summary>
        /// Items to read. Their Result values persist across rounds and passes, so only items still
        /// empty or "--" are read again.
        /// </summary>
        protected List<DataItem> lstDataItem;

        /// <summary>
        /// Optional listeners. RecvSendData and RecvReceivedData forward each logged frame to them
        /// when they are set.
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnSendData;
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;

        public int RecvCount = 0;

        /// <summary>
        /// Worker thread running AutoConnectAndRead. StartRead replaces it only when it is null or
        /// no longer alive.
        /// </summary>
        private Thread thread = null;

        /// <summary>
        /// Captured when the object is constructed, so the constructor has to run on the UI thread
        /// for ShowStatusMessage to post updates there. A null context makes ShowStatusMessage set
        /// the controls on whatever thread calls it.
        /// </summary>
        private readonly SynchronizationContext uiContext = SynchronizationContext.Current;
        private readonly int uiThreadId = Thread.CurrentThread.ManagedThreadId;

        

        /// <summary>
        /// Reads the INI settings, copies the arguments, creates the DLMSOperator with its logging
        /// hooks and default keys, opens a per-meter log and builds the DeviceClass used for every
        /// connect.
        /// </summary>
        public MultiReadObis_NormaClass(
            Struct_MeterInfo _info, 
            Struct_MeterComponent _com,
            int _RepeatedlyMaxCount,
            int _IntervalPerTimes,
            int _MeterCountEveryTime,
            List<DataItem> _lstDataItem,
            System.Windows.Forms.ImageList _imageMultiTransfer,
            string _ReadResultFilePath)
        {
            GetDefaultPort();
            // On an INI error both flags stay false, which means no backup lookup and no forced
            // hostname lookup.
            GetIPv6HostName_bUseBackup();

            RepeatedlyMaxCount = _RepeatedlyMaxCount;
            IntervalPerTimes = _IntervalPerTimes;
            MeterCountEveryTime = _MeterCountEveryTime;
            ReadResultFilePath = _ReadResultFilePath;

            this.lstDataItem = _lstDataItem;
            this.imageMultiTransfer = _imageMultiTransfer;
            this.info = _info;
            this.com = _com;
            this.dlmsOper = new DLMSOperator();
            // Every frame the DLMS layer sends or receives passes through these handlers, which
            // write it to the per-meter log.
            this.dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(this.RecvSendData);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(this.RecvReceivedData);
            Global.PopulateParam(this.dlmsOper);
            // These global defaults are overwritten on each connect by PopulateMeterKeys, unless
            // Global.IsPublicConnFirst is set.
            this.PopulateDefaultKeys();
            // The file name combines the device number with the start time down to the second, so
            // each instance normally gets its own file under LogFiles in the application base
            // directory.
            string logFileName = this.info.DeviceNo + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            string name = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + logFileName + ".log";
            this._log = LogManager.GetInstance(name);
            this.deviceClass = new DeviceClass();
            this.deviceClass.DeviceNo = this.info.DeviceNo;
            this.deviceClass.serialno = this.deviceClass.SerialInMeter = this.info.DeviceNo;
            this.deviceClass.Address = this.deviceClass.ipAddr = this.info.IP;
            this.deviceClass.port = this.info.Port;
            this.deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // Starting as ConnectFailed makes the first pass of AutoConnectAndRead go straight to
            // ConnectMeter instead of the live-link check.
            this.deviceClass.connected = ConnectResult.ConnectFailed;
            this.deviceClass.remoteConnType = 7;
            // Has to follow the creation of deviceClass, because it writes SapId and the upper and
            // lower addresses into it.
            GetParameter_DeviceClass();
            this.bStop = false;

        }

        /// <summary>
        /// Resolves the meter IP from the hostname "DeviceNo.suffix". It tries the primary suffix
        /// up to three times, then, if usebak is true and all three failed, the backup suffix up to
        /// three times. It returns true without any lookup when an IP is already set and auto-get
        /// is off; otherwise it returns the result of UpdateComIp, which is false when no address
        /// was found.
        /// </summary>
        public bool UpdateIP(bool usebak)
        {
            if (!string.IsNullOrEmpty(this.info.IP) && !this.IPv6HostName_bAutoGet)
            {
                return true;
            }

            string ip = string.Empty;

            for (int i = 0; i < 3; i++)
            {
                // Reset on each attempt so that a lookup that throws leaves ip empty and leads to
                // the next try.
                ip = string.Empty;

                string hostName = string.Empty;
                hostName = string.Format("{0}.{1}", this.info.DeviceNo, Global.GetParameter_IPhostName());
                this.RecvSubFormMessageState("getIPAddress(" + hostName + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                try
                {
                    ip = Global.getIPAddress(hostName);
                }
                catch (System.Exception e)
                {
                    Global.SaveExceptionLog("MultiReadObis-Class:UpdateIP()-getIPAddress(" + hostName + ") Exception - " + e.Message);
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed:" + e.Message.ToString(), en_state.en_error);
                }

                if (string.IsNullOrEmpty(ip))
                {
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed", en_state.en_error);
                    continue;
                }
                else
                {
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + ")  success", en_state.en_normal);
                    break;
                }
            }

            // Reached with an empty ip only after all three primary attempts failed. Example:
            // device 42 with backup suffix s tries "42.s", so the worst case is six lookups in
            // all.
            if (string.IsNullOrEmpty(ip) & usebak)
            {
                this.RecvSubFormMessageState("Get IP by backup hostname.", en_state.en_normal);

                for (int i = 0; i < 3; i++)
                {
                    ip = string.Empty;

                    string hostName = string.Empty;
                    hostName = string.Format("{0}.{1}", this.info.DeviceNo, Global.GetParameter_IPhostNameBackup());
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                    try
                    {
                        ip = Global.getIPAddress(hostName);
                    }
                    catch (System.Exception e)
                    {
                        Global.SaveExceptionLog("MultiReadObis-Class:UpdateIP()-getIPAddress(" + hostName + ") Exception - " + e.Message);
                        this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed:" + e.Message.ToString(), en_state.en_error);
                    }

                    if (string.IsNullOrEmpty(ip))
                    {
                        this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed", en_state.en_error);
                        continue;
                    }
                    else
                    {
                        this.RecvSubFormMessageState("getIPAddress(" + hostName + ")  success", en_state.en_normal);
                        break;
                    }
                }
            }


            // An empty ip makes UpdateComIp return false and leaves info.IP unchanged.
            return UpdateComIp(ip);
        }

        /// <summary>
        /// Single-attempt variant. With an empty info.IP it makes one primary lookup and returns
        /// quietly on failure. With an IP already set it only copies that IP into deviceClass when
        /// the address there is still empty.
        /// </summary>
        public void UpdateIP()
        {
            if (string.IsNullOrEmpty(this.info.IP))
            {
                this.RecvSubFormMessageState("getIPAddress......", en_state.en_normal);

                string hostName = string.Format("{0}.{1}", this.info.DeviceNo, Global.GetParameter_IPhostName());
                string ip = string.Empty;
                try
                {
                    ip = Global.getIPAddress(hostName);
                }
                catch (System.Exception e)
                {
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed:" + e.Message.ToString(), en_state.en_error);
                    return;
                }

                if (string.IsNullOrEmpty(ip))
                {
                    this.RecvSubFormMessageState("getIPAddress(" + hostName + ") failed", en_state.en_error);
                    return;
                }

                this.RecvSubFormMessageState("getIPAddress success", en_state.en_normal);

                UpdateComIp(ip);
            }
            else
            {
                if (null != this.deviceClass && string.IsNullOrEmpty(this.deviceClass.Address))
                {
                    this.deviceClass.Address = this.deviceClass.ipAddr = this.info.IP;
                }
            }
        }

        private void GetIPv6HostName_bUseBackup()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                this.IPv6HostName_bUseBackup = ini.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bUseBackup", false);
                this.IPv6HostName_bAutoGet = ini.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bAutoGet", false);
            }
            catch (System.Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:GetIPv6HostName_bUseBackup() Exception - " + e.Message);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Falls back to "4059" when the key is missing. On an exception the field keeps its
        /// initializer value.
        /// </summary>
        private void GetDefaultPort()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                this.DefaultPort = ini.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (System.Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:GetDefaultPort() Exception - " + e.Message);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// The defaults are SapId 1, UpperAddr "1" and LowerAddr "0". If a read throws partway, the
        /// values assigned before it stay in deviceClass.
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                this.deviceClass.SapId =
                    this.deviceClass.sapId = ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                this.deviceClass.UpperAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                this.deviceClass.LowerAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 0).ToString();
            }
            catch (System.Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:GetParameter_DeviceClass() Exception - " + e.Message);
            }
            finally
            {
                ini = null;
            }
        }
       
        /// <summary>
        /// Recv Send data
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            // Any exception from logging or from the listener is caught and written to the
            // exception log, so it never reaches the DLMS layer that invoked this handler.
            try
            {
                this._log.WriteLog(this.info.DeviceNo + "  " + cmdData);
                if (this.OnSendData != null)
                {
                    this.OnSendData(cmdData);
                }
            }
            catch (Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:RecvSendData(" + cmdData + ") Exception - " + e.Message);
            }
        }

        /// <summary>
        /// Receive data
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            // Same handling as RecvSendData, applied to received frames.
            try
            {
                this._log.WriteLog(this.info.DeviceNo + "  " + cmdData);
                if (this.OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:RecvReceivedData(" + cmdData + ") Exception - " + e.Message);
            }
        }

        /// <summary>
        /// Makes RepeatedlyMaxCount rounds over the items, reading only those whose Result is empty
        /// or "--". It then writes one row, the device number followed by each Result, through
        /// Global.SaveExportResult, and returns true only if every item has a value. Example: with
        /// items A, B and C and three rounds, if B fails in round 1 it becomes "--" and is retried
        /// in rounds 2 and 3, and the row is [DeviceNo, A, B, C].
        /// </summary>
        private bool ReadObis()
        {
            if (dlmsOper != null)
            {
                bool Succ = true;
                // One slot for the device number plus one per item.
                string[] tmparray = new string[this.lstDataItem.Count + 1];
                tmparray[0] = this.info.DeviceNo;
                int i = 1;
                // With RepeatedlyMaxCount at 0 no read happens, and the row holds whatever Results
                // the items already had.
                for (int j = 0; j < RepeatedlyMaxCount; j++)
                {
                    foreach (DataItem item in this.lstDataItem)
                    {
                        if (this.bStop)
                        {
                            // Stopping returns before the export, so a cancelled read writes no
                            // row.
                            return false;
                        }

                        if (string.IsNullOrEmpty(item.Result) || item.Result.Trim() == "--")
                        {
                            this.RecvSubFormMessageState("Read " + item.OBIS + " ......", en_state.en_normal);
                            if (item.Read(this.dlmsOper, true))
                            {
                                this.RecvSubFormMessageState("Read " + item.OBIS + " Success.", en_state.en_normal);
                            }
                            else
                            {
                                // Marking a failure as "--" keeps the item eligible for the next
                                // round and shows it as failed in the exported row.
                                item.Result = item.ResultNoUnit = "--";
                                this.RecvSubFormMessageState("Read " + item.OBIS + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }

                foreach (DataItem item in this.lstDataItem)
                {
                    if (this.bStop)
                    {
                        return false;
                    }

                    // Succ turns false for any item still empty or "--" after all rounds.
                    if (string.IsNullOrEmpty(item.Result) || item.Result.Trim() == "--")
                    {
                        Succ = false;
                    }
                    tmparray[i++] = item.Result;
                }
                // The row is written even when some items failed, with "--" in their columns.
                Global.SaveExportResult(tmparray, ReadResultFilePath, 24);
                return Succ;
            }
            return false;
        }

        /// <summary>
        /// Loads the global default key set into the DLMS client. It is called once, from the
        /// constructor.
        /// </summary>
        protected void PopulateDefaultKeys()
        {
            this.dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            this.dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            this.dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            this.dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;
            this.dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            this.dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
            this.dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }

        
        /// <summary>
        /// The order matters: the result is saved and the meter disconnected while deviceClass and
        /// dlmsOper still exist. Afterwards dlmsOper is null, so ReadObis and
        /// CheckConnectedbyReadMeterNo return false, while members that use deviceClass directly,
        /// such as ConnectMeter and Disonnectmeter, would throw.
        /// </summary>
        public void Release()
        {
            this.SaveTransferResultLog();
            this.Disonnectmeter();

            this.deviceClass = null;
            this.dlmsOper = null;
        }

        /// <summary>
        /// Stores iTransferRlt for this device number in the database. A failure is only logged.
        /// </summary>
        private void SaveTransferResultLog()
        {
            try
            {
                DAL.AccessDB db = DAL.AccessDB.GetInstance();
                db.Update_MultiTransfer_MeterNoInfo(this.info.DeviceNo, this.info.iTransferRlt);
                db.Close();
            }
            catch (System.Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:SaveTransferResultLog() Exception - " + e.Message);
            }
        }

        /// <summary>
        /// Does nothing unless the last connect succeeded. The final status checks iTransferRlt
        /// first and bStop second. If DisConnected throws, connected keeps ConnectOk and the icon
        /// refreshed afterwards still shows a connection.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (this.deviceClass.connected == ConnectResult.ConnectOk)
            {
                this.RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    this.deviceClass.connected = ConnectResult.ConnectFailed;
                    if (this.info.iTransferRlt == 1)
                    {
                        this.RecvSubFormMessageState("Read Success. " + Const.S_DisconnSucc, en_state.en_normal);
                    }
                    else if (this.bStop)
                    {
                        this.RecvSubFormMessageState("Read Stoped", en_state.en_normal);
                    }
                    else
                    {
                        this.RecvSubFormMessageState("Read Failed. " + Const.S_DisconnSucc, en_state.en_error);
                    }
                }
                catch (System.Exception e)
                {
                    Global.SaveExceptionLog("MultiReadObis-Class:Disonnectmeter() Exception - " + e.Message);
                }
                this.SetItemImage_Connect();
            }
        }

        /// <summary>
        /// Stores a non-empty IP in info and deviceClass, shows it in the IP box and returns true.
        /// A null or empty ip returns false and changes nothing.
        /// </summary>
        public bool UpdateComIp(string ip)
        {
            try
            {
                if (!string.IsNullOrEmpty(ip))
                {
                    this.info.IP = ip;
                    if (this.com.tx_Ip.InvokeRequired)
                    {
                        // From a worker thread the text box is set asynchronously through
                        // BeginInvoke. The lambda uses the local ip, which equals info.IP at this
                        // point.
                        this.com.tx_Ip.BeginInvoke(new MethodInvoker(() => this.com.tx_Ip.Text = ip));
                    }
                    else
                    {
                        this.com.tx_Ip.Text = this.info.IP;
                    }
                    if (null != this.deviceClass)
                    {
                        this.deviceClass.Address = this.deviceClass.ipAddr = this.info.IP;
                    }
                    
                    return true;
                }

                return false;
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:UpdateComIp() InvalidOperationException - " + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Application.DoEvents processes pending window messages of the calling thread after each
        /// status update.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        private void ShowStatusMessage(string message, en_state state)
        {
            // Called from another thread, it posts itself to the UI context and returns at once,
            // so the worker never waits for the update to happen.
            if (this.uiContext != null && Thread.CurrentThread.ManagedThreadId != this.uiThreadId)
            {
                this.uiContext.Post(delegate { this.ShowStatusMessage(message, state); }, null);
                return;
            }

            try
            {
                // Errors are shown bold red, warnings bold blue and everything else regular black.
                // Each call creates a new Font.
                switch (state)
                {
                    case en_state.en_error:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0f, System.Drawing.FontStyle.Bold);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10.0f, System.Drawing.FontStyle.Bold);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9.0f);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Black;
                        break;
                }
                this.com.sl_text.Text = message;
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:ShowStatusMessage() InvalidOperationException - " + e.Message);
            }
        }

        

        /// <summary>
        /// Sets iConnected to 1 when the last connect succeeded and to 0 otherwise, then shows icon
        /// 2 or 1. Icon 0, which stands for -1, is never chosen here because iConnected is always
        /// set first.
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (this.deviceClass.connected == ConnectResult.ConnectOk)
                {
                    this.info.iConnected = 1;
                }
                else
                {
                    this.info.iConnected = 0;
                }

                this.com.imgConn.Image = this.info.iConnected == -1 ? imageMultiTransfer.Images[0] : this.info.iConnected == 0 ? imageMultiTransfer.Images[1] : imageMultiTransfer.Images[2];
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:SetItemImage_Connect() InvalidOperationException - " + e.Message);
            }
        }

        /// <summary>
        /// Refreshes the connection icon, then sets iTransferRlt to 1 or 0 and shows icon 5 or 4.
        /// Icon 3, which stands for -1, is never chosen here.
        /// </summary>
        protected void SetItemImage_TransferResult(bool bSucc)
        {
            try
            {
                SetItemImage_Connect();
                if (bSucc)
                {
                    this.info.iTransferRlt = 1;
                }
                else
                {
                    this.info.iTransferRlt = 0;
                }

                this.com.imgRlt.Image = this.info.iTransferRlt == -1 ? imageMultiTransfer.Images[3] : this.info.iTransferRlt == 0 ? imageMultiTransfer.Images[4] : imageMultiTransfer.Images[5];
            }
            catch (InvalidOperationException e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:SetItemImage_TransferResult() InvalidOperationException - " + e.Message);
            }
        }

        /// <summary>
        /// Runs one read pass and records its outcome on the row. An exception starts another
        /// AutoConnectAndRead pass, which reconnects and, through the shared item list, rereads
        /// only items still missing. ResumeCount bounds this recursion.
        /// </summary>
        protected void Read()
        {
            try
            {
                this.RecvSubFormMessageState("Start Read......", en_state.en_normal);
                bool bSuccess = ReadObis();
                SetItemImage_TransferResult(bSuccess);
                if (this.bStop)
                {
                    this.RecvSubFormMessageState("Read Stoped", en_state.en_normal);
                }
            }
            catch (System.Exception e)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:Read() Exception - " + e.Message);
                this.RecvSubFormMessageState("Read error:" + e.Message, en_state.en_error);
                this.AutoConnectAndRead();
            }
        }

        /// <summary>
        /// Wait
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            // Counts down one second per step from time and stops early when bStop is set.
            // Example: time 10 shows 10 down to 0 and sleeps ten times, about ten seconds; time 0
            // shows 0 once and returns without sleeping.
            int delay = time;
            while (true)
            {
                if (this.bStop)
                {
                    this.RecvSubFormMessageState("Read Stoped", en_state.en_normal);
                    break;
                }

                this.RecvSubFormMessageState("Repeatedly connect(" + ResumeCount + ").Device is disconnect.Waiting for auto connect( " + delay + " seconds)", en_state.en_normal);
                delay--;
                if (delay < 0)
                {
                    break;
                }
                else
                {
                    System.Threading.Thread.Sleep(1000);
                }
            }
        }

        private bool CheckConnectedbyReadMeterNo()
        {
            // Treats the link as alive if reading the value attribute (2) of the interface class 1
            // object at OBIS 0.0.96.1.0.255 returns a non-null Result. A null dlmsOper or a null
            // reply counts as a dead link.
            if (this.dlmsOper != null)
            {
                Utils.SingleRegisterData singleData = dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (singleData != null)
                {
                    if (singleData.Result != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Start read
        /// </summary>
        public void StartRead()
        {
            try
            {
                // A call while the worker is still alive does nothing, so a second read of the
                // same meter cannot start alongside the first. As a background thread it does not
                // keep the process running on exit.
                if ((this.thread == null) || (this.thread.ThreadState == System.Threading.ThreadState.Stopped) || (this.thread.ThreadState == System.Threading.ThreadState.Aborted) || !this.thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(this.AutoConnectAndRead));
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("MultiReadObis-Class:StartRead() Exception - " + ex.Message);

                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Makes up to three attempts. Every attempt except the first of the first pass waits
        /// IntervalPerTimes seconds and refreshes the IP, and a failed IP refresh skips to the next
        /// attempt. A link still marked connected is dropped before reconnecting. Returns
        /// ConnectFailed if all attempts fail or bStop is set.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult connected = ConnectResult.ConnectFailed;
            for (int i = 0; i < 3; i++)
            {
                if (this.bStop)
                {
                    return connected;
                }

                try
                {
                    // Example: on pass 0, attempt 0 connects at once. On pass 1 all three attempts
                    // wait first.
                    if (!(ResumeCount == 0 && i == 0))
                    {
                        WaitAutoConnect(i, this.IntervalPerTimes);
                        if (!UpdateIP(this.IPv6HostName_bUseBackup))
                        {
                            continue;
                        }
                    }

                    // Reached when the live-link check in AutoConnectAndRead failed on a link
                    // still marked ConnectOk.
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        deviceClass.DisConnect(dlmsOper);
                    }

                    if (this.bStop)
                    {
                        return ConnectResult.ConnectFailed;
                    }

                    connected = Connect(deviceClass);
                    if (connected == ConnectResult.ConnectOk)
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
                catch (System.Exception e)
                {
                    Global.SaveExceptionLog("MultiReadObis-Class:ConnectMeter() Exception - " + e.Message);
                    RecvSubFormMessageState("Error:" + e.Message, en_state.en_error);
                }
            }
            return connected;
        }

        /// <summary>
        /// Runs one pass: resolve the IP if needed, reuse a live link or connect, then read. A
        /// failed connect recurses into the next pass, so with RepeatedlyMaxCount 3 there are at
        /// most four passes of three attempts each, twelve connects in all, with a wait before all
        /// but the first. Once the limit is reached the transfer is marked failed.
        /// </summary>
        public void AutoConnectAndRead()
        {
            if (ResumeCount < RepeatedlyMaxCount)
            {
                if (this.bStop)
                {
                    SetItemImage_TransferResult(false);
                    RecvSubFormMessageState("Read Stoped", en_state.en_normal);
                    return;
                }

                this.ResumeCount++;

                // A failed IP lookup ends the job as failed without using further passes.
                if (string.IsNullOrEmpty(this.info.IP) && !UpdateIP(this.IPv6HostName_bUseBackup))
                {
                    SetItemImage_TransferResult(false);
                    return;
                }
                else if (string.IsNullOrEmpty(this.info.IP))
                {
                    AutoConnectAndRead();
                    return;
                }

                ConnectResult connected = ConnectResult.ConnectFailed;
                // A link marked connected is tested with a real read before reuse. If the meter
                // answers, no reconnect happens.
                if (deviceClass.connected != ConnectResult.ConnectOk)
                {
                    connected = ConnectMeter();
                }
                else
                {
                    if (!CheckConnectedbyReadMeterNo())
                    {
                        connected = ConnectMeter();
                    }
                    else
                    {
                        connected = ConnectResult.ConnectOk;
                    }
                }

                // Checked after connecting, so a stop during the long connect phase skips the read
                // and marks the row failed.
                if (this.bStop)
                {
                    SetItemImage_TransferResult(false);
                    this.RecvSubFormMessageState("Read Stoped", en_state.en_normal);
                    return;
                }

                if (connected == ConnectResult.ConnectOk)
                {
                    // A read is started on every pass that connects. On any later pass a
                    // warning about the repeated connection is shown first.
                    if (ResumeCount == 0)
                    {
                        Read();
                    }
                    else
                    {
                        RecvSubFormMessageState("Repeatedly Connect(" + ResumeCount + ")...", en_state.en_warning);
                        Read();
                    }
                }
                else
                {
                    // Each recursion uses up one pass through ResumeCount, so the chain stops at
                    // the limit.
                    AutoConnectAndRead();
                }
            }
            else
            {
                SetItemImage_TransferResult(false);
            }
        }

        /// <summary>
        /// Populate meter manufactory Keys;
        /// </summary>
        protected void PopulateMeterKeys(DeviceClass device)
        {
            // With IsPublicConnFirst the key in use is cleared and the defaults from
            // PopulateDefaultKeys stay. Otherwise every key is replaced by the one stored for this
            // device number.
            if (dlmsOper != null && device != null)
            {
                if (Global.IsPublicConnFirst)
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                    return;
                }

                dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device.DeviceNo);
                dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_AKey);
                dlmsOper.GetClassDLMS.DefaultBKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_BKey);
                dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_EKey);
                dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_HLSKey_Unicast);
                dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_LLSKey);
                dlmsOper.GetClassDLMS.DefaultMasterKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_KEK);
                dlmsOper.GetClassDLMS.DefaultUKey = Global.GetMeterKey(device.DeviceNo, EN_KeyType.kt_UpgradeKey);
            }
        }

        /// <summary>
        /// Populate Mac Address to BLL Layer.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            // Before each connect, sets the client type from the logged-in user's level and the
            // public address for the device type.
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Prepares addressing and keys, connects through DeviceConnect and copies the outcome to
        /// Global._connected, a shared global. On success it fills an empty CurrentUsingKey from
        /// the device and runs type-specific reads. An exception is logged and the result reached
        /// so far is returned, which is ConnectOk if the failure came from those reads after a
        /// successful connect.
        /// </summary>
        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult connected = ConnectResult.ConnectFailed;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);

                try
                {
                    PopulateMacAddrToBLLLayer(device);

                    PopulateMeterKeys(device);

                    DeviceConnect(device);
                    connected = Global._connected = device.connected;

                    if (connected == ConnectResult.ConnectOk)
                    {
                        // Filled only when the key is still empty, for example after
                        // PopulateMeterKeys cleared it because IsPublicConnFirst is set.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }

                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);

                        if (Global.metertype == EN_MeterType.Mt_DiB || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK
                            || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            // The calendar is read only for Mt_DiB. The meter type is read for
                            // all four listed types, but only on a direct meter connection.
                            if (Global.metertype == EN_MeterType.Mt_DiB)
                            {
                                device.ReadMeterCalendar(dlmsOper);
                            }

                            if (Global.connectType == EN_ConnectType.ct_Meter &&
                                device.DeviceType == EN_DeviceType.dt_Meter)
                            {
                                device.ReadMeterType(dlmsOper);
                            }
                        }

                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                    }

                }
                catch (System.Exception e)
                {
                    Global.SaveExceptionLog("MultiReadObis-Class:Connect() Exception - " + e.Message);
                    RecvSubFormMessageState("Error:" + e.Message, en_state.en_error);
                    return connected;
                }

            }
            return connected;
        }

        /// <summary>
        /// Device Connect.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            // Virtual, so a subclass can replace how the connection is made. Connect reads the
            // outcome from device.connected afterwards.
            if (device != null)
            {
                device.connect(this.dlmsOper, Global.commType);
            }
        }
        
    }
}
