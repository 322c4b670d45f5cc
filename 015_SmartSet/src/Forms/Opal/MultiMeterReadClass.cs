/*
 * Repeatedly reads one DLMS data item from a single meter on a background thread until an end
 * time, and keeps a status label, a connection image and a success-rate text up to date. The
 * constructor builds a DLMSOperator with the global default keys and a DeviceClass from the meter
 * info plus INI settings. Start launches AutoConnectAndRead, which on each pass either connects
 * (up to three attempts) or reads the item and updates the counters. The loop body and Release
 * lock the same syncRoot, and the loop exits once info.bEnd is set. Status calls made on the
 * worker thread are posted to the SynchronizationContext captured when the object is created, and
 * every status line is appended to a timestamped read log.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;

using BLL;

namespace SmartSet.Forms.Opal
{
    public class MultiMeterReadClass 
    {
        /// <summary>
        /// Fallback port; GetDefaultPort overwrites it from the INI file and keeps this value only
        /// if the read throws.
        /// </summary>
        protected string DefaultPort = "4059";
        protected LogManager _log;
        private ImageList imageMulti;

        public Struct_MeterReadInfo info;
        public Struct_MeterReadComponent com;

        public DLMSOperator dlmsOper;
        public Forms.Configure.DeviceClass deviceClass;
        public Forms.Read.DataItem dataItem;

        public int Interval;
        /// <summary>
        /// Starts seven days ahead, but the constructor always replaces it with the caller's end
        /// time.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);

        protected Melsazo.DLMS.CommunicationLog OnSendData;
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;

        /// <summary>
        /// Computed once per instance, so every SaveReadLog call from this object appends to the
        /// same file, named by its creation time to the second; two instances created in the same
        /// second share the file.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ReadTestLog\\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";//LogFile
        public int RecvCount;

        private Thread thread;
        /// <summary>
        /// Held by one whole loop pass in AutoConnectAndRead and by Release, so Release waits for
        /// an in-flight connect or read to finish before clearing fields.
        /// </summary>
        private readonly object syncRoot = new object();
        /// <summary>
        /// Taken from the thread that constructs the object; if that thread has no context it is
        /// null, and status updates then run directly on whatever thread calls them.
        /// </summary>
        private SynchronizationContext uiContext = SynchronizationContext.Current;

        public MultiMeterReadClass(Struct_MeterReadInfo _info, Struct_MeterReadComponent _com, Forms.Read.DataItem _dataItem, int _Interval, DateTime _endTime, ImageList _imageMulti)
        {
            GetDefaultPort();
            dataItem = _dataItem;
            Interval = _Interval;
            endTime = _endTime;
            imageMulti = _imageMulti;
            info = _info;
            com = _com;

            dlmsOper = new DLMSOperator();
            // Hooks the DLMS traffic so every sent and received frame is written to the per-device
            // log and triggers the progress callback.
            dlmsOper.GetClassDLMS.OnSendData = RecvSendData;
            dlmsOper.GetClassDLMS.OnReceivedData = RecvReceivedData;
            Global.PopulateParam(dlmsOper);
            // Sets the global default keys; PopulateMeterKeys replaces them with per-meter keys on
            // each connect unless Global.IsPublicConnFirst is set.
            PopulateDefaultKeys();

            // The per-device frame log is separate from the read log in path: it is named by
            // device number plus creation time.
            string paralog = info.DeviceNo + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            string logName = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + paralog + ".log";
            _log = LogManager.GetInstance(logName);

            deviceClass = new Forms.Configure.DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // Starting as Unknown makes the first loop pass connect rather than read.
            deviceClass.connected = Melsazo.DLMS.ConnectResult.Unknown;
            deviceClass.remoteConnType = 7;

            // Must stay after deviceClass is created, because it writes SapId and addresses into
            // it.
            GetParameter_DeviceClass();
        }

        private void GetDefaultPort()
        {
            IniFile Ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Exceptions are swallowed, leaving DefaultPort at its previous value.
                DefaultPort = Ini.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059"); 
            }
            catch (Exception)
            {
            }
            finally
            {
                Ini = null;
            }
        }

        private void GetParameter_DeviceClass()
        {
            IniFile Ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Defaults are 1, 1 and 0 when the keys are absent; if one read throws, the later
                // assignments are skipped and keep DeviceClass's own values.
                deviceClass.SapId = deviceClass.sapId = Ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = Ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                deviceClass.LowerAddr = Ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 0).ToString();
            }
            catch (Exception)
            {
            }
            finally 
            {
                Ini = null;
            }
        }

        /// <summary>
        /// Exceptions are swallowed so that a logging or progress failure never reaches the DLMS
        /// layer that raised the callback.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                _log.WriteLog(info.DeviceNo + "  " + cmdData);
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
            }
        }

        /// <summary>
        /// Mirrors RecvSendData for received frames, with the same swallowed exceptions.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                _log.WriteLog(info.DeviceNo + "  " + cmdData);
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
                if (OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (Exception ex)
            {
            }
        }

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

        /// <summary>
        /// Only the first call does anything, because deviceClass is nulled and checked; a second
        /// call finds it null and returns.
        /// </summary>
        public void Release()
        {
            lock (syncRoot)
            {
                if (deviceClass != null)
                {
                    // bEnd is set before the fields are nulled, so the next loop pass returns on
                    // bEnd instead of dereferencing a null deviceClass or dataItem.
                    info.bEnd = true;
                    Disonnectmeter();
                    dataItem = null;
                    deviceClass = null;
                    dlmsOper = null;
                }
            }
        }
        protected void Disonnectmeter()
        {
            // Disconnects only an established association; if DisConnected throws, the Unknown
            // assignment is skipped and connected stays ConnectOk.
            if (deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    deviceClass.connected = Melsazo.DLMS.ConnectResult.Unknown;
                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception ex)
                {
                }
                SetItemImage_Connect();
            }
        }

        /// <summary>
        /// DoEvents pumps the message queue so the status text repaints during long blocking steps.
        /// Calls from the worker thread are posted to the UI thread instead.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            // Post is asynchronous, so the worker keeps going before the label changes; DoEvents
            // runs only on the direct, non-worker path.
            if (uiContext != null && Thread.CurrentThread == thread)
            {
                uiContext.Post(delegate { ShowStatusMessage(message, state); }, null);
                return;
            }
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Only InvalidOperationException is swallowed; when the label update throws, SaveReadLog
        /// is skipped, so that message never reaches the read log.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                switch (state)
                {
                    case en_state.en_error:
                        // Error is bold red 10pt, warning bold blue 10pt, and anything else
                        // regular black 9pt; a new Font is created on every call.
                        com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        this.com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9);
                        this.com.sl_text.ForeColor = Color.Black;
                        break;
                }
                com.sl_text.Text = message;
                SaveReadLog(message);
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    info.iConnected = 1;
                }
                else
                {
                    info.iConnected = 0;
                }
                // iConnected -1, 0 and other values select images 0, 1 and 2; since the lines
                // above set it to 0 or 1, this call shows image 1 (not connected) or image 2
                // (connected).
                com.imgConn.Image = (info.iConnected == -1) ? imageMulti.Images[0] : (info.iConnected == 0) ? imageMulti.Images[1] : imageMulti.Images[2];
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                SetItemImage_Connect();
                // Rate is iReadSucc/iReadTotal rounded to four decimals and then times 100, e.g. 7
                // of 9 gives 0.7778, shown as about 77.78%; with iReadTotal 0 the double division
                // gives NaN and the text reads NaN%.
                string strPer = ((double)(Math.Round((double)info.iReadSucc / (double)info.iReadTotal, 4)) * 100).ToString() + "%";
                this.com.tx_Percentage.Text = string.Format("Total:{0},Succ:{1},SuccRate:{2}", info.iReadTotal, info.iReadSucc, strPer);
            }
            catch (System.InvalidOperationException)
            {
            }
        }

        public void Start()
        {
            try
            {
                // A new worker starts only when none exists or the previous one has finished, so
                // calling Start while reading is running does nothing.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(AutoConnectAndRead);
                    // Background, so the worker does not keep the process alive when the
                    // application exits.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (System.Exception ex)
            {
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Up to three connect attempts; stops at the first Succeed. An existing association is
        /// dropped first so each attempt starts from a fresh connection. Returns the last result,
        /// Unknown if every attempt threw.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            Melsazo.DLMS.ConnectResult ret = Melsazo.DLMS.ConnectResult.Unknown;
            for (int n = 0; n < 3; n++)
            {
                try
                {
                    if (deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        deviceClass.DisConnect(dlmsOper);
                    }
                    ret = Connect(deviceClass);
                    if (ret == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);
                        SetItemImage_Connect();
                        break;
                    }
                    RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                    SetItemImage_Connect();
                }
                catch (System.Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }

            return ret;
        }

        /// <summary>
        /// The sleep comes before the lock, so Release is not blocked during the wait; endTime is
        /// checked before sleeping, so with Interval 5 and endTime 10:00:03, a check at 10:00:01
        /// passes and a read still runs at about 10:00:06.
        /// </summary>
        public void AutoConnectAndRead()
        {
            while (true)
            {
                if (DateTime.Now < endTime)
                {
                    Thread.Sleep(Interval * 1000);

                    lock (syncRoot)
                    {
                    if (info.bEnd)
                    {
                        return;
                    }
                    // Each pass either connects or reads, never both, so the first read comes one
                    // full interval after a successful connect; ConnectMeter's result is ignored
                    // because the next pass checks deviceClass.connected.
                    if (deviceClass.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        ConnectMeter();
                    }
                    else
                    {
                        string strIn = string.Format("Read Obis:{0};ClassId:{1};Attribute:{2} ......", dataItem.OBIS, dataItem.ClassID, dataItem.Attribute);
                        RecvSubFormMessageState(strIn, en_state.en_normal);
                        // Any failed read counts toward the total but not toward the successes;
                        // the connection state is not changed here, so later passes keep reading.
                        bool bIsSucc = dataItem.Read(dlmsOper, false);

                        if (bIsSucc)
                        {
                            string strOut = string.Format("Read Obis:{0};ClassId:{1};Attribute:{2} OK.Result={3}", dataItem.OBIS, dataItem.ClassID, dataItem.Attribute, dataItem.Result);
                            RecvSubFormMessageState(strOut, en_state.en_normal);
                            info.iReadSucc++;
                        }
                        else
                        {
                            string strOut = string.Format("Read Obis:{0};ClassId:{1};Attribute:{2} failed.", dataItem.OBIS, dataItem.ClassID, dataItem.Attribute);
                            RecvSubFormMessageState(strOut, en_state.en_normal);
                        }
                        info.iReadTotal++;
                        SetItemImage_ReadResult(bIsSucc);
                    }
                    }
                }
                else
                {
                    // Runs outside the lock; Release takes syncRoot itself, disconnects the meter
                    // and clears the fields, so the worker then exits.
                    info.bEnd = true;
                    SetItemImage_ReadResult(false);
                    Release();
                    string sMessage = string.Format("Now is later than EndTime.It's stopped.");
                    return;
                }
            }
        }

        /// <summary>
        /// With Global.IsPublicConnFirst, only CurrentUsingKey is cleared and the defaults from
        /// PopulateDefaultKeys stay; otherwise every key is replaced with the one stored for this
        /// device number.
        /// </summary>
        protected void PopulateMeterKeys(Forms.Configure.DeviceClass device)
        {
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
        /// Runs before every connect, so the client type follows the current user level and the
        /// public address follows the device type.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(Forms.Configure.DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Low-level names store an LLS key; high-level names store the upgrade key when UserLevel
        /// is 3 and the HLS key otherwise; other names are ignored. The casts throw
        /// InvalidCastException when device is not a MeterClass.
        /// </summary>
        protected virtual void SaveMeterKeyToDb(Forms.Configure.DeviceClass device, string MechName, string acskey)
        {
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    Forms.DbAcs.DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        Forms.DbAcs.DbAcsClass.SaveKeyToDB((MeterClass)device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        Forms.DbAcs.DbAcsClass.SaveHLSKeyToDB((MeterClass)device, acskey);
                    }
                }
            }
        }

        /// <summary>
        /// A null device returns Unknown with no message; on an exception the method returns
        /// whatever ret held at that moment, so a failure after the state was read still returns
        /// that state.
        /// </summary>
        private Melsazo.DLMS.ConnectResult Connect(Forms.Configure.DeviceClass device)
        {
            Melsazo.DLMS.ConnectResult ret = Melsazo.DLMS.ConnectResult.Unknown;

            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    PopulateMacAddrToBLLLayer(device);
                    PopulateMeterKeys(device);
                    DeviceConnect(device);
                    // Also updates the shared Global._connected, so it reflects the most recent
                    // connect made by this class.
                    ret = Global._connected = device.connected;
                    if (ret == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // On the public-first path the key was cleared before connecting; after
                        // success it is filled in from the meter record.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                        // Extra reads after connect apply only to these meter types: the calendar
                        // for Mt_DiB, the meter type only for a local connection to a meter device.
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
                        // The DLMS layer's error message is appended so the status shows why the
                        // association failed.
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (System.Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Virtual, so a derived class can replace how the connection is opened; a null device
        /// makes no call.
        /// </summary>
        protected virtual void DeviceConnect(Forms.Configure.DeviceClass device)
        {
            if (device != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Opens, writes and closes the file on each message, so entries survive a crash; any IO
        /// error is swallowed and the message is lost.
        /// </summary>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                // The directory is everything before the last backslash of path, and it is created
                // on first use.
                string directory = path.Substring(0, path.LastIndexOf("\\"));
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }
                FileInfo logFile = new FileInfo(path);
                StreamWriter sw = null;
                if (!logFile.Exists)
                {
                    sw = logFile.CreateText();
                }
                else
                {
                    sw = logFile.AppendText();
                }
                // WriteLine after the embedded CRLF leaves a blank line after each entry, e.g.
                // "2024-... : Connect to Meter ...;" followed by an empty line.
                sw.WriteLine(cmd + ";\r\n");
                sw.Flush();
                sw.Close();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
