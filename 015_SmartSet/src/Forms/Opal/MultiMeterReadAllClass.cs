/*
 * Runs a repeating read session against one meter on a background thread. Each cycle connects when
 * needed, then walks a tree of nodes whose tags hold object definitions, reads each one through
 * the DLMS operator and a BatchSettingParamExportClass helper, and appends the results to that
 * cycle's CSV file. Status text and icons go to WinForms controls held in the component struct,
 * and calls from the worker are marshalled to the UI thread. Sent and received PDUs are appended
 * to a PDU log and status messages to an info log, both under a timestamped folder fixed at
 * construction. The loop counts cycles and successes in the info struct until endTime passes or
 * bStop is set, then disconnects and drops the operator.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Melsazo.DLMS;
using System.IO;
using SmartSet.Forms.Configure;
using DAL;
using BLL;
using SmartSet.Forms;
using Utils;
using SmartSet.Forms.Read;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.FID2;
using SmartSet.BatchSetting;
using SmartSet.Forms.DbAcs;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// One instance drives one meter. It owns its own DLMSOperator and worker thread, so several
    /// instances can run side by side, each writing to its own folder and updating its own set of
    /// controls.
    /// </summary>
    public class MultiMeterReadAllClass
    {
        /// <summary>
        /// SetItemImage_Connect uses index 0 for no device, 1 for not connected and 2 for
        /// connected, so the list needs at least three images.
        /// </summary>
        ImageList imageMulti;//connect status

        /// <summary>
        /// When true, the first failed or throwing read ends the tree walk with false, successful
        /// cycles are counted in iReadSucc, and the result box shows a rate. When false,
        /// ReadTreeViewNodes carries on past failures and returns true, iReadSucc is left alone,
        /// and the box shows a Done/Doing counter instead.
        /// </summary>
        public bool bCalcSuccRate = true;
        /// <summary>
        /// This seven-day default is replaced in both constructors by the end time the caller
        /// passes in.
        /// </summary>
        public DateTime endTime = DateTime.Now.AddDays(7);
        /// <summary>
        /// Read by ConnectMeter when the device already reports ConnectOk. True means disconnect
        /// first and then connect again. False means return the current state without a new
        /// connect.
        /// </summary>
        public bool bAutoDisconnectReconnect = true;

        /// <summary>
        /// Carries the device number, IP, port and addresses used to build the device. It also
        /// holds the counters iReadTotal, iReadSucc and iConnected, which this class updates as
        /// cycles run.
        /// </summary>
        public Struct_MeterReadAllInfo info;
        /// <summary>
        /// Supplies the status label sl_text, the connection picture imgConn and the result text
        /// box tx_Rlt that every display method writes to.
        /// </summary>
        public Struct_MeterReadAllComponent com;
        /// <summary>
        /// Polled before the wait, after the wait, before connecting, before each item read and
        /// once a second inside Waiting. Setting it from another thread therefore stops the worker
        /// at the next such check, not in the middle of a read.
        /// </summary>
        public bool bStop;
        /// <summary>
        /// Created per instance and set to null by Release. After Release, any further use of this
        /// object needs a new instance.
        /// </summary>
        public BLL.DLMSOperator dlmsOper;
        public SmartSet.Forms.Configure.DeviceClass deviceClass;
        /// <summary>
        /// Pause between cycles, in seconds. Waiting counts it down one second at a time, so a
        /// value of zero or less means no pause.
        /// </summary>
        public int Interval;
        /// <summary>
        /// Copied to myClass.ProfileTotalEntry at the start of every cycle, so changing it takes
        /// effect from the next cycle.
        /// </summary>
        public int numReadEntry = 100;
        /// <summary>
        /// The same collection is walked on every cycle. Only nodes whose Tag is a NodeClass are
        /// read; others are skipped without writing a row.
        /// </summary>
        public TreeNodeCollection treeNodeCollection;

        /// <summary>
        /// All three sit inside path. The PDU and info logs are fixed for the life of the object.
        /// The export path is rebuilt at the start of each cycle with the current time, so each
        /// cycle gets its own CSV.
        /// </summary>
        string path_PduLog = string.Empty, path_InfoLog = string.Empty, path_ResultExport = string.Empty;
        /// <summary>
        /// Caller's folder with leading and trailing backslashes removed, plus a subfolder named by
        /// the construction time in yyyyMMddHHmmss form.
        /// </summary>
        string path = string.Empty;
        /// <summary>
        /// Performs the per-class reads and writes their rows to its own path_ResultExport.
        /// AutoConnectAndRead sets that path to match this class's path before every cycle, so both
        /// write to the same CSV.
        /// </summary>
        BatchSettingParamExportClass myClass;

        /// <summary>
        /// Optional forward targets. RecvSendData and RecvReceivedData call them only when they are
        /// non-null, after the PDU has already been logged.
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnSendData;
        protected Melsazo.DLMS.CommunicationLog OnReceiveData;

        /// <summary>
        /// Called once for every PDU sent or received, so it fires many times within a single item
        /// read.
        /// </summary>
        public ShowPrgress OnShowProgress;
        public int RecvCount;

        /// <summary>
        /// Builds its own DeviceClass from the info struct. Both addresses, the serial numbers and
        /// the device number are all taken from info, and the device starts as not connected.
        /// </summary>
        public MultiMeterReadAllClass(Struct_MeterReadAllInfo _info, Struct_MeterReadAllComponent _com,
            TreeNodeCollection _treeNodeCollection, int _Interval, DateTime _endTime, ImageList _imageMulti, string _path)
            : base()
        {
            this.treeNodeCollection = _treeNodeCollection;
            this.Interval = _Interval;
            this.endTime = _endTime;
            this.imageMulti = _imageMulti;

            this.bStop = false;
            this.myClass = new BatchSettingParamExportClass();

            this.info = _info;
            this.com = _com;
            this.dlmsOper = new BLL.DLMSOperator();
            // Each PDU the operator sends or receives is routed back here, so logging runs on
            // whichever thread performs the exchange, normally the worker thread.
            this.dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(this.RecvSendData);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(this.RecvReceivedData);
            // The operator receives Global parameters first and then the default keys, before any
            // connect happens.
            Global.PopulateParam(this.dlmsOper);
            PopulateDefaultKeys();

            this.path = _path;
            // Trim removes backslashes at both ends, so a trailing separator given by the caller
            // does not produce a doubled backslash when the timestamp folder is appended.
            this.path = this.path.Trim('\\');
            this.path = this.path + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
            // File names combine the device number and the start time. The time uses hyphens
            // because colons are not allowed in Windows file names.
            this.path_PduLog = this.path + "\\PduLog_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            this.path_InfoLog = this.path + "\\InfoLog_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            this.path_ResultExport = this.path + "\\ReadExport_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";

            this.deviceClass = new Configure.DeviceClass();
            this.deviceClass.DeviceNo = info.DeviceNo;
            // The serial number, the serial kept in the meter and the device number all receive
            // the same value, info.DeviceNo.
            this.deviceClass.serialno = this.deviceClass.SerialInMeter = info.DeviceNo;
            // Address and ipAddr both hold the IP from info, and port is copied on the next line.
            this.deviceClass.Address = this.deviceClass.ipAddr = info.IP;
            this.deviceClass.port = info.Port;
            this.deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            // Starting from ConnectFailed makes the first cycle connect before reading.
            this.deviceClass.connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
            // UpperAddr is stored both as a number in sapId and as text, and LowerAddr only as
            // text.
            this.deviceClass.sapId = info.UpperAddr;
            this.deviceClass.UpperAddr = info.UpperAddr.ToString();
            this.deviceClass.LowerAddr = info.LowerAddr.ToString();
            this.deviceClass.remoteConnType = 7;

            // Sets the first display. The icon shows "not connected" because the device starts as
            // ConnectFailed, and with iReadTotal at zero and bCalcSuccRate true the result box is
            // cleared.
            SetItemImage_ReadResult(true);
        }

        /// <summary>
        /// Same setup as the first constructor, except that the prepared device is used as given
        /// and the initial display update is not made. If that device already reports ConnectOk,
        /// the first cycle reads at once without connecting.
        /// </summary>
        public MultiMeterReadAllClass(Struct_MeterReadAllInfo _info, Struct_MeterReadAllComponent _com,
            TreeNodeCollection _treeNodeCollection, int _Interval, DateTime _endTime, ImageList _imageMulti, string _path, Configure.DeviceClass _deviceClass)
            : base()
        {
            this.treeNodeCollection = _treeNodeCollection;
            this.Interval = _Interval;
            this.endTime = _endTime;
            this.imageMulti = _imageMulti;

            this.bStop = false;
            this.myClass = new BatchSettingParamExportClass();

            this.info = _info;
            this.com = _com;
            this.dlmsOper = new BLL.DLMSOperator();
            this.dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(this.RecvSendData);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(this.RecvReceivedData);
            Global.PopulateParam(this.dlmsOper);
            PopulateDefaultKeys();

            this.path = _path;
            this.path = this.path.Trim('\\');
            this.path = this.path + "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");
            this.path_PduLog = this.path + "\\PduLog_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            this.path_InfoLog = this.path + "\\InfoLog_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            this.path_ResultExport = this.path + "\\ReadExport_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";

            this.deviceClass = _deviceClass;
        }

        #region DLMS Pdu Send And Recv
        /// <summary>
        /// Appends the outgoing PDU text to the PDU log, signals progress and forwards the text.
        /// Any exception from these steps is swallowed, so it never reaches the DLMS call that
        /// raised the callback.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                SavePduLog(cmdData);
                if (OnShowProgress != null) OnShowProgress();
                if (this.OnSendData != null) this.OnSendData(cmdData);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Mirror of RecvSendData for incoming PDUs. Both directions write to the same log in the
        /// order the callbacks arrive.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                SavePduLog(cmdData);
                if (OnShowProgress != null) OnShowProgress();
                if (this.OnReceiveData != null) this.OnReceiveData(cmdData);
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Writes the text to the status label in green, with no check for which thread is calling.
        /// </summary>
        private void ShowRecvSendData(string message)
        {
            try
            {
                com.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                com.sl_text.ForeColor = Color.Green;
                com.sl_text.Text = message;
            }
            catch { }
        }
        /// <summary>
        /// Same as ShowRecvSendData but in red, so received text can be told apart from sent text.
        /// </summary>
        private void ShowRecvReceivedData(string message)
        {
            try
            {
                com.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                com.sl_text.ForeColor = Color.Red;
                com.sl_text.Text = message;
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// Copies key values from Global onto the operator's default key properties, one for each
        /// kind of key. Both constructors call it after Global.PopulateParam.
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

        /// <summary>
        /// Does anything only while deviceClass is set, so a second call does nothing. bStop is
        /// raised first so a running cycle winds down. The meter is disconnected before deviceClass
        /// and dlmsOper are cleared, because Disonnectmeter uses both.
        /// </summary>
        public void Release()
        {
            if (this.deviceClass != null)
            {
                this.bStop = true;
                this.Disonnectmeter();
                this.deviceClass = null;
                this.dlmsOper = null;
            }
        }

        protected void Disonnectmeter()
        {
            // Acts only while connected. The state returns to ConnectFailed only when DisConnected did
            // not throw; after an exception the connected state is left as it was.
            if (this.deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                // The message is shown before the attempt, so the status line reads as
                // disconnecting even if the call then fails.
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    this.deviceClass.connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch (Exception ex) { }

                // Runs whether or not DisConnected threw, so the icon matches whatever connected
                // state remains.
                SetItemImage_Connect();
            }
        }
        /// <summary>
        /// Shows the message and logs it, then pumps the message queue so the text is painted while
        /// a long read is running. Calls from the worker thread are posted to the UI thread, which
        /// repaints by itself.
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
        /// When called off the UI thread, the method posts itself to that thread and returns, so
        /// styling, text and logging all run once, on the UI thread. All three states use Arial 9
        /// regular; only the colour changes: red for errors, blue for warnings and black otherwise.
        /// InvalidOperationException, which BeginInvoke raises when the control has no handle, is
        /// swallowed.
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
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                        com.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                        com.sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        com.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                        com.sl_text.ForeColor = Color.Black;
                        break;
                }

                com.sl_text.Text = message;

                // Logging sits after the label update on the UI thread. A message posted after the
                // control's handle is gone is therefore not written to the info log either.
                SaveReadLog(message);
            }
            catch (System.InvalidOperationException) { }
        }
        /// <summary>
        /// Turns the device state into iConnected: -1 when there is no device, 1 for ConnectOk and
        /// 0 otherwise. It then shows the matching image, marshalling the assignment when called
        /// off the UI thread.
        /// </summary>
        protected void SetItemImage_Connect()
        {
            try
            {
                if (this.deviceClass == null)
                {
                    this.info.iConnected = -1;
                }
                else if (this.deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    this.info.iConnected = 1;
                }
                else
                {
                    this.info.iConnected = 0;
                }

                // The mapping is -1 to image 0, 0 to image 1 and 1 to image 2. After Release,
                // deviceClass is null, so a later call shows image 0.
                Image image = this.info.iConnected == -1 ? this.imageMulti.Images[0] : this.info.iConnected == 0 ? this.imageMulti.Images[1] : this.imageMulti.Images[2];
                if (this.com.imgConn.InvokeRequired)
                {
                    this.com.imgConn.BeginInvoke(new MethodInvoker(() => this.com.imgConn.Image = image));
                }
                else
                {
                    this.com.imgConn.Image = image;
                }
            }
            catch (System.InvalidOperationException) { }
        }
        /// <summary>
        /// Refreshes the connection icon first, then the result box. The text depends only on
        /// bCalcSuccRate and the counters in info; the bSucc argument does not change what is
        /// shown.
        /// </summary>
        protected void SetItemImage_ReadResult(bool bSucc)
        {
            try
            {
                SetItemImage_Connect();
                string text;
                if (this.bCalcSuccRate)
                {
                    // Without this guard the first display would divide 0 by 0. With no cycles
                    // counted yet the box is cleared instead.
                    if (this.info.iReadTotal > 0)
                    {
                        // The ratio is rounded to four decimals before scaling. For example, 7
                        // successes out of 9 gives 7/9 ≈ 0.7778, which times 100 shows as about
                        // 77.78%.
                        string s_SuccRate = (Math.Round((double)this.info.iReadSucc / (double)this.info.iReadTotal, 4) * 100).ToString() + "%";
                        text = string.Format("Total:{0},Succ:{1},SuccRate:{2}", this.info.iReadTotal, this.info.iReadSucc, s_SuccRate);
                    }
                    else
                    {
                        text = "";
                    }
                }
                else
                {
                    // "Doing" is the number of the cycle now in progress. After three counted
                    // cycles the box reads Done:3,Doing:4....
                    text = string.Format("Done:{0},Doing:{1}...", this.info.iReadTotal, this.info.iReadTotal + 1);
                }
                if (this.com.tx_Rlt.InvokeRequired)
                {
                    this.com.tx_Rlt.BeginInvoke(new MethodInvoker(() => this.com.tx_Rlt.Text = text));
                }
                else
                {
                    this.com.tx_Rlt.Text = text;
                }
            }
            catch (System.InvalidOperationException) { }
        }

        Thread thread;
        /// <summary>
        /// Starts a worker only when there is none yet or the previous one has ended. A second
        /// Start while a session runs does nothing. The thread is a background thread, so it does
        /// not keep the process alive when the application exits.
        /// </summary>
        public void Start()
        {
            try
            {
                if (thread == null || thread.ThreadState == ThreadState.Stopped
                    || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(AutoConnectAndRead));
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
        /// Makes one connect attempt, since the loop body runs only for i = 0. A success breaks out
        /// early, and a failure or exception leaves the result as ConnectFailed. A stop request
        /// raised before the attempt returns ConnectFailed without connecting.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            Melsazo.DLMS.ConnectResult connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
            for (int i = 0; i < 1; i++)
            {
                try
                {
                    if (this.deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // An existing connection is closed through deviceClass.DisConnect and then
                        // reopened below, or kept and returned as-is when auto-reconnect is off.
                        if (this.bAutoDisconnectReconnect)
                            this.deviceClass.DisConnect(dlmsOper);
                        else
                            return this.deviceClass.connected;
                    }
                    if (this.bStop)
                    {
                        RecvSubFormMessageState("Stoped!", en_state.en_normal);
                        return Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }

                    connected = Connect(this.deviceClass);
                    if (connected == Melsazo.DLMS.ConnectResult.ConnectOk)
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

            return connected;
        }

        /// <summary>
        /// Counts down one second at a time and shows the remaining seconds. With interval 3 the
        /// label reads (3s), (2s), (1s) over about three seconds. An interval of zero or less
        /// returns at once, and a stop request ends the wait within a second.
        /// </summary>
        private void Waiting(string msg, int interval)
        {
            for (int j = interval; j > 0; j--)
            {
                if (this.bStop)
                    break;
                RecvSubFormMessageState(msg + " (" + j.ToString() + "s)......", en_state.en_normal);
                System.Threading.Thread.Sleep(1 * 1000);
            }
        }
        /// <summary>
        /// One read cycle per pass. After a cycle it starts over, so the loop keeps going
        /// until DateTime.Now reaches endTime or bStop is set. Both are checked on entry, and bStop
        /// is checked again after the wait.
        /// </summary>
        public void AutoConnectAndRead()
        {
        retry:
            if (DateTime.Now < this.endTime)
            {
                if (this.bStop)
                {
                    RecvSubFormMessageState("Stoped!", en_state.en_normal);
                    return;
                }

                // The very first cycle starts without a pause. Because a successful connect does
                // not change iReadTotal, a pass that only connects is followed by an immediate
                // read on the first cycle, but by a full Interval wait once any cycle has been
                // counted.
                if (this.info.iReadTotal > 0)
                {
                    Waiting("Waiting for start read", this.Interval);
                }

                if (this.bStop)
                {
                    RecvSubFormMessageState("Stoped!", en_state.en_normal);
                    return;
                }

                // A new CSV name is taken from the current time at each pass. Two passes within
                // the same second get the same name and append to one file.
                this.path_ResultExport = path + "\\ReadExport_" + this.info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";
                // myClass writes item rows to its own path. Keeping it equal to this class's path
                // puts the "Connected Failed." rows and the item rows in the same cycle file.
                myClass.path_ResultExport = this.path_ResultExport;
                myClass.ProfileTotalEntry = this.numReadEntry;

                // When the meter is not connected, this cycle only tries to connect. A failed
                // attempt is counted in iReadTotal but never in iReadSucc. It writes a "Connected
                // Failed." row to this cycle's CSV. Either way the tree is read on the next
                // pass, not in this one.
                if (this.deviceClass.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    if (ConnectMeter() != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        this.SaveExportResult(new string[] { "Connected Failed." });
                        this.info.iReadTotal++;
                        SetItemImage_ReadResult(false);
                    }
                    goto retry;
                }

                // With bCalcSuccRate true, false means the walk stopped at the first failed or
                // throwing item, so the remaining nodes of that cycle are not read.
                bool result = ReadTreeViewNodes(this.treeNodeCollection);
                this.info.iReadTotal++;
                if (result && bCalcSuccRate)
                {
                    this.info.iReadSucc++;
                }
                SetItemImage_ReadResult(result);

                goto retry;
            }
            else
            {
                // The end time has passed. The stop flag is set, the counters are shown one last
                // time, and Release disconnects the meter and drops the operator, after which the
                // worker thread ends.
                this.bStop = true;
                SetItemImage_ReadResult(false);
                Release();
            }
        }

        /// <summary>
        /// Formats the line as "Read &lt;item&gt;......[Success]" in normal style, or as "[Failed]"
        /// in error style.
        /// </summary>
        private void ShowReadInformation(string ReadItem, bool rlt)
        {
            RecvSubFormMessageState("Read " + ReadItem + "......[" + (rlt == true ? "Success" : "Failed") + "]", rlt == true ? en_state.en_normal : en_state.en_error);
        }
        /// <summary>
        /// Walks one level of the tree and picks the read routine from the type of each node's
        /// NodeClass.baseClass. A null baseClass marks a grouping node and recurses into its
        /// children. A null collection returns true. Breaking out on bStop also returns true, so a
        /// stopped walk is not reported as a failure.
        /// </summary>
        public bool ReadTreeViewNodes(TreeNodeCollection treeNodeCollection)
        {
            if (treeNodeCollection != null)
            {
                string s_Message = string.Empty;
                bool rlt = false;

                foreach (TreeNode tn in treeNodeCollection)
                {
                    if (bStop) break;
                    try
                    {
                        // Nodes without a NodeClass tag are skipped before any row is written, so
                        // they leave no trace in the CSV.
                        if (!(tn.Tag is NodeClass)) continue;
                        // Before each node's results, a null row and then a heading row with the
                        // node text are passed to myClass, which frame that node's block in the
                        // CSV.
                        myClass.SaveExportResult(null);
                        myClass.SaveExportResult(new string[] { "--------" + tn.Text + "--------" });

                        if (((NodeClass)tn.Tag).baseClass == null)
                        {
                            // A failure anywhere below a grouping node comes back as false here
                            // and, with bCalcSuccRate true, ends the walk at every level above it.
                            rlt = ReadTreeViewNodes(tn.Nodes);
                            if (this.bCalcSuccRate && !rlt) return false;
                        }
                        else if (((NodeClass)tn.Tag).baseClass is CommonListClass)
                        {
                            CommonListClass dataItemList = (CommonListClass)((NodeClass)tn.Tag).baseClass;
                            // Every child Tag is cast straight to DataItem. A child with another
                            // tag type throws, and the outer catch reports that exception for the
                            // whole node. Only checked children are read.
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    DataItem dataItem = (DataItem)tnItem.Tag;

                                    if (tnItem.Checked)
                                    {
                                        // Items with ClassID 3 are read with the flag true and
                                        // exported through Result. All other items are read with
                                        // false and exported through ResultNoUnit.
                                        if (dataItem.ClassID == 3)
                                        {
                                            rlt = dataItem.Read(dlmsOper, true);
                                            this.myClass.SaveExportResult(new string[] { this.myClass.GetTreeNodeText_DataItem(dataItem, false), dataItem.Result });
                                            if (this.bCalcSuccRate && !rlt) return false;
                                        }
                                        else
                                        {
                                            rlt = dataItem.Read(dlmsOper, false);
                                            this.myClass.SaveExportResult(new string[] { this.myClass.GetTreeNodeText_DataItem(dataItem, false), dataItem.ResultNoUnit });
                                            if (this.bCalcSuccRate && !rlt) return false;
                                        }

                                        // The status line comes after the early return, so a
                                        // failed item is shown only when bCalcSuccRate is false.
                                        // Successful items are always shown.
                                        ShowReadInformation(tnItem.Text, rlt);
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is DemandRegisterListClass)
                        {
                            DemandRegisterListClass demandData = (DemandRegisterListClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    // Unlike most blocks, demand register children are read
                                    // whether or not they are checked. Each child gets two reads
                                    // in order, period and then number of periods. s_Message is
                                    // cleared before each read so an earlier message is not shown
                                    // again.
                                    DemandRegisterClass dr = (DemandRegisterClass)tnItem.Tag;
                                    s_Message = string.Empty;
                                    rlt = myClass.RefreshTreeNode_DemandRegisterClass_Period(dlmsOper, tnItem, dr, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                                    if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tnItem.Text + " " + s_Message, rlt);

                                    if (this.bCalcSuccRate && !rlt) return false;
                                    if (bStop) break;

                                    s_Message = string.Empty;
                                    rlt = myClass.RefreshTreeNode_DemandRegisterClass_NumberOfPeriods(dlmsOper, tnItem, dr, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                                    if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tnItem.Text + " " + s_Message, rlt);
                                    if (this.bCalcSuccRate && !rlt) return false;
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is TimeClock)
                        {
                            // This block and the similar ones below follow one pattern. Each
                            // checked child is refreshed through the matching myClass method in
                            // export-only mode, the status shows "parent - child", and a failure
                            // ends the walk when bCalcSuccRate is true.
                            TimeClock tc = (TimeClock)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_TimeClock(dlmsOper, tnItem, tc, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is LoadProfileExtend)
                        {
                            LoadProfileExtend lp = (LoadProfileExtend)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_LoadProfileExtend(dlmsOper, tnItem, lp, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is NormaStatusWordClass)
                        {
                            // Here the node itself is read rather than its children. An unchecked
                            // node is skipped with continue, while a stop request breaks out of
                            // the whole loop at this level.
                            if (bStop) break;
                            if (!tn.Checked) continue;

                            NormaStatusWordClass statusWord = (NormaStatusWordClass)((NodeClass)tn.Tag).baseClass;
                            if (statusWord != null)
                            {
                                if (bStop) break;

                                rlt = myClass.ReadStatusWord(dlmsOper, statusWord);
                                ShowReadInformation(tn.Text, rlt);
                                if (this.bCalcSuccRate && !rlt) return false;
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is SmartSet.Forms.ClassTemplate.RegisterActivationClass)
                        {
                            if (bStop) break;
                            if (!tn.Checked) continue;
                            // Three reads run in a fixed order: register assignment, mask list,
                            // then active mask. Each result is exported only when its read
                            // succeeded, and with bCalcSuccRate true a failure skips the later
                            // reads.
                            SmartSet.Forms.ClassTemplate.RegisterActivationClass raClass = (SmartSet.Forms.ClassTemplate.RegisterActivationClass)((NodeClass)tn.Tag).baseClass;
                            if (raClass != null)
                            {
                                if (bStop) break;
                                //----RegisterAssignment----    
                                rlt = myClass.ReadRegisterAssignment(dlmsOper, raClass);
                                ShowReadInformation(tn.Text + " ReadRegisterAssignment", rlt);
                                if (rlt) myClass.Export_RegisterActivationClass_RegisterAssignment(raClass);
                                if (this.bCalcSuccRate && !rlt) return false;

                                if (bStop) break;
                                //----MaskList----
                                rlt = myClass.ReadMaskList(dlmsOper, raClass);
                                ShowReadInformation(tn.Text + " ReadMaskList", rlt);
                                if (rlt) myClass.Export_RegisterActivationClass_MaskList(raClass);
                                if (this.bCalcSuccRate && !rlt) return false;

                                if (bStop) break;
                                //----ActiveMask----    
                                rlt = myClass.ReadActiveMask(dlmsOper, raClass);
                                ShowReadInformation(tn.Text + " ReadActiveMask", rlt);
                                if (rlt) myClass.Export_RegisterActivationClass_ActiveMask(raClass);

                                if (this.bCalcSuccRate && !rlt) return false;
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is ActiveCalendar)
                        {
                            ActiveCalendar ac = (ActiveCalendar)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_ActiveCalendar(dlmsOper, tnItem, ac, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is SingleActionSchedule)
                        {
                            SingleActionSchedule sas = (SingleActionSchedule)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_SingleActionSchedule(dlmsOper, tnItem, sas, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is DisconnectClass)
                        {
                            DisconnectClass dc = (DisconnectClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    // A child whose text contains "Method(Connect|Disconnect)" is
                                    // skipped even when checked, so that entry is never passed to
                                    // RefreshTreeNode_DisconnectClass.
                                    if (tnItem.Checked && !tnItem.Text.Contains("Method(Connect|Disconnect)"))
                                    {
                                        rlt = myClass.RefreshTreeNode_DisconnectClass(dlmsOper, tnItem, dc, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is LimiterClass)
                        {
                            LimiterClass limiter = (LimiterClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_LimiterClass(dlmsOper, tnItem, limiter, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is RegisterMonitorClass)
                        {
                            RegisterMonitorClass regMon = (RegisterMonitorClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_RegisterMonitorClass(dlmsOper, tnItem, regMon, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is IecHdlcSetupClass)
                        {
                            IecHdlcSetupClass classobj = (IecHdlcSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_IecHdlcSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is IECLocalPortSetupClass)
                        {
                            IECLocalPortSetupClass classobj = (IECLocalPortSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_IECLocalPortSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is UnbalanceLoadDetectionClass)
                        {
                            UnbalanceLoadDetectionClass classobj = (UnbalanceLoadDetectionClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_UnbalanceLoadDetectionClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is LocalAuthProtClass)
                        {
                            LocalAuthProtClass classobj = (LocalAuthProtClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_LocalAuthProtClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is GprsKeepAliveTimeClass)
                        {
                            GprsKeepAliveTimeClass classobj = (GprsKeepAliveTimeClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_GprsKeepAliveTimeClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is GPRSModernSetupClass)
                        {
                            GPRSModernSetupClass classobj = (GPRSModernSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_GPRSModernSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is PPPSetupClass)
                        {
                            PPPSetupClass classobj = (PPPSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_PPPSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is IPv4SetupClass)
                        {
                            IPv4SetupClass classobj = (IPv4SetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_IPv4SetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is IPv6SetupClass)
                        {
                            IPv6SetupClass classobj = (IPv6SetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_IPv6SetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is TcpUdpSetupClass)
                        {
                            TcpUdpSetupClass classobj = (TcpUdpSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_TcpUdpSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is AutoAnswerClass)
                        {
                            AutoAnswerClass classobj = (AutoAnswerClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_AutoAnswerClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is AutoConnectClass)
                        {
                            AutoConnectClass classobj = (AutoConnectClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_AutoConnectClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is PushSetupClass)
                        {
                            PushSetupClass classobj = (PushSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_PushSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport, false);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is SecuritySetupClass)
                        {
                            SecuritySetupClass classobj = (SecuritySetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_SecuritySetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is ModemConfiguratioClass)
                        {
                            ModemConfiguratioClass classobj = (ModemConfiguratioClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_ModemConfiguratioClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is MBusClientSetupClass)
                        {
                            MBusClientSetupClass classobj = (MBusClientSetupClass)((NodeClass)tn.Tag).baseClass;
                            if (tn.Nodes != null && tn.Nodes.Count > 0)
                            {
                                foreach (TreeNode tnItem in tn.Nodes)
                                {
                                    if (bStop) break;
                                    if (tnItem.Checked)
                                    {
                                        rlt = myClass.RefreshTreeNode_MBusClientSetupClass(dlmsOper, tnItem, classobj, Enum_ReadType.ReadType_onlyExport);
                                        ShowReadInformation(tn.Text + " - " + tnItem.Text, rlt);
                                        if (this.bCalcSuccRate && !rlt) return false;
                                    }
                                }
                            }
                        }
                        else if (((NodeClass)tn.Tag).baseClass is Holiday)
                        {
                            if (bStop) break;
                            s_Message = string.Empty;
                            // For holidays, script tables, extended status words and event log
                            // filters, the node and its NodeClass tag go to myClass, which handles
                            // the children itself. The checked state is not tested here, and a
                            // status line appears only when the method filled s_Message.
                            rlt = myClass.RefreshTreeNode_Holiday(dlmsOper, tn, (NodeClass)tn.Tag, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                            if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tn.Text + " " + s_Message, rlt);
                            if (this.bCalcSuccRate && !rlt) return false;
                        }
                        else if (((NodeClass)tn.Tag).baseClass is SmartSet.Forms.Commands.ScriptTableClass)
                        {
                            if (bStop) break;
                            s_Message = string.Empty;
                            rlt = myClass.RefreshTreeNode_ScriptTableClass(dlmsOper, tn, (NodeClass)tn.Tag, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                            if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tn.Text + " " + s_Message, rlt);
                            if (this.bCalcSuccRate && !rlt) return false;
                        }
                        else if (((NodeClass)tn.Tag).baseClass is StatusWordsClassEx)
                        {
                            if (bStop) break;
                            s_Message = string.Empty;
                            rlt = myClass.RefreshTreeNode_StatusWordsClassEx(dlmsOper, tn, (NodeClass)tn.Tag, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                            if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tn.Text + " " + s_Message, rlt);
                            if (this.bCalcSuccRate && !rlt) return false;
                        }
                        else if (((NodeClass)tn.Tag).baseClass is EventLogFilterDetailClass)
                        {
                            if (bStop) break;
                            s_Message = string.Empty;
                            rlt = myClass.RefreshTreeNode_EventLogFilterDetailClass(dlmsOper, tn, (NodeClass)tn.Tag, ref s_Message, Enum_ReadType.ReadType_onlyExport);
                            if (!string.IsNullOrEmpty(s_Message)) ShowReadInformation(tn.Text + " " + s_Message, rlt);
                            if (this.bCalcSuccRate && !rlt) return false;
                        }
                        else
                        {
                            // An unrecognised base type writes a "Not Implementation" row and is
                            // counted as neither a success nor a failure, so the walk's result
                            // does not change.
                            myClass.SaveExportResult(new string[] { "Not Implementation" });
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception inside one node, such as a failed cast of a child Tag, is
                        // reported against that node's text. With bCalcSuccRate false the walk
                        // moves on to the next sibling.
                        ShowReadInformation("Read " + tn.Text + " failed:" + ex.Message, false);
                        if (this.bCalcSuccRate) return false;
                    }
                }
            }
            // Reached when every node has been processed, after a stop request broke a loop, or
            // when a failure occurred with bCalcSuccRate false.
            return true;
        }

        /// <summary>
        /// Sets the operator's client type from the logged-in user's level and its public address
        /// from the device type. It does nothing if either the operator or the device is null.
        /// </summary>
        private void PopulateMacAddrToBLLLayer(Configure.DeviceClass device)
        {
            if ((this.dlmsOper != null) && (device != null))
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// Stores a key for the mechanism name given. The low-level name stores an LLS key. The
        /// high-level name stores the key as an upgrade key when UserLevel is 3 and as an HLS key
        /// otherwise. Any other name stores nothing. The device is cast to MeterClass, so another
        /// device type throws.
        /// </summary>
        protected virtual void SaveMeterKeyToDb(Configure.DeviceClass device, string MechName, string acskey)
        {
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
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
        /// Returns ConnectFailed for a null device or when an exception occurs. The global _connected
        /// flag is also updated with each result.
        /// </summary>
        private Melsazo.DLMS.ConnectResult Connect(Configure.DeviceClass device)
        {
            Melsazo.DLMS.ConnectResult connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);
               
                try
                {
                    // Client type, public address and meter keys are placed on dlmsOper before
                    // DeviceConnect, which is given that same operator.
                    PopulateMacAddrToBLLLayer(device);
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

                    DeviceConnect(device);
                    // The outcome is read from device.connected after the call, not from a return
                    // value, and is stored both locally and in Global._connected.
                    connected = Global._connected = device.connected;

                    if (connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // A key already present on the operator is kept, and only an empty one is
                        // filled from the key stored for this meter.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }
                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);
                        // Extra reads after connecting apply only to these meter types. The
                        // calendar is read only for Mt_DiB, and the meter type only on a local
                        // connection to a meter.
                        if (Global.metertype == EN_MeterType.Mt_DiB ||
                            Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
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
                    RecvSubFormMessageState("Error:" + ex.Message ,en_state.en_error);
                    // connected already holds DeviceConnect's result at this point. An exception
                    // raised later, for example by ReadMeterCalendar, therefore returns ConnectOk
                    // from here.
                    return connected;
                }
            }
            return connected;
        }
        /// <summary>
        /// Connects the device over Global.commType through the shared operator, and ignores a null
        /// device.
        /// </summary>
        protected virtual void DeviceConnect(Configure.DeviceClass device)
        {
            if (device != null)
            {
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Prefixes each message with a millisecond timestamp and then creates or appends to the
        /// info log. The extra "\r\n" after WriteLine leaves a blank line after each entry. Any I/O
        /// error is swallowed, so a logging failure never interrupts the read.
        /// </summary>
        protected void SaveReadLog(string cmd)
        {
            try
            {
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;

                // The folder is everything before the last backslash. The log path is always built
                // with one, so LastIndexOf finds a position.
                string path = this.path_InfoLog.Substring(0, this.path_InfoLog.LastIndexOf("\\"));
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                FileInfo fi = new FileInfo(path_InfoLog);
                StreamWriter writer = null;

                if (!fi.Exists)
                {
                    writer = fi.CreateText();
                }
                else
                {
                    writer = fi.AppendText();
                }

                writer.WriteLine(cmd + "\r\n");
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Same create-or-append steps as SaveReadLog, but with no timestamp and no blank line:
        /// each PDU text becomes exactly one line of the PDU log.
        /// </summary>
        protected void SavePduLog(string cmd)
        {
            try
            {
                string path = this.path_PduLog.Substring(0, this.path_PduLog.LastIndexOf("\\"));
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                FileInfo fi = new FileInfo(path_PduLog);
                StreamWriter writer = null;

                if (!fi.Exists)
                {
                    writer = fi.CreateText();
                }
                else
                {
                    writer = fi.AppendText();
                }

                writer.WriteLine(cmd);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Appends one CSV row to the current cycle's export file. Each value is wrapped in double
        /// quotes and followed by a comma, then the commas at the ends are trimmed. A null array
        /// writes a line holding a single space, which SaveExportResult callers use as a spacer
        /// row.
        /// </summary>
        protected void SaveExportResult(string[] lstStr)
        {
            try
            {
                string path = this.path_ResultExport.Substring(0, this.path_ResultExport.LastIndexOf("\\"));
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                FileInfo fi = new FileInfo(path_ResultExport);
                StreamWriter writer = null;

                if (!fi.Exists)
                {
                    writer = fi.CreateText();
                }
                else
                {
                    writer = fi.AppendText();
                }

                string s_Cmd = string.Empty;
                if (lstStr == null)
                {
                    s_Cmd = " ";
                }
                else
                {
                    foreach (string s in lstStr)
                    {
                        s_Cmd += "\"" + s + "\",";
                    }

                    // The row always begins with a quote, so Trim only removes the final comma.
                    // For example, {"a", "b"} becomes "a","b", and an empty array leaves an empty
                    // line.
                    s_Cmd = s_Cmd.Trim(',');
                }

                writer.WriteLine(s_Cmd);
                writer.Flush();
                writer.Close();
            }
            catch (Exception ex) { }
        }
    }
}
