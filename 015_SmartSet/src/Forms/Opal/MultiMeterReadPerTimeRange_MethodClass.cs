/*
 * Runs one meter's timed session: invoking a push for every item in lstReadItem until it succeeds,
 * is stopped or runs out of time. The constructor builds a DLMS operator and a device descriptor
 * from the given info and INI settings. Start opens the log files and launches a background worker
 * running AutoConnectAndRead. That worker loops between ConnectMeter and Read until a read
 * succeeds, info.bEnd is set or endTime passes, then calls Release. Status text and the connect
 * and result images go to the controls in com on the UI thread, and each status message is
 * appended to a per-meter info log.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Tools;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ConcentratorTest;
using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    public class MultiMeterReadPerTimeRange_MethodClass
    {
        #region 成员变量

        /// <summary>
        /// Holds "4059" unless GetDefaultPort finds a DefaultPort entry in the INI file.
        /// </summary>
        protected string DefaultPort = "4059";
        protected BLL.LogManager _log;
        private ImageList imageMulti;

        public Struct_MeterReadPerTimeRangeInfo info;
        public Struct_MeterReadComponent com;
        public DLMSOperator dlmsOper;
        public DeviceClass deviceClass;
        public List<Struct_ObisLoadProfileInfo> obis_item;
        /// <summary>
        /// Deadline for the whole session, checked by the worker loop and by ConnectMeter; the
        /// seven-day default is always replaced by the constructor argument.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);

        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;

        /// <summary>
        /// Items run in list order by Read. An empty list makes Read report success unless the
        /// session was stopped.
        /// </summary>
        public List<Struct_MeterRepeatedlyReadInfo> lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
        /// <summary>
        /// Root folder under which Start builds the MethodResult\InfoLog and MethodResult\PduLog
        /// files.
        /// </summary>
        public String ReadResultSavePath = "";
        /// <summary>
        /// Status log file written by SaveReadLog; Start replaces this default with a per-meter
        /// file under ReadResultSavePath.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + @"LogFiles\ReadTestLog\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";
        public int RecvCount;
        private Thread thread;
        private DateTime dtReadStart = DateTime.Now;
        private DateTime dtReadEnd = DateTime.Now;

        #endregion

        /// <summary>
        /// The DLMS send and receive callbacks are wired before any connection exists, so all
        /// traffic passes through RecvSendData and RecvReceivedData. GetParameter_DeviceClass has
        /// to come after deviceClass is created because it writes into it. The last call shows the
        /// not-yet-read image when info.ReadTime_Start is empty.
        /// </summary>
        public MultiMeterReadPerTimeRange_MethodClass(Struct_MeterReadPerTimeRangeInfo _info, Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {
            GetDefaultPort();
            endTime = _endTime;
            this.imageMulti = _imageMulti;

            info = _info;
            com = _com;
            dlmsOper = new DLMSOperator();
            dlmsOper.GetClassDLMS.OnSendData = RecvSendData;
            dlmsOper.GetClassDLMS.OnReceivedData = RecvReceivedData;
            Global.PopulateParam(dlmsOper);
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);
            deviceClass = new DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.NotConnected;
            deviceClass.remoteConnType = 7;
            GetParameter_DeviceClass();
            SetItemImage_ReadResult(false);
        }

        /// <summary>
        /// A missing key yields "4059", and any exception leaves the field initializer value in
        /// place.
        /// </summary>
        private void GetDefaultPort()
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                DefaultPort = iniFile.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", "4059");
            }
            catch (Exception)
            {
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Missing keys give SapId 1, UpperAddr "1" and LowerAddr "17". If a read throws part way,
        /// the values already assigned stay and the rest keep their previous contents.
        /// </summary>
        private void GetParameter_DeviceClass()
        {
            BLL.IniFile iniFile = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                deviceClass.SapId = deviceClass.sapId = iniFile.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = iniFile.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                deviceClass.LowerAddr = iniFile.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();
            }
            catch (Exception)
            {
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Called by the DLMS layer for each outgoing frame. It writes to the PDU log, advances the
        /// progress display, then forwards the frame. _log is only created in Start, so frames sent
        /// before Start are not logged. Exceptions from handlers are swallowed so they cannot break
        /// the exchange in progress.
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
                if (OnSendData != null)
                {
                    OnSendData(cmdData);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of RecvSendData for incoming frames, with the same logging, progress tick and
        /// exception swallowing.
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
                if (OnReceiveData != null)
                {
                    OnReceiveData(cmdData);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Setting bEnd first makes the worker's loops in ConnectMeter, Connect and Read stop at
        /// their next check. The null test on deviceClass makes a second call do nothing, which
        /// matters because the worker calls Release on every exit path.
        /// </summary>
        public void Release()
        {
            if (deviceClass != null)
            {
                this.info.bEnd = true;
                Disonnectmeter();
                deviceClass = null;
                dlmsOper = null;
                obis_item = null;
            }
        }

        /// <summary>
        /// Acts only when the device reports ConnectOk, so calling it on an unconnected meter
        /// changes nothing. The connect image is refreshed afterwards, showing the disconnected
        /// state.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                this.RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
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
                    this.RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception)
                {
                }
                this.SetItemImage_Connect();
            }
        }


        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            // DoEvents lets the status label repaint between long protocol steps. Calls from the
            // worker thread are posted to the UI thread, which repaints by itself.
            if (!com.sl_text.InvokeRequired)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// When called off the UI thread it re-posts itself with BeginInvoke and returns, so the
        /// label and SaveReadLog only run on the UI thread. BeginInvoke throws
        /// InvalidOperationException when the control has no window handle, for instance after its
        /// form closed, and the catch drops the message in that case.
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
                // Errors show bold red at size 10 and warnings bold blue at size 10. Every other
                // state, including en_none used for in-progress items, shows green at size 9.
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9);
                        com.sl_text.ForeColor = System.Drawing.Color.Green;
                        break;
                }

                com.sl_text.Text = message;
                SaveReadLog(message);
            }
            catch (System.InvalidOperationException)
            { }
        }

        /// <summary>
        /// iConnected is recomputed from the device state each time. A connected meter shows
        /// Images[2] and any other state shows Images[1].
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

                    System.Drawing.Image image = info.iConnected == -1 ? imageMulti.Images[0] : info.iConnected == 0 ? imageMulti.Images[1] : imageMulti.Images[2];
                    if (com.imgConn.InvokeRequired)
                    {
                        com.imgConn.BeginInvoke(new MethodInvoker(() => com.imgConn.Image = image));
                    }
                    else
                    {
                        com.imgConn.Image = image;
                    }
                }
            }
            catch (System.InvalidOperationException)
            { }
        }

        /// <summary>
        /// Images[5] marks success. After a failure, Images[3] appears when no read has started
        /// (ReadTime_Start empty) and Images[4] when a read ran and failed. The AutoConnectAndRead
        /// retry path clears ReadTime_Start, so a failed attempt that will be retried shows
        /// Images[3].
        /// </summary>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                System.Drawing.Image image = bSucc ? imageMulti.Images[5] : string.IsNullOrEmpty(info.ReadTime_Start) ? imageMulti.Images[3] :
                    imageMulti.Images[4];
                if (com.imgRlt.InvokeRequired)
                {
                    com.imgRlt.BeginInvoke(new MethodInvoker(() => com.imgRlt.Image = image));
                }
                else
                {
                    com.imgRlt.Image = image;
                }
            }
            catch (System.InvalidOperationException)
            { }
        }

        /// <summary>
        /// Example: TimeRange "08:00-09:00", DeviceNo "123" and ReadResultSavePath "C:\Out\" give
        /// "C:\Out\MethodResult\InfoLog\[0800-0900]-123.log" and a PDU log
        /// "...\PduLog\Pdu-[0800-0900]-123.log". Trimming backslashes avoids a doubled separator.
        /// </summary>
        public void Start()
        {
            string filename = string.Format("[{0}]-{1}.log",
                     info.TimeRange.Replace(":", ""),
                     info.DeviceNo);
            path = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\MethodResult\\InfoLog\\" + filename;
            string _pathPDU = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\MethodResult\\PduLog\\Pdu-" + filename;
            _log = LogManager.GetInstance(_pathPDU);
            try
            {
                // A new worker is created only when none exists or the previous one has finished.
                // A second Start while running still reassigns path and _log but does not start
                // another worker.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(AutoConnectAndRead);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Makes up to three attempts and stops at the first ConnectOk. Each attempt first checks
        /// the stop flag, then whether fewer than two seconds remain before endTime. In that case
        /// it sets bEnd, so the worker's next pass ends the session, and returns the last result.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult connectResult = ConnectResult.NotConnected;

            for (int i = 0; i < 3; i++)
            {
                if (info.bEnd)
                {
                    return ConnectResult.NotConnected;
                }

                if (DateTime.Now.AddSeconds(2) > endTime)
                {
                    info.bEnd = true;
                    return connectResult;
                }
                try
                {
                    // A connection left open from an earlier attempt is closed before connecting
                    // again.
                    if (deviceClass != null && deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        deviceClass.DisConnect(dlmsOper);
                    }

                    connectResult = Connect(deviceClass);
                    if (connectResult == ConnectResult.ConnectOk)
                    {
                        this.RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);
                        this.SetItemImage_Connect();
                        break;
                    }
                    else
                    {
                        this.RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                        this.SetItemImage_Connect();
                    }
                }
                catch (Exception ex)
                {
                    this.RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }

            return connectResult;
        }

        /// <summary>
        /// Each pass either connects or reads and then loops via continue. Every other path calls
        /// Release and reaches the final return. A read failure is retried from the top while more
        /// than five seconds remain. The retry does not reconnect, because the device still reports
        /// ConnectOk.
        /// </summary>
        public void AutoConnectAndRead()
        {
            while (true)
            {
            // Reaching this branch also covers the case where the deadline passed during an
            // earlier pass of the loop.
            if (DateTime.Now < endTime && !info.bEnd)
            {
                bool bSucc = false;

                if (info.bEnd)
                {
                    Release();
                    return;
                }

                if (deviceClass != null && deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ConnectMeter();

                    // Whether or not the connect attempt succeeded, the loop runs again.
                    // It ends only when the deadline passes, when bEnd is set, or when Read has
                    // run.
                    continue;
                }
                else
                {
                    bSucc = Read();
                    info.ReadResult = bSucc;
                    SetItemImage_ReadResult(info.ReadResult);
                    
                    // Clearing the timing fields makes the result image and the info fields show a
                    // pending read rather than a finished failure while the retry runs.
                    if (!bSucc)
                    {
                        if (DateTime.Now.AddSeconds(5) < endTime)
                        {
                            info.ReadTime_Start = "";
                            info.ReadTime_End = "";
                            info.ReadTime_UsedTotal = 0;

                            continue;
                        }
                    }

                    Release();

                    RecvSubFormMessageState(info.TimeRange + " " + (info.ReadResult ? "Success" : "Failed"), info.ReadResult ? en_state.en_normal : en_state.en_error);
                }
            }
            else
            {
                Release();

                String readResult_Fail = "Failed";
                RecvSubFormMessageState(readResult_Fail, en_state.en_warning);
                this.SetItemImage_ReadResult(false);
            }
            return;
            }
        }

        /// <summary>
        /// Example: Description "Push", ClassId 40, OBIS "0.0.25.9.0.255" and AttributeIndex 1 give
        /// "Execute Push(ClassID:40,Obis:0.0.25.9.0.255,Method:1)".
        /// </summary>
        private string GetReadInformation(Struct_MeterRepeatedlyReadInfo stru)
        {
            return string.Format("Execute {0}(ClassID:{1},Obis:{2},Method:{3})",
                stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
        }

        /// <summary>
        /// The overall result starts true and is ANDed with each item's result, so one failed item
        /// fails the whole read but the remaining items still run. Each item builds a
        /// PushSetupClass from the item's OBIS converted to hex and calls Push on the shared
        /// operator. An exception counts as failure and its message becomes the hint.
        /// </summary>
        private Boolean Read()
        {
            bool bSucc = true;
            String hint = String.Empty;
            dtReadStart = DateTime.Now;
            info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 0; i < lstReadItem.Count; i++)
            {
                bool bReadItem = false;
                if (info.bEnd)
                {
                    break;
                }
                Struct_MeterRepeatedlyReadInfo stru = lstReadItem[i];
                this.RecvSubFormMessageState(GetReadInformation(stru) + "......", en_state.en_none);
                try
                {
                    PushSetupClass pushSetup = new PushSetupClass(null, Common.Common.OBISCode2Hex(stru.OBIS));
                    bReadItem = pushSetup.Push(dlmsOper);
                }
                catch (Exception ex1)
                {
                    bReadItem = false;
                    hint = ex1.Message.ToString();
                }
                this.RecvSubFormMessageState(GetReadInformation(stru) + (bReadItem ? " Success " : " Failed ") + " -- " + hint, bReadItem ? en_state.en_normal : en_state.en_error);
                bSucc = bReadItem & bSucc;
            }

            // A run cut short by bEnd counts as a failure even if every item it reached succeeded,
            // and the result message then reads "Stoped".
            if (bSucc && info.bEnd)
            {
                bSucc = false;
            }

            dtReadEnd = DateTime.Now;
            info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
            // Elapsed seconds are rounded to two decimals: 12.3456 s becomes 12.35.
            info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);

            String strReadResult = "Execute Method " + (bSucc ? "Success" : (info.bEnd ? "Stoped" : "Failed"));
            info.ResultMessage = strReadResult;
            return bSucc;
        }

        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Values in info.IP without ':' or '.' are treated as a serial port number, so "3" sets
        /// PortNumber 3. A non-numeric value is ignored by the empty catch.
        /// </summary>
        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult result = ConnectResult.NotConnected;
            if (device != null)
            {
                this.RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    if (info.IP.IndexOf(":") < 0 && info.IP.IndexOf(".") < 0)
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        {
                        }
                    }

                    if (info.bEnd)
                    {
                        return ConnectResult.NotConnected;
                    }

                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    DeviceConnect(device);
                    // Rechecked after the connect call because Release may have set bEnd and
                    // cleared dlmsOper on another thread while the connection was being made.
                    if (info.bEnd || device == null || dlmsOper == null)
                    {
                        return ConnectResult.NotConnected;
                    }
                    Global._connected = result = device.connected;

                    if (result == ConnectResult.ConnectOk)
                    {
                        // A key is fetched from Global only when the operator has none after
                        // connecting.
                        if (String.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }
                        this.RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        this.RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    this.RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return result;
                }
            }
            return result;
        }

        /// <summary>
        /// Virtual so a derived class can replace the connection step. This version passes the
        /// operator and the global communication type to the device.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null && dlmsOper != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Opens, appends and closes the file for every message. The ";\r\n" suffix plus
        /// WriteLine's own line break leaves an empty line between entries. Any I/O exception is
        /// swallowed, so a logging failure never interrupts the session.
        /// </summary>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                cmd = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                string dictory = path.Substring(0, path.LastIndexOf("\\"));
                if (!System.IO.Directory.Exists(dictory))
                {
                    System.IO.Directory.CreateDirectory(dictory);
                }
                System.IO.FileInfo logFile = new System.IO.FileInfo(path);
                System.IO.StreamWriter log = null;
                if (!logFile.Exists)
                    log = logFile.CreateText();
                else
                    log = logFile.AppendText();

                log.WriteLine(cmd + ";\r\n");

                log.Flush();
                log.Close();

            }
            catch (Exception)
            {
            }
        }
    }
}
