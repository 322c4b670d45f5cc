/*
 * Runs an unattended daily DLMS read of one meter on a background thread and records which
 * configured read items succeeded, so a caller can track success rates across days. Start sets up
 * log and export paths and launches ReadInTime, which waits for the daily hour window and then
 * calls MultiRead until it succeeds or the retry budget runs out. MultiRead parses the read-item
 * XML and sends each item not yet read successfully through AutoConnectAndRead, which reconnects
 * through ConnectMeter and Connect before Read. Read dispatches on the item type and appends
 * result rows to an in-memory ListView, which MultiRead exports afterwards; load profiles are
 * instead written straight to their own CSV or TXT file. Per-item outcomes go to lstReadDetail,
 * and the previous day's instances in lstMultiReadClass_Previous decide how many days of load
 * profile to fetch after consecutive failures.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using System.IO;
using SmartSet.Forms.ClassTemplate;
using System.Threading;
using SmartSet.Forms.Read;
using System.Drawing;
using Melsazo.DLMS;
using BLL;
using DAL;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// MultiReadAndSuccRateClass
    /// </summary>
    public class MultiReadAndSuccRateClass
    {
        /// <summary>
        /// Cooperative stop flag: the read thread, connect loop, item loops and every Read branch
        /// check it and abandon work early, returning failure or leaving the remaining items
        /// unread.
        /// </summary>
        public bool bStop = false;
        /// <summary>
        /// Set only when ReadInTime ends after a successful pass or after using up its retries; a
        /// stop through bStop leaves it false.
        /// </summary>
        public bool IsFinished = false;
        public bool IsRefreshResult = false;
        protected LogManager _log;
        ImageList imageMulti;
        /// <summary>
        /// Later instances compare this date plus one day with today to find this instance as the
        /// previous day's record for the same device.
        /// </summary>
        public DateTime dtReadDay = DateTime.Now;
        public Struct_MeterReadAllInfo info;
        Struct_MeterReadAllComponent com;
        /// <summary>
        /// Set once the day's read has ended, successfully or not, so the window check in
        /// ReadInTime does not start another pass that day.
        /// </summary>
        bool IsReadAllInToday = false;
        public DLMSOperator dlmsOper;
        public SmartSet.Forms.Configure.DeviceClass deviceClass;
        /// <summary>
        /// Start and end hours of the daily read window; ReadInTime only reads strictly after
        /// StartHour:00:00 and strictly before EndHour:00:00, so the defaults give a window from
        /// just after midnight to before 06:00.
        /// </summary>
        public int EveryDayRead_StartHour = 0;
        public int EveryDayRead_EndHour = 6;
        /// <summary>
        /// Used twice: as the limit on failed MultiRead passes in ReadInTime and as the limit on
        /// reconnect rounds in AutoConnectAndRead.
        /// </summary>
        public int RepeatedlyReadTimes = 5;
        /// <summary>
        /// Pause between failed MultiRead passes in seconds; the default of 5 * 60 gives 300 s,
        /// converted to 300000 ms for Thread.Sleep.
        /// </summary>
        public int RepeatedlyReadIntervalSec = 5 * 60;
        /// <summary>
        /// Starts at -1 so the first failed pass brings it to 0; ReadInTime stops once it exceeds
        /// RepeatedlyReadTimes.
        /// </summary>
        int retryTimesNow = -1;
        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;
        string strConfigIniSection = "MultiReadAndSuccRateForm";
        public string strMultiReadXml = "";
        public List<Struct_ReadItemInfo_ResultDetail> lstReadDetail = null;
        /// <summary>
        /// Instances from earlier runs; MultiRead and Read search them for yesterday's record of
        /// the same device to carry forward the count of failed load-profile days.
        /// </summary>
        public List<MultiReadAndSuccRateClass> lstMultiReadClass_Previous = null;
        public string ReadResultSavePath = "";
        string SpecReadResultSavePath = "";
        /// <summary>
        /// 0 selects .csv export files; any other value selects .txt, which also changes how
        /// SaveExportResult joins fields.
        /// </summary>
        public int ReadResultSaveType = 0;
        /// <summary>
        /// Default info-log path under the application directory, used by SaveReadLog until Start
        /// replaces it with a path under the result folder.
        /// </summary>
        string path_InfoLog = AppDomain.CurrentDomain.BaseDirectory + @"ReadAll\" + DateTime.Now.ToString("yyyyMMdd") + @"\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + @".log";
        /// <summary>
        /// Target file for load-profile rows; set in Read just before the header and rows are
        /// written, and SaveExportResult does nothing while it is empty.
        /// </summary>
        string path_LoadProfileResultExport = "";

        public int RecvCount = 0;
        Thread thread;
        /// <summary>
        /// Day of month of the current read day; 0 means not yet set, which is safe because real
        /// days run from 1 to 31.
        /// </summary>
        int currentDay;
        int preHour;
        /// <summary>
        /// Recreated by each MultiRead pass; Read appends rows to it and MultiRead exports it, so
        /// it only holds the current pass's results.
        /// </summary>
        ListView lvReadMeter;
        /// <summary>
        /// Counts reconnect rounds inside one AutoConnectAndRead chain; MultiRead resets it to -1
        /// before each item attempt.
        /// </summary>
        int autoConnReadRetryTimes;

        /// <param name="_info"></param>
        /// <param name="_com"></param>
        /// <param name="_imageMulti"></param>
        /// <param name="_strMultiReadXml"></param>
        public MultiReadAndSuccRateClass(Struct_MeterReadAllInfo _info, Struct_MeterReadAllComponent _com, ImageList _imageMulti, string _strMultiReadXml)
        {
            // Builds the DLMS operator with this instance's send/receive callbacks, loads global
            // parameters and the meter's keys, and fills a DeviceClass from the meter info,
            // starting it as disconnected so the first read goes through ConnectMeter.
            this.imageMulti = _imageMulti;
            this.info = _info;
            this.com = _com;
            strMultiReadXml = _strMultiReadXml;
            this.dlmsOper = new DLMSOperator();
            // Routes every outgoing and incoming frame through RecvSendData and RecvReceivedData,
            // which write the PDU log and drive the progress callback.
            dlmsOper.GetClassDLMS.OnSendData = RecvSendData;
            dlmsOper.GetClassDLMS.OnReceivedData = RecvReceivedData;
            Global.PopulateParam(dlmsOper);
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);
            deviceClass = new SmartSet.Forms.Configure.DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            // Serial number and in-meter serial both take the device number, and the address
            // fields both take info.IP, which Connect may also treat as a serial port number.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.ConnectFailed;
            deviceClass.remoteConnType = 7;
            // The upper address feeds both sapId as a number and UpperAddr as text.
            deviceClass.sapId = (int)info.UpperAddr;
            deviceClass.UpperAddr = info.UpperAddr.ToString();
            deviceClass.LowerAddr = info.LowerAddr.ToString();
        }

        #region Communication Log

        /// <summary>
        /// Receive sended data
        /// </summary>
        /// <param name="cmdData">Cmd arry</param>
        protected void RecvSendData(string cmdData)
        {
            // Writes the sent frame to the PDU log with device number and date, signals progress,
            // then forwards the frame; any exception is swallowed so nothing thrown here leaves
            // the DLMS send callback.
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  [" + DateTime.Now.ToString("yyyy-MM-dd") + "]  " + cmdData);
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
            { }
        }

        /// <summary>
        /// Receive dta
        /// </summary>
        /// <param name="cmdData">PDU</param>
        protected void RecvReceivedData(string cmdData)
        {
            // Same sequence as RecvSendData for received frames: PDU log, progress callback, then
            // forwarding, with all exceptions swallowed.
            try
            {
                if (_log != null)
                {
                    _log.WriteLog(info.DeviceNo + "  [" + DateTime.Now.ToString("yyyy-MM-dd") + "]  " + cmdData);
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
            { }
        }

        #endregion

        public void Release()
        {
            // deviceClass is cleared after disconnecting, so a second Release call does nothing.
            if (deviceClass != null)
            {
                Disonnectmeter();

                deviceClass = null;
                dlmsOper = null;
            }
        }

        protected void Disonnectmeter()
        {
            // The frame counter is saved before the DLMS disconnect, and the device is marked
            // ConnectFailed so the next AutoConnectAndRead reconnects.
            RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);

            try
            {
                Global.SaveFrameCounter(dlmsOper);
                if (dlmsOper != null)
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                }

                if (this.deviceClass != null)
                { this.deviceClass.connected = ConnectResult.ConnectFailed; }

                RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
            }
            catch (Exception)
            {
            }

            // Runs outside the try so the connection icon is refreshed even when the disconnect
            // throws.
            SetItemImage_Connect();
        }

        /// <summary>
        /// Message State for Form
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="state">State</param>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            // Application.DoEvents pumps pending window messages so the status text repaints while
            // long reads run.
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// show status message
        /// </summary>
        /// <param name="message">status message</param>
        /// <param name="state">status state</param>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                // Errors show in bold red Arial 10, warnings in bold blue Arial 10, and everything
                // else in green Arial 9.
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
                        com.sl_text.ForeColor = Color.Green;
                        break;
                }
                com.sl_text.Text = message;
                // Every status message is also appended to the info log; if setting the label
                // throws InvalidOperationException this call is skipped, while any other exception
                // propagates to the caller.
                SaveReadLog(message);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Set CurrItem image
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass != null)
                {
                    // info.iConnected becomes 1 when the device reports ConnectOk and 0 otherwise;
                    // 0 selects image 1 and 1 selects image 2 from imageMulti.
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        info.iConnected = 1;
                    }
                    else
                    {
                        info.iConnected = 0;
                    }
                    com.imgConn.Image = info.iConnected == -1 ? imageMulti.Images[0] : (info.iConnected == 0 ? imageMulti.Images[1] : imageMulti.Images[2]);
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        public void Start()
        {
            // With no save path configured, results go under the application directory.
            if (string.IsNullOrEmpty(this.ReadResultSavePath))
            {
                this.ReadResultSavePath = AppDomain.CurrentDomain.BaseDirectory;
            }
            // Trailing backslashes are trimmed before appending, so a base of X\ gives
            // X\ReadAll\yyyyMMdd\ with no doubled separator.
            this.SpecReadResultSavePath = this.ReadResultSavePath.Trim('\\') + @"\ReadAll" + @"\" + DateTime.Now.ToString("yyyyMMdd") + @"\";
            // Log names carry date, hour and device number, e.g. "[yyyyMMdd HH]-DeviceNo.log",
            // written to InfoLog; the PDU log gets a "Pdu-" prefix and goes to PduLog.
            string logfilename = string.Format("[{0}]-{1}.log", DateTime.Now.ToString("yyyyMMdd HH"), info.DeviceNo);
            this.path_InfoLog = SpecReadResultSavePath + @"InfoLog" + @"\" + logfilename;

            string path_PduLog = this.SpecReadResultSavePath + @"PduLog" + @"\" + "Pdu-" + logfilename;

            _log = LogManager.GetInstance(path_PduLog);

            // Each Start begins with an empty result list, so MultiRead reads every item again
            // rather than skipping items that succeeded before.
            lstReadDetail = new List<Struct_ReadItemInfo_ResultDetail>();
            try
            {
                // A new thread is created only when there is none or the previous one has ended,
                // so calling Start twice does not run two read loops.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(ReadInTime));//新建一个线程
                    thread.IsBackground = true;
                    thread.Start();//开始线程
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <param name="meterClass"></param>
        /// <param name="dlmsOper"></param>
        public static void PopulateMeterKeys(MeterClass meterClass, DLMSOperator dlmsOper)
        {
            // When Global.IsSetByENCS is true the keys already on the DLMS operator are left
            // untouched.
            if (Global.IsSetByENCS)
            {
                return;
            }
            if (dlmsOper != null)
            {
                // Sets the authentication key and the encryption key that the next connect will
                // use, both looked up from the meter's stored keys.
                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = Global.GetMeterKey(meterClass, EN_KeyType.kt_AKey);
                dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = Global.GetMeterKey(meterClass, EN_KeyType.kt_EKey);
            }
        }

        /// <summary>
        /// Makes up to three connect attempts. After each failure it waits 30 s, reloads keys and
        /// connect parameters, and asks for the GPRS link to be dropped before the next try. bStop
        /// ends the loop early with ConnectFailed.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            // If all three attempts fail, the result of the last attempt is returned; an exception
            // in an attempt is reported and the loop moves on without the 30 s wait.
            ConnectResult result = ConnectResult.ConnectFailed;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (bStop)
                    {
                        return Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }
                    if (deviceClass != null)
                    {
                        // Each attempt starts by dropping any existing session, so a half-open
                        // link from a previous try is not reused.
                        deviceClass.DisConnect(dlmsOper);
                    }
                    result = this.Connect(deviceClass);
                    if (result == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);

                        SetItemImage_Connect();
                        break;
                    }
                    else
                    {
                        // The 30 s wait also follows the third failure, so three failed attempts
                        // cost at least 90 s.
                        System.Threading.Thread.Sleep(30000);
                        PopulateMeterKeys(deviceClass, dlmsOper);
                        // iConnectType is set to 1 only around ModifyConnectParameter and put back
                        // to 0 before the next connect.
                        dlmsOper.GetClassDLMS.iConnectType = 1;
                        deviceClass.ModifyConnectParameter(dlmsOper, Global.commType);
                        dlmsOper.GetClassDLMS.iConnectType = 0;
                        if (Global.bLoadFrameCounterByMeterUser)
                        {
                            // When frame counters are tracked per meter user, the label is serial
                            // number, mechanism name and client MAC address joined with
                            // underscores, with all spaces removed.
                            string label = String.Format("{0}_{1}", deviceClass.serialno, (Global.GetMechanismName() + "_" + Global.userman.clientMacAddr).Replace(" ", ""));
                            dlmsOper.GetClassDLMS._classDLMS.Cetus02ForceGPRSDisconnect(deviceClass.serialno, label);
                        }
                        else
                        {
                            dlmsOper.GetClassDLMS._classDLMS.Cetus02ForceGPRSDisconnect(deviceClass.serialno, "");
                        }
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                        SetItemImage_Connect();
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }

            return result;
        }

        /// <summary>
        /// Loops until the day's read either succeeds or runs out of retries, then sets IsFinished
        /// and exits; outside the window it polls every 500 ms. After a failed pass it sleeps
        /// RepeatedlyReadIntervalSec and then goes round the loop again.
        /// </summary>
        public void ReadInTime()
        {
            // The loop ends only through bStop, a successful pass or exhausted retries; each exit
            // through the read branch disconnects and sets IsFinished first.
            while (true)
            {
                if (bStop)
                {
                    break;
                }
                if (currentDay == 0)
                {
                    currentDay = DateTime.Now.Day;
                }
                // On a new day the daily flag and the log paths are renewed so the day's logs go
                // to files named for the new date and hour.
                if (DateTime.Now.Day != this.currentDay)
                {
                    currentDay = DateTime.Now.Day;
                    IsReadAllInToday = false;
                    preHour = 0;
                    string logfilename = string.Format("[{0}]-{1}.log", DateTime.Now.ToString("yyyyMMdd HH"), info.DeviceNo);
                    this.path_InfoLog = SpecReadResultSavePath + @"InfoLog" + @"\" + logfilename;

                    string path_PduLog = this.SpecReadResultSavePath + @"PduLog" + @"\" + "Pdu-" + logfilename;
                    _log = LogManager.GetInstance(path_PduLog);
                }
                // The window is rebuilt from today's date on every pass, so it follows the clock
                // across midnight.
                DateTime dtStart = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EveryDayRead_StartHour, 00, 00);
                DateTime dtEnd = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, EveryDayRead_EndHour, 00, 00);
                if (DateTime.Now > dtStart && DateTime.Now < dtEnd && !this.IsReadAllInToday)
                {
                    if (MultiRead())
                    {
                        IsReadAllInToday = true;
                        Disonnectmeter();
                        IsFinished = true;
                        break;
                    }
                    // With RepeatedlyReadTimes 5, retryTimesNow goes -1, 0, 1 … 6; the seventh
                    // failed pass makes it 6, which exceeds 5 and ends the loop, after six 300 s
                    // pauses.
                    retryTimesNow++;
                    if (retryTimesNow > RepeatedlyReadTimes)
                    {
                        IsReadAllInToday = true;
                        Disonnectmeter();
                        IsFinished = true;
                        break;
                    }
                    System.Threading.Thread.Sleep(this.RepeatedlyReadIntervalSec * 1000);
                    continue;
                }
                else
                {
                    // Outside the window, or after the day's read, the thread polls every 500 ms.
                    System.Threading.Thread.Sleep(500);
                }
            }
        }

        /// <param name="item"></param>
        /// <returns></returns>
        public bool AutoConnectAndRead(SmartSet.Forms.ClassTemplate.Struct_ReadItemInfo item)
        {
            // Recurses while the device is not connected: with RepeatedlyReadTimes 5 and the
            // counter starting at -1, up to six ConnectMeter calls of three attempts each are made
            // before returning false; a null deviceClass goes straight to Read.
            try
            {
                if (deviceClass != null && deviceClass.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    this.autoConnReadRetryTimes++;
                    if (this.autoConnReadRetryTimes > RepeatedlyReadTimes)
                    {
                        return false;
                    }
                    if (bStop)
                    {
                        return false;
                    }
                    this.ConnectMeter();
                    return AutoConnectAndRead(item);
                }
                // Once connected, the result is that of Read for this single item.
                return this.Read(item);
            }
            catch (Exception ex)
            {
                SaveReadLog("AutoConnectAndRead Exception: " + ex.ToString());
                return false;
            }
        }

        public bool MultiRead()
        {
            // Starts true and is ANDed only with items read in this pass, so items skipped as
            // already successful do not lower the result.
            bool isSucc = true;
            MultiReadClass multiReadClass = Global.ParseMultiReadXml(this.strMultiReadXml, null);

            // Three untitled columns: a marker column, a name column and a value column, matching
            // the rows written by ListViewAddTitle and ListViewAddDetail.
            lvReadMeter = new ListView();
            lvReadMeter.Columns.Clear();
            lvReadMeter.Columns.Add(" ", 30);
            lvReadMeter.Columns.Add(" ", 300);
            lvReadMeter.Columns.Add(" ", 200);

            foreach (SmartSet.Forms.ClassTemplate.Struct_ReadItemInfo item in multiReadClass.lstReadItem)
            {
                if (bStop)
                {
                    break;
                }
                bool isItemExists = false;
                bool itemReadResult = false;
                int lstReadDetailIndex = -1;
                // Finds the item's earlier detail by name; the index is incremented before the
                // comparison, so it ends as the matched position for the in-place replacement
                // below.
                if (this.lstReadDetail != null && this.lstReadDetail.Count > 0)
                {
                    foreach (Struct_ReadItemInfo_ResultDetail detail in this.lstReadDetail)
                    {
                        lstReadDetailIndex++;
                        if (detail.readItem.sName == item.sName)
                        {
                            itemReadResult = detail.IsSuccess;
                            isItemExists = true;
                            break;
                        }
                    }
                }
                // Items that already succeeded in an earlier pass are skipped; failed or new items
                // are read again.
                if (!itemReadResult)
                {
                    Struct_ReadItemInfo_ResultDetail detail = new Struct_ReadItemInfo_ResultDetail();
                    detail.DeviceNo = this.info.DeviceNo;
                    detail.IP = this.info.IP;
                    detail.Port = this.info.Port;
                    detail.UpperAddr = this.info.UpperAddr;
                    detail.LowerAddr = this.info.LowerAddr;
                    detail.StartReadTime = DateTime.Now;
                    bool isSucc2 = false;
                    string msg = "";
                    // Up to three attempts per item; each resets the reconnect counter, and a
                    // failed attempt disconnects so the next one starts with a fresh connection.
                    for (int i = 0; i < 3; i++)
                    {
                        if (bStop)
                        {
                            isSucc2 = false;
                            msg = "Read Stoped";
                            break;
                        }
                        this.autoConnReadRetryTimes = -1;
                        if (this.AutoConnectAndRead(item))
                        {
                            isSucc2 = true;
                            // A success resets the failed-day count to 0, so tomorrow's
                            // load-profile read in Read goes back to a one-day range.
                            detail.readDaysWhenLoadProfileFailed = 0;
                            msg = "Read Success(" + (i + 1).ToString() + ")";
                            break;
                        }
                        else
                        {
                            this.Disonnectmeter();
                        }
                    }
                    if (string.IsNullOrEmpty(msg) && !isSucc2)
                    {
                        msg = "Read Failed(3 retrys)";
                    }
                    #region
                    // A failure with no history counts as 1 day; otherwise yesterday's count for
                    // the same device and item is raised by one, e.g. 2 becomes 3.
                    if (!isSucc2)
                    {
                        if (this.lstMultiReadClass_Previous == null || this.lstMultiReadClass_Previous.Count == 0)
                        {
                            detail.readDaysWhenLoadProfileFailed = 1;
                        }
                        else
                        {
                            foreach (MultiReadAndSuccRateClass multiReadClassPrevious in this.lstMultiReadClass_Previous)
                            {
                                if (multiReadClassPrevious.info.DeviceNo == this.info.DeviceNo && multiReadClassPrevious.dtReadDay.Date.AddDays(1) == DateTime.Now.Date)
                                {
                                    foreach (Struct_ReadItemInfo_ResultDetail detail2 in multiReadClassPrevious.lstReadDetail)
                                    {
                                        if (detail2.readItem.sName == item.sName)
                                        {
                                            detail.readDaysWhenLoadProfileFailed = detail2.readDaysWhenLoadProfileFailed + 1;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    detail.EndReadTime = DateTime.Now;
                    detail.IsSuccess = isSucc2;
                    detail.ReadResult = isSucc2 ? "Success" : "Failed";
                    detail.Msg = msg;
                    detail.readItem = item;
                    // Replacing at the same index keeps lstReadDetail in the order items were
                    // first read.
                    if (isItemExists)
                    {
                        this.lstReadDetail.RemoveAt(lstReadDetailIndex);
                        this.lstReadDetail.Insert(lstReadDetailIndex, detail);
                    }
                    else
                    {
                        this.lstReadDetail.Add(detail);
                    }

                    isSucc &= isSucc2;
                }
            }

            // The session is closed after every pass, whether or not it succeeded.
            this.Disonnectmeter();

            #region 
            // Common results export as "[yyyyMMdd HH]-DeviceNo-CommonInfo.csv", or .txt when
            // ReadResultSaveType is not 0; nothing is written if Read added no rows.
            string exportFileName = string.Format("[{0}]-{1}-CommonInfo.{2}", DateTime.Now.ToString("yyyyMMdd HH"), info.DeviceNo, this.ReadResultSaveType == 0 ? "csv" : "txt");
            string path_Export = this.SpecReadResultSavePath + @"Export" + @"\" + exportFileName;
            SmartSet.Forms.Read.ExportExcelClass exportClass = new SmartSet.Forms.Read.ExportExcelClass(null);
            if (lvReadMeter.Items.Count > 0)
            {
                if (exportClass.ExportListViewToCSVorTXT(lvReadMeter, path_Export))
                {
                    RecvSubFormMessageState("Export ReadMeter success.Path:" + path_Export,  en_state.en_normal);
                }
                else
                {
                    RecvSubFormMessageState("Export ReadMeter failed.",   en_state.en_error);
                }
            }
            #endregion

            return isSucc;
        }

        private void ShowReadResultInfo(bool rlt, string title, string detail)
        {
            // Produces text like Const.S_Read + title + ":detail --- " followed by the success or
            // failure word, shown as normal or error.
            string rltInfo = Const.S_Read + title + ":{0} --- {1}";
            if (rlt)
            { RecvSubFormMessageState(string.Format(rltInfo, detail, Const.S_Succ), en_state.en_normal); }
            else
            { RecvSubFormMessageState(string.Format(rltInfo, detail, Const.S_Fail), en_state.en_error); }
        }

        private static void ListViewAddTitle(string ReadItem, ListView lst)
        {
            ListViewItem listViewItem;

            // A header row: ">>" in the marker column and the item name in bold on a light grey
            // background.
            listViewItem = new ListViewItem();
            listViewItem.SubItems.Clear();
            listViewItem.Text = ">>";
            listViewItem.SubItems.Add(ReadItem);
            listViewItem.Font = new Font("Arial", (float)9.75, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            listViewItem.BackColor = Color.LightGray;
            lst.Items.Add(listViewItem);
        }
        private static void ListViewAddDetail(string DetailTitle, string Detail, ListView lst)
        {
            ListViewItem listViewItem;

            // A detail row: blank marker, a title in the second column and the value in the third.
            listViewItem = new ListViewItem();
            listViewItem.SubItems.Clear();
            listViewItem.Text = "  ";
            listViewItem.SubItems.Add(DetailTitle);
            listViewItem.SubItems.Add(Detail);
            lst.Items.Add(listViewItem);
        }

        /// <param name="readitem"></param>
        /// <returns></returns>
        bool Read(Forms.ClassTemplate.Struct_ReadItemInfo readitem)
        {
            try
            {
                // rlt starts true and only a failed step clears it, so a type missing from the
                // switch, or a stop before any work, returns true.
                bool rlt = true;
                bool rlt2 = true;
                LoadProfileExtend loadprofileEx = null;
                // The type is lower-cased, so matching ignores case in the XML.
                switch (readitem.sType.ToLower())
                {
                    case "commonlist":
                    case "commonlistform":
                        if (bStop)
                        {
                            break;
                        }
                        CommonListClass commonListClass = readitem.commonListClass;

                        if (commonListClass != null)
                        {
                            foreach (SmartSet.Forms.Read.DataItem item in commonListClass.dataItemList)
                            {
                                if (bStop)
                                {
                                    break;
                                }
                                // The false flag asks for the value without unit; ResultNoUnit is
                                // then shown, while the with-unit branch passes true and shows
                                // Result.
                                rlt2 = item.Read(dlmsOper, false);

                                ShowReadResultInfo(rlt2, readitem.sName, "");
                                rlt &= rlt2;

                                string resultNoUnit = item.ResultNoUnit;
                                // Values from these OBIS codes are rewritten by
                                // Global.LayOutParseError, and 0.0.97.97.1.255 by
                                // Global.LayoutParasRunning; if the rewrite throws, the exception
                                // message is shown as the value.
                                if (item.OBIS == "0.0.97.98.10.255" || item.OBIS == "0.0.97.98.0.255" || item.OBIS == "0.0.97.97.0.255")
                                {
                                    try
                                    {
                                        resultNoUnit = Global.LayOutParseError(item.ResultNoUnit);
                                    }
                                    catch (SystemException ex)
                                    {
                                        resultNoUnit = ex.Message;
                                    }
                                }
                                else if (item.OBIS == "0.0.97.97.1.255")
                                {
                                    try
                                    {
                                        resultNoUnit = Global.LayoutParasRunning(item.ResultNoUnit);
                                    }
                                    catch (SystemException ex)
                                    {
                                        resultNoUnit = ex.Message;
                                    }
                                }

                                ListViewAddDetail(item.Name + "(" + item.OBIS + ")", resultNoUnit, lvReadMeter);
                            }
                        }
                        else
                        {
                            RecvSubFormMessageState("Initialized Error.(Read Item Name:" + readitem.sName + ",Type:" + readitem.sType + ")", en_state.en_error);
                        }
                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        break;
                    case "readcommonlistwithunit":
                    case "readcommonlistwithunitform":
                    case "readcommonlistwithunitexform":
                        if (bStop)
                        {
                            break;
                        }
                        CommonListClass commonListClassWithUnit = readitem.commonListClass;

                        if (commonListClassWithUnit != null)
                        {
                            foreach (SmartSet.Forms.Read.DataItem item in commonListClassWithUnit.dataItemList)
                            {
                                if (bStop)
                                {
                                    break;
                                }
                                rlt2 = item.Read(dlmsOper, true);
                                rlt &= rlt2;
                                ShowReadResultInfo(rlt2, readitem.sName, "");
                                ListViewAddDetail(item.Name + "(" + item.OBIS + ")", item.Result, lvReadMeter);
                            }
                        }
                        else
                        {
                            RecvSubFormMessageState("Initialized Error.(Read Item Name:" + readitem.sName + ",Type:" + readitem.sType + ")", en_state.en_error);
                        }
                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        break;
                    case "extendedregisterlistform":

                        if (bStop)
                        {
                            break;
                        }
                        // Each row shows the value, unit, status and capture time of the register,
                        // with the OBIS converted from hex to dotted form.
                        foreach (ExtendedRegisterClass item in readitem.extendedRegisterListClass.extendedRegisterList)
                        {
                            if (bStop)
                            {
                                break;
                            }
                            // Each register's result is combined into rlt, so any failed register
                            // fails the item.
                            rlt2 = item.Read(dlmsOper);
                            rlt &= rlt2;

                            ShowReadResultInfo(rlt2, readitem.sName, "");
                            ListViewAddDetail(item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")", "Value:" + item.Value.ToString() + ";  Unit:" + item.Unit + "; Status:" + item.Status + "; CaptureTime:" + Global.CustomDateTimeToDateTimeFormatString(item.CaptureTime), lvReadMeter);
                        }
                        break;
                    case "loadprofileextend":
                    case "loadprofilewithdescription":
                    case "readloadprofilewithoutresetform":
                    case "readloadprofilewithdescription":
                    case "readloadprofile":
                    case "loadprofilewithdescriptionnoresetnocapture":
                    case "loadprofilewithdescriptionnoresetshowcapture":
                    case "loadprofilewithdescriptionshowresetnocapture":
                    case "loadprofilewithdescriptioncombox":
                    case "readloadprofilewithdescriptionnoresetnocapture":
                    case "readloadprofilewithdescriptionnoresetshowcapture":
                    case "readloadprofilewithdescriptionshowresetnocapture":
                    case "readloadprofilewithdescriptionwithoutreset":
                        if (bStop)
                        {
                            break;
                        }
                        loadprofileEx = readitem.LoadProfileEx;

                        if (loadprofileEx != null)
                        {
                            if (bStop)
                            {
                                break;
                            }
                            // rlt is reassigned by each step, so the returned value follows
                            // ReadTotalEntry and the profile read; the capture-object result is
                            // only shown in the status line.
                            rlt = loadprofileEx.FillCaptureObject(dlmsOper, false);
                            ShowReadResultInfo(rlt, readitem.sName, "ReadCaptureObj");
                            if (bStop)
                            {
                                break;
                            }
                            rlt = Global.ReadTotalEntry(loadprofileEx.LoadProfile, dlmsOper);
                            ShowReadResultInfo(rlt, readitem.sName, "ReadTotalEntry(Count:" + loadprofileEx.TotalEntry.ToString() + ")");

                            if (bStop)
                            {
                                break;
                            }

                            bool blnResult = false;

                            try
                            {
                                #region Get CustomDateTime to Read
                                // One day by default; if yesterday's record for this device and
                                // item shows n failed days, n + 1 days are read so the data missed
                                // on those days is fetched now.
                                int readDaysWhenLoadProfileFailed = 1;
                                if (this.lstMultiReadClass_Previous == null || this.lstMultiReadClass_Previous.Count == 0)
                                {
                                    readDaysWhenLoadProfileFailed = 1;
                                }
                                else
                                {
                                    foreach (MultiReadAndSuccRateClass multiReadClassPrevious in this.lstMultiReadClass_Previous)
                                    {
                                        if (multiReadClassPrevious.info.DeviceNo == this.info.DeviceNo && multiReadClassPrevious.dtReadDay.Date.AddDays(1) == DateTime.Now.Date)
                                        {
                                            foreach (Struct_ReadItemInfo_ResultDetail detail2 in multiReadClassPrevious.lstReadDetail)
                                            {
                                                if (detail2.readItem.sName == readitem.sName)
                                                {
                                                    readDaysWhenLoadProfileFailed = detail2.readDaysWhenLoadProfileFailed + 1;
                                                }
                                            }
                                        }
                                    }
                                }
                                // The range runs from midnight n days ago to today's midnight; at
                                // 02:00 on the 10th with n = 1 it covers the 9th from 00:00 to the
                                // 10th at 00:00.
                                DateTime dtStart = DateTime.Now.AddDays(-1 * readDaysWhenLoadProfileFailed).Date;
                                DateTime dtEnd = DateTime.Now.Date;
                                string logInfo = string.Format("Read {0} buffer (from:{1},to:{2})......", readitem.sName,
                                    dtStart.ToString("yyyy-MM-dd HH:mm:ss")
                                    , dtEnd.ToString("yyyy-MM-dd HH:mm:ss"));
                                RecvSubFormMessageState(logInfo, en_state.en_normal);

                                string startYear = dtStart.Year.ToString();
                                string startMonth = dtStart.Month.ToString();
                                string startDay = dtStart.Day.ToString();
                                string startHour = dtStart.Hour.ToString();
                                string startMinute = dtStart.Minute.ToString();
                                string startSecond = dtStart.Second.ToString();

                                string endYear = dtEnd.Year.ToString();
                                string endMonth = dtEnd.Month.ToString();
                                string endDay = dtEnd.Day.ToString();
                                string endHour = dtEnd.Hour.ToString();
                                string endMinute = dtEnd.Minute.ToString();
                                string endSecond = dtEnd.Second.ToString();

                                CustomDateTime dtCustomStart = new CustomDateTime(startYear, startMonth, startDay, "FF", startHour, startMinute, startSecond);
                                CustomDateTime dtCustomEnd = new CustomDateTime(endYear, endMonth, endDay, "FF", endHour, endMinute, endSecond);
                                // FF for clock status and 8000 for deviation are the DLMS
                                // date-time values for not specified.
                                dtCustomStart.ClockStatus = "FF";
                                dtCustomStart.Deviation = "8000";
                                dtCustomEnd.ClockStatus = "FF";
                                dtCustomEnd.Deviation = "8000";
                                #endregion
                                blnResult = loadprofileEx.GetProfileList(dlmsOper, dtCustomStart, dtCustomEnd, null, 2);
                            }
                            catch (Exception ex)
                            {
                                RecvSubFormMessageState(ex.Message, en_state.en_error);
                            }
                            finally
                            {
                                // The global profile-read flag is cleared even when the read
                                // throws.
                                Global.IsReadProfile = false;
                            }
                            if (!blnResult)//Read failed
                            {
                                rlt = false;
                                ShowReadResultInfo(blnResult, readitem.sName, Const.S_ReadBlockProfileFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
                            }
                            else
                            {
                                if (loadprofileEx.profilelists != null)
                                {
                                    #region Save to local
                                    // Profile rows go to "[yyyyMMdd HH]-DeviceNo-ItemName.csv" or
                                    // .txt; SaveExportResult appends, so a second read in the same
                                    // hour adds to the same file.
                                    string exportFileName2 = string.Format("[{0}]-{1}-{2}.{3}", DateTime.Now.ToString("yyyyMMdd HH"), info.DeviceNo, readitem.sName,
                                        this.ReadResultSaveType == 0 ? "csv" : "txt");
                                    this.path_LoadProfileResultExport = this.SpecReadResultSavePath + @"Export" + @"\" + exportFileName2;
                                    if (loadprofileEx.profilelists.Count > 0)
                                    {
                                        // The header is written before the rows, and both use the
                                        // same column rules so they line up; an empty list writes
                                        // neither.
                                        Export_CaptureDatas_InitColumns(loadprofileEx);
                                        Export_CaptureDatas_FillListView(loadprofileEx.profilelists, loadprofileEx);
                                    }
                                    #endregion
                                    ShowReadResultInfo(blnResult, readitem.sName, " Count:" + loadprofileEx.profilelists.Count);
                                }
                            }
                        }
                        else
                        {
                            RecvSubFormMessageState("Initialized Error.(Read Item Name:" + readitem.sName + ",Type:" + readitem.sType + ")", en_state.en_error);
                        }
                        break;
                    case "demandregisterlistform":

                        if (bStop)
                        {
                            break;
                        }
                        // Each register adds seven detail rows under one title row for the item.
                        ListViewAddTitle(readitem.sName, lvReadMeter);
                        DemandRegisterListClass demandRegisterListClass = readitem.demandRegisterListClass;
                        if (demandRegisterListClass != null)
                        {
                            foreach (DemandRegisterClass item in demandRegisterListClass.demandRegisterList)
                            {
                                if (bStop)
                                {
                                    break;
                                }
                                rlt2 = item.Read(dlmsOper);
                                rlt &= rlt2;
                                ShowReadResultInfo(rlt2, readitem.sName, "");
                                ListViewAddDetail("Current Average Value", item.CurrentAverageValue.ToString() + " " + item.Unit, lvReadMeter);
                                ListViewAddDetail("Last Average Value", item.LastAverageValue.ToString() + " " + item.Unit, lvReadMeter);
                                ListViewAddDetail("Status", item.Status.ToString(), lvReadMeter);
                                ListViewAddDetail("Capture Time", Global.CustomDateTimeToDateTimeFormatString(item.CaptureTime), lvReadMeter);
                                ListViewAddDetail("Start Time Current", Global.CustomDateTimeToDateTimeFormatString(item.StartTimeCurrent), lvReadMeter);
                                ListViewAddDetail("Period(Sec)", item.Period.ToString(), lvReadMeter);
                                ListViewAddDetail("Number Of Periods", item.NumberOfPeriods.ToString(), lvReadMeter);
                            }
                        }
                        lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        break;
                    case "normastatuswordform":
                        {
                            if (bStop)
                            {
                                break;
                            }
                            ListViewAddTitle(readitem.sName, lvReadMeter);
                            NormaStatusWordClass statusWordClass = readitem.normaStatusWordClass;
                            if (statusWordClass != null)
                            {
                                if (bStop)
                                {
                                    break;
                                }
                                // The status-word read decides the item's result; there is no
                                // per-bit success.
                                rlt = ReadStatusWord(statusWordClass);

                                ShowReadResultInfo(rlt, readitem.sName, "ReadStatusWord");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                        }
                        break;
                    default:
                        break;
                }
                return rlt;
            }
            catch (Exception ex)
            {
                SaveReadLog("Read(Struct_ReadItemInfo readitem) Exception: " + ex.ToString());
                return false;
            }
        }

        bool ReadStatusWord(NormaStatusWordClass normaStatusWordClass)
        {
            if (normaStatusWordClass != null)
            {
                if (normaStatusWordClass.ReadStatusWord(dlmsOper))
                {
                    // Each status word adds a row with its name and "Description", then one row
                    // per bit showing True when the bit's character is '1' and False otherwise,
                    // with the bit name.
                    for (int i = 0; i < normaStatusWordClass.lstStatusWordsList.Count; i++)
                    {
                        ListViewAddDetail(" --" + normaStatusWordClass.lstStatusWordsList[i].Name, "Description", lvReadMeter);

                        int stIndex = 0;

                        foreach (StateWordRec subItem in normaStatusWordClass.lstStatusWordsList[i].listStateWordRec)
                        {
                            ListViewAddDetail("bit" + subItem.Bit.ToString() + ": " + (subItem.Value == '1' ? "True" : "False"), subItem.Name, lvReadMeter);

                            stIndex++;
                        }
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }


        #region Save Result
        #region Save Export

        /// <summary>
        /// Save List to file
        /// </summary>
        /// <param name="lstStr"></param>
        public void SaveExportResult(string[] lstStr)
        {
            try
            {
                // Does nothing until Read has set the export path for a load profile.
                if (string.IsNullOrEmpty(this.path_LoadProfileResultExport))
                { return; }
                // The folder is the text before the last backslash and is created when missing;
                // the file is created or appended to.
                string directoryName = this.path_LoadProfileResultExport.Substring(0, this.path_LoadProfileResultExport.LastIndexOf("\\"));
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                FileInfo fileInfo = new FileInfo(this.path_LoadProfileResultExport);
                StreamWriter streamWriter = null;
                if (!fileInfo.Exists)
                {
                    streamWriter = fileInfo.CreateText();
                }
                else
                {
                    streamWriter = fileInfo.AppendText();
                }
                string text = string.Empty;
                // A null array writes a line with a single space. For .csv each field is wrapped
                // in double quotes and joined with commas, so a and b give "a","b"; the final Trim
                // drops the trailing comma.
                if (lstStr == null)
                {
                    text = " ";
                }
                else if (this.path_LoadProfileResultExport.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (string ss in lstStr)
                    {
                        text = text + "\"" + ss + "\",";
                    }
                    text = text.Trim(',');
                }
                else
                {
                    foreach (string ss in lstStr)
                    {
                        // For .txt, fields are joined with four leading spaces each, except those
                        // starting with "==>", which are appended without spaces.
                        if (ss.StartsWith("==>"))
                        {
                            text += ss;
                        }
                        else
                        {
                            text = text + "    " + ss;
                        }
                    }
                }
                streamWriter.WriteLine(text);
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception)
            {
            }

        }

        string[] ListStringToArray(List<string> lst)
        {
            // Returns null for an empty or null list, which SaveExportResult writes as a
            // single-space line.
            if (lst != null && lst.Count > 0)
            {
                string[] strs = new string[lst.Count];

                int i = 0;
                foreach (string str in lst)
                {
                    strs[i++] = str;
                }
                return strs;
            }
            return null;
        }

        /// <param name="list"></param>
        /// <param name="loadprofile"></param>
        protected void Export_CaptureDatas_FillListView(List<List<CapturePoint>> list, LoadProfileExtend loadprofile)
        {
            // The list is column-major: list[j] holds the values of capture object j and
            // list[0].Count is the row count. Each row gets a blank cell, a 1-based row number,
            // then one cell per capture object, plus a description cell when that object has value
            // descriptions; columns beyond CaptureObjects.Count are skipped.
            if (list != null && loadprofile.CaptureObjects != null)
            {
                for (int i = 0; i < list[0].Count; i++)
                {
                    List<string> lstStr = new List<string>();
                    lstStr.Add(" ");
                    lstStr.Add((i + 1).ToString());
                    for (int j = 0; j < list.Count; j++)
                    {
                        string strValue = list[j][i].Value;
                        if (loadprofile.CaptureObjects.Count > j)
                        {
                            try
                            {
                                // When the capture object has a string format, the raw value is
                                // first converted by the matching parser before
                                // Global.LoadProfile_ParseValue formats it.
                                CaptureObjDetail tagCaptureObjDetail = GetCaptureObjDetail(loadprofile.CaptureObjects[j].OBIS, loadprofile.CaptureObjects[j].ClassId.ToString(), loadprofile.CaptureObjects[j].AttributeIndex.ToString(), loadprofile);
                                if (tagCaptureObjDetail != null && tagCaptureObjDetail.strFormat != StrFormat.sf_None)
                                {
                                    IParse iParse = Global.GetParseClass(tagCaptureObjDetail.strFormat);
                                    if (iParse != null)
                                    {
                                        object objTemp = iParse.Encode(strValue);
                                        if (objTemp != null)
                                        {
                                            strValue = objTemp.ToString();
                                        }
                                    }
                                }
                                lstStr.Add(Global.LoadProfile_ParseValue(loadprofile.CaptureObjects[j].OBIS, loadprofile.CaptureObjects[j].ClassId.ToString(), loadprofile.CaptureObjects[j].AttributeIndex.ToString(), strValue, ""));
                                if (tagCaptureObjDetail != null && tagCaptureObjDetail.ValueDescriptions != null && tagCaptureObjDetail.ValueDescriptions.Count > 0)
                                {
                                    lstStr.Add(tagCaptureObjDetail.GetValueDescription(strValue));
                                }
                            }
                            catch (Exception ex)
                            {
                                // A failure puts the raw value with the exception text into that
                                // cell, so the row keeps its column count and the export carries
                                // on.
                                lstStr.Add(strValue + " Exception:" + ex.ToString());
                            }
                        }
                    }
                    SaveExportResult(ListStringToArray(lstStr));
                }
            }
        }

        /// <param name="loadprofile"></param>
        protected void Export_CaptureDatas_InitColumns(LoadProfileExtend loadprofile)
        {
            // Header row: a blank cell, "NO.", one title per capture object, and an extra
            // "Description" column wherever that object has value descriptions, matching the row
            // layout.
            List<string> lstStroutput = new List<string>();
            lstStroutput.Add(" ");
            lstStroutput.Add("NO.");
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                for (int i = 0; i < loadprofile.CaptureObjects.Count; i++)
                {
                    string strTitle = "";

                    CaptureObjDetail tagCaptureObjDetail = GetCaptureObjDetail(loadprofile.CaptureObjects[i].OBIS, loadprofile.CaptureObjects[i].ClassId.ToString(), loadprofile.CaptureObjects[i].AttributeIndex.ToString(), loadprofile);
                    if (tagCaptureObjDetail != null)
                    {
                        strTitle = tagCaptureObjDetail.Description;
                    }

                    // Falls back to a description looked up by OBIS and class when the
                    // capture-object detail gives none; either way the title is prefixed with the
                    // dotted OBIS in parentheses.
                    if (strTitle == "")
                    {
                        strTitle = GetOBISDescription(loadprofile.CaptureObjects[i].OBIS, loadprofile.CaptureObjects[i].ClassId, loadprofile.CaptureObjects[i].AttributeIndex);
                    }

                    strTitle = "(" + SmartSet.Common.Common.Hex2OBISCode(loadprofile.CaptureObjects[i].OBIS) + ")" + strTitle;

                    lstStroutput.Add(strTitle);

                    if (tagCaptureObjDetail != null && tagCaptureObjDetail.ValueDescriptions != null && tagCaptureObjDetail.ValueDescriptions.Count > 0)
                    {
                        lstStroutput.Add("Description");
                    }
                }
            }
            SaveExportResult(ListStringToArray(lstStroutput));
        }
        #endregion

        /// <param name="obis"></param>
        /// <param name="classId"></param>
        /// <param name="attrIndex"></param>
        /// <returns></returns>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            // Class 115 descriptions also depend on the attribute index; all other classes are
            // looked up by OBIS and class id only.
            if (classId == 115)
            {
                return Global.GetDescriptionByIdAndAttr(obis, classId, attrIndex);
            }
            return Global.GetDescription(obis, (ushort)classId);
        }

        private CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId, LoadProfileExtend loadprofile)
        {
            if (loadprofile != null && loadprofile.CaptureObjDetails != null)
            {
                // Returns the first detail whose class id, OBIS and attribute id strings all
                // compare equal, or null when none match or the list is missing.
                foreach (CaptureObjDetail captureObjDetail in loadprofile.CaptureObjDetails)
                {
                    if (captureObjDetail.ClassId.CompareTo(classId) == 0
                        && captureObjDetail.Obis.CompareTo(obis) == 0
                        && captureObjDetail.AttributeId.CompareTo(attrId) == 0)
                    {
                        return captureObjDetail;
                    }
                }
            }
            return null;
        }
        #endregion


        void PopulateMacAddrToBLLLayer(SmartSet.Forms.Configure.DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                // Sets the client type from the logged-in user's level and the public address for
                // the device type.
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }
        private ConnectResult Connect(SmartSet.Forms.Configure.DeviceClass device)
        {
            ConnectResult result = ConnectResult.ConnectFailed;

            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    // An IP with neither ':' nor '.' is taken as a serial port number; text that
                    // is not numeric is ignored and the port stays as configured.
                    if (this.info.IP.IndexOf(":") < 0 && this.info.IP.IndexOf(".") < 0)
                    {
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(this.info.IP);
                        }
                        catch
                        {
                        }
                    }
                    if (bStop)
                    {
                        return Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }
                    // Client type, address and keys are refreshed before every connect, so changes
                    // made by ConnectMeter after a failure take effect.
                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    DeviceConnect(device);

                    // Re-checked after the connect call because bStop may have been set, or
                    // Release may have cleared the fields, during the connect.
                    if (bStop || device == null || dlmsOper == null)
                    {
                        return Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }

                    // The outcome is copied to Global._connected as well as returned.
                    result = Global._connected = device.connected;
                    if (result == ConnectResult.ConnectOk)
                    {
                        // After a good connect the current key is filled from the device when the
                        // DLMS layer has none.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                    }
                    else
                    {
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception e)
                {
                    RecvSubFormMessageState("Error:" + e.Message, en_state.en_error);
                    return result;
                }
            }

            return result;
        }

        /// <param name="device"></param>
        protected virtual void DeviceConnect(SmartSet.Forms.Configure.DeviceClass device)
        {
            // Virtual, so a subclass can replace the connect step while Connect keeps the
            // surrounding preparation and result handling.
            if (device != null && dlmsOper != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Record read Log
        /// </summary>
        /// <param name="cmd">log text</param>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                // Each entry is prefixed with a millisecond timestamp, and WriteLine after the
                // ";\r\n" suffix leaves a blank line between entries.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                string directoryName = this.path_InfoLog.Substring(0, this.path_InfoLog.LastIndexOf("\\"));
                // Creates the InfoLog folder on first use; any I/O error is swallowed so logging
                // never interrupts a read.
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                FileInfo fileInfo = new FileInfo(path_InfoLog);
                StreamWriter streamWriter = null;
                if (!fileInfo.Exists)
                {
                    streamWriter = fileInfo.CreateText();
                }
                else
                {
                    streamWriter = fileInfo.AppendText();
                }
                streamWriter.WriteLine(cmd + ";\r\n");
                streamWriter.Flush();
                streamWriter.Close();
            }
            catch (Exception)
            {
            }
        }
    }
}
