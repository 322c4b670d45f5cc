/*
 * Runs an unattended load-profile read of one DLMS meter and reports progress on a set of UI
 * controls passed in through `com`. The constructor builds a `DeviceClass` from `info` and ini
 * settings. `Start` then points the log files at `ReadResultSavePath` and runs
 * `AutoConnectAndRead` on a background thread. That loop connects, reads each entry of `obis_item`
 * through `ReadDataByObis`, and exports each successful table via a hidden `ListView` to CSV or
 * TXT. It retries until every item succeeds, `endTime` passes or `info.bEnd` is set, and then
 * calls `Release`. The caller must set `obis_item`, the read type, the range fields and the save
 * path before calling `Start`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.DbAcs;
using SmartSet.Common;
using BLL;
using SmartSet.Forms.ConcentratorTest;
using DAL;
using LogManager = BLL.LogManager;
using System.IO;
using OBISCodeControlLib;

namespace SmartSet.Forms.Opal
{
    public class MultiMeterReadPerTimeRangeClass
    {
        #region Field
        /// <summary>
        /// Filled by `GetDefaultPort` from the config ini; it stays "4059" when the key is missing
        /// or the read throws.
        /// </summary>
        protected string DefaultPort = "4059";
        protected LogManager _log;
        private ImageList imageMulti;
        /// <summary>
        /// Shared with the UI. `bEnd` is the stop flag polled by every loop here, and the
        /// `ReadTime_*`, `ReadResult` and `ResultMessage` fields carry the outcome back.
        /// </summary>
        public Struct_MeterReadPerTimeRangeInfo info;
        /// <summary>
        /// Holds the controls this object updates: `sl_text` for status text, `imgConn` for
        /// connection state and `imgRlt` for read result.
        /// </summary>
        public Struct_MeterReadComponent com;
        public DLMSOperator dlmsOper = null;
        public SmartSet.Forms.Configure.DeviceClass deviceClass = null;
        /// <summary>
        /// Load-profile objects to read, in order. It must be non-null before `Start`, because
        /// `AutoConnectAndRead` walks it without a null check.
        /// </summary>
        public List<Struct_ObisLoadProfileInfo> obis_item;
        /// <summary>
        /// Deadline for the whole run, overwritten by the constructor. Connect attempts stop 2
        /// seconds before it and re-reads need at least 5 seconds left.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);

        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;
        public ShowPrgress OnShowProgress;
        /// <summary>
        /// Date window used when `iReadType` is 0 or 1.
        /// </summary>
        public CustomDateTime dtReadLoadProfileFrom;
        public CustomDateTime dtReadLoadProfileTo;
        /// <summary>
        /// `entryFrom` is the count of newest entries read for types 2 and 4. `entryTo` caps the
        /// last entry for types 3 and 4.
        /// </summary>
        public uint entryFrom;
        public uint entryTo;
        /// <summary>
        /// 0 or 1 reads by date range. 2, 3 and 4 read by entry range after fetching the total
        /// entry count. Any other value reads with the default entry descriptor.
        /// </summary>
        public int iReadType;
        public string ReadResultSavePath = "";
        /// <summary>
        /// Only 0 gives ".csv"; any other value gives ".txt".
        /// </summary>
        public int ReadResultSaveType;//0:csv  1:txt
        /// <summary>
        /// Never shown on a form; it is a table buffer that `InitColumns` and `FillListView` fill
        /// and `ShowLoadProfile` exports.
        /// </summary>
        private ListView lv_loadprofile = new ListView();
        /// <summary>
        /// Status-message log used until `Start` replaces it with an InfoLog path under
        /// `ReadResultSavePath`.
        /// </summary>
        private string path = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\ReadTestLog\\" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ".log";
        public int RecvCount = 0;

        private System.Threading.Thread thread;
        /// <summary>
        /// Per-item timestamps; their difference becomes `info.ReadTime_UsedTotal`.
        /// </summary>
        private DateTime dtReadStart = DateTime.Now;
        private DateTime dtReadEnd = DateTime.Now;
        #endregion
        #region Construction
        public MultiMeterReadPerTimeRangeClass(Struct_MeterReadPerTimeRangeInfo _info, Struct_MeterReadComponent _com, DateTime _endTime, ImageList _imageMulti)
        {
            // Each step after this depends on the one before it. The DLMS operator must exist
            // before its callbacks, keys and parameters are set, and `deviceClass` must exist
            // before `GetParameter_DeviceClass` writes into it.
            GetDefaultPort();
            endTime = _endTime;
            this.imageMulti = _imageMulti;
            this.info = _info;
            this.com = _com;
            dlmsOper = new DLMSOperator();
            // Routes every frame the DLMS layer sends or receives into the PDU log and the
            // progress callback.
            dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(this.RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(this.RecvReceivedData);
            
            
            Global.PopulateParam(dlmsOper);
            Global.MainForm_PopulateMeterKeys(info.DeviceNo, dlmsOper, true);
            
            deviceClass = new SmartSet.Forms.Configure.DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            // The device number serves as both serial numbers, and `info.IP` serves as both
            // addresses. For a serial link, `Connect` reads `info.IP` as a COM port number.
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;

            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = ConnectResult.NotConnected;
            deviceClass.remoteConnType = 7;

            GetParameter_DeviceClass();

            // `ReadTime_Start` is normally still empty here, so this shows image 3, the "not yet
            // read" state.
            SetItemImage_ReadResult(false);
        }
        #endregion
        #region Get Parameters
        private void GetDefaultPort()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Any exception is swallowed, so a bad ini leaves the field at its default.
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
                // Defaults are SapId 1, UpperAddr 1 and LowerAddr 17. If a read throws partway
                // through, the fields already assigned keep their new values and the rest keep
                // what they had.
                deviceClass.sapId = deviceClass.SapId = ini.ReadInteger(Global.AutoGetIpParam_Section, "SapId", 1);
                deviceClass.UpperAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "UpperAddr", 1).ToString();
                deviceClass.LowerAddr = ini.ReadInteger(Global.AutoGetIpParam_Section, "LowerAddr", 17).ToString();
            }
            catch (Exception) { }
            finally
            {
                ini = null;
            }
        }
        #endregion
        #region Data Conmmuncate Log
        /// <summary>
        /// Called by the DLMS layer for each outgoing frame. `_log` is null until `Start`, so
        /// frames sent before then are not written. Every exception is swallowed so logging or UI
        /// trouble cannot interrupt the exchange.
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
        /// Same as `RecvSendData`, for incoming frames.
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
        #endregion
        #region Release
        /// <summary>
        /// Only the first call does anything, because `deviceClass` is nulled at the end. `bEnd` is
        /// set first so the worker's loops stop, and `Disonnectmeter` runs before the nulling
        /// because it needs both `deviceClass` and `dlmsOper`.
        /// </summary>
        public void Release()
        {
            if (deviceClass != null)
            {
                info.bEnd = true;
                Disonnectmeter();
                deviceClass = null;
                dlmsOper = null;
                lv_loadprofile = null;
                obis_item = null;
            }
        }
        #endregion
        #region Connect meter and set column status
        protected void Disonnectmeter()
        {
            // Disconnects only a meter that is marked ConnectOk. A NotConnected device is left alone.
            if (deviceClass.connected == ConnectResult.ConnectOk)
            {
                // The status text goes out before the disconnect so the user sees the step even if
                // the call blocks or throws.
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
                catch (Exception)
                {
                }
                // Runs even when the disconnect threw, so the icon reflects whatever `connected`
                // holds at that point.
                SetItemImage_Connect();
            }
        }
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            // Pumps the message queue so the status text repaints while a long read is running.
            // Calls from the worker thread are posted to the UI thread, which repaints by itself.
            if (!com.sl_text.InvokeRequired)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// 首次是状态栏的赋值
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        private void ShowStatusMessage(string message, en_state state)
        {
            // Status updates come from both the UI thread and the worker thread.
            try
            {
                if (com.sl_text.InvokeRequired)
                {
                    // The worker only queues a re-call on the UI thread and returns without
                    // waiting. The log write below then runs on the UI thread, so each message is
                    // written once.
                    com.sl_text.BeginInvoke(new MethodInvoker(() => ShowStatusMessage(message, state)));
                    return;
                }
                // Errors show in bold red 10pt, warnings in bold blue 10pt, and anything else in
                // regular green 9pt.
                switch (state)
                {
                    case en_state.en_error:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                        com.sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9f);
                        com.sl_text.ForeColor = Color.Green;
                        break;
                }
                com.sl_text.Text = message;
                // Each status message is also appended to the InfoLog file at `path`.
                SaveReadLog(message);
            }
            catch (System.InvalidOperationException)
            {
                // `InvalidOperationException` arises, for example, when the label's window handle
                // no longer exists after the form is closed; the update is then dropped.
                return;
            }
        }
        protected void SetItemImage_Connect()
        {
            try
            {
                if (deviceClass != null)
                {
                    if (deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        // Mirrors the device state into `info.iConnected` so the UI side can read
                        // it without touching `deviceClass`.
                        info.iConnected = (int)ConnectResult.ConnectOk;
                    }
                    else
                    {
                        info.iConnected = (int)ConnectResult.NotConnected;
                    }
                    // Image 0 is Unknown, image 1 is NotConnected, image 2 is ConnectOk. Because iConnected
                    // is set just above to ConnectOk or NotConnected, image 0 is not chosen here.
                    Image image = (info.iConnected == (int)ConnectResult.Unknown) ? imageMulti.Images[0] :
                                        ((info.iConnected == (int)ConnectResult.NotConnected) ? imageMulti.Images[1] :
                                         imageMulti.Images[2]);
                    if (com.imgConn.InvokeRequired)
                    {
                        // Posted asynchronously when called from the worker thread, like the
                        // status text.
                        com.imgConn.BeginInvoke(new MethodInvoker(() => com.imgConn.Image = image));
                    }
                    else
                    {
                        com.imgConn.Image = image;
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                return;
            }
        }
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                // Success shows image 5. A failure shows image 4 once an item read has started
                // (`ReadTime_Start` set), or image 3 if none has.
                Image image = bSucc ? imageMulti.Images[5] : (string.IsNullOrEmpty(info.ReadTime_Start) ?
                                        imageMulti.Images[3] : imageMulti.Images[4]);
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
            {
                return;
            }
        }
        #endregion
        #region Read
        public void Start()
        {
            // For example, `TimeRange` "08:00-09:00" and device "123" give "[0800-0900]-123.log".
            string strFileName = string.Format("[{0}]-{1}.log", info.TimeRange.Replace(":", ""), info.DeviceNo);
            // `Trim` strips backslashes from both ends of the save path before the subfolders are
            // appended.
            path = ReadResultSavePath.Trim(@"\".ToCharArray()) + "\\ReadLoadProfileResult\\InfoLog\\" + strFileName;
            string localLogPath = ReadResultSavePath.Trim(@"\".ToCharArray()) + "\\ReadLoadProfileResult\\PduLog\\Pdu-" + strFileName;
            // The PDU logger is bound here, so `RecvSendData` and `RecvReceivedData` log only from
            // now on.
            _log = LogManager.GetInstance(localLogPath);

            try
            {
                // A new worker starts only when none is alive. Calling `Start` during a run just
                // repoints the two log paths.
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(AutoConnectAndRead));
                    // A background thread does not keep the process alive after the UI exits.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                RecvSubFormMessageState("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }
        #endregion
        #region Connect
        /// <summary>
        /// Makes up to three attempts per call. Before each one it checks `bEnd` and the deadline,
        /// and it returns the last attempt's result.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult rlt = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                if (info.bEnd)
                {
                    return ConnectResult.NotConnected;
                }
                // Keeps a 2-second margin. With `endTime` 10:00:00 and now 09:59:59, 10:00:01 is
                // later, so `bEnd` is set and the outer loop ends on its next pass.
                if (DateTime.Now.AddSeconds(2) > endTime)
                {
                    info.bEnd = true;
                    return rlt;
                }
                try
                {
                    if (deviceClass != null && deviceClass.connected == ConnectResult.ConnectOk)
                    {
                        // Any open session is closed before reconnecting, so each attempt starts
                        // fresh.
                        deviceClass.DisConnect(dlmsOper);
                    }
                    rlt = Connect(deviceClass);
                    if (rlt == ConnectResult.ConnectOk)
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
            return rlt;
        }
        public void AutoConnectAndRead()
        {
        retry:
            if (DateTime.Now < endTime && info.bEnd == false)
            {
                bool bAllSucc = false;
                if (info.bEnd == true)
                {
                    Release();
                    return;
                }
                if (deviceClass != null && deviceClass.connected != ConnectResult.ConnectOk)
                {
                    ConnectMeter();
                    // Starts over after each connect round. This repeats until the meter is
                    // connected, bEnd is set, or endTime passes.
                    goto retry;
                }

                // bEnd is checked before obis_item, which Release nulls when the UI stops the run
                // while an item is being read.
                for (int i = 0; !info.bEnd && i < obis_item.Count; i++)
                {
                    if (info.bEnd)
                    {
                        break;
                    }
                    Struct_ObisLoadProfileInfo item = obis_item[i];
                    // Clears the capture objects and rows held from an earlier pass, so a retry
                    // does not mix old rows into the new table.
                    item.loadprofile.DefCaptureObjects.Clear();
                    item.loadprofile.profilelists.Clear();
                    RecvSubFormMessageState("Read " + item.description + " ...", en_state.en_normal);
                    // Every item is read; bAllSucc stays true only while each item read so far
                    // succeeded, so one failed item fails the run and, time allowing, brings the
                    // re-read below.
                    bAllSucc = ReadDataByObis(item) && (i == 0 || bAllSucc);
                }
                // The result reflects only the last pass over the items.
                info.ReadResult = bAllSucc;
                SetItemImage_ReadResult(bAllSucc);
                // With more than 5 seconds left, a failed pass resets the timing fields and loops
                // back. If the connection still holds, all items are read again, not just the
                // failed ones.
                if (!bAllSucc && DateTime.Now.AddSeconds(5) < endTime)
                {
                    info.ReadTime_Start = "";
                    info.ReadTime_End = "";
                    info.ReadTime_UsedTotal = 0;
                    goto retry;
                }
                else
                {
                    // `Release` sets `bEnd`, so nothing else runs after this. The controls in
                    // `com` survive `Release`, so the final status still shows.
                    Release();
                    RecvSubFormMessageState(info.TimeRange + " " + (info.ReadResult ? "Success" : "Failed"), info.ReadResult ? en_state.en_normal : en_state.en_error);
                    return;
                }
            }
            else
            {
                // Reached when the deadline has passed or `bEnd` was set before a full read, by
                // the UI, by `ConnectMeter` or by `Release`.
                Release();
                string rlt = "Failed";
                RecvSubFormMessageState(rlt, en_state.en_warning);
                SetItemImage_ReadResult(false);
            }
        }
        /// <summary>
        /// Reads one profile and records its timing in `info`. The return value is true only when
        /// the read call reported success.
        /// </summary>
        private bool ReadDataByObis(Struct_ObisLoadProfileInfo ObisVal)
        {
            try
            {
                if (dlmsOper != null)
                {
                    bool bSucc = true;
                    dtReadStart = DateTime.Now;
                    info.ReadTime_Start = dtReadStart.ToString("yyyy-MM-dd HH:mm:ss");
                    switch (iReadType)
                    {
                        // Types 0 and 1 both issue the same date-range read.
                        case 0:
                            bSucc = ObisVal.loadprofile.GetProfileList(dlmsOper, dtReadLoadProfileFrom, dtReadLoadProfileTo, null, 2);
                            break;
                        case 1:
                            bSucc = ObisVal.loadprofile.GetProfileList(dlmsOper, dtReadLoadProfileFrom, dtReadLoadProfileTo, null, 2);
                            break;
                        default:
                            EntryDescriptor entryDescriptor = new EntryDescriptor();
                            entryDescriptor.From_select_value = "1";
                            entryDescriptor.To_select_value = "0";
                            // The total entry count is fetched first because the entry windows are
                            // measured back from it.
                            if (Global.ReadTotalEntry(ObisVal.loadprofile.LoadProfile, dlmsOper))
                            {
                                RecvSubFormMessageState(ObisVal.obis + "- Read total entry success", en_state.en_normal);
                                if (iReadType == 2)
                                {
                                    // Reads the newest `entryFrom` entries. With `TotalEntry` 100
                                    // and `entryFrom` 10 this gives 91 to 100. If `TotalEntry`
                                    // does not exceed `entryFrom`, reading starts at 1.
                                    entryDescriptor.From_entry = ObisVal.loadprofile.TotalEntry > entryFrom ? (ObisVal.loadprofile.TotalEntry - entryFrom + 1).ToString() : "1";
                                    entryDescriptor.To_entry = ObisVal.loadprofile.TotalEntry.ToString();
                                }
                                else if (iReadType == 3)
                                {
                                    entryDescriptor.From_entry = "1";
                                    // Reads the first `entryTo` entries, capped at the total. With
                                    // `entryTo` 20 and `TotalEntry` 100 this gives 1 to 20; with
                                    // `TotalEntry` 15 it gives 1 to 15.
                                    entryDescriptor.To_entry = ObisVal.loadprofile.TotalEntry >= entryTo ? entryTo.ToString() : ObisVal.loadprofile.TotalEntry.ToString();
                                }
                                else if (iReadType == 4)
                                {
                                    // Combines the start rule of type 2 with the end rule of type
                                    // 3.
                                    entryDescriptor.From_entry = ObisVal.loadprofile.TotalEntry > entryFrom ? (ObisVal.loadprofile.TotalEntry - entryFrom + 1).ToString() : "1";
                                    entryDescriptor.To_entry = ObisVal.loadprofile.TotalEntry >= entryTo ? entryTo.ToString() : ObisVal.loadprofile.TotalEntry.ToString();
                                }
                            }
                            else
                            {
                                // When the total cannot be read, the descriptor falls back to From
                                // 1, To 0.
                                entryDescriptor.From_entry = "1";
                                entryDescriptor.To_entry = "0";
                            }
                            bSucc = ObisVal.loadprofile.GetProfileList(dlmsOper, entryDescriptor);
                            break;
                    }
                    dtReadEnd = DateTime.Now;
                    info.ReadTime_End = dtReadEnd.ToString("yyyy-MM-dd HH:mm:ss");
                    // Elapsed seconds rounded to two decimals, so 3.456 s becomes 3.46.
                    info.ReadTime_UsedTotal = Math.Round((dtReadEnd - dtReadStart).TotalSeconds, 2);
                    string writedesc = "";
                    if (bSucc)
                    {
                        int nCount = 0;
                        if (ObisVal.loadprofile.profilelists != null && ObisVal.loadprofile.profilelists.Count > 0)
                        {
                            // `profilelists` holds one inner list per capture object, indexed by
                            // row. The first column's length is therefore the row count.
                            nCount = ObisVal.loadprofile.profilelists[0].Count;
                        }
                        writedesc = "Read " + ObisVal.description + " Success.(Count:" + nCount.ToString() + ")";
                        RecvSubFormMessageState(writedesc, en_state.en_normal);
                        // Only a successful read is exported. The item's description is passed as
                        // the name used in the file name.
                        ShowLoadProfile(ObisVal.loadprofile, true, deviceClass.DeviceNo, ObisVal.description);//自动读取Load Profile后，保存结果
                        bSucc = true;
                    }
                    else
                    {
                        writedesc = "Read " + ObisVal.description + " Failed:" + dlmsOper.GetClassDLMS.ErrorMessage;
                        RecvSubFormMessageState(writedesc, en_state.en_error);
                        bSucc = false;
                    }
                    // After the loop this holds the message of the last item read.
                    info.ResultMessage = writedesc;
                    return bSucc;
                }
                else return false;
            }
            catch (Exception ex)
            {
                // An exception counts as a failed read. Timing fields set before the throw are
                // left as they were.
                Global.SaveExceptionLog("Read " + ObisVal.description + " Exception:" + ex.ToString());
                return false;
            }
        }
        private void ShowLoadProfile(LoadProfileExtend loadprofile, bool bAutoExport, string MeterNo, string Obis)
        {
            try
            {
                if (null == loadprofile)
                {
                    return;
                }
                // An empty result clears the rows but keeps the previous columns, and nothing is
                // exported.
                if (loadprofile.profilelists.Count > 0)
                {
                    ShowProfileList(loadprofile.profilelists, loadprofile.DefCaptureObjects, loadprofile);
                    if (bAutoExport)
                    {
                        string excelpath = string.Empty;
                        // Adds the separator only when the save path lacks a trailing backslash.
                        if (ReadResultSavePath.EndsWith("\\"))
                        {
                            excelpath = ReadResultSavePath + "ReadLoadProfileResult\\LoadProfileData";
                        }
                        else
                        {
                            excelpath = ReadResultSavePath + "\\ReadLoadProfileResult\\LoadProfileData";
                        }
                        // For example, "08:00-09:00", meter "123" and description "Energy" with
                        // type 0 give "[0800-0900]123-Energy.csv".
                        string excelname = "[" + info.TimeRange.Replace(":", "") + "]" + MeterNo + "-" + Obis + "." + (ReadResultSaveType == 0 ? "csv" : "txt");
                        string remark = string.Empty;
                        if (!Directory.Exists(excelpath))
                        {
                            Directory.CreateDirectory(excelpath);
                        }
                        excelname = excelpath + "\\" + excelname;
                        Forms.Read.ExportExcelClass excel = new Forms.Read.ExportExcelClass(null);
                        // Writes the hidden table just filled by `ShowProfileList`, so the export
                        // always matches this profile.
                        excel.ExportListViewToCSVorTXT(lv_loadprofile, excelname);
                    }
                }
                else
                {
                    lv_loadprofile.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("Export Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Columns are rebuilt before rows because `FillListView` adds subitems in the order
        /// `InitColumns` creates headers, including the extra Description columns.
        /// </summary>
        private void ShowProfileList(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, LoadProfileExtend loadprofile)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                InitColumns(lv_loadprofile, loadprofile);
                FillListView(list, defcapobj, lv_loadprofile, loadprofile);
            }
            else
            {
                lv_loadprofile.Items.Clear();
            }
        }
        protected void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            try
            {
                if (list != null && defcapobj != null)
                {
                    lv_loadprofile.Items.Clear();
                    // The row count comes from the first column. Every other column list is
                    // expected to have at least that many entries; a shorter one throws and is
                    // logged by the catch.
                    for (int iRow = 0; iRow < list[0].Count; iRow++)
                    {
                        ListViewItem lvi = new ListViewItem();
                        // The first cell is a 1-based row number under the "NO." header.
                        lvi.Text = (iRow + 1).ToString("");
                        for (int iRecord = 0; iRecord < list.Count; iRecord++)
                        {
                            string value = list[iRecord][iRow].Value;
                            // Values with no matching capture-object definition are skipped.
                            if (defcapobj.Count > iRecord)
                            {
                                CaptureObjDetail detail = GetCaptureObjDetail(defcapobj[iRecord].OBISCode, defcapobj[iRecord].ClassID, defcapobj[iRecord].AttributeID, loadprofile);
                                if (detail != null && detail.strFormat != StrFormat.sf_None)
                                {
                                    IParse parse = Global.GetParseClass(detail.strFormat);
                                    if (parse != null)
                                    {
                                        // A capture object with a known string format has its raw
                                        // value re-encoded through the matching parser first. If
                                        // no parser exists or it returns null, the raw value is
                                        // kept.
                                        object encobj = parse.Encode(value);
                                        if (encobj != null)
                                        {
                                            value = encobj.ToString();
                                        }
                                    }
                                }
                                // Final display text comes from `Global.LoadProfile_ParseValue`,
                                // keyed by OBIS code, class and attribute.
                                lvi.SubItems.Add(Global.LoadProfile_ParseValue(defcapobj[iRecord].OBISCode, defcapobj[iRecord].ClassID, defcapobj[iRecord].AttributeID, value, ""));
                                if (detail != null && detail.ValueDescriptions != null && detail.ValueDescriptions.Count > 0)
                                {
                                    // Adds the value's description as a second cell, matching the
                                    // extra "Description" header from `InitColumns`.
                                    lvi.SubItems.Add(detail.GetValueDescription(value));
                                }
                            }
                        }
                        lv_loadprofile.Items.Add(lvi);
                    }
                }
                // Columns are sized to their headers, not their contents.
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("DcuMeter_LoadProfileForm-FillListView Exception:" + ex.ToString());
            }
        }
        protected void InitColumns(ListView lv_loadprofile, LoadProfileExtend loadprofile)
        {
            try
            {
                lv_loadprofile.Columns.Clear();
                lv_loadprofile.Columns.Add("NO.", 40);
                if (loadprofile != null && loadprofile.DefCaptureObjects != null)
                {
                    // Columns start at `Global.CapObjIndex`, not at zero.
                    for (int iRecord = Global.CapObjIndex; iRecord < loadprofile.DefCaptureObjects.Count; iRecord++)
                    {
                        DefineCaptureObject obj = loadprofile.DefCaptureObjects[iRecord];
                        string col_name = "";
                        CaptureObjDetail detail = GetCaptureObjDetail(obj.OBISCode, obj.ClassID, obj.AttributeID, loadprofile);
                        if (detail != null)
                        {
                            col_name = detail.Description;
                        }
                        // A blank detail description falls back to the OBIS lookup in
                        // `GetOBISDescription`.
                        if (col_name == "")
                        {
                            // `ClassID` and `AttributeID` are converted here. A value that does
                            // not parse throws, and the remaining columns are not added.
                            col_name = GetOBISDescription(obj.OBISCode, Convert.ToUInt16(obj.ClassID), Convert.ToSByte(obj.AttributeID));
                        }
                        // The header is prefixed with the hex OBIS code formatted by
                        // `Hex2OBISCode`, in parentheses.
                        col_name = "(" + SmartSet.Common.Common.Hex2OBISCode(obj.OBISCode) + ")" + col_name;
                        string unitDescription = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[iRecord].UnitID);
                        // A unit is bracketed and appended only when the lookup returns a
                        // non-empty string.
                        if (unitDescription.CompareTo("") != 0)
                        {
                            unitDescription = Global.Bracketed(unitDescription);
                        }
                        lv_loadprofile.Columns.Add(col_name + unitDescription, 100);
                        if (detail != null && detail.ValueDescriptions != null && detail.ValueDescriptions.Count > 0)
                        {
                            lv_loadprofile.Columns.Add("Description");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("DcuMeter_LoadProfileForm-InitColumns Exception:" + ex.ToString());
            }
        }
        /// <summary>
        /// Class 115 looks up the description by OBIS, class and attribute. Every other class uses
        /// OBIS and class through the DLMS operator. Subclasses may override this.
        /// </summary>
        protected virtual string GetOBISDescription(string obis, ushort classId, sbyte attrIndex)
        {
            if (classId == 115)
            {
                return Global.GetDescriptionByIdAndAttr(obis, classId, attrIndex);
            }
            return Global.GetDescription(dlmsOper,obis, classId);
        }
        /// <summary>
        /// Linear search for the first entry whose class, OBIS and attribute strings all compare
        /// equal. Returns null when none matches or the list is absent.
        /// </summary>
        private CaptureObjDetail GetCaptureObjDetail(string obis, string classId, string attrId, LoadProfileExtend loadprofile)
        {
            if (loadprofile != null && loadprofile.CaptureObjDetails != null)
                foreach (CaptureObjDetail obj in loadprofile.CaptureObjDetails)
                {
                    if (obj.ClassId.CompareTo(classId) == 0 && obj.Obis.CompareTo(obis) == 0 && obj.AttributeId.CompareTo(attrId) == 0)
                    {
                        return obj;
                    }
                }
            return null;
        }
        #endregion
        #region Connect
        private void PopulateMacAddrToBLLLayer(SmartSet.Forms.Configure.DeviceClass device)
        {
            if (dlmsOper != null && device != null)
            {
                // Sets the client type from the logged-in user's level and the public address from
                // the device type, before each connect.
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }
        private ConnectResult Connect(SmartSet.Forms.Configure.DeviceClass device)
        {
            ConnectResult connected = ConnectResult.NotConnected;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
                try
                {
                    // A value with neither ':' nor '.' is taken as a serial port number. If it
                    // does not parse, the port setting is left as it was.
                    if (info.IP.IndexOf(":") < 0 && info.IP.IndexOf(".") < 0)
                    {//serialCOM
                        try
                        {
                            dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = Convert.ToInt32(info.IP);
                        }
                        catch
                        {
                        }
                    }
                    // `bEnd` is checked on both sides of `DeviceConnect`, because `Release` can
                    // run from the UI thread while the connect call blocks.
                    if (info.bEnd)
                    {
                        return ConnectResult.NotConnected;
                    }
                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                    DeviceConnect(device);
                    
                    if (info.bEnd)
                    {
                        return ConnectResult.NotConnected;
                    }
                    // `Release` may have nulled `dlmsOper` during the connect call.
                    if (device == null || dlmsOper == null)
                    {
                        return ConnectResult.NotConnected;
                    }
                    // The result is also copied into the shared `Global._connected`.
                    connected = Global._connected = device.connected;
                    if (connected == ConnectResult.ConnectOk)
                    {
                        // Fills the key in use only when the DLMS layer has none, leaving any key
                        // already chosen.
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
                catch (Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return connected;
                }
            }
            return connected;
        }
        /// <summary>
        /// `device.connect` sets `device.connected`, which `Connect` reads right after this
        /// returns. Subclasses may override it.
        /// </summary>
        protected virtual void DeviceConnect(SmartSet.Forms.Configure.DeviceClass device)
        {
            if (device != null && dlmsOper != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }
        #endregion
        #region Log
        protected void SaveReadLog(string cmd)
        {
            try
            {
                // Prefixes each entry with a millisecond timestamp.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;
                // The parent folder is created on demand, so the InfoLog directory need not exist
                // in advance.
                string dir = path.Substring(0, path.LastIndexOf("\\"));
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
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
                // `WriteLine` adds its own line break after the ";\r\n", so each entry is followed
                // by a blank line.
                sw.WriteLine(cmd + ";\r\n");
                sw.Flush();
                // The file is opened and closed for every message, so entries are on disk even if
                // the program stops mid-run. Every error here is swallowed.
                sw.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
