/*
 * Runs a repeated read test against one meter on a background thread and records the outcome of
 * each cycle. Start launches a worker that loops in AutoConnectAndRead: it connects through
 * DLMSOperator, then reads either one raw XML request or the items of a list of tree nodes through
 * ReadTreeViewNodes. It may then disconnect, reports the result through SetResultInfo and waits
 * Interval seconds. Every sent and received PDU goes to a PDU log, status text to an info log, and
 * read values to a CSV export written by BatchSettingParamExportClass. bStop is shared by the
 * caller and the worker, and Release hands its teardown to the worker while the worker runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BLL;

using SmartSet.Forms.Configure;
using System.IO;
using SmartSet.BatchSetting;


namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Holds the settings for one meter's test run and all the state the worker uses. The caller
    /// sets the public fields between construction and Start. The worker reads Interval,
    /// IsWhileRead, endTime and bAutoDisconnectReconnect again on each cycle, so changing them
    /// during a run takes effect at the next check.
    /// </summary>
    public class MultiMeterSuccRateNewClass
    {
        #region D
        /// <summary>
        /// Callback used for every status and result update, invoked on the worker thread without a
        /// null check, so it must be assigned before Start. bRefreshResult is true only for the two
        /// per-cycle outcome calls in AutoConnectAndRead, where bSucc carries the cycle result.
        /// Status lines and countdowns pass false and true.
        /// </summary>
        public delegate void DSetResultInfo(string strMeterNo, string timeSeg, bool bRefreshResult, bool bSucc, bool bShowHint, string msg, en_state state);     //set result info 
        #endregion

        #region V
        /// <summary>
        /// V
        /// </summary>
        private ImageList imageMulti;
        /// <summary>
        /// Connection settings for the meter. The constructor copies DeviceNo, IP, Port, UpperAddr
        /// and LowerAddr into deviceClass, and the connect path uses deviceClass, so editing info
        /// after construction does not change the connection target. DeviceNo is still read from
        /// info for status messages and end tags.
        /// </summary>
        public Struct_MeterSuccRateInfo info;
        /// <summary>
        /// Stop flag polled by the worker at several points: at the top of each cycle, around
        /// connecting, between tree items, and once per second in Waiting. Setting it to true ends
        /// the run within about a second of waiting, or after the current read call returns.
        /// Release, the endTime check and the end of a single-shot run all set it.
        /// </summary>
        public bool bStop;
        /// <summary>
        /// When true, ReadTreeViewNodes returns false at the first failed item and skips the rest.
        /// When false, every selected item is read, and the result is false if any one of them
        /// failed.
        /// </summary>
        public bool bCalcSuccRate;
        public DLMSOperator dlmsOper;
        public DeviceClass deviceClass;
        /// <summary>
        /// Consumed by Waiting as a count of one-second sleeps, both between cycles and after a
        /// failed connect. Zero or a negative value means no pause.
        /// </summary>
        public int Interval;      // unit:s
        
        /// <summary>
        /// When true, each cycle sends Xml as one raw request instead of reading lstTreeNode, and
        /// the cycle counts as successful when the reply string is non-empty.
        /// </summary>
        public bool IsSendXml;
        public string Xml;
        /// <summary>
        /// True repeats cycles until stop or endTime. False runs one cycle, or a single connect
        /// attempt if that attempt fails, and then leaves the loop.
        /// </summary>
        public bool IsWhileRead;
        /// <summary>
        /// Deadline checked at the start of every cycle. Once it has passed, the worker sets bStop
        /// and releases the connection itself before returning.
        /// </summary>
        public DateTime endTime;        
        /// <summary>
        /// When true, the connection is closed after each cycle's read, and ConnectMeter closes an
        /// open session before reconnecting. When false, the connect step is skipped for as long as
        /// deviceClass reports ConnectOk.
        /// </summary>
        public bool bAutoDisconnectReconnect;

        /// <summary>
        /// Copied into myClass.ProfileTotalEntry at the start of every cycle, so a change applies
        /// from the next cycle on.
        /// </summary>
        public int numReadEntry;

        /// <summary>
        /// The instance's own list, filled from the constructor argument. Adding or removing
        /// entries in the caller's list does not change what is read, but the TreeNode objects are
        /// shared, including their Checked state and children.
        /// </summary>
        public List<TreeNode> lstTreeNode = new List<TreeNode>();

        /// <summary>
        /// Export helper that performs the per-class reads and writes CSV rows. AutoConnectAndRead
        /// points its path_ResultExport at a new file every cycle.
        /// </summary>
        private SmartSet.BatchSetting.BatchSettingParamExportClass myClass;

        /// <summary>
        /// Optional extra listeners for PDU traffic. RecvSendData and RecvReceivedData forward each
        /// PDU to them after writing it to the PDU log.
        /// </summary>
        protected Melsazo.DLMS.CommunicationLog OnSendData = null;           //send pdu log
        protected Melsazo.DLMS.CommunicationLog OnReceiveData = null;        //recver pdu log


        /// <summary>
        /// Invoked once per sent or received PDU, on the thread that runs the DLMS exchange, so a
        /// caller can advance a progress display.
        /// </summary>
        public ShowPrgress OnShowProgress = null;                  //show progress


        /// <summary>
        /// The PDU and info log paths are fixed by the constructor for the life of the instance,
        /// and both live in the timestamped folder held in path.
        /// </summary>
        private string path_PduLog = string.Empty;      //log path
        private string path_InfoLog = string.Empty;     //info path
        private string path_ResultExport = string.Empty;//result path
        /// <summary>
        /// Output folder: the constructor's path argument with backslashes trimmed and a
        /// yyyyMMddHHmmss timestamp subfolder appended.
        /// </summary>
        private string path = string.Empty;             //path

        /// <summary>
        /// set result color
        /// </summary>
        public DSetResultInfo SetResultInfo = null;

        public int RecvCount = 0;

        /// <summary>
        /// Worker created by Start. Release compares it with the current thread to tell a call made
        /// by the worker itself from a call made from outside.
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// Guards bWorkerRunning and bReleasePending so that an outside Release and the worker's
        /// exit cannot miss each other. Either Release sees the worker running and leaves a pending
        /// flag, or the worker has already cleared bWorkerRunning and Release tears down directly.
        /// </summary>
        private readonly object releaseLock = new object();
        /// <summary>
        /// True from just before thread.Start until the worker has left AutoConnectAndRead and
        /// taken releaseLock.
        /// </summary>
        private bool bWorkerRunning = false;
        /// <summary>
        /// Set by an outside Release that found the worker running. The worker checks it after
        /// leaving its loop and performs the release then.
        /// </summary>
        private bool bReleasePending = false;

        /// <summary>
        /// Time-segment label passed with every SetResultInfo call.
        /// </summary>
        private string timeSegName = "";

        #endregion

        #region C

        /// <summary>
        /// C
        /// </summary>
        /// <param name="_info"></param>
        public MultiMeterSuccRateNewClass(Struct_MeterSuccRateInfo _info, List<System.Windows.Forms.TreeNode> _lstTreeNode, string _path)
        {
            // Defaults set here: fail-fast reading, repeated cycles, an empty Xml, a deadline
            // seven days after construction, disconnect after each cycle, and 100 profile entries.
            // Callers change these public fields before Start.
            bCalcSuccRate = true;
            Xml = "";
            IsWhileRead = true;
            endTime = DateTime.Now.AddDays(7);            
            bAutoDisconnectReconnect = true;
            

            numReadEntry = 100;
            // Copies the node references one at a time into the instance's own list.
            foreach (TreeNode tn in _lstTreeNode)
            {
                lstTreeNode.Add(tn);
            }
            info = _info;
            // bStop starts false here, and no other code in the class sets it back to false. Once
            // a run has stopped, a later Start finds it still true and ends at the first stop
            // check.
            bStop = false;

            myClass = new SmartSet.BatchSetting.BatchSettingParamExportClass();

            dlmsOper = new DLMSOperator();
            // The DLMS layer's send and receive hooks point at this instance, so every PDU of this
            // meter's session is written to this instance's PDU log.
            dlmsOper.GetClassDLMS.OnSendData = new Melsazo.DLMS.CommunicationLog(RecvSendData);
            dlmsOper.GetClassDLMS.OnReceivedData = new Melsazo.DLMS.CommunicationLog(RecvReceivedData);
            // Global parameters are applied first, then the default keys. PopulateMeterKeys may
            // replace the keys with per-meter values at connect time.
            Global.PopulateParam(dlmsOper);
            PopulateDefaultKeys();

            path = _path;
            // Trim removes backslashes at both ends, so appending a separator never doubles it.
            // The timestamp subfolder gives each instance its own folder, unless two instances are
            // created within the same second.
            path = path.Trim(new char[] { '\\' });
            path += "\\" + DateTime.Now.ToString("yyyyMMddHHmmss");

            // Each file name combines the device number with a second-resolution timestamp. The
            // PDU and info log names stay fixed, while the CSV name set here is replaced at the
            // start of every cycle.
            path_PduLog = path + "\\PduLog_" + info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            path_InfoLog = path + "\\InfoLog_" + info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".log";
            path_ResultExport = path + "\\ReadExport_" + info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";

            // Builds the connection target from info. DeviceNo doubles as the serial number and IP
            // as the address, and connected starts as ConnectFailed so the first cycle always runs
            // the connect step.
            deviceClass = new DeviceClass();
            deviceClass.DeviceNo = info.DeviceNo;
            deviceClass.serialno = deviceClass.SerialInMeter = info.DeviceNo;
            deviceClass.Address = deviceClass.ipAddr = info.IP;
            deviceClass.port = info.Port;
            deviceClass.DeviceType = EN_DeviceType.dt_Meter;
            deviceClass.connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
            // sapId takes the numeric UpperAddr, while the UpperAddr and LowerAddr fields of
            // deviceClass hold their string forms.
            deviceClass.sapId = info.UpperAddr;

            deviceClass.UpperAddr = info.UpperAddr.ToString();
            deviceClass.LowerAddr = info.LowerAddr.ToString();

            deviceClass.remoteConnType = 7;
        }
        #endregion
        #region F

        /// <summary>
        /// Hook for each outgoing PDU: writes it to the log, ticks progress, then forwards it. Any
        /// exception, including one from a subscriber, goes only to debug output, so a logging or
        /// display failure does not propagate into the DLMS exchange.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                SavePduLog(cmdData);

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
                System.Diagnostics.Debug.WriteLine("RecvSendData:" + ex.Message);
            }

        }

        /// <summary>
        /// Same handling for incoming PDUs. Both hooks write to the one PDU log, so sent and
        /// received frames appear interleaved in the order the calls arrive.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                SavePduLog(cmdData);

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
                System.Diagnostics.Debug.WriteLine("RecvReceivedData:" + ex.Message);
            }
        }

        /// <summary>
        /// Loads the global default keys into the DLMS layer. These are the same seven keys
        /// PopulateMeterKeys can overwrite per meter, so they stay in use whenever public
        /// connection first is configured.
        /// </summary>
        protected void PopulateDefaultKeys()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;
            dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();

            //UpgradeKey
            dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }

        /// <summary>
        /// release
        /// </summary>
        public void Release()
        {
            //close connection
            if (deviceClass != null)
            {
                // The stop flag is raised before the lock is taken, so a running worker starts
                // leaving its loops even when this call returns early with the release deferred.
                bStop = true;
                lock (releaseLock)
                {
                    // While the worker is still running, the release is left to the worker,
                    // which performs it as soon as it leaves its loop.
                    if (bWorkerRunning && thread != System.Threading.Thread.CurrentThread)
                    {
                        bReleasePending = true;
                        return;
                    }
                }
                // Reached from an outside call when no worker is running, or from the worker
                // itself, either at the deadline or through the pending release on exit. Because
                // deviceClass is checked for null first, a second Release after teardown does
                // nothing.
                Disonnectmeter();
                deviceClass = null;
                dlmsOper = null;
            }
        }


        /// <summary>
        /// Disconnects only when deviceClass reports ConnectOk. If DisConnected throws, the
        /// exception is swallowed and connected keeps ConnectOk, because the state is reset only
        /// after a call that succeeds.
        /// </summary>
        protected void Disonnectmeter()
        {
            if (deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                RecvSubFormMessageState(Const.S_Disconn, en_state.en_normal);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    deviceClass.connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
                    RecvSubFormMessageState("DisConnected OK.", en_state.en_normal);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Every status line passes through here: it is shown through SetResultInfo, appended to
        /// the info log, and then Application.DoEvents processes pending window messages on the
        /// calling thread.
        /// </summary>
        protected void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Only InvalidOperationException is caught, so any other exception from SetResultInfo
        /// reaches the caller. SaveReadLog runs after the callback, so a throw from the callback
        /// also skips the info-log line.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
        {
            try
            {
                SetResultInfo(info.DeviceNo, timeSegName, false, true, true, message, state);
                SaveReadLog(message);
            }
            catch (InvalidOperationException err)
            {
            }
        }

        /// <summary>
        /// start
        /// </summary>
        public void Start()
        {
            // A new worker is created only when none exists or the previous one is no longer
            // alive. Calling Start while a worker is alive does nothing.
            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    // The worker runs the cycle loop, then under releaseLock clears bWorkerRunning
                    // and performs any release an outside caller left pending. Because
                    // bWorkerRunning is already false, Release goes straight to teardown.
                    // Re-entering releaseLock there is allowed because the worker already holds
                    // it.
                    thread = new System.Threading.Thread(() =>
                    {
                        AutoConnectAndRead();
                        lock (releaseLock)
                        {
                            bWorkerRunning = false;
                            if (bReleasePending)
                            {
                                Release();
                            }
                        }
                    });
                    // A background thread does not keep the process alive, so closing the
                    // application ends an unfinished run without waiting for it.
                    thread.IsBackground = true;
                    // Set before the thread starts, so a Release issued right after Start already
                    // sees a running worker and defers to it.
                    bWorkerRunning = true;
                    thread.Start();
                }
            }
            catch (Exception e)
            {
                // An exception while creating or starting the thread is shown as an error status,
                // and no run begins.
                RecvSubFormMessageState("Error." + e.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Makes one connect attempt; the loop body runs exactly once. Returns ConnectFailed when
        /// stopped or when an exception is caught.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            var connectResult = Melsazo.DLMS.ConnectResult.ConnectFailed;
            #region try
            for (int i = 0; i < 1; i++)
            {
                try
                {
                    // With an open connection and bAutoDisconnectReconnect on, the session is
                    // closed first so that the attempt below starts a fresh association. With it
                    // off, the current state is returned unchanged.
                    if (deviceClass.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (bAutoDisconnectReconnect == true)
                        {
                            deviceClass.DisConnect(dlmsOper);
                        }
                        else
                        {
                            return deviceClass.connected;
                        }
                    }

                    // Checked after any disconnect and before the attempt, so a stop raised by
                    // this point prevents a new connection.
                    if (bStop == true)
                    {
                        RecvSubFormMessageState("Stoped!", en_state.en_normal);
                        return Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }

                    RecvSubFormMessageState("Connect to Meter ......", en_state.en_normal);
                    // Connect writes its own status lines as well, so one attempt produces both
                    // Connect's messages and the ones written here.
                    connectResult = Connect(deviceClass);
                    if (connectResult == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Succ, en_state.en_normal);
                        break;
                    }
                    else
                    {
                        RecvSubFormMessageState("Connect to Meter " + Const.S_Fail, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    // An exception is shown as an error and the single pass ends. The method
                    // returns whatever connectResult held when the exception was thrown.
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                }
            }
            #endregion
            return connectResult;
        }


        /// <summary>
        /// Counts down from interval in one-second steps and shows the remaining seconds through
        /// SetResultInfo only, not in the info log. For an interval of 3 it shows (3s), (2s) and
        /// (1s) and sleeps about three seconds. bStop is checked before each sleep, so a stop takes
        /// effect within about one second, and an interval of zero or less returns at once.
        /// </summary>
        private void Waiting(string msg, int interval)
        {
            for (int m = interval; m > 0; m--)
            {
                if (bStop == true)
                {
                    break;
                }

                SetResultInfo(info.DeviceNo, timeSegName, false, true, true, msg + " (" + m + "s)......", en_state.en_normal);
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Cycle loop run on the worker thread: deadline and stop checks, connect if needed, one
        /// read, optional disconnect, result report, then wait or end. Leaving by return skips the
        /// final bStop assignment, while leaving by break reaches it.
        /// </summary>
        public void AutoConnectAndRead()
        {
            while (true)
            {
                #region check if stop

                // The deadline is checked before the stop flag, so an expired run releases the
                // connection from the worker itself even when a stop was also requested.
                if (DateTime.Now >= endTime)
                {
                    bStop = true;
                    Release();
                    string msg = string.Format("Now is later than EndTime.It's stopped.");
                    RecvSubFormMessageState(msg, en_state.en_normal);
                    return;
                }

                if (bStop == true)
                {
                    RecvSubFormMessageState("Stoped!", en_state.en_normal);
                    return;
                }

                if (bStop == true)
                {
                    RecvSubFormMessageState("Stoped!", en_state.en_normal);
                    return;
                }
                #endregion

                // Each cycle gets a new CSV named with the current second, and myClass is pointed
                // at it. Two cycles that start in the same second, which is possible when Interval
                // is 0, share one file name.
                path_ResultExport = path + "\\ReadExport_" + info.DeviceNo + "_" + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv";
                myClass.path_ResultExport = path_ResultExport;
                myClass.ProfileTotalEntry = numReadEntry;

                // The connect step runs only when deviceClass does not report ConnectOk. With
                // bAutoDisconnectReconnect off, a live connection is reused across cycles.
                if (deviceClass.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    var ok = ConnectMeter();
                    if (ok != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // A failed connect writes an end tag with a millisecond timestamp and the
                        // device number to both the PDU log and the info log, marking the failed
                        // cycle.
                        string strEndTag = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + info.DeviceNo + "====================CommunicationTestFailed EndTag====================";
                        SavePduLog(strEndTag);
                        SaveReadLog(strEndTag);

                        // Reports the cycle as failed with bRefreshResult true, the same kind of
                        // call as a completed read's result.
                        SetResultInfo(info.DeviceNo, timeSegName, true, false, true, "Connected Failed.", en_state.en_error);
                        // After a failed connect, the Interval wait happens here, and the cycle
                        // then ends without reading.
                        Waiting("Waiting for start read", Interval);
                        // With IsWhileRead off, one failed connect ends the loop through break,
                        // which leads to the bStop assignment at the end.
                        if (!IsWhileRead)
                        {
                            break;
                        }
                        continue;
                    }
                    // Stop is checked again after a successful connect, so a stop requested during
                    // the connect ends the run before any read. The open connection then stays
                    // until Release disconnects it.
                    if (bStop == true)
                    {
                        RecvSubFormMessageState("Stoped!", en_state.en_normal);
                        return;
                    }
                }

                bool bSuccRead = false;
                if (IsSendXml)
                {
                    RecvSubFormMessageState("Send Xml......", en_state.en_normal);
                    // The reply content is not parsed. Only whether a non-empty reply came back
                    // decides bSuccRead.
                    bSuccRead = !string.IsNullOrEmpty(dlmsOper.GetClassDLMS._classDLMS.DirectlySendAndRecvXml(Xml));
                }
                else
                {
                    // Tree mode takes the combined result of ReadTreeViewNodes. A run stopped
                    // midway still yields true if nothing failed before the stop.
                    bSuccRead = ReadTreeViewNodes(lstTreeNode);
                }

                // When bAutoDisconnectReconnect is on, the connection is closed after every read,
                // whether it succeeded or not, and before the result is reported.
                if (bAutoDisconnectReconnect == true)
                {
                    RecvSubFormMessageState("Disconnecting......", en_state.en_normal);
                    deviceClass.DisConnect(dlmsOper);
                    RecvSubFormMessageState("Disconnect OK.", en_state.en_normal);
                }

                // The message text is fixed. The outcome travels in bSucc, which receives
                // bSuccRead.
                SetResultInfo(info.DeviceNo, timeSegName, true, bSuccRead, true, "Read success.", en_state.en_normal);

                // A failed read gets the same end tag as a failed connect, so both logs mark every
                // cycle that failed.
                if (!bSuccRead)
                {
                    string strEndTag = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + info.DeviceNo + "====================CommunicationTestFailed EndTag====================";
                    SavePduLog(strEndTag);
                    SaveReadLog(strEndTag);
                }

                // Repeated mode waits Interval seconds and loops back to the deadline and stop
                // checks. Single mode leaves the loop here after one cycle.
                if (IsWhileRead)
                {
                    Waiting("Waiting", Interval);
                }
                else
                {
                    break;
                }
            }

            // Reached only through break, that is after a single-shot cycle or a single failed
            // connect, and marks the run as finished.
            bStop = true;
        }

        
        /// <summary>
        /// Formats one item outcome as the item text followed by [Success] or [Failed], and shows
        /// it with the normal or the error state to match.
        /// </summary>
        private void ShowReadInformation(string ReadItem, bool rlt)
        {
            RecvSubFormMessageState("Read " + ReadItem + "......[" + (rlt ? "Success" : "Failed") + "]", rlt ? en_state.en_normal : en_state.en_error);
        }

        /// <summary>
        /// Reads every node in the list and returns true only if all reads that were attempted
        /// succeeded. An empty or null list returns true. Nodes with a null baseClass are grouping
        /// nodes and are read recursively. With bCalcSuccRate set, the first failure returns false
        /// at once. An exception in one node is shown and counted as a failure, like a failed
        /// read.
        /// </summary>
        public bool ReadTreeViewNodes(List<TreeNode> lstTree)
        {
            // bRtn collects the overall result. bResult holds only the latest read and is reused
            // across all branches.
            bool bRtn = true;
            if (lstTree != null && lstTree.Count > 0)
            {
                string strMsg = string.Empty;
                bool bResult = true;

                // Top-level nodes are handled in list order. A node whose Tag is not a NodeClass
                // is skipped without any export row or status line.
                foreach (TreeNode tnParent in lstTree)
                {
                    if (bStop == true)
                    {
                        break;
                    }

                    try
                    {
                        if (tnParent.Tag is NodeClass)
                        {
                            NodeClass nc = (NodeClass)tnParent.Tag;

                            // Every NodeClass node opens its CSV section with a null row and then
                            // a header row built from its text, both before any read.
                            myClass.SaveExportResult(null);
                            myClass.SaveExportResult(new string[] { "--------" + tnParent.Text + "--------" });


                            // Grouping node: its children are copied into a new list and read
                            // through a recursive call, which applies the same rules and the same
                            // fail-fast setting. Each child's Checked state is judged inside the
                            // recursion by that child's branch.
                            if (nc.baseClass == null)
                            {
                                List<TreeNode> lstTn = new List<TreeNode>();

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        lstTn.Add(tnChild);
                                    }
                                }
                                bResult = ReadTreeViewNodes(lstTn);
                                if (bResult == false)
                                {
                                    bRtn = false;
                                }

                                if (bCalcSuccRate == true && bResult == false)
                                {
                                    return false;
                                }

                            }
                            else if (nc.baseClass is CommonListClass)
                            {
                                //厂商代码,设备类型等
                                CommonListClass cmnListClass = (CommonListClass)nc.baseClass;

                                // Each checked child must carry a DataItem Tag. Any other Tag type
                                // makes the cast throw, and the catch at the end counts that as a
                                // failure of the whole parent node.
                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        Forms.Read.DataItem di = (Forms.Read.DataItem)tnChild.Tag;
                                        if (tnChild.Checked == true)
                                        {
                                            // Items with ClassID 3 are read with the second Read
                                            // argument true and export di.Result. All other
                                            // classes pass false and export di.ResultNoUnit.
                                            if (di.ClassID == 3)
                                            {
                                                bResult = di.Read(dlmsOper, true);
                                                if (bResult == false)
                                                {
                                                    bRtn = false;
                                                }
                                                // The CSV row is written before the fail-fast return
                                                // and the status line after it. With bCalcSuccRate
                                                // on, a failing item therefore appears in the export
                                                // but not in the status list.
                                                myClass.SaveExportResult(new string[] { myClass.GetTreeNodeText_DataItem(di, false), di.Result });

                                                if (bCalcSuccRate == true && bResult == false)
                                                {
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                bResult = di.Read(dlmsOper, false);
                                                if (bResult == false)
                                                {
                                                    bRtn = false;
                                                }
                                                myClass.SaveExportResult(new string[] { myClass.GetTreeNodeText_DataItem(di, false), di.ResultNoUnit });

                                                if (bCalcSuccRate == true && bResult == false)
                                                {
                                                    return false;
                                                }

                                            }

                                            ShowReadInformation(tnChild.Text, bResult);
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is Forms.ClassTemplate.DemandRegisterListClass)
                            {
                                //需量寄存器列表
                                Forms.ClassTemplate.DemandRegisterListClass drListClass = (Forms.ClassTemplate.DemandRegisterListClass)nc.baseClass;

                                // Unlike most branches, children here are read without a Checked
                                // test, and each child gets two export-only reads, period and then
                                // number of periods. A status line appears only when the helper
                                // fills strMsg.
                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        #region


                                        Forms.ClassTemplate.DemandRegisterClass demandReg = (Forms.ClassTemplate.DemandRegisterClass)tnChild.Tag;

                                        strMsg = string.Empty;
                                        bResult = myClass.RefreshTreeNode_DemandRegisterClass_Period(dlmsOper, tnChild, demandReg, ref strMsg, Enum_ReadType.ReadType_onlyExport);
                                        if (bResult == false)
                                        {
                                            bRtn = false;
                                        }

                                        if (!string.IsNullOrEmpty(strMsg))
                                        {
                                            ShowReadInformation(tnChild.Text + " " + strMsg, bResult);
                                        }

                                        if (bCalcSuccRate == true && bResult == false)
                                        {
                                            return false;
                                        }


                                        // Stop is checked again between the two reads, so a stop
                                        // can leave a child with only its period read.
                                        if (bStop == true)
                                        {
                                            break;
                                        }
                                        strMsg = string.Empty;
                                        bResult = myClass.RefreshTreeNode_DemandRegisterClass_NumberOfPeriods(dlmsOper, tnChild, demandReg, ref strMsg, Enum_ReadType.ReadType_onlyExport);

                                        if (bResult == false)
                                        {
                                            bRtn = false;
                                        }

                                        if (!string.IsNullOrEmpty(strMsg))
                                        {
                                            ShowReadInformation(tnChild.Text + " " + strMsg, bResult);
                                        }

                                        if (bCalcSuccRate == true && bResult == false)
                                        {
                                            return false;
                                        }

                                        #endregion
                                    }
                                }
                            }
                            #region myClass

                            //TimeClock

                            else if (nc.baseClass is TimeClock)
                            {
                                TimeClock tc = (TimeClock)nc.baseClass;

                                // Pattern shared by most branches from here on: for each checked
                                // child, call that class's RefreshTreeNode helper in export-only
                                // mode, fold the result into bRtn, show the status line, then
                                // apply fail-fast. The status line comes before the early return
                                // here.
                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {

                                            bResult = myClass.RefreshTreeNode_TimeClock(dlmsOper, tnChild, tc, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is LoadProfileExtend)
                            {
                                LoadProfileExtend lpExtend = (LoadProfileExtend)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_LoadProfileExtend(dlmsOper, tnChild, lpExtend, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is SmartSet.Forms.Read.NormaStatusWordClass)
                            {
                                #region NormaStatusWordClass

                                // This break and the others in this branch leave the loop over
                                // lstTree, not a child loop, so a stop here skips all remaining
                                // top-level nodes. The parent's own Checked state decides whether
                                // it is read at all, and continue moves on to the next node.
                                if (bStop == true)
                                    break;

                                if (!tnParent.Checked)
                                {
                                    continue;
                                }

                                SmartSet.Forms.Read.NormaStatusWordClass normalFram = (SmartSet.Forms.Read.NormaStatusWordClass)nc.baseClass;

                                if (normalFram != null)
                                {
                                    if (bStop == true)
                                        break;

                                    // One status-word read per parent node. Child nodes are not
                                    // visited.
                                    bResult = myClass.ReadStatusWord(dlmsOper, normalFram);
                                    if (bResult == false)
                                    {
                                        bRtn = false;
                                    }

                                    ShowReadInformation(tnParent.Text, bResult);

                                    if (bCalcSuccRate == true && bResult == false)
                                    {
                                        return false;
                                    }
                                }
                                #endregion
                            }
                            else if (nc.baseClass is SmartSet.Forms.ClassTemplate.RegisterActivationClass)
                            {
                                #region RegisterActivationClass
                                // Same parent-level Checked test and outer-loop break on stop as
                                // the status-word branch.
                                if (bStop == true)
                                    break;

                                if (!tnParent.Checked)
                                {
                                    continue;
                                }

                                SmartSet.Forms.ClassTemplate.RegisterActivationClass tnobisCode = (SmartSet.Forms.ClassTemplate.RegisterActivationClass)nc.baseClass;

                                if (tnobisCode != null)
                                {
                                    if (bStop == true)
                                        break;

                                    // Three reads in order: register assignment, mask list, then
                                    // active mask. Each result is exported only when that read
                                    // succeeds, and each failure feeds bRtn and fail-fast on its
                                    // own. With bCalcSuccRate off, the later reads still run after
                                    // an earlier failure.
                                    bResult = myClass.ReadRegisterAssignment(dlmsOper, tnobisCode);

                                    ShowReadInformation(tnParent.Text + " ReadRegisterAssignment", bResult);

                                    if (bResult == true)
                                    {
                                        myClass.Export_RegisterActivationClass_RegisterAssignment(tnobisCode);
                                    }

                                    if (bResult == false)
                                    {
                                        bRtn = false;
                                    }

                                    if (bCalcSuccRate == true && bResult == false)
                                    {
                                        return false;
                                    }


                                    if (bStop == true)
                                        break;

                                    bResult = myClass.ReadMaskList(dlmsOper, tnobisCode);

                                    ShowReadInformation(tnParent.Text + " ReadMaskList", bResult);

                                    if (bResult == true)
                                    {
                                        myClass.Export_RegisterActivationClass_MaskList(tnobisCode);
                                    }

                                    if (bResult == false)
                                    {
                                        bRtn = false;
                                    }

                                    if (bCalcSuccRate == true && bResult == false)
                                    {
                                        return false;
                                    }


                                    if (bStop == true)
                                        break;

                                    bResult = myClass.ReadActiveMask(dlmsOper, tnobisCode);

                                    ShowReadInformation(tnParent.Text + " ReadActiveMask", bResult);

                                    if (bResult == true)
                                    {
                                        myClass.Export_RegisterActivationClass_ActiveMask(tnobisCode);
                                    }

                                    if (bResult == false)
                                    {
                                        bRtn = false;
                                    }

                                    if (bCalcSuccRate == true && bResult == false)
                                    {
                                        return false;
                                    }

                                }
                                #endregion
                            }
                            else if (nc.baseClass is ActiveCalendar)
                            {
                                #region activeCalendar
                                ActiveCalendar _ac = (ActiveCalendar)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            // The helper receives both the child node and the
                                            // calendar object, so which calendar attribute is read
                                            // depends on the child node passed.
                                            bResult = myClass.RefreshTreeNode_ActiveCalendar(dlmsOper, tnChild, _ac, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                                #endregion
                            }
                            else if (nc.baseClass is SmartSet.Forms.Configure.SingleActionSchedule)
                            {
                                //时区表激活
                                SingleActionSchedule sas = (SingleActionSchedule)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_SingleActionSchedule(dlmsOper, tnChild, sas, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is DisconnectClass)
                            {
                                //断开控制
                                DisconnectClass dControl = (DisconnectClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            // Children whose text contains
                                            // Method(Connect|Disconnect) are skipped before any
                                            // read. They count as neither success nor failure and
                                            // get no status line.
                                            if (tnChild.Text.Contains("Method(Connect|Disconnect)") == true)
                                            {
                                                continue;
                                            }

                                            bResult = myClass.RefreshTreeNode_DisconnectClass(dlmsOper, tnChild, dControl, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is LimiterClass)
                            {
                                LimiterClass lc = (LimiterClass)nc.baseClass;
                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_LimiterClass(dlmsOper, tnChild, lc, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is RegisterMonitorClass)
                            {
                                //超限支路监控
                                RegisterMonitorClass registerMonitor = (RegisterMonitorClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }
                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_RegisterMonitorClass(dlmsOper, tnChild, registerMonitor, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is IecHdlcSetupClass)
                            {
                                //IEC HDLC Communication
                                IecHdlcSetupClass hdlcSetup = (IecHdlcSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }
                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_IecHdlcSetupClass(dlmsOper, tnChild, hdlcSetup, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is IECLocalPortSetupClass)
                            {
                                //红外通讯
                                IECLocalPortSetupClass localPort = (IECLocalPortSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_IECLocalPortSetupClass(dlmsOper, tnChild, localPort, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            //UnbalanceLoadDetectionClass
                            else if (nc.baseClass is Forms.FID2.UnbalanceLoadDetectionClass)
                            {
                                //UnbalanceLoadDetectionClass
                                Forms.FID2.UnbalanceLoadDetectionClass unbalance = (Forms.FID2.UnbalanceLoadDetectionClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_UnbalanceLoadDetectionClass(dlmsOper, tnChild, unbalance, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.FID2.LocalAuthProtClass)
                            {
                                //LocalAuthProtClass
                                Forms.FID2.LocalAuthProtClass localAuthProt = (Forms.FID2.LocalAuthProtClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_LocalAuthProtClass(dlmsOper, tnChild, localAuthProt, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is Forms.FID2.GprsKeepAliveTimeClass)
                            {
                                //GprsKeepAliveTimeClass
                                Forms.FID2.GprsKeepAliveTimeClass gprsKeepAliveTime = (Forms.FID2.GprsKeepAliveTimeClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_GprsKeepAliveTimeClass(dlmsOper, tnChild, gprsKeepAliveTime, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is Forms.Configure.GPRSModernSetupClass)
                            {
                                Forms.Configure.GPRSModernSetupClass gprsModel = (Forms.Configure.GPRSModernSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            // Calls in this group pass their own trailing argument
                                            // where their helper takes one. Each call follows the
                                            // parameter list of its RefreshTreeNode method in the
                                            // export class.
                                            bResult = myClass.RefreshTreeNode_GPRSModernSetupClass(dlmsOper, tnChild, gprsModel, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.PPPSetupClass)
                            {
                                //PPPSetupClass
                                Forms.Configure.PPPSetupClass pPPSetup = (Forms.Configure.PPPSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_PPPSetupClass(dlmsOper, tnChild, pPPSetup, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.IPv4SetupClass)
                            {
                                //IPv4SetupClass
                                Forms.Configure.IPv4SetupClass iPv4Setup = (Forms.Configure.IPv4SetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_IPv4SetupClass(dlmsOper, tnChild, iPv4Setup, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.IPv6SetupClass)
                            {
                                //IPv6SetupClass
                                Forms.Configure.IPv6SetupClass iPv6Setup = (Forms.Configure.IPv6SetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_IPv6SetupClass(dlmsOper, tnChild, iPv6Setup, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.TcpUdpSetupClass)
                            {
                                //TcpUdpSetupClass
                                Forms.Configure.TcpUdpSetupClass tcpUdpSetup = (Forms.Configure.TcpUdpSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_TcpUdpSetupClass(dlmsOper, tnChild, tcpUdpSetup, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.AutoAnswerClass)
                            {
                                //AutoAnswerClass
                                Forms.Configure.AutoAnswerClass autoAnswer = (Forms.Configure.AutoAnswerClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_AutoAnswerClass(dlmsOper, tnChild, autoAnswer, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.ClassTemplate.AutoConnectClass)
                            {
                                Forms.ClassTemplate.AutoConnectClass autoconn = (Forms.ClassTemplate.AutoConnectClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_AutoConnectClass(dlmsOper, tnChild, autoconn, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            else if (nc.baseClass is Forms.Configure.PushSetupClass)
                            {
                                //event notification
                                Forms.Configure.PushSetupClass pushSetup = (Forms.Configure.PushSetupClass)nc.baseClass;
                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }
                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_PushSetupClass(dlmsOper, tnChild, pushSetup, Enum_ReadType.ReadType_onlyExport, false);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.ClassTemplate.SecuritySetupClass)
                            {
                                //SecuritySetupClass
                                Forms.ClassTemplate.SecuritySetupClass normalSecurity = (Forms.ClassTemplate.SecuritySetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_SecuritySetupClass(dlmsOper, tnChild, normalSecurity, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.ClassTemplate.ModemConfiguratioClass)
                            {
                                //ModemConfiguratioClass
                                Forms.ClassTemplate.ModemConfiguratioClass modemCfg = (Forms.ClassTemplate.ModemConfiguratioClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_ModemConfiguratioClass(dlmsOper, tnChild, modemCfg, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nc.baseClass is Forms.Configure.MBusClientSetupClass)
                            {
                                //MBusClientSetupClass
                                Forms.Configure.MBusClientSetupClass MBusClientSetup = (Forms.Configure.MBusClientSetupClass)nc.baseClass;

                                if (tnParent.Nodes != null && tnParent.Nodes.Count > 0)
                                {
                                    foreach (TreeNode tnChild in tnParent.Nodes)
                                    {
                                        if (bStop == true)
                                        {
                                            break;
                                        }

                                        if (tnChild.Checked == true)
                                        {
                                            bResult = myClass.RefreshTreeNode_MBusClientSetupClass(dlmsOper, tnChild, MBusClientSetup, Enum_ReadType.ReadType_onlyExport);
                                            if (bResult == false)
                                            {
                                                bRtn = false;
                                            }

                                            ShowReadInformation(tnParent.Text + " - " + tnChild.Text, bResult);

                                            if (bCalcSuccRate == true && bResult == false)
                                            {
                                                return false;
                                            }
                                        }
                                    }
                                }
                            }

                            #endregion
                            else if (nc.baseClass is Holiday)
                            {
                                //特殊日列表
                                if (bStop == true)
                                    break;

                                // Holiday, script table, status-word and event-filter nodes are
                                // read as a whole. The helper gets the parent node and its
                                // NodeClass, with no Checked test, and a status line appears only
                                // if the helper sets strMsg.
                                strMsg = string.Empty;
                                bResult = myClass.RefreshTreeNode_Holiday(dlmsOper, tnParent, nc, ref strMsg, Enum_ReadType.ReadType_onlyExport);
                                if (bResult == false)
                                {
                                    bRtn = false;
                                }
                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    ShowReadInformation(tnParent.Text + " " + strMsg, bResult);
                                }

                                if (bCalcSuccRate == true && bResult == false)
                                {
                                    return false;
                                }
                            }

                            else if (nc.baseClass is Forms.Commands.ScriptTableClass)
                            {
                                //脚本方法
                                if (bStop == true)
                                    break;

                                strMsg = string.Empty;
                                bResult = myClass.RefreshTreeNode_ScriptTableClass(dlmsOper, tnParent, nc, ref strMsg, Enum_ReadType.ReadType_onlyExport);
                                if (bResult == false)
                                {
                                    bRtn = false;
                                }
                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    ShowReadInformation(tnParent.Text + " " + strMsg, bResult);
                                }

                                if (bCalcSuccRate == true && bResult == false)
                                {
                                    return false;
                                }
                            }

                            else if (nc.baseClass is Forms.ClassTemplate.StatusWordsClassEx)
                            {
                                //状态字
                                if (bStop == true)
                                    break;

                                strMsg = string.Empty;
                                bResult = myClass.RefreshTreeNode_StatusWordsClassEx(dlmsOper, tnParent, nc, ref strMsg, Enum_ReadType.ReadType_onlyExport);
                                if (bResult == false)
                                {
                                    bRtn = false;
                                }

                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    ShowReadInformation(tnParent.Text + " " + strMsg, bResult);
                                }

                                if (bCalcSuccRate == true && bResult == false)
                                {
                                    return false;
                                }

                            }

                            else if (nc.baseClass is Forms.ClassTemplate.EventLogFilterDetailClass)
                            {
                                //事件过滤
                                if (bStop == true)
                                    break;

                                strMsg = string.Empty;
                                bResult = myClass.RefreshTreeNode_EventLogFilterDetailClass(dlmsOper, tnParent, nc, ref strMsg, Enum_ReadType.ReadType_onlyExport);
                                if (bResult == false)
                                {
                                    bRtn = false;
                                }
                                if (!string.IsNullOrEmpty(strMsg))
                                {
                                    ShowReadInformation(tnParent.Text + " " + strMsg, bResult);
                                }

                                if (bCalcSuccRate == true && bResult == false)
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                // A class type not matched above writes a placeholder row and
                                // leaves both bResult and bRtn unchanged.
                                myClass.SaveExportResult(new string[] { "Not Implementation" });

                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // The ex.Message text is logged as a failed read.
                        ShowReadInformation("Read " + tnParent.Text + " failed:" + ex.Message, false);
                        // An exception while handling one top-level node marks the whole result as
                        // failed. With fail-fast off, the loop goes on with the next node.
                        bRtn = false;
                        if (bCalcSuccRate == true)
                        {
                            return false;
                        }
                    }
                }
            }
            // Also reached after a stop breaks a loop. The value then reflects only the items read
            // before the stop.
            return bRtn;
        }


        /// <summary>
        /// update keys based on input keys,include ekey,akey,bkey
        /// </summary>
        /// <param name="device">device</param>
        protected void PopulateMeterKeys(DeviceClass device)
        {
            // Does nothing when either the operator or the device is null.
            if (dlmsOper != null && device != null)
            {
                // With public connection first, CurrentUsingKey is cleared and the per-meter keys
                // are not loaded, so the defaults from PopulateDefaultKeys stay in effect. Connect
                // fills CurrentUsingKey after a successful connect.
                if (Global.IsPublicConnFirst)
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                    return;
                }
                else
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey(device.DeviceNo);
                }
                // Otherwise all seven keys are replaced by the values stored for this device
                // number, after CurrentUsingKey has been set for it.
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
        /// populate macaddress to bll layer,for meter if tu type is 0 then use default address
        /// </summary>
        /// <param name="device"></param>
        private void PopulateMacAddrToBLLLayer(DeviceClass device)
        {
            // Sets the client type from the current user's level and the public address from the
            // device type. Connect calls this before every connection attempt.
            if (dlmsOper != null && device != null)
            {
                dlmsOper.ClientType = Global.userman.UserLevel;
                dlmsOper.PublicAddress = Global.GetPublicAddress(device.DeviceType);
            }
        }

        /// <summary>
        /// save meter Key to db
        /// </summary>
        /// <param name="device">device class</param>
        /// <param name="MechName">mech</param>
        /// <param name="acskey">key</param>
        protected virtual void SaveMeterKeyToDb(DeviceClass device, string MechName, string acskey)
        {
            // Stores a key according to the mechanism name. The low-level name saves it as the LLS
            // key. The high-level name saves it as the upgrade key for user level 3 and as the HLS
            // key otherwise. Other names and a null device save nothing, and MechName must not be
            // null because CompareTo is called on it.
            if (device != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    SmartSet.Forms.DbAcs.DbAcsClass.SaveLLSKeyToDB((MeterClass)device, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB((MeterClass)device, acskey, EN_KeyType.kt_UpgradeKey);
                    }
                    else
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveHLSKeyToDB((MeterClass)device, acskey);
                    }

                }
            }
        }

        /// <summary>
        /// connect device
        /// </summary>
        /// <param name="device">device</param>
        /// <returns>ret</returns>
        private Melsazo.DLMS.ConnectResult Connect(DeviceClass device)
        {
            // Starts from ConnectFailed, so a null device returns failure without any status line.
            Melsazo.DLMS.ConnectResult ret = Melsazo.DLMS.ConnectResult.ConnectFailed;
            if (device != null)
            {
                RecvSubFormMessageState(Const.S_Conning, en_state.en_normal);

                try
                {
                    // Addresses and keys are loaded into the operator before DeviceConnect opens
                    // the association, so the connect uses the values for this device.
                    PopulateMacAddrToBLLLayer(device);
                    PopulateMeterKeys(device);

                    DeviceConnect(device);

                    // The result is read back from device.connected after DeviceConnect and is
                    // also stored in Global._connected, where other code can see it.
                    ret = Global._connected = device.connected;
                    if (ret == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // Fills CurrentUsingKey after the connect when PopulateMeterKeys left it
                        // empty, which is the public-connection-first case.
                        if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
                        {
                            dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
                        }

                        RecvSubFormMessageState(Const.S_ConnSucc, en_state.en_normal);

                        //After connect,giving some message background info
                        if (Global.metertype == EN_MeterType.Mt_DiB ||
                            Global.metertype == EN_MeterType.Mt_TuNa ||
                            Global.metertype == EN_MeterType.Mt_DoryHK ||
                            Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            // For the four listed meter types, extra information is read right
                            // after connecting. The meter calendar is read only for DiB, and the
                            // meter type only when both the global connection type and this device
                            // are meters.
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
                        // On failure, the DLMS layer's ErrorMessage is appended to the status
                        // text.
                        RecvSubFormMessageState(Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    RecvSubFormMessageState("Error:" + ex.Message, en_state.en_error);
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// deviceConnect
        /// </summary>
        /// <param name="device">device</param>
        protected virtual void DeviceConnect(DeviceClass device)
        {
            if (device != null)
            {
                // Virtual so a subclass can change how the connection is opened. Connect reads the
                // outcome from device.connected afterwards, so an override must leave that field
                // updated.
                device.connect(dlmsOper, Global.commType);
            }
        }

        #endregion


        /// <summary>
        /// save read log
        /// </summary>
        /// <param name="cmd"></param>
        protected void SaveReadLog(string cmd)
        {
            // Every IO error is swallowed, so a logging problem does not interrupt a read cycle,
            // and that entry is lost.
            try
            {
                // Each entry gets a timestamp prefix with milliseconds.
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff : ") + cmd;

                // The folder is derived from the file path and created on first use. The path
                // always contains a backslash because the constructor builds it with one.
                string direcotry = path_InfoLog.Substring(0, path_InfoLog.LastIndexOf("\\"));
                if (!Directory.Exists(direcotry))
                    Directory.CreateDirectory(direcotry);

                // The file is opened, appended to and closed on every call, so entries reach disk
                // at once and no handle is held between calls.
                FileInfo fi = new FileInfo(path_InfoLog);
                StreamWriter swLog = null;
                if (!fi.Exists)
                    swLog = fi.CreateText();
                else
                    swLog = fi.AppendText();

                // Writing an explicit CRLF through WriteLine leaves a blank line after each entry.
                swLog.WriteLine(cmd + "\r\n");
                swLog.Flush();
                swLog.Close();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// save pdu log
        /// </summary>
        /// <param name="cmd"></param>
        protected void SavePduLog(string cmd)
        {
            try
            {
                // Same open, append and close pattern as SaveReadLog, but each line is written as
                // given, with no timestamp prefix and no blank line. The end tags carry their own
                // timestamp.
                string direcotry = path_PduLog.Substring(0, path_PduLog.LastIndexOf("\\"));
                if (!Directory.Exists(direcotry))
                    Directory.CreateDirectory(direcotry);

                FileInfo fi = new FileInfo(path_PduLog);
                StreamWriter swLog = null;
                if (!fi.Exists)
                    swLog = fi.CreateText();
                else
                    swLog = fi.AppendText();

                swLog.WriteLine(cmd);
                swLog.Flush();
                swLog.Close();
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// save result export
        /// </summary>
        /// <param name="lstStr"></param>
        protected void SaveExportResult(string[] lstStr)
        {
            // Writes one CSV row to path_ResultExport, with IO errors swallowed. Each value is
            // wrapped in double quotes and values are separated by commas, while a null array
            // writes a single space.
            try
            {
                string direcotry = path_ResultExport.Substring(0, path_ResultExport.LastIndexOf("\\"));
                if (!Directory.Exists(direcotry))
                    Directory.CreateDirectory(direcotry);

                FileInfo fi = new FileInfo(path_ResultExport);
                StreamWriter swLog = null;
                if (!fi.Exists)
                    swLog = fi.CreateText();
                else
                    swLog = fi.AppendText();

                string strCmd = string.Empty;
                if (lstStr == null)
                {
                    strCmd = " ";
                }
                else
                {
                    foreach (string str in lstStr)
                    {
                        strCmd += "\"" + str + "\",";
                    }
                    // Trim removes the trailing comma left by the loop. For the values Volt and
                    // 230 the row becomes "Volt","230", and an empty array yields an empty line.
                    strCmd = strCmd.Trim(new char[] { ',' });
                }

                swLog.WriteLine(strCmd);
                swLog.Flush();
                swLog.Close();
            }
            catch (Exception ex)
            {
            }
        }
    }
}
