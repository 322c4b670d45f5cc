/*
 * Reads a configured list of DLMS data items from one meter on a background thread until a
 * deadline, and shows progress in a row of UI controls. The constructor builds a DLMSOperator and
 * a DeviceClass from the range info and ini settings. Start chooses per-device log files and
 * launches AutoConnectAndRead, which alternates ConnectMeter and Read and retries while time
 * remains, then calls Release. Status text goes through ShowStatusMessage, which moves to the UI
 * thread and appends to the text log. The info.bEnd flag and endTime are the shared stop
 * conditions checked at each stage.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;

using BLL;
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Tools;
namespace SmartSet.Forms.Opal
{
    public class MultiMeterReadPerTimeRange_ReadSimpleDataClass
    {
        #region Var
        /// <summary>
        /// Starts as "4059" and is replaced by GetDefaultPort with the ini value when one is
        /// present.
        /// </summary>
        protected string DefaultPort = "4059";
        protected BLL.LogManager _log;
        private ImageList imageMulti = null;
        /// <summary>
        /// Per-run state written by the worker thread: the bEnd stop flag, iConnected, read
        /// timings, result flag and result message.
        /// </summary>
        public Struct_MeterReadPerTimeRangeInfo info;
        /// <summary>
        /// UI targets: sl_text shows status, imgConn shows the connection image and imgRlt shows
        /// the read-result image.
        /// </summary>
        public Struct_MeterReadComponent com;

        public BLL.DLMSOperator dlmsOper = null;
        public DeviceClass deviceClass;
        public List<Struct_ObisLoadProfileInfo> obis_item;
        /// <summary>
        /// The constructor overwrites this seven-day default with its _endTime argument.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);
        protected CommunicationLog OnSendData = null;
        protected CommunicationLog OnReceiveData = null;
        /// <summary>
        /// Called once for every frame sent and every frame received.
        /// </summary>
        public ShowPrgress OnShowProgress = null;

        /// <summary>
        /// Items that each Read fetches in list order. With an empty list Read records no rows and
        /// still returns true, unless bEnd is set.
        /// </summary>
        public List<Struct_MeterRepeatedlyReadInfo> lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
        public string ReadResultSavePath = "";
        /// <summary>
        /// 0 exports a .csv file; any other value exports .txt.
        /// </summary>
        public int ReadResultSaveType;
        /// <summary>
        /// Off-screen table used only as the source for Export. InitExportColumns clears it at the
        /// start of each Read.
        /// </summary>
        private ListView lvMultiInfo = new ListView();
        /// <summary>
        /// Fallback text-log path named by construction time. Start replaces it with a per-range,
        /// per-device path under ReadResultSavePath.
        /// </summary>
        private string path = System.AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ReadTestLog\\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";

        #endregion
        public int RecvCount;
        /// <summary>
        /// Start creates a new worker only when this one is missing or has finished.
        /// </summary>
        private Thread thread;
        private DateTime dtReadStart = DateTime.Now;
        private DateTime dtReadEnd = DateTime.Now;
        #region Construct Disconstruct

        /// <summary>
        /// The DLMS callbacks are attached before the Global helpers configure dlmsOper, so every
        /// frame from then on reaches RecvSendData or RecvReceivedData.
        /// </summary>
        public MultiMeterReadPerTimeRange_ReadSimpleDataClass(Struct_MeterReadPerTimeRangeInfo _info, Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {            
            GetDefaultPort();
            endTime = _endTime;
            imageMulti = _imageMulti;
            info = _info;
            com = _com;            

            dlmsOper = new BLL.DLMSOperator();
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(RecvReceivedData);
            Global.PopulateParam(dlmsOper);
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);

            deviceClass = new SmartSet.Forms.Configure.DeviceClass();

            deviceClass.DeviceNo = info.DeviceNo;
            // The device number serves as both serial numbers, and the IP fills both address
            // fields.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // Starting as ConnectFailed makes the first pass of AutoConnectAndRead go to
            // ConnectMeter.
            deviceClass.connected = ConnectResult.ConnectFailed;
            deviceClass.remoteConnType = 7;
            GetParameter_DeviceClass();

            // Shows image 3 while info.ReadTime_Start is empty, otherwise image 4.
            SetItemImage_ReadResult(false);
        }

        private void GetDefaultPort()
        {
            // Any ini read failure is swallowed, so DefaultPort keeps its current value.
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                
                this.DefaultPort = ini.ReadString(Global.AutoGetIpParam_Section, "DefaultPort", DefaultPort);
            }
            catch (System.Exception)
            { }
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
                // Defaults are SapId 1, UpperAddr 1 and LowerAddr 17. A failure part way through
                // leaves the remaining fields unchanged.
                this.deviceClass.SapId = this.deviceClass.sapId = ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);

                this.deviceClass.UpperAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                this.deviceClass.LowerAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();                
            }
            catch (System.Exception)
            { }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// _log is only created in Start, so frames sent before Start are not written to the PDU
        /// log. Exceptions are swallowed so a failing handler cannot interrupt the DLMS exchange.
        /// </summary>
        protected void RecvSendData(String cmdData)
        {
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }

                if (this.OnShowProgress != null)
                {
                    this.OnShowProgress();
                }
                if (this.OnSendData != null)
                {
                    this.OnSendData(cmdData);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Counterpart of RecvSendData for received frames, with the same logging, progress call
        /// and exception swallowing.
        /// </summary>
        protected void RecvReceivedData(String cmdData)
        {
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  " + cmdData);
                }

                if (this.OnShowProgress != null)
                {
                    this.OnShowProgress();
                }
                if (this.OnReceiveData != null)
                {
                    this.OnReceiveData(cmdData);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The null check on deviceClass makes repeated calls do nothing. bEnd is set first so that
        /// loops in ConnectMeter, Connect and Read stop. Disonnectmeter runs before the fields are
        /// cleared because it needs deviceClass and dlmsOper.
        /// </summary>
        public void Release()
        {
            if (deviceClass != null)
            {
                info.bEnd = true;
                Disonnectmeter();

                deviceClass = null;
                dlmsOper = null;
                lvMultiInfo = null;

                obis_item = null; 
            }
        }
        /// <summary>
        /// Does nothing unless the device is marked ConnectOk. Disconnect errors are ignored, and
        /// the connection image is refreshed afterwards.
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
                        deviceClass.connected = ConnectResult.ConnectFailed;
                    }
                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (System.Exception e)
                {
                    e.ToString();
                }
                SetItemImage_Connect();
            }
        }

        /// <summary>
        /// DoEvents lets the form repaint the status text while a long read is in progress. Calls
        /// from the worker thread are posted to the UI thread, which repaints by itself.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            if (!com.sl_text.InvokeRequired)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-posts itself with BeginInvoke and returns. The
        /// style, the text and SaveReadLog therefore always run on the UI thread, which also
        /// serialises this instance's log-file writes.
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
                // Errors are shown in bold red Arial 10 and warnings in bold blue. Everything
                // else, en_none included, is plain green Arial 9.
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        com.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9);
                        com.sl_text.ForeColor = System.Drawing.Color.Green;
                        break;
                }
                com.sl_text.Text = message;
                SaveReadLog(message);
            }
            catch (InvalidOperationException)
            {
                // InvalidOperationException is what BeginInvoke throws when the control has no
                // window handle; the message is then dropped.
                return;
            }
        }
        /// <summary>
        /// iConnected is set to 0 or 1 first, so only image 1 (not connected) or image 2
        /// (connected) is chosen here.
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
                    Image image = info.iConnected == -1 ? imageMulti.Images[0] : info.iConnected == 0 ? imageMulti.Images[1] : imageMulti.Images[2];
                    if (com.imgConn.InvokeRequired)
                    {
                        // Posted asynchronously so the worker thread does not wait for the UI.
                        com.imgConn.BeginInvoke(new MethodInvoker(() => com.imgConn.Image = image));
                    }
                    else
                    {
                        com.imgConn.Image = image;
                    }
                }
            }
            catch (InvalidOperationException)
            {
                return;
            }
        }
        /// <summary>
        /// Picks image 5 on success. Otherwise it picks 3 when no read start is recorded and 4 when
        /// one is. Example: after a failed Read, ReadTime_Start holds a time, giving 4. If the
        /// retry time then runs out before another Read, it has been cleared, giving 3.
        /// </summary>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                Image image = bSucc ? imageMulti.Images[5] : string.IsNullOrEmpty(info.ReadTime_Start) ? imageMulti.Images[3] : imageMulti.Images[4];
                if (com.imgRlt.InvokeRequired)
                {
                    com.imgRlt.BeginInvoke(new MethodInvoker(() => com.imgRlt.Image = image));
                }
                else
                {
                    com.imgRlt.Image = image;
                }
            }
            catch (InvalidOperationException)
            {
                return;
            }
        }
        #endregion
        #region Explicits
        public void Start()
        {
            // Colons are removed from the range. Example: TimeRange "08:00-09:00" with DeviceNo
            // "123" gives "[0800-0900]-123.log".
            string file_name = string.Format("[{0}]-{1}.log", info.TimeRange.Replace(":",""), info.DeviceNo);
            // Trim removes backslashes at both ends of the save path before the subfolder is
            // appended. Status messages go to InfoLog; DLMS frames go to PduLog with a "Pdu-"
            // prefix.
            path = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\ReadDataResult\\InfoLog\\" + file_name;
            string path1 = ReadResultSavePath.Trim(new char[] { '\\' }) + "\\ReadDataResult\\PduLog\\Pdu-" + file_name;
            _log = LogManager.GetInstance(path1); 
            try
            {
                // A second Start while a run is active only changes the log paths and does not
                // start another worker.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(AutoConnectAndRead));
                    // A background thread does not keep the process alive after the forms close.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        /// Tries at most 3 times. It gives up early if the run was stopped, or if fewer than 2
        /// seconds remain before endTime; in that case it also sets bEnd so the caller's retries
        /// end.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            // Stays ConnectFailed if all three attempts fail. An exception counts as a failed
            // attempt and the loop goes on.
            ConnectResult success = ConnectResult.ConnectFailed;
            for (int i = 0; i < 3; i++)
            {
                if (info.bEnd)
                {
                    return ConnectResult.ConnectFailed;
                }
                // Example: with endTime 10:00:00 and the time now 09:59:58.5, now plus 2 s is
                // 10:00:00.5, which is past endTime, so it stops.
                if (DateTime.Now.AddSeconds(2) > endTime)
                {
                    info.bEnd = true;
                    return success;
                }
                try
                {
                    // Any existing session is closed before a new connection is made.
                    if (deviceClass != null && deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        this.deviceClass.DisConnect(dlmsOper);
                    }
                    success = Connect(deviceClass);
                    if (success == ConnectResult.ConnectOk)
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
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }
            
            return success;
        }
        /// <summary>
        /// Drives one run on the worker thread. After each reconnect attempt, and after each failed
        /// read with more than 5 seconds left before endTime, it starts over again. It stops when
        /// endTime passes or bEnd is set, and ConnectMeter sets bEnd once less than 2 seconds
        /// remain. Every finishing path calls Release, so the connection is closed exactly once.
        /// </summary>
        public void AutoConnectAndRead()
        {
        // Every retry comes back here, so the deadline and stop flag are checked again before each
        // connect or read.
        retry:
            //多次读
            if (DateTime.Now < endTime && !info.bEnd)
            {
                bool result = false;
                if (info.bEnd)
                {
                    Release();
                    return;
                }
                //重新连接
                if (deviceClass != null && deviceClass.connected != ConnectResult.ConnectOk)
                {
                    // The result is not checked here; the next pass re-tests
                    // deviceClass.connected and decides again whether to reconnect or read.
                    ConnectResult conn = ConnectMeter();
                    goto retry;
                }
                // Reached only when the device is marked ConnectOk.
                result = Read();
                info.ReadResult = result;
                SetItemImage_ReadResult(info.ReadResult);       
                if (!result)
                {
                    // Example: with endTime 10:00:00, a failure at 09:59:50 retries because
                    // 09:59:55 is before the deadline. A failure at 09:59:56 falls through to
                    // Release and reports Failed.
                    if (DateTime.Now.AddSeconds(5) < endTime)
                    {
                        // Clearing the timings means a deadline hit before the next Read shows
                        // image 3 (no read) rather than 4.
                        info.ReadTime_Start = "";
                        info.ReadTime_End = "";
                        info.ReadTime_UsedTotal = 0;
                        goto retry;
                    }
                }
                // Release runs before the summary, so its disconnect messages come before the
                // final range result in the log.
                Release();
                RecvSubFormMessageState(info.TimeRange + " " + (info.ReadResult ? "Success" : "Failed"), info.ReadResult ? en_state.en_normal : en_state.en_error);
            }
            else
            {
                // Reached when endTime has passed or bEnd was set, either before the first pass or
                // after a reconnect loop.
                Release();
                string msg = "Failed";
                RecvSubFormMessageState(msg, en_state.en_warning);
                SetItemImage_ReadResult(false);
            }
        }
        /// <summary>
        /// Example: Description "Clock", ClassId 8, OBIS "0.0.1.0.0.255" and AttributeIndex 2 give
        /// "Read Clock(ClassID:8,Obis:0.0.1.0.0.255,AttrID:2)".
        /// </summary>
        private string GetReadInformation(Struct_MeterRepeatedlyReadInfo stru)
        {
            string reInfo = string.Format("Read {0}(ClassID:{1},Obis:{2},AttrID:{3})", 
                stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
            return reInfo;
        }

        private bool Read()
        {
            // Starts true and is ANDed with each item's outcome, so a single failed item fails the
            // whole read.
            bool success = true;
            string result = string.Empty;
            InitExportColumns();
            dtReadStart = DateTime.Now;
            info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");
            for (int i = 0; i < lstReadItem.Count; i++)
            {
                bool temp = false;
                // A stop request ends the loop early; the check after the loop then turns the read
                // into a failure.
                if (info.bEnd)
                {
                    break;
                }
                Struct_MeterRepeatedlyReadInfo stru = lstReadItem[i];
                RecvSubFormMessageState(GetReadInformation(stru) + "......", en_state.en_none);
                try
                {
                    DataItem dataItem = new DataItem(stru.Description, stru.OBIS, stru.ClassId, stru.AttributeIndex);
                    temp = dataItem.Read(dlmsOper);
                    if (temp)
                    {
                        result = "Result : " + dataItem.ResultNoUnit;
                    }

                    // The row is added even when dataItem.Read returns false. Only an exception
                    // skips it. The NO. column counts from 1 for each read because
                    // InitExportColumns clears the rows.
                    ListViewItem lvItem = new ListViewItem(new string[]{
                        (this.lvMultiInfo.Items.Count + 1).ToString(),
                        stru.OBIS,
                        stru.ClassId.ToString(),
                        stru.AttributeIndex.ToString(),
                        stru.Description,
                        dataItem.ResultNoUnit
                    });
                    lvMultiInfo.Items.Add(lvItem);
                }
                catch (Exception ex)
                {
                    temp = false;
                    result = ex.Message.ToString();
                }
                RecvSubFormMessageState(GetReadInformation(stru) + (temp ? " Success " : " Failed ") + " -- " + result, temp ? en_state.en_normal : en_state.en_error);
                success = temp && success;
            }
            // A stopped run is reported as failed even if every item read before the stop
            // succeeded.
            if (success && info.bEnd)
            {
                success = false;
            }
            dtReadEnd = DateTime.Now;
            info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
            // Rounded to two decimals, so 12.3456 s becomes 12.35.
            info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);
            // Gives "Read Success", "Read Stoped" when bEnd is set, and "Read Failed" otherwise.
            string close_msg = "Read " + (success ? "Success" : (info.bEnd ? "Stoped" : "Failed"));
            info.ResultMessage = close_msg;
            // Runs after every Read, failed ones included, so the export file always reflects the
            // latest attempt.
            Export();
            return success;
        }
        private void InitExportColumns()
        {
            this.lvMultiInfo.Columns.Clear();
            this.lvMultiInfo.Columns.Add("NO.", 35);
            this.lvMultiInfo.Columns.Add("OBIS", 100);
            this.lvMultiInfo.Columns.Add("ClassId", 60);
            this.lvMultiInfo.Columns.Add("AttrId", 60);
            this.lvMultiInfo.Columns.Add("Desc", 120);
            this.lvMultiInfo.Columns.Add("Result", 150);
            this.lvMultiInfo.Items.Clear();
        }
        private void Export()
        {
            try
            {
                // Release sets lvMultiInfo to null, so nothing is exported after release.
                if (lvMultiInfo == null)
                {
                    return;
                }
                string exportDir = string.Empty;
                // "D:\Out\" and "D:\Out" both give "D:\Out\ReadDataResult\Data".
                if (ReadResultSavePath.EndsWith("\\"))
                {
                    exportDir = ReadResultSavePath + "ReadDataResult\\Data";
                }
                else
                {
                    exportDir = ReadResultSavePath + "\\ReadDataResult\\Data";
                }

                // Unlike the log names, there is no dash here. Example: "08:00-09:00", device
                // "123", type 0 gives "[0800-0900]123.csv".
                string fileName = "[" + info.TimeRange.Replace(":", "") + "]" + info.DeviceNo + "." + (ReadResultSaveType == 0 ? "csv" : "txt");
                string filePath = string.Empty;
                if (!System.IO.Directory.Exists(exportDir))
                {
                    System.IO.Directory.CreateDirectory(exportDir);
                }
                filePath = exportDir + "\\" + fileName;
                ExportExcelClass export = new ExportExcelClass(null);
                export.ExportListViewToCSVorTXT(lvMultiInfo, filePath);               
            }
            catch (Exception ex)
            {
                // Export failures go only to the global exception log and do not change the read
                // result.
                Global.SaveExceptionLog("Export Exception:" + ex.ToString());
            }
        }

        /// <summary>
        /// Copies the user's level and the device type's public address into dlmsOper before each
        /// connect.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        private ConnectResult Connect(DeviceClass device)
        {
            ConnectResult success = ConnectResult.ConnectFailed;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    if (info.IP.IndexOf(":") <0 && info.IP.IndexOf(".") < 0)
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        { }
                    }
                    // bEnd is checked both before and after the blocking DeviceConnect, so a stop
                    // during connection returns ConnectFailed.
                    if (info.bEnd)
                    {
                        return ConnectResult.ConnectFailed;
                    }

                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

                    DeviceConnect(device);

                    if (info.bEnd || device == null || dlmsOper == null)
                    {
                        return ConnectResult.ConnectFailed;
                    }
                    // The outcome comes from device.connected, which DeviceConnect updates. It is
                    // also copied to Global._connected.
                    success = Global._connected = device.connected;

                    if (success == ConnectResult.ConnectOk)
                    {
                        // A key already set on the DLMS layer is kept; a lookup happens only when
                        // it is empty.
                        if (String.IsNullOrEmpty(this.dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            this.dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" +
                            (this.dlmsOper == null ? string.Empty : this.dlmsOper.GetClassDLMS.ErrorMessage), en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return success;
                }
            }
            return success;
        }

        /// <summary>
        /// Virtual, so a derived class can replace the connection step. Callers learn the result
        /// only through device.connected.
        /// </summary>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null && dlmsOper != null)
            {                
                device.connect(dlmsOper, Global.commType);
            }
        }
        protected void SaveReadLog(string cmd)
        {
            try
            {
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                // The directory part is everything before the last backslash in path, and it is
                // created if missing.
                string path1 = path.Substring(0, path.LastIndexOf("\\"));
                if (Directory.Exists(path1) == false)
                {
                    Directory.CreateDirectory(path1);
                }
                //写文件
                FileInfo fi = new FileInfo(path);
                StreamWriter sw = null;
                if (!fi.Exists)
                {
                    sw = fi.CreateText();
                }
                else
                {
                    sw = fi.AppendText();
                }


                // WriteLine adds its own line break after the ";\r\n", so entries are separated by
                // blank lines. Any write failure is swallowed, and that message is simply not
                // logged.
                sw.WriteLine(cmd + ";\r\n");
                sw.Flush();

                sw.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
