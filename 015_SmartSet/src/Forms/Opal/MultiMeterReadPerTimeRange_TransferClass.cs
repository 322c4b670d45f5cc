/*
 * Runs a firmware image transfer to one meter on a background thread and reports progress and
 * results to a row of UI controls. The constructor builds a DLMSOperator, routes its send and
 * receive events into this class, loads keys and INI values into a DeviceClass, and creates an
 * ImageTransferClass bound to that device. Start sets the log paths and launches
 * AutoConnectAndRead. That loop connects through ConnectMeter, Connect and DeviceConnect, uses
 * CheckImageTransferStatus to choose ResumeTransfer or Transfer, writes timing and result into
 * info, and retries until a transfer succeeds, info.bEnd is set or endTime passes. Release sets
 * info.bEnd, disconnects and nulls deviceClass and dlmsOper, and later steps check these before
 * going on.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Melsazo.DLMS;
using System.IO;

using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Each instance serves one meter and one run. Status text and images go to the controls in
    /// com, and every status line is also appended to the text log at path.
    /// </summary>
    public class MultiMeterReadPerTimeRange_TransferClass
    {
        /// <summary>
        /// GetDefaultPort replaces this value from the INI file. It keeps this field's value if
        /// reading throws.
        /// </summary>
        protected string DefaultPort = "4059";

        /// <summary>
        /// Start trims backslashes from both ends of this path and builds its log folders under it.
        /// For example, "C:\Res\" becomes "C:\Res\TransferResult\InfoLog\...".
        /// </summary>
        public string ReadResultSavePath = "";

        /// <summary>
        /// The PDU log is created in Start. Until then it is null, so frames sent or received
        /// before Start are not written to it.
        /// </summary>
        protected LogManager _log;

        private ImageList imageMulti = null;
        /// <summary>
        /// Carries the meter's inputs (DeviceNo, IP, Port, TimeRange) and the shared stop flag
        /// bEnd. AutoConnectAndRead and the transfer methods write timing, result and ResultMessage
        /// back into it.
        /// </summary>
        public Struct_MeterReadPerTimeRangeInfo info;
        public Struct_MeterReadComponent com;

        public DLMSOperator dlmsOper;

        public SmartSet.Forms.Configure.DeviceClass deviceClass = null;

        public SmartSet.Forms.ClassTemplate.ImageTransferClass imageTransferClass = null;

        /// <summary>
        /// This is the deadline for the whole run. The constructor overwrites the seven-day default
        /// with _endTime.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);

        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;

        public bool bActivateImage;//activate image or ok activate image later
        /// <summary>
        /// When true, GetImageIdetifier rewrites the middle part of a three-part identifier before
        /// it is sent.
        /// </summary>
        public bool bImageIdOctectString;
        public string ImageIdentifier = string.Empty;
        /// <summary>
        /// The image file path that is passed to every UpdateImage and ResumeUpdateImage call.
        /// </summary>
        public string transferpath = string.Empty;
        /// <summary>
        /// SaveReadLog writes to this default file under the application folder until Start points
        /// it at the InfoLog folder.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ReadTestLog\\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";
        public int RecvCount;

        public MultiMeterReadPerTimeRange_TransferClass(Struct_MeterReadPerTimeRangeInfo _info, 
                                     Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {
            // The port is read first. It does not depend on the meter fields set below.
            GetDefaultPort();
            this.endTime = _endTime;
            this.imageMulti = _imageMulti;

            this.info = _info;
            this.com = _com;

            // The operator's send and receive events are routed here so every frame is logged with
            // DeviceNo and also pings OnShowProgress.
            dlmsOper = new DLMSOperator();
            this.dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);

            // Parameters and meter keys are loaded for info.DeviceNo before any connection.
            // Connect loads the keys again before each attempt.
            Global.PopulateParam(dlmsOper);
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);

            deviceClass = new SmartSet.Forms.Configure.DeviceClass();
            this.deviceClass.DeviceNo = info.DeviceNo;
            // Both the serial number fields take the device number, and both address fields below
            // take info.IP.
            this.deviceClass.serialno = this.deviceClass.SerialInMeter = this.info.DeviceNo;
            this.deviceClass.Address = this.deviceClass.ipAddr = this.info.IP;
            this.deviceClass.port = this.info.Port;
            this.deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // Starting as NotConnected makes the first pass of AutoConnectAndRead go to
            // ConnectMeter.
            this.deviceClass.connected = ConnectResult.NotConnected;
            this.deviceClass.remoteConnType = 7;

            // INI values for SapId and the addresses override the DeviceClass defaults before the
            // device is handed to ImageTransferClass.
            GetParameter_DeviceClass();
            // At this point no transfer has started. If info.ReadTime_Start is null or empty, this
            // shows Images[3].
            SetItemImage_ReadResult(false);

            // This must come after deviceClass is fully set up, because the transfer object is
            // built from that device.
            imageTransferClass = new SmartSet.Forms.ClassTemplate.ImageTransferClass(this.deviceClass, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
            // The progress callback is only stored here. Transfer and ResumeTransfer hand it to
            // imageTransferClass on each run.
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
        }

        private void GetDefaultPort()
        {
            // A new IniFile is created on each call and released in finally. A missing key returns
            // the given default.
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DefaultPort = ini.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (Exception) { }
            finally
            {
                ini = null;
            }
        }

        private void GetParameter_DeviceClass()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The defaults are SapId 1, UpperAddr 1 and LowerAddr 17. If a read throws, the
                // fields already read keep their new values and the rest keep their earlier
                // values.
                this.deviceClass.SapId = this.deviceClass.sapId = ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                this.deviceClass.UpperAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                this.deviceClass.LowerAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();
            }
            catch (Exception) { }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Handles each outgoing frame from the DLMS layer. It logs the frame, pings progress and
        /// forwards it to OnSendData. The catch stops any exception from these steps from reaching
        /// the communication code.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
                if (OnSendData != null) { OnSendData(cmdData); }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Mirrors RecvSendData for incoming frames and forwards them to OnReceiveData.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
                if (OnReceiveData != null) { OnReceiveData(cmdData); }
            }
            catch (Exception) { }
        }

        protected void RecvUpdateProcess(int val)
        {
            try
            {
                // Progress is shown as a percentage, for example 42 is shown as "42%". DoEvents
                // keeps the form repainting during a long transfer. Calls from the worker thread
                // are posted to the UI thread.
                if (this.com.sl_text.InvokeRequired)
                {
                    this.com.sl_text.BeginInvoke(new MethodInvoker(() => RecvUpdateProcess(val)));
                    return;
                }
                this.com.sl_text.Text = val.ToString() + "%";
                System.Windows.Forms.Application.DoEvents();
            }
            catch (InvalidOperationException e)
            {
                // Only InvalidOperationException is caught here. Other exceptions pass back to
                // whatever raised the progress callback.
                Global.SaveExceptionLog("MultiTransfer-Class:RecvUpdateProcess() InvalidOperationException - " + e.Message);
            }
        }

        /// <summary>
        /// The deviceClass null check makes a second call do nothing. Setting info.bEnd first makes
        /// ConnectMeter, Connect, Transfer and the main loop treat the run as stopped.
        /// </summary>
        public void Release()
        {
            if (deviceClass != null)
            {
                info.bEnd = true;
                if (imageTransferClass != null)
                {
                    // The running update is stopped before disconnecting, so the transfer does not
                    // keep using a link that is about to close.
                    imageTransferClass.StopUpdating(this.dlmsOper);
                }

                Disonnectmeter();
                // Nulling these makes SetItemImage_Connect and the connect branch in
                // AutoConnectAndRead skip their work afterwards.
                deviceClass = null;
                dlmsOper = null;
            }
        }

        /// <summary>
        /// Reads deviceClass without a null check, so the caller must ensure it is set; Release
        /// does. It does nothing unless the state is ConnectOk.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    if (dlmsOper != null)
                    {
                        dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    }
                    if (deviceClass != null)
                    {
                        deviceClass.connected = ConnectResult.NotConnected;
                    }
                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception) { }
                // The image is refreshed after the state change. If DisConnected throws, connected
                // stays ConnectOk and the image still shows Images[2].
                SetItemImage_Connect();
            }
        }

        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            // DoEvents pumps the UI message queue so each status change shows up at once, even
            // during long blocking steps. Calls from the worker thread are posted to the UI
            // thread, which repaints by itself.
            if (!this.com.sl_text.InvokeRequired)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// When called off the UI thread, it posts itself to the UI thread and returns. Only the
        /// UI-thread run styles the label, sets the text and logs, so each message is written once.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                if (this.com.sl_text.InvokeRequired)
                {
                    this.com.sl_text.BeginInvoke(new MethodInvoker(() => ShowStatusMessage(message, state)));
                    return;
                }
                // Errors are bold red at size 10 and warnings are bold blue at size 10. Every
                // other state is green at size 9.
                switch (state)
                {
                    case en_state.en_error:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        this.com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9);
                        this.com.sl_text.ForeColor = System.Drawing.Color.Green;
                        break;
                }
                this.com.sl_text.Text = message;
                SaveReadLog(message);
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// First sets info.iConnected from deviceClass.connected: 1 for ConnectOk, otherwise 0. It
        /// then picks Images[2] for 1 and Images[1] for 0, setting the image on the UI thread.
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass != null)
                {
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        info.iConnected = 1;
                    }
                    else
                    {
                        info.iConnected = 0;
                    }
                    System.Drawing.Image image = info.iConnected == -1 ? imageMulti.Images[0] : (info.iConnected == 0 ? imageMulti.Images[1] : imageMulti.Images[2]);
                    if (this.com.imgConn.InvokeRequired)
                    {
                        this.com.imgConn.BeginInvoke(new MethodInvoker(() => this.com.imgConn.Image = image));
                    }
                    else
                    {
                        this.com.imgConn.Image = image;
                    }
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// Success shows Images[5]. A failure shows Images[3] when info.ReadTime_Start is null or
        /// empty (no Transfer has started) and Images[4] when it is set.
        /// </summary>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                System.Drawing.Image image = bSucc ? imageMulti.Images[5] : (String.IsNullOrEmpty(info.ReadTime_Start) ? imageMulti.Images[3] : imageMulti.Images[4]);
                if (this.com.imgRlt.InvokeRequired)
                {
                    this.com.imgRlt.BeginInvoke(new MethodInvoker(() => this.com.imgRlt.Image = image));
                }
                else
                {
                    this.com.imgRlt.Image = image;
                }
            }
            catch (InvalidOperationException) { }
        }

        /// <summary>
        /// The worker thread is kept so that Start can tell whether a run is still alive before
        /// launching another one.
        /// </summary>
        System.Threading.Thread thread = null;

        /// <summary>
        /// start the process
        /// </summary>
        public void Start()
        {
            // TimeRange with its colons removed forms the file name. For example, "08:00-09:00"
            // and device "123" give "[0800-0900]-123.log".
            string StartTimeStr = info.TimeRange;

            string logFileName = string.Format("[{0}]-{1}.log", StartTimeStr.Replace(":", ""), info.DeviceNo);

            // Status messages go to the InfoLog folder. The PDU frames below go to PduLog under
            // the same name with a "Pdu-" prefix.
            path = ReadResultSavePath.Trim('\\') + "\\TransferResult\\InfoLog\\" + logFileName;

            string logFilePath = ReadResultSavePath.Trim('\\') + "\\TransferResult\\PduLog\\Pdu-" + logFileName;
            this._log = LogManager.GetInstance(logFilePath);

            try
            {
                // A new worker starts only when there is none or the last one has ended, so
                // repeated Start calls during a run do nothing. As a background thread, it does
                // not keep the process alive on exit.
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(AutoConnectAndRead));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception e)
            {
                RecvSubFormMessageState("Error." + e.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Makes up to three connect attempts and stops at the first ConnectOk. AutoConnectAndRead
        /// ignores the return value and checks deviceClass.connected instead.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult result = ConnectResult.NotConnected;

            for (int i = 0; i < 3; i++)
            {
                // A stop request ends the attempts at once with NotConnected.
                if (this.info.bEnd)
                {
                    return ConnectResult.NotConnected;
                }

                // This stops two seconds before the deadline. For example, with endTime at
                // 10:00:00, the check is true from 09:59:58 onward; it then sets info.bEnd and
                // returns the last result.
                if (DateTime.Now > endTime.AddSeconds(-2))//2s
                {
                    info.bEnd = true;
                    return result;
                }
                try
                {
                    if (deviceClass != null)
                    {
                        // A connection that still reports ConnectOk is closed before reconnecting,
                        // so each attempt starts from a fresh association.
                        if (deviceClass.connected == ConnectResult.ConnectOk)
                        {
                            deviceClass.DisConnect(dlmsOper);
                        }
                    }

                    result = this.Connect(deviceClass);
                    if (result == ConnectResult.ConnectOk)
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
                catch (System.Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }

            return result;
        }

        public void AutoConnectAndRead()
        {
            // Runs on the background thread started by Start. It starts over: once after each
            // connect attempt and once after each failed transfer, until a transfer succeeds,
            // info.bEnd is set or the deadline is reached.
        retry:
            if (DateTime.Now < endTime && !info.bEnd)
            {
                bool readResult = false;
                if (info.bEnd)
                {
                    Release();
                    return;
                }
                // While the meter is not connected, this tries up to three connects and then
                // starts over, so the deadline and info.bEnd checks run again before the next
                // try. Once deviceClass is null after Release, this branch is skipped.
                if (this.deviceClass != null && this.deviceClass.connected != ConnectResult.ConnectOk)
                {
                    this.ConnectMeter();
                    goto retry;
                }

                // A successful status check leads to a resume. A failed check, or a null
                // imageTransferClass, leads to a full transfer.
                if (CheckImageTransferStatus())
                {
                    readResult = ResumeTransfer();
                }
                else
                {
                    readResult = Transfer();
                }

                // Only Transfer sets dtReadStart. After a resume, the elapsed time counts from the
                // last Transfer start, or from object creation if Transfer never ran.
                dtReadEnd = DateTime.Now;
                info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
                // The elapsed time is rounded to two decimals. For example, 83.4567 seconds is
                // stored as 83.46.
                info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);
                info.ReadResult = readResult;

                SetItemImage_ReadResult(info.ReadResult);
                if (!readResult)//失败, 再重做一遍
                {
                    // A failed run is retried only when more than five seconds remain before
                    // endTime. Otherwise the result stands.
                    if (DateTime.Now.AddSeconds(5) < endTime)
                    {
                        goto retry;
                    }
                }
                // Release runs before the final message. The message still shows, because
                // RecvSubFormMessageState uses only com and not deviceClass.
                Release();

                RecvSubFormMessageState(info.TimeRange + " " + (info.ReadResult ? "Success" : "Failed"), info.ReadResult ? en_state.en_normal : en_state.en_error);
            }
            else
            {
                // This branch is reached when the deadline has passed or bEnd is already set on
                // entry. That includes returning through retry after ConnectMeter sets bEnd near
                // the deadline.
                Release();

                string tmpStr = "Failed";
                RecvSubFormMessageState(tmpStr, en_state.en_warning);
                SetItemImage_ReadResult(false);
            }
        }

        /// <summary>
        /// Both fields start at construction time, so the elapsed time is defined even when
        /// Transfer was never called.
        /// </summary>
        DateTime dtReadStart = DateTime.Now;
        DateTime dtReadEnd = DateTime.Now;

        #region imageTransferClass
        protected FirmwareUpdateProcessNotify OnUpdateProcess = null;

        /// <summary>
        /// The constructor calls this with RecvUpdateProcess. The stored delegate is handed to
        /// imageTransferClass at the start of each transfer or resume.
        /// </summary>
        protected virtual void SetFirmwareUpdateProcessNotify(FirmwareUpdateProcessNotify firmwareUpdateProcessNotify)
        {
            OnUpdateProcess = firmwareUpdateProcessNotify;
        }

        protected void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            RecvSubFormMessageState(Global.GetActivateStatusDescription(state), en_state.en_normal);
        }

        /// <summary>
        /// The conversion applies only when bImageIdOctectString is set and the identifier splits
        /// into exactly three parts on '_'. Then only the middle part goes through
        /// OctetStringToString. Any other identifier, including the empty default that splits into
        /// one part, is returned unchanged.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            if (bImageIdOctectString)
            {
                string[] ss = imagId.Split('_');
                if (ss.Length == 3)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(ss[0]);
                    sb.Append("_");
                    sb.Append(Global.OctetStringToString(ss[1]));
                    sb.Append("_");
                    sb.Append(ss[2]);
                    return sb.ToString();
                }
            }
            return imagId;
        }

        /// <summary>
        /// Passes the converted identifier and CustomDateTime.Zero to UpdateImage. It returns -2
        /// when there is no transfer object, which Transfer treats as a failure.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                string imageIdentifier = GetImageIdetifier(this.ImageIdentifier);

                return imageTransferClass.UpdateImage(transferpath, imageIdentifier, CustomDateTime.Zero, dlmsOper, true, true);
            }
            return -2;
        }

        /// <summary>
        /// Records the start time in both dtReadStart and info.ReadTime_Start. A result code of 0
        /// means success; any other code is turned into text by GetUpdateErrInfo.
        /// </summary>
        protected bool Transfer()
        {
            dtReadStart = DateTime.Now;
            info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");

            int result = -2;
            if (imageTransferClass != null)
            {
                try
                {
                    RecvSubFormMessageState("Start transfer......", en_state.en_normal);
                    imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                    imageTransferClass.onUpdateProcess = OnUpdateProcess;

                    string imageIdentifier = GetImageIdetifier(this.ImageIdentifier);

                    if (bActivateImage)
                    {
                        result = imageTransferClass.UpdateImage(transferpath, imageIdentifier, dlmsOper, true, true);                     
                    }
                    else
                    {
                        result = UpdateImageLater();
                    }
                    // A result of 0 with bEnd set counts as stopped and returns false.
                    // AutoConnectAndRead then sees bEnd on retry, releases and reports "Failed".
                    if (result == 0)
                    {
                        if (info.bEnd)
                        {
                            RecvSubFormMessageState("Image transfer Stoped", en_state.en_normal);
                            info.ResultMessage = "Image transfer Stoped";
                            return false;
                        }
                        else
                        {
                            string strMsg = "Image transfer OK";
                            if (bActivateImage)
                            {
                                strMsg += ", meter will disconnect for upgrading.";
                            }
                            RecvSubFormMessageState(strMsg, en_state.en_normal);
                            info.ResultMessage = "Image transfer OK";
                        }
                        return true;
                    }
                    string errStatusDescript = Global.GetUpdateErrInfo(result);
                    RecvSubFormMessageState("Transfer failed:" + errStatusDescript, en_state.en_error);
                    info.ResultMessage = "Transfer failed:" + errStatusDescript;
                }
                catch (System.Exception e)
                {
                    // On an exception, info.ResultMessage is not updated and the method returns
                    // false, which leads to a retry if time remains.
                    Global.SaveExceptionLog("MultiTransfer-Class:Transfer() Exception - " + e.Message);
                    RecvSubFormMessageState("Transfer error:" + e.Message, en_state.en_error);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// The resume counterpart of UpdateImageLater, which also returns -2 without a transfer
        /// object.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(transferpath, ImageIdentifier, CustomDateTime.Zero, dlmsOper, true);
            }
            return -2;
        }

        /// <summary>
        /// Follows the same result handling as Transfer but leaves the start time fields unchanged.
        /// Its success text differs, while ResultMessage is the same "Image transfer OK".
        /// </summary>
        protected bool ResumeTransfer()
        {
            int result = -2;
            if (imageTransferClass != null)
            {
                try
                {
                    imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                    imageTransferClass.onUpdateProcess = OnUpdateProcess;
                    if (bActivateImage)
                    {
                        result = imageTransferClass.ResumeUpdateImage(transferpath, this.ImageIdentifier, dlmsOper, true);
                    }
                    else
                    {
                        result = ResumeUpdateImageLater();
                    }
                    if (result == 0)
                    {
                        if (info.bEnd)
                        {
                            RecvSubFormMessageState("Image transfer Stoped", en_state.en_normal);
                            info.ResultMessage = "Image transfer Stoped";
                            return false;
                        }
                        else
                        {
                            string strMsg = "Transfer Success";
                            if (bActivateImage)
                            {
                                strMsg += ", meter will disconnect for upgrading.";
                            }
                            RecvSubFormMessageState(strMsg, en_state.en_normal);
                            info.ResultMessage = "Image transfer OK";
                        }
                        return true;
                    }
                    string errStatusDescript = Global.GetUpdateErrInfo(result);
                    RecvSubFormMessageState("Resume transfer failed:" + errStatusDescript, en_state.en_error);
                    info.ResultMessage = "Resume transfer failed:" + errStatusDescript;
                }
                catch (System.Exception e)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:ResumeTransfer() Exception - " + e.Message);
                    RecvSubFormMessageState("Resume transfer error:" + e.Message, en_state.en_error);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Only the bool from the status read decides resume or full transfer. The status value
        /// filled into the local variable is used only in the failure message.
        /// </summary>
        protected bool CheckImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                RecvSubFormMessageState("Check Image Transfer Status ......", en_state.en_normal);
                ImageTransferStatus imageTransferStatus = ImageTransferStatus.NotInitiated;
                bool result = imageTransferClass.CheckImageTransferStatus(ref imageTransferStatus, dlmsOper);

                if (result)
                {
                    string strMsg = "Check Image Transfer Status OK";
                    RecvSubFormMessageState(strMsg, en_state.en_normal);
                    return result;
                }
                RecvSubFormMessageState("Check Image Transfer Status Failed:" + imageTransferStatus.GetType().ToString(), en_state.en_error);
                return result;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Copies the current user level and the device type's public address into the operator
        /// before each connect.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(SmartSet.Forms.Configure.DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Returns the device's connection state after one attempt. It returns NotConnected early
        /// when bEnd is set, and also when the device or operator is gone after DeviceConnect.
        /// </summary>
        private ConnectResult Connect(SmartSet.Forms.Configure.DeviceClass device)
        {
            ConnectResult result = ConnectResult.NotConnected;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    // An IP value with neither ':' nor '.' is used as a serial port number. For
                    // example, "3" sets PortNumber to 3, while a non-numeric value fails to
                    // convert and is ignored.
                    if (info.IP.IndexOf(":") < 0 && info.IP.IndexOf(".") < 0)
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        { }
                    }
                    if (info.bEnd)
                    {
                        return ConnectResult.NotConnected;
                    }

                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    this.DeviceConnect(device);
                    if (info.bEnd || device == null || dlmsOper == null)
                    {
                        return ConnectResult.NotConnected;
                    }

                    // The result is also copied into Global._connected.
                    result = Global._connected = device.connected;
                    if (result == ConnectResult.ConnectOk)
                    {
                        // A key is chosen only when none is set yet, so a key already present in
                        // the operator is kept.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (System.Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Opens the link using Global.commType. Connect reads the outcome from device.connected,
        /// not from a return value.
        /// </summary>
        protected virtual void DeviceConnect(SmartSet.Forms.Configure.DeviceClass device)
        {
            if (device != null)
            {
                if (dlmsOper != null)
                {
                    device.connect(dlmsOper, Global.commType);
                }
            }
        }

        /// <summary>
        /// Adds a millisecond timestamp and appends the line to the file at path. It creates the
        /// folder and file when they are missing. Each entry ends with ";" and an extra line break,
        /// which leaves a blank line between entries.
        /// </summary>
        protected void SaveReadLog(string cmd)
        {
            try
            {

                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                // For a path with no backslash, LastIndexOf gives -1 and Substring throws. The
                // catch then drops the message.
                string path = this.path.Substring(0, this.path.LastIndexOf("\\"));
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                FileInfo fileInfo = new FileInfo(this.path);
                StreamWriter streamWriter = null;
                if (!fileInfo.Exists) streamWriter = fileInfo.CreateText();
                else streamWriter = fileInfo.AppendText();
                streamWriter.WriteLine(cmd + ";\r\n");
                streamWriter.Flush();
                // The writer is closed after every message, so the file is not kept open between
                // calls.
                streamWriter.Close();
            }
            catch (Exception) { }
        }
    }
}
