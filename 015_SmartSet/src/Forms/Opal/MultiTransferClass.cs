/*
 * Runs a firmware image transfer to one networked meter and shows its progress in the row of UI
 * controls passed in as Struct_MeterComponent. StartTransfer runs AutoConnectAndResumeTransfer on
 * a background thread. That method finds the meter's IP by hostname lookup when it is needed,
 * connects over DLMS through ConnectMeter and Connect, then calls Transfer on the first attempt.
 * On later attempts it checks the meter's image transfer status and either resumes or starts over.
 * A failed connect or transfer loops back into AutoConnectAndResumeTransfer, limited by
 * ResumeCount against ResumeMaxCount, and bStop ends the loop between steps. UI updates from the
 * worker thread are posted with BeginInvoke; info.iConnected and info.iTransferRlt choose the row
 * icons, and Release writes info.iTransferRlt to the database.
 */
using System;
using System.Text;
using System.Threading;
using Melsazo.DLMS;
using System.Windows.Forms;
using Utils;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;
using System.Drawing;
using System.Windows;
using SmartSet.Forms.DbAcs;
using SmartSet.Common;

namespace SmartSet.Forms.Opal
{
    public class MultiTransferClass
    {
        /// <summary>
        /// Read from the INI file; when true, UpdateIP(bool) retries the lookup with the backup
        /// hostname after the primary lookups fail.
        /// </summary>
        protected bool IPv6HostName_bUseBackup;
        /// <summary>
        /// Read from the INI file; when true, UpdateIP(bool) looks the IP up again even if info.IP
        /// is already set.
        /// </summary>
        protected bool IPv6HostName_bAutoGet;
        /// <summary>
        /// ResumeCount starts at -1 so that the first AutoConnectAndResumeTransfer call raises it
        /// to 0, which marks the first attempt. The check runs before the increment, so with
        /// ResumeMaxCount 3 calls go ahead at -1, 0, 1 and 2: one first attempt and three resumes.
        /// ResumeWaitTime is the number of seconds WaitAutoConnect counts down.
        /// </summary>
        protected int ResumeCount = -1, ResumeMaxCount = 3, ResumeWaitTime = 10;
        protected int TransferCountEveryTime = 1;
        protected string DefaultPort = "4059";
        protected bool bActivateImage, bImageIdOctectString;
        protected bool connectServer = false;
        /// <summary>
        /// ImageIdentifier and path are passed to ImageTransferClass on every transfer and resume
        /// call.
        /// </summary>
        protected string ImageIdentifier = string.Empty, path = string.Empty;
        protected BLL.LogManager _log;
        private ImageList imageMultiTransfer;

        /// <summary>
        /// Per-meter state. iConnected and iTransferRlt use -1 for not yet known, 0 for failed and
        /// 1 for OK, and they pick the row icons.
        /// </summary>
        public Struct_MeterInfo info;
        public Struct_MeterComponent com;
        /// <summary>
        /// Polled between the steps of the wait, connect and resume loops; once it is true, the
        /// next check marks the transfer failed and stops.
        /// </summary>
        public bool bStop = false;

        public BLL.DLMSOperator dlmsOper;
        public DeviceClass deviceClass;
        public ImageTransferClass imageTransferClass;
        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;
        public int RecvCount = 0;
        protected FirmwareUpdateProcessNotify OnUpdateProcess;
        private Thread thread;

        /// <summary>
        /// Setup order matters here. The INI settings are read first, the DLMS operator gets its
        /// logging callbacks and keys, and deviceClass gets its addressing from
        /// GetParameter_DeviceClass before it is handed to ImageTransferClass.
        /// </summary>
        public MultiTransferClass(Struct_MeterInfo _info, Struct_MeterComponent _com,
            int _ResumeMaxCount, int _ResumeWaitTime, int _TransferCountEveryTime,
            bool _bActivateImage, bool _bImageIdOctectString, string _ImageIdentifier, string _path,
            ImageList _imageMultiTransfer)
        {
            GetDefaultPort();
            GetIPv6HostName_bUseBackup();
            
            ResumeMaxCount = _ResumeMaxCount;
            ResumeWaitTime = _ResumeWaitTime;
            TransferCountEveryTime = _TransferCountEveryTime;
            bActivateImage = _bActivateImage;
            bImageIdOctectString = _bImageIdOctectString;
            ImageIdentifier = _ImageIdentifier;
            path = _path;
            imageMultiTransfer = _imageMultiTransfer;

            info = _info;
            com = _com;

            // Icons 0 and 3 are the same images that SetItemImage_Connect and
            // SetItemImage_TransferResult choose for the -1 (unknown) state.
            com.imgConn.Image = imageMultiTransfer.Images[0];
            com.imgRlt.Image = imageMultiTransfer.Images[3];

            dlmsOper = new DLMSOperator();
            // Every frame the DLMS layer sends or receives goes through RecvSendData and
            // RecvReceivedData, which write it to this meter's log and advance the progress
            // display.
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(this.RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(this.RecvReceivedData);

            Global.PopulateParam(dlmsOper);
            this.PopulateDefaultKeys();

            // Each instance gets its own log file under LogFiles in the application base
            // directory, named from the device number followed by the construction time.
            string filename = info.DeviceNo + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss");
            string logPath = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + filename + ".log";
            this._log = LogManager.GetInstance(logPath);

            deviceClass = new DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            // The device number is also used as the serial number, so key lookups by device number
            // and by serial refer to the same meter.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;

            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.Unknown;
            deviceClass.remoteConnType = 7;

            GetParameter_DeviceClass();
            imageTransferClass = new ImageTransferClass(deviceClass, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));

            // RecvUpdateProcess is stored in OnUpdateProcess, and Transfer and ResumeTransfer give
            // it to ImageTransferClass as the percentage callback.
            this.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
        }

        /// <summary>
        /// Returns true at once when an IP is known and auto-get is off. Otherwise it tries the
        /// primary hostname up to three times and, if usebak is set and all three fail, the backup
        /// hostname up to three times. It returns whatever UpdateComIp returns for the last result,
        /// so the value is false only when every lookup came back empty.
        /// </summary>
        public bool UpdateIP(bool usebak)
        {
            if (!string.IsNullOrEmpty(info.IP) && !IPv6HostName_bAutoGet)
            {
                return true;
            }

            string ip = string.Empty;

            // The query name is the device number followed by a dot and the configured hostname
            // suffix; for device 1001 it is "1001.<suffix>". An exception counts as a failed try,
            // so the loop moves on to the next one.
            for (int i = 0; i < 3; i++)
            {
                ip = string.Empty;

                string requestProtocol = string.Empty;
                requestProtocol = string.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostName());
                RecvSubFormMessageState("getIPAddress(" + requestProtocol + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                try
                {
                    ip = Global.getIPAddress(requestProtocol);
                }
                catch (System.Exception ex)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:UpdateIP()-getIPAddress(" + requestProtocol + ") Exception - " + ex.Message);
                    RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed:" + ex.Message.ToString(), en_state.en_error);
                }
                if (string.IsNullOrEmpty(ip))
                {
                    RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed", en_state.en_error);
                }
                else
                {
                    RecvSubFormMessageState("getIPAddress(" + requestProtocol + ")  success", en_state.en_normal);
                    break;
                }
            }

            if (string.IsNullOrEmpty(ip))
            {
                // The backup lookup runs only after all three primary tries fail; a successful
                // primary lookup skips it.
                if (usebak)
                {
                    RecvSubFormMessageState("Get IP by backup hostname.", en_state.en_normal);
                    for (int i = 0; i < 3; i++)
                    {
                        ip = string.Empty;
                        string requestProtocol = string.Empty;
                        requestProtocol = string.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostNameBackup());
                        RecvSubFormMessageState("getIPAddress(" + requestProtocol + "),Times:" + (i + 1).ToString() + " ......", en_state.en_normal);
                        try
                        {
                            ip = Global.getIPAddress(requestProtocol);
                        }
                        catch (System.Exception ex)
                        {
                            Global.SaveExceptionLog("MultiTransfer-Class:UpdateIP()-getIPAddress(" + requestProtocol + ") Exception - " + ex.Message);
                            RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed:" + ex.Message.ToString(), en_state.en_error);
                        }
                        if (string.IsNullOrEmpty(ip))
                        {
                            RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed", en_state.en_error);
                        }
                        else
                        {
                            RecvSubFormMessageState("getIPAddress(" + requestProtocol + ")  success", en_state.en_normal);
                            break;
                        }
                    }
                }
            }
            // An empty ip makes UpdateComIp return false and leaves info.IP and the UI unchanged.
            return UpdateComIp(ip);
        }

        /// <summary>
        /// A single-try version that does not retry or fall back to the backup hostname. It does a
        /// lookup only when info.IP is empty; otherwise it copies the known IP into deviceClass if
        /// that has no address yet.
        /// </summary>
        public void UpdateIP()
        {
            if (string.IsNullOrEmpty(info.IP))
            {
                RecvSubFormMessageState("getIPAddress......", en_state.en_normal);

                string requestProtocol = string.Empty;
                requestProtocol = string.Format("{0}.{1}", info.DeviceNo, Global.GetParameter_IPhostName());
                string ip = string.Empty;
                try
                {
                    ip = Global.getIPAddress(requestProtocol);
                }
                catch (System.Exception ex)
                {
                    RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed:" + ex.Message.ToString(), en_state.en_error);
                    return;
                }
                if (string.IsNullOrEmpty(ip))
                {
                    RecvSubFormMessageState("getIPAddress(" + requestProtocol + ") failed", en_state.en_error);
                    return;
                }
                else
                {
                    RecvSubFormMessageState("getIPAddress success", en_state.en_normal);
                    UpdateComIp(ip);
                    return;
                }
            }

            if (deviceClass != null)
            {
                if (string.IsNullOrEmpty(deviceClass.Address))
                {
                    deviceClass.Address = deviceClass.ipAddr = info.IP;
                }
            }
        }

        /// <summary>
        /// A failed INI read leaves both flags at their current values and only logs the exception.
        /// </summary>
        private void GetIPv6HostName_bUseBackup()
        {
            IniFile ff = new IniFile(Global.ConfigIniFilePath);
            try
            {
                IPv6HostName_bUseBackup = ff.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bUseBackup", false);
                IPv6HostName_bAutoGet = ff.ReadBool(Global.AutoGetIpParam_Section, "IPv6HostName_bAutoGet", false);
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:GetIPv6HostName_bUseBackup() Exception - " + ex.Message);
            }
            finally
            {
                ff = null;
            }
        }

        /// <summary>
        /// The port defaults to "4059" when the key is missing; an exception keeps the value it had
        /// before.
        /// </summary>
        private void GetDefaultPort()
        {
            IniFile ff = new IniFile(Global.ConfigIniFilePath);
            try
            {
                DefaultPort = ff.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:GetDefaultPort() Exception - " + ex.Message);
            }
            finally
            {
                ff = null;
            }
        }

        /// <summary>
        /// SapId goes into both SapId fields; UpperAddr (default 1) and LowerAddr (default 0) are
        /// stored as strings. An exception part way through keeps the values already set and leaves
        /// the rest at DeviceClass defaults.
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            IniFile ff = new IniFile(Global.ConfigIniFilePath);
            try
            {
                int i;
                deviceClass.SapId = deviceClass.sapId = i = ff.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = (i = ff.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1)).ToString();
                deviceClass.LowerAddr = (i = ff.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 0)).ToString();
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:GetParameter_DeviceClass() Exception - " + ex.Message);
            }
            finally
            {
                ff = null;
            }
        }

        #region CommTools
        /// <summary>
        /// Exceptions are logged and swallowed, so a failing log write or UI callback cannot break
        /// the DLMS exchange that raised the event.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                this._log.WriteLog(info.DeviceNo + "  " + cmdData);

                if (this.OnShowProgress != null)
                {
                    this.OnShowProgress();
                }

                if (this.OnSendData != null)
                {
                    this.OnSendData(cmdData);
                }
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:RecvSendData(" + cmdData + ") Exception - " + ex.Message);
            }
        }

        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                this._log.WriteLog(info.DeviceNo + "  " + cmdData);

                if (this.OnShowProgress != null)
                {
                    this.OnShowProgress();
                }

                if (this.OnReceiveData != null)
                {
                    this.OnReceiveData(cmdData);
                }
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:RecvReceivedData(" + cmdData + ") Exception - " + ex.Message);
            }
        }

        /// <summary>
        /// Copies the global default keys into the DLMS layer. Connect later loads this meter's own
        /// keys through Global.MainForm_PopulateMeterKeys.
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

        #endregion

        /// <summary>
        /// The order is required: the result is saved while info is still set, and the meter is
        /// disconnected while deviceClass and dlmsOper still exist, because Disonnectmeter uses
        /// both. After this the instance cannot transfer again.
        /// </summary>
        public void Release()
        {
            SaveTransferResultLog();

            Disonnectmeter();
            imageTransferClass = null;
            deviceClass = null;
            dlmsOper = null;
        }

        /// <summary>
        /// Writes the final iTransferRlt (-1, 0 or 1) for this device number. Any database error is
        /// only logged, so Release carries on to disconnect.
        /// </summary>
        private void SaveTransferResultLog()
        {
            try
            {
                DAL.AccessDB db = DAL.AccessDB.GetInstance();
                db.Update_MultiTransfer_MeterNoInfo(info.DeviceNo, info.iTransferRlt);
                db.Close();
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:SaveTransferResultLog() Exception - " + ex.Message);
            }
        }

        /// <summary>
        /// Does nothing unless the session is ConnectOk. The closing message uses iTransferRlt == 1
        /// to report success. If DisConnected throws, connected stays ConnectOk, and
        /// SetItemImage_Connect then shows the meter as connected.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);

                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    deviceClass.connected = ConnectResult.Unknown;
                    if (info.iTransferRlt == 1)
                    {
                        RecvSubFormMessageState("Transfer Success. " + Const.S_DisconnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState("Transfer Failed. " + Const.S_DisconnSucc, en_state.en_error);
                    }
                }
                catch (System.Exception ex)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:Disonnectmeter() Exception - " + ex.Message);
                }

                SetItemImage_Connect();
            }
        }

        /// <summary>
        /// Marshals the text box update to the UI thread when it is called from the transfer
        /// thread. InvalidOperationException from Control.BeginInvoke, for example when the control
        /// has no window handle, is logged and the method returns false. Note that info.IP has
        /// already been changed by then.
        /// </summary>
        public bool UpdateComIp(string ip)
        {
            try
            {
                if (!string.IsNullOrEmpty(ip))
                {
                    info.IP = ip;
                    if (com.tx_Ip.InvokeRequired)
                    {
                        // The lambda captures ip, not info.IP, so the posted update shows this
                        // value even if info.IP changes before it runs.
                        com.tx_Ip.BeginInvoke(new MethodInvoker(() => com.tx_Ip.Text = ip));
                    }
                    else
                    {
                        com.tx_Ip.Text = info.IP;
                    }
                    if (deviceClass != null)
                    {
                        deviceClass.Address = deviceClass.ipAddr = info.IP;
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:UpdateComIp() InvalidOperationException - " + InvalidOpEx.Message);
                return false;
            }
        }

        /// <summary>
        /// DoEvents lets the form repaint between the blocking steps of the transfer. Calls from
        /// the transfer thread are posted to the UI thread, which repaints by itself.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            // The message goes out first; DoEvents runs only on the UI thread, because
            // Application.DoEvents is meant for that thread.
            ShowStatusMessage(message, state);
            if (!com.sl_text.InvokeRequired)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// When called off the UI thread it posts itself to the UI thread and returns; the posted
        /// call then writes the value as a percentage, so 42 shows as "42%".
        /// </summary>
        protected void RecvUpdateProcess(int val)
        {
            try
            {
                if (com.tx_Percentage.InvokeRequired)
                {
                    com.tx_Percentage.BeginInvoke(new MethodInvoker(() => RecvUpdateProcess(val)));
                    return;
                }
                com.tx_Percentage.Text = val.ToString() + "%";
                Application.DoEvents();
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:RecvUpdateProcess() InvalidOperationException - " + InvalidOpEx.Message);
            }
        }

        /// <summary>
        /// Sets the style from the state: errors are bold red at size 10, warnings bold blue at
        /// size 10, and anything else plain black at size 9. It then writes the message.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                if (com.sl_text.InvokeRequired)
                {
                    com.sl_text.BeginInvoke(new MethodInvoker(() => ShowStatusMessage(message, state)));
                    return;
                }
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9);
                        com.sl_text.ForeColor = Color.Black;
                        break;
                }
                com.sl_text.Text = message;
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:ShowStatusMessage() InvalidOperationException - " + InvalidOpEx.Message);
            }
        }

        /// <summary>
        /// iConnected is set only to 1 or 0 here, so the icon is Images[2] for ConnectOk and
        /// Images[1] for any other result. Images[0] belongs to the initial -1 state that the
        /// constructor sets.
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

                Image image = info.iConnected == -1 ? imageMultiTransfer.Images[0] :
                    info.iConnected == 0 ? imageMultiTransfer.Images[1] : imageMultiTransfer.Images[2];
                if (com.imgConn.InvokeRequired)
                {
                    com.imgConn.BeginInvoke(new MethodInvoker(() => com.imgConn.Image = image));
                }
                else
                {
                    com.imgConn.Image = image;
                }
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:SetItemImage_Connect() InvalidOperationException - " + InvalidOpEx.Message);
            }
        }

        /// <summary>
        /// Refreshes the connection icon first, so both icons in the row match the final state. It
        /// then sets iTransferRlt to 1 or 0, which picks Images[5] or Images[4]; Disonnectmeter and
        /// SaveTransferResultLog read this value later.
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

                Image image = info.iTransferRlt == -1 ? imageMultiTransfer.Images[3] :
                    info.iTransferRlt == 0 ? imageMultiTransfer.Images[4] : imageMultiTransfer.Images[5];
                if (com.imgRlt.InvokeRequired)
                {
                    com.imgRlt.BeginInvoke(new MethodInvoker(() => com.imgRlt.Image = image));
                }
                else
                {
                    com.imgRlt.Image = image;
                }
            }
            catch (InvalidOperationException InvalidOpEx)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:SetItemImage_TransferResult() InvalidOperationException - " + InvalidOpEx.Message);
            }
        }

        protected virtual void SetFirmwareUpdateProcessNotify(FirmwareUpdateProcessNotify firmwareUpdateProcessNotify)
        {
            this.OnUpdateProcess = firmwareUpdateProcessNotify; 
        }

        /// <summary>
        /// Turns each state that ImageTransferClass reports into the text Global gives for it, and
        /// shows it in the status line.
        /// </summary>
        protected void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            RecvSubFormMessageState(Global.GetActivateStatusDescription(state), en_state.en_normal);
        }

        /// <summary>
        /// Used only when the identifier is configured as an octet string. An identifier with
        /// exactly three parts separated by '_' has its middle part converted by
        /// Global.OctetStringToString, so "A_B_C" becomes A, '_', converted B, '_', C. Any other
        /// shape, such as "A_B", is returned unchanged.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            if (bImageIdOctectString)
            {
                string[] arr = imagId.Split(new char[]{'_'});
                if (arr.Length == 3)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(arr[0]);
                    sb.Append("_");
                    sb.Append(Global.OctetStringToString(arr[1]));
                    sb.Append("_");
                    sb.Append(arr[2]);
                    return sb.ToString();
                }
            }

            return imagId;
        }

        /// <summary>
        /// The route without activation. It passes CustomDateTime.Zero as the activation time and
        /// returns -2 when there is no ImageTransferClass, the same value the callers start with.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (this.imageTransferClass != null)
            {
                string imagId = this.GetImageIdetifier(ImageIdentifier);

                return this.imageTransferClass.UpdateImage(path, imagId, CustomDateTime.Zero, dlmsOper, true, true);
            }

            return -2;
        }

        /// <summary>
        /// Hooks the state and progress callbacks before the transfer starts, so ImageTransferClass
        /// can report through them. The image is activated at once when bActivateImage is set;
        /// otherwise UpdateImageLater runs. A return of 0 is success.
        /// </summary>
        protected void Transfer()
        {
            if (this.imageTransferClass != null)
            {
                try
                {
                    RecvSubFormMessageState("Start transfer......", en_state.en_normal);
                    this.imageTransferClass.onFirmwareUpdateStateNotify = this.onFirmwareUpdateStateNotify;
                    this.imageTransferClass.onUpdateProcess = this.OnUpdateProcess;

                    string imagId = this.GetImageIdetifier(ImageIdentifier);
                    int ret = -2;
                    if (bActivateImage)
                    {
                        ret = this.imageTransferClass.UpdateImage(path, imagId, dlmsOper, true, true);
                    }
                    else
                    {
                        ret = UpdateImageLater();
                    }

                    if (ret == 0)
                    {
                        string sucMessage = "Image transfer OK";
                        if (bActivateImage)
                        {
                            sucMessage += ", meter will disconnect for upgrading.";
                        }

                        RecvSubFormMessageState(sucMessage, en_state.en_normal);
                        SetItemImage_TransferResult(true);
                    }
                    else
                    {
                        // A failed result or an exception leads back into
                        // AutoConnectAndResumeTransfer, which reconnects and resumes until
                        // ResumeMaxCount is reached. This builds a call chain whose depth is
                        // limited by that count.
                        string errInfo = Global.GetUpdateErrInfo(ret);
                        RecvSubFormMessageState("Transfer failed:" + errInfo, en_state.en_error);
                        AutoConnectAndResumeTransfer();
                    }
                }
                catch (System.Exception ex)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:Transfer() Exception - " + ex.Message);
                    RecvSubFormMessageState("Transfer error:" + ex.Message, en_state.en_error);
                    AutoConnectAndResumeTransfer();
                }
            }
        }

        /// <summary>
        /// The resume version of UpdateImageLater; it also passes CustomDateTime.Zero and returns
        /// -2 without an ImageTransferClass.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (this.imageTransferClass != null)
            {
                return this.imageTransferClass.ResumeUpdateImage(path, ImageIdentifier,
                            CustomDateTime.Zero, dlmsOper, true);
            }

            return -2;
        }

        /// <summary>
        /// Continues a transfer the meter has already started, and uses the same success and
        /// failure handling as Transfer. Any failure again goes back to
        /// AutoConnectAndResumeTransfer, which counts it against ResumeMaxCount.
        /// </summary>
        protected void ResumeTransfer()
        {
            if (this.imageTransferClass != null)
            {
                try
                {
                    this.imageTransferClass.onFirmwareUpdateStateNotify = this.onFirmwareUpdateStateNotify;
                    this.imageTransferClass.onUpdateProcess = this.OnUpdateProcess;
                    int ret = -2;
                    if (bActivateImage)
                    {
                        ret = this.imageTransferClass.ResumeUpdateImage(path, ImageIdentifier, dlmsOper, true);
                    }
                    else
                    {
                        ret = ResumeUpdateImageLater();
                    }

                    if (ret == 0)
                    {
                        string sucMessage = "Transfer Success";
                        if (bActivateImage)
                        {
                            sucMessage += ", meter will disconnect for upgrading.";
                        }

                        RecvSubFormMessageState(sucMessage, en_state.en_normal);
                        SetItemImage_TransferResult(true);
                    }
                    else
                    {
                        string errInfo = Global.GetUpdateErrInfo(ret);
                        RecvSubFormMessageState("Resume transfer failed:" + errInfo, en_state.en_error);
                        AutoConnectAndResumeTransfer();
                    }
                }
                catch (System.Exception ex)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:ResumeTransfer() Exception - " + ex.Message);
                    RecvSubFormMessageState("Resume transfer error:" + ex.Message, en_state.en_error);
                    AutoConnectAndResumeTransfer();
                }
            }
        }

        /// <summary>
        /// A countdown that shows one message per second and stops early when bStop is set. With
        /// time 10 it shows 10 down to 0 (11 messages) and sleeps 10 times, so it waits about ten
        /// seconds.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int sec = time;
            while (true)
            {
                if (this.bStop)
                {
                    break;
                }

                RecvSubFormMessageState("Resume transfer("+ResumeCount.ToString()
                        +").Device is disconnect.Waiting for auto connect( " + sec.ToString() + " seconds)", en_state.en_normal);
                sec--;
                if (sec < 0)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// check whether the dnconnect by timeout
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectedbyReadMeterNo()
        {
            //check whether connect by logical name
            if (this.dlmsOper != null)
            {
                // Reads attribute 2 of a class 1 object; any non-null value counts as a live
                // session. AutoConnectAndResumeTransfer uses this to check that a session still
                // marked ConnectOk really answers before it skips reconnecting.
                Utils.SingleRegisterData ret = this.dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (ret != null)
                {
                    if (ret.Result != null)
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
            return false;
        }

        /// <summary>
        /// Starts a worker only when none is running, so a second call during a transfer is
        /// ignored. The thread is a background thread and does not keep the process alive on exit.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(AutoConnectAndResumeTransfer);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("MultiTransfer-Class:StartTransfer() Exception - " + ex.Message);
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }

        }

        /// <summary>
        /// Makes up to three connect tries. Each try except the very first (ResumeCount 0, i 0)
        /// first waits ResumeWaitTime seconds and looks up the IP again, because the meter may have
        /// dropped off and come back. A failed lookup uses up the try without connecting. The
        /// method returns the last result, so Unknown means no try reached Connect.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult ret = ConnectResult.Unknown;

            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (ResumeCount != 0 || i != 0)
                    {
                        WaitAutoConnect(i, ResumeWaitTime);
                        //read ip address again
                        if (!UpdateIP(IPv6HostName_bUseBackup))
                        {
                            continue;
                        }
                    }

                    // Closes a session still flagged as open before reconnecting, so the new
                    // connect does not start from an old association.
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        deviceClass.DisConnect(dlmsOper);
                    }

                    if (this.bStop)
                    {
                        break;
                    }

                    ret = Connect(deviceClass);

                    if (ret == ConnectResult.ConnectOk)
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
                    Global.SaveExceptionLog("MultiTransfer-Class:ConnectMeter() Exception - " + ex.Message);
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }

                if (this.bStop)
                {
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// The retry loop. Every entry, including the recursive calls below, raises ResumeCount, so
        /// the depth is limited by ResumeMaxCount. Once the limit is reached, or bStop is set, the
        /// result is marked failed.
        /// </summary>
        public void AutoConnectAndResumeTransfer()
        {
            if (ResumeCount < ResumeMaxCount)
            {
                if (this.bStop)
                {
                    SetItemImage_TransferResult(false);
                    return;
                }
                
                ResumeCount++;
                #region 
                // Returning here after a failed lookup skips SetItemImage_TransferResult, so the
                // result icon keeps its previous state.
                if (string.IsNullOrEmpty(info.IP) && !UpdateIP(IPv6HostName_bUseBackup))
                {
                    return;
                }

                if (string.IsNullOrEmpty(info.IP))
                {
                    AutoConnectAndResumeTransfer();
                    return;
                }
                #endregion

                ConnectResult ret = ConnectResult.Unknown;

                #region Connect to meter if not connected

                // A session flagged open is trusted only if the meter also answers a read;
                // otherwise the method reconnects.
                if (deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ret = ConnectMeter();
                }
                else if (!CheckConnectedbyReadMeterNo())
                {
                    ret = ConnectMeter();
                }
                else
                {
                    ret = ConnectResult.ConnectOk;
                }
                
                #endregion
                
                if (ret == ConnectResult.ConnectOk)
                {
                    // ResumeCount 0 means the first attempt, so a fresh transfer starts. Later
                    // attempts ask the meter whether it kept the partial image; if it did, the
                    // transfer resumes, and if not, it starts over.
                    if (ResumeCount == 0)
                    {
                        Transfer();
                    }
                    else
                    {
                        RecvSubFormMessageState("Resume transfer("+ResumeCount.ToString()+")...", en_state.en_warning);

                        if (CheckImageTransferStatus())
                        {
                            ResumeTransfer();
                        }
                        else
                        {
                            Transfer();
                        }
                    }
                }
                else
                {
                    if (this.bStop)
                    {
                        SetItemImage_TransferResult(false);
                        return;
                    }

                    // A failed connect is retried by re-entering the loop, which uses up one more
                    // resume attempt.
                    AutoConnectAndResumeTransfer();
                }
            }
            else
            {
                //transfer error.
                SetItemImage_TransferResult(false);
            }

        }

        /// <summary>
        /// True means the meter reported a status it can resume from, and
        /// AutoConnectAndResumeTransfer then calls ResumeTransfer. False, or a missing
        /// ImageTransferClass, leads to a new Transfer.
        /// </summary>
        protected bool CheckImageTransferStatus()
        {
            if (this.imageTransferClass != null)
            {
                RecvSubFormMessageState("Check Image Transfer Status ......", en_state.en_normal);
                ImageTransferStatus status = ImageTransferStatus.NotInitiated;
                bool rlt = this.imageTransferClass.CheckImageTransferStatus(ref status, dlmsOper);
                if (rlt == true)
                {
                    string sucMessage = "Check Image Transfer Status OK";
                    RecvSubFormMessageState(sucMessage, en_state.en_normal);
                    return rlt;
                }
                else
                {
                    RecvSubFormMessageState("Check Image Transfer Status Failed:" + status.GetType().ToString(), en_state.en_error);
                }

                return rlt;
            }
            return false;
        }

        #region connect tcp meter
        /// <summary>
        /// Sets the client type from the logged-in user's level and the public address from the
        /// device type; the DLMS association is set up from these values.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (this.dlmsOper != null && device != null)
            {
                this.dlmsOper.ClientType = Global.userman.UserLevel;
                this.dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// 保存已连接的不通密级的密钥
        /// </summary>
        /// <param name="MechName"></param>
        /// <param name="acskey"></param>
        protected virtual void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            // Only the low-level and high-level mechanism names save anything. A high-level key is
            // stored as the upgrade key when the user has the firmware upgrade level, and as the
            // HLS key otherwise. The cast throws InvalidCastException if device is not a
            // MeterClass.
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == (int)EN_UserLevel.UpgradeFWLevel)
                    {
                        DbAcsClass.SaveKeyToDB((MeterClass)device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        DbAcsClass.SaveHLSKeyToDB((MeterClass)device, acskey);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the meter's keys before connecting, so the session uses keys specific to this
        /// meter. Any exception returns Unknown, which the callers treat as a failed connect.
        /// </summary>
        private Melsazo.DLMS.ConnectResult Connect(DeviceClass device)
        {
            Melsazo.DLMS.ConnectResult ret = Melsazo.DLMS.ConnectResult.Unknown;
            if (device != null)
            {
                // The outcome is read from device.connected after DeviceConnect, not from a return
                // value, and is also stored in Global._connected.
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);

                try
                {
                    PopulateMacAddrToBLLLayer(device);
                    
                    //取得电表密钥
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.dlmsOper, true);
                    Console.WriteLine("2:");
                    this.DeviceConnect(device);

                    ret = Global._connected = device.connected;
                    Console.WriteLine("3:");
                    if (ret == ConnectResult.ConnectOk)
                    {
                        // A current key is filled in only when the DLMS layer has not already set
                        // one for this session.
                        if (string.IsNullOrEmpty(this.dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            this.dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }

                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);

                        // Some meter types need extra reads after connecting: the calendar for
                        // Mt_DiB, and the meter type when the connection is to a meter device.
                        if (Global.metertype == EN_MeterType.Mt_DiB
                            || Global.metertype == EN_MeterType.Mt_TuNa
                            || Global.metertype == EN_MeterType.Mt_DoryHK
                            || Global.metertype == EN_MeterType.Mt_IvoryHK)//HK
                        {
                            if (Global.metertype == EN_MeterType.Mt_DiB)//HK
                            {
                                //read meter calenday
                                device.ReadMeterCalendar(this.dlmsOper);
                            }

                            if (Global.connectType == EN_ConnectType.ct_Meter
                                && device.DeviceType == EN_DeviceType.dt_Meter)
                            {
                                device.ReadMeterType(this.dlmsOper);
                            }
                        }
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (System.Exception ex)
                {
                    Global.SaveExceptionLog("MultiTransfer-Class:Connect() Exception - " + ex.Message);
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return ret;
                }
            }

            return ret;
        }

        /// <summary>
        /// A virtual hook: whatever it does, Connect judges the result only by device.connected,
        /// using the global communication type.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                device.connect(this.dlmsOper, Global.commType);
            }            
        }
        #endregion
    }

}
