/*
 * Runs a firmware image download to one DLMS meter again and again on a background thread and
 * tallies how many rounds pass. Start checks the inputs, copies them into fields, resets the
 * counters and launches RepeatedlyTransfer. Each round resets ResumeCount to -1 and calls
 * AutoConnectAndResumeTransfer. That method connects, runs Transfer on the first attempt and
 * ResumeTransfer on later ones, and calls itself again on failure until ResumeMaxCount is used up.
 * Outcomes are tallied in RefreshResult. The worker and the UI share bStop and ResumeCount: Stop
 * and closing set them to end waits and loops, and the worker reaches controls through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Diagnostics;
using Utils;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using BLL;

namespace SmartSet.Tools
{
    public partial class MeterRepeatedlyTransferForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Protocol operator passed to every connect, read and image call. It is null only after
        /// the parameterless constructor, and then CheckConnectedbyReadMeterNo returns false.
        /// </summary>
        private BLL.DLMSOperator dlmsOper = null;
        /// <summary>
        /// The meter under test. Its connected state decides whether a session is closed, reused or
        /// reopened, and callers read it after each DeviceConnect to learn the outcome.
        /// </summary>
        private SmartSet.Forms.Configure.DeviceClass device = null;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Counts calls to RecvShowPrgress while Global.IsReadProfile is set. It resets once it
        /// passes 40, so the bar moves by 5 on every 41st call.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// bMonitor gates writing sent and received frames to rtb_Log; bShowLog decides whether the
        /// log panel is visible.
        /// </summary>
        private bool bMonitor = true, bShowLog = true;
        /// <summary>
        /// Holds -1 before a round's first attempt. AutoConnectAndResumeTransfer raises it to 0 for
        /// the full transfer and to 1, 2, ... for each resume. Closing the form pushes it above
        /// ResumeMaxCount so that waits and connect loops quit.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Number of resumes allowed after the first full attempt, read from txResumeCount. For
        /// example, 3 allows attempts at ResumeCount 0, 1, 2 and 3 before the round counts as
        /// failed.
        /// </summary>
        protected int ResumeMaxCount = 3;
        /// <summary>
        /// Seconds waited before each reconnect that serves a resume.
        /// </summary>
        protected int ResumeWaitTime = 30;
        protected bool bImageActivate = true;
        protected bool bOctet = false;
        protected string Identifier = string.Empty;
        protected string filepath = string.Empty;
        /// <summary>
        /// Seconds waited after a successful upload before reconnecting to read the transfer
        /// status; the form's default text is 300.
        /// </summary>
        private int WaitTime_Activate = 300;
        /// <summary>
        /// Set by Stop, by closing and by Camel failures. The worker thread reads it at each loop
        /// and wait step.
        /// </summary>
        private bool bStop = false;
        protected bool bRepeatAlways = true;
        protected int RepeatMaxCount = 3;
        /// <summary>
        /// Rounds started. It is incremented before each round, so the first round is reported as
        /// (1).
        /// </summary>
        protected int RepeatCount = 0;
        /// <summary>
        /// Seconds paused between rounds, never before the first one.
        /// </summary>
        protected int RepeatWaitTimePerTimes = 1;
        protected bool bWriteLog = false;
        /// <summary>
        /// Directory prefix for log files. The file name is appended without a separator, so the
        /// prefix must end with a backslash, as this default does.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        /// <summary>
        /// Full log file name, built by GetParameters only when Save Log is checked; while it is
        /// empty nothing is saved.
        /// </summary>
        private string logPath = string.Empty;
        /// <summary>
        /// iTotalCount and iFailedCount count the rounds recorded and failed since the last Start;
        /// btn_Start_Click zeroes both.
        /// </summary>
        private int iTotalCount = 0;
        private int iFailedCount = 0;
        /// <summary>
        /// The worker running RepeatedlyTransfer. StartTransfer replaces it only when it is null or
        /// has finished.
        /// </summary>
        private System.Threading.Thread thread = null;
        /// <summary>
        /// Built by the DLMS constructor. Every transfer method does nothing, or returns -2 or
        /// false, when it is null.
        /// </summary>
        protected SmartSet.Forms.ClassTemplate.ImageTransferClass imageTransferClass = null;

        /// <summary>
        /// Builds only the designer controls; dlmsOper, device, the Log drop-down and
        /// imageTransferClass stay null.
        /// </summary>
        public MeterRepeatedlyTransferForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the operator and the meter, and registers this form's handlers for status text,
        /// progress steps and update percentage with the base form. It then adds the Log drop-down
        /// and builds the image transfer helper, passing the OBIS code text converted to hex.
        /// </summary>
        public MeterRepeatedlyTransferForm(BLL.DLMSOperator _dlmsOper, SmartSet.Forms.Configure.DeviceClass _device)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
            device = _device;
            SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
            AddLogStatusButton();
            imageTransferClass = new SmartSet.Forms.ClassTemplate.ImageTransferClass(device, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        /// <summary>
        /// Adds a Log drop-down to the status bar with Clear, Show log and Monitor entries. Show
        /// log and Monitor start checked, which matches the true defaults of bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);

            //
            // sbtn_Log
            //
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            // The icon is read from the resource file of DcuUpgradeAndSetForm, so that resource
            // must hold an sbtn_Log.Image entry.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";

            // 
            // showLogToolStripMenuItem
            // 
            this.showLogToolStripMenuItem.Checked = true;
            this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Checked = true;
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        /// <summary>
        /// Toggles the check mark and copies it to bMonitor, which SendDataLog and ReceiveDataLog
        /// test before writing.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Toggles the check mark, copies it to bShowLog and applies it at once by hiding or
        /// showing the log panel.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only. It sets bShowLog, which takes effect when Load runs ShowLog or when the menu
        /// entry is toggled.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        /// <summary>
        /// Only while Global.IsReadProfile is set: RecvCount runs 1 to 41, and on the 41st call the
        /// bar advances by 5 and the count restarts.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (SmartSet.Global.IsReadProfile)
            {
                RecvCount++;
                if (RecvCount > 40)
                {
                    RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }

        /// <summary>
        /// Marshals to the status bar's thread when called from the worker. On the UI thread it
        /// also pumps pending messages with DoEvents so the text repaints during long synchronous
        /// work.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                delegate ()
                {
                    ShowStatusMessage(message, state);
                }
                ));
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Re-enters itself on the UI thread if needed, then styles sl_text. Errors are bold red at
        /// 10pt, warnings bold blue at 10pt, and anything else regular black at 9pt.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    ShowStatusMessage(message, state);
                }
                ));
                return;
            }

            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10f, FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    sl_text.Font = new Font(new FontFamily("Arial"), 9f);
                    this.sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// Routes one progress step through the status bar's thread to ProgressPos.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                delegate ()
                {
                    ProgressPos(val);
                }
                ));
            }
            else
            {
                ProgressPos(val);
            }
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum. Any other value shows the bar and
        /// adds val, first wrapping to Minimum when the bar is full. With the default range 0..100
        /// and steps of 5, the bar fills after 20 steps and restarts from 5 on the 21st.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    ProgressPos(val);
                }
                ));
                return;
            }

            if (this.sb_rgbar != null)
            {
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    this.sb_rgbar.Value = this.sb_rgbar.Maximum;
                }
                else
                {
                    this.sb_rgbar.Visible = true;
                    if (this.sb_rgbar.Value == this.sb_rgbar.Maximum)
                        this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                    this.sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Shows an update percentage: the bar is visible below 100 and hidden at 100, and the same
        /// value appears as status text. Value must lie inside the bar's range, or the assignment
        /// throws.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    RecvUpdateProcess(val);
                }
                ));
            }
            else
            {
                this.sb_rgbar.Visible = (val < 100); ;
                this.sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString()+"%", en_state.en_normal);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sent frames are written in red and received frames (OnReceiveData) in green, both only
        /// while the form is visible and Monitor is checked.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    SendDataLog(cmd);
                }
                ));
            }
            else
                SendDataLog(cmd);
        }

        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    OnReceiveData(cmd);
                }
                ));
            }
            else
            {
                if (rtb_Log.InvokeRequired)
                    rtb_Log.Invoke(new MethodInvoker(
                    delegate ()
                    {
                        ReceiveDataLog(cmd);
                    }
                ));
                else
                    ReceiveDataLog(cmd);
            }
        }

        /// <summary>
        /// Write failures are logged, not rethrown, so a failed log write does not propagate back
        /// through Invoke to the caller of OnReceiveData or OnSendData.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    SmartSet.Global.WriteLog(this.rtb_Log, cmd, Color.Green);
                }
                catch (Exception exp)
                {
                    LoggingService.Error(exp.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    SmartSet.Global.WriteLog(this.rtb_Log, cmd, Color.Red);
                }
                catch (Exception exp)
                {
                    LoggingService.Error(exp.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// True restores the idle state. False locks all three parameter groups, Start and Exit
        /// while the worker runs, and enables only Stop. RepeatedlyTransfer calls it with true when
        /// its loop ends.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }

            gbImageTransferParameters.Enabled = isEnable;
            gbResumeParameters.Enabled = isEnable;
            gbRepeatedlyParameters.Enabled = isEnable;
            btn_Start.Enabled = isEnable;
            btn_Stop.Enabled = !isEnable;
            btn_Exit.Enabled = isEnable;
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo on the UI thread, mirrors it to the status bar
        /// and, when Save Log is on, appends it to logPath. Text colour follows status. Background
        /// follows iType: 0 gives light yellow (used for errors here), 1 gives azure (used for
        /// successes), anything else gives light gray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            int maxItem = 10000;
            int delItem = 100;
            // Past 10000 lines the oldest 100 are dropped (10001 lines become 9901), so the memo
            // stays bounded during endless repeats.
            if (txtMemo.Lines.Length > maxItem)
            {
                string[] rows = txtMemo.Lines;
                string[] newrows = new string[rows.Length - delItem];
                Array.Copy(rows, delItem, newrows, 0, newrows.Length);
                txtMemo.Lines = newrows;
            }
            txtMemo.SelectionColor = (status == en_state.en_normal) ? Color.Green : (status == en_state.en_warning) ? Color.DarkOrange : (status == en_state.en_error) ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = (iType == 0) ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray);
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();
            ShowStatusText(msg, status);
            if (bWriteLog && !string.IsNullOrEmpty(logPath))
                SmartSet.Global.SaveLog(msg, logPath, true);
        }

        /// <summary>
        /// Turns activation states reported by imageTransferClass into status bar text.
        /// </summary>
        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            this.ShowStatusText(SmartSet.Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Does nothing unless the device reports ConnectOk. Global._connected is set to NotConnected
        /// only when DisConnect returns true, and an exception is shown without being rethrown.
        /// </summary>
        protected void Disonnectmeter(SmartSet.Forms.Configure.DeviceClass meter)
        {
            if (meter == null)
                return;

            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = Melsazo.DLMS.ConnectResult.NotConnected;
                    }
                }
                catch (Exception exp)
                {
                    showInformation(exp.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Records one finished round. It raises the total, raises the failure count when rlt is
        /// false, and derives the rate; for example, 8 rounds with 2 failures give (8-2)/8*100 =
        /// 75.00%. The boxes are written through this.Invoke, which runs synchronously on the UI
        /// thread for the worker's calls.
        /// </summary>
        private void RefreshResult(bool rlt)
        {
            iTotalCount++;
            if (!rlt) iFailedCount++;
            double succRate = 0;
            if (iTotalCount > 0)
                succRate = (double)(iTotalCount - iFailedCount) / (double)iTotalCount * 100;
            string strRate = succRate.ToString("0.00") + "%";

            if (txtTotal.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    txtTotal.Text = iTotalCount.ToString();
                }
                ));
            }
            if (txtFailed.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    txtFailed.Text = iFailedCount.ToString();
                }
                ));
            }
            if (txtSuccRate.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    txtSuccRate.Text = strRate;
                }
                ));
            }
        }

        /// <summary>
        /// Copies the inputs into the fields the worker reads. Convert.ToInt32 throws
        /// FormatException on non-numeric text, and btn_Start_Click catches it, shows it in the
        /// status bar and unlocks the controls.
        /// </summary>
        private bool GetParameters()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            bImageActivate = ck_ActivateImage.Checked;
            bOctet = ckb_ImageIdOctectString.Checked;
            Identifier = tb_ImageIdentifier.Text;
            filepath = tb_path.Text;

            ResumeMaxCount = Convert.ToInt32(txResumeCount.Text);
            ResumeWaitTime = Convert.ToInt32(txResumeWaitTime.Text);
            WaitTime_Activate = Convert.ToInt32(txWaitTime_Activate.Text);

            // Repeat always is the default. RepeatMaxCount is reread only in Repeat Count mode;
            // otherwise it keeps its old value, which is then never consulted.
            bRepeatAlways = rbRepeatAlways.Checked;
            if (rbRepeatCount.Checked)
            {
                bRepeatAlways = false;
                RepeatMaxCount = Convert.ToInt32(txRepeatCount.Text);
            }
            // Clears the stop flag and the round counter so that a new Start after Stop begins
            // again at round 1.
            bStop = false;
            RepeatCount = 0;
            RepeatWaitTimePerTimes = Convert.ToInt32(txWaitTimePerTimes.Text);

            bWriteLog = ckWriteLog.Checked;
            if (bWriteLog)
            {
                strLogPath = txLogPath.Text;
                // The file name carries the start time as
                // MeterRepeatedlyTransfer-yyyyMMddHHmmss.log and is appended straight to the typed
                // directory.
                logPath = strLogPath + "MeterRepeatedlyTransfer-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
            }
            return true;
        }

        /// <summary>
        /// Runs RepeatedlyTransfer on a background thread through Global.RunWhileOpen. A second
        /// call while the worker is alive does nothing, and as a background thread the worker does
        /// not keep the process alive.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                if (thread == null || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(() => Global.RunWhileOpen(this, RepeatedlyTransfer));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception exp)
            {
                showInformation("Error." + exp.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Makes up to three connect attempts for one transfer or resume and returns the last
        /// result, or NotConnected if no attempt ran. Every attempt except the first one of a fresh
        /// transfer (ResumeCount 0, i 0) waits ResumeWaitTime seconds first, and any open session
        /// is closed before connecting. An exception is shown and counts as a failed attempt.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter_ResumeTransfer()
        {
            Melsazo.DLMS.ConnectResult rlt = Melsazo.DLMS.ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                // ResumeCount goes above the maximum only when the form closes, which ends the
                // retries at once.
                if (ResumeCount > ResumeMaxCount) break;

                try
                {
                    if (bStop) break;
                    if (!bRepeatAlways && RepeatCount >= RepeatMaxCount) break;
                    if (RepeatCount != 0 || i != 0)
                    {
                        if (ResumeCount != 0 || i != 0)
                            WaitAutoConnect(ResumeWaitTime, "Resume Transfer(" + ResumeCount.ToString() + ")...");
                    }

                    if (bStop) break;

                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                        Disonnectmeter(device);

                    showInformation("Connect......");

                    this.DeviceConnect();
                    rlt = device.connected;
                    if (rlt == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return rlt;
        }

        /// <summary>
        /// Runs the connect on the UI thread through Invoke, so the worker blocks until it
        /// finishes. The MAC address and the meter keys are pushed into dlmsOper before
        /// device.connect is called.
        /// </summary>
        private void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                delegate ()
                {
                    DeviceConnect();
                }));
            }
            else
            {
                Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
                Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                device.connect(dlmsOper, Global.commType);
            }
        }

        /// <summary>
        /// Reconnects after activation with up to three back-to-back attempts and no wait between
        /// them. It stops early on bStop and returns the last result.
        /// </summary>
        private Melsazo.DLMS.ConnectResult ConnectMeter_Activate()
        {
            Melsazo.DLMS.ConnectResult rlt = Melsazo.DLMS.ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (bStop) break;
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                        Disonnectmeter(device);

                    showInformation("Connect......");

                    this.DeviceConnect();
                    rlt = device.connected;
                    if (rlt == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return rlt;
        }

        /// <summary>
        /// Counts down on the status bar once per second; time 3 shows 3, 2, 1, 0 with three
        /// one-second sleeps, and time 0 returns at once. Stop, or form closing (ResumeCount above
        /// the maximum), ends the wait within a second.
        /// </summary>
        protected virtual void WaitAutoConnect(int time, string msg = "")
        {
            int sec = time;
            if (time == 0)
                return;
            while (true)
            {
                if (bStop || ResumeCount > ResumeMaxCount)
                    break;
                ShowStatusText(msg + "( " + sec.ToString() + " seconds)", en_state.en_normal);
                sec--;
                if (sec < 0)
                    break;
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker loop. Each round pauses RepeatWaitTimePerTimes seconds (never before the first),
        /// increments RepeatCount and resets ResumeCount to -1 so the first attempt is a full
        /// transfer, then runs AutoConnectAndResumeTransfer. The loop ends on bStop or, in Repeat
        /// Count mode, after RepeatMaxCount rounds, then unlocks the controls.
        /// </summary>
        public void RepeatedlyTransfer()
        {
            while (true)
            {
                if ((!bRepeatAlways && RepeatCount >= RepeatMaxCount) || bStop) break;
                if (RepeatCount != 0)
                {
                    WaitAutoConnect(RepeatWaitTimePerTimes, "Wait for next transfer...");
                }
                if (bStop) break;
                RepeatCount++;
                ResumeCount = -1;
                AutoConnectAndResumeTransfer();
            }
            setComponentEnable(true);
        }

        /// <summary>
        /// Each call spends one attempt by raising ResumeCount. It reuses the session if a register
        /// read still answers and otherwise reconnects, then runs Transfer at ResumeCount 0 and
        /// ResumeTransfer afterwards. A failed connect or transfer calls this again, so the
        /// recursion depth is bounded by ResumeMaxCount plus one. Once attempts run out, the round
        /// is recorded as failed.
        /// </summary>
        public void AutoConnectAndResumeTransfer()
        {
            if (ResumeCount < ResumeMaxCount)
            {
                if (bStop) return;

                ResumeCount++;

                Melsazo.DLMS.ConnectResult rlt = Melsazo.DLMS.ConnectResult.NotConnected;
                if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                    rlt = ConnectMeter_ResumeTransfer();
                else
                {
                    // A ConnectOk flag alone is not trusted; the session is reused only when a
                    // register read returns a result.
                    if (!CheckConnectedbyReadMeterNo())
                        rlt = ConnectMeter_ResumeTransfer();
                    else
                        rlt = Melsazo.DLMS.ConnectResult.ConnectOk;
                }
                if (rlt == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    if (ResumeCount == 0)
                    {
                        showInformation("(" + RepeatCount.ToString() + ")Start image transfer...", en_state.en_normal, 2);
                        this.Transfer();
                    }
                    else
                    {
                        showInformation("(" + RepeatCount.ToString() + ")Resume transfer(" + ResumeCount.ToString() + ")...", en_state.en_normal, 2);
                        this.ResumeTransfer();
                    }
                }
                else
                {
                    AutoConnectAndResumeTransfer();
                }
            }
            else
            {
                showInformation("Image transfer failed", en_state.en_error, 0);
                this.RefreshResult(false);
            }
        }

        /// <summary>
        /// Reads the object at this OBIS code and treats any non-null Result as a live session. A
        /// null operator, a null response or a null Result all give false.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                SingleRegisterData sr = dlmsOper.GetDLMSService.Read(
                    SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 02);
                if (sr != null)
                {
                    if (sr.Result != null)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Runs on the UI thread before the worker starts. An empty identifier or firmware path
        /// shows the matching label text as a message and focuses that box. A missing log directory
        /// with Save Log checked is reported in the memo.
        /// </summary>
        protected bool CheckValid()
        {
            if (string.IsNullOrEmpty(tb_ImageIdentifier.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg(lab_ImageIdentifier.Text);
                tb_ImageIdentifier.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_path.Text.Trim()))
            {
                SmartSet.Common.Forms.DialogForm.Msg(lab_Path.Text);
                tb_path.Focus();
                return false;
            }
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// With No octet checked and an identifier of exactly three '_'-separated parts, only the
        /// middle part goes through Global.OctetStringToString, so A_B_C becomes A_ plus the
        /// converted B plus _C. Any other shape, or the box unchecked, is returned unchanged.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            if (bOctet)
            {
                string[] aryIdentifier = imagId.Split('_');
                if (aryIdentifier.Length == 3)
                {
                    StringBuilder sbIdentifier = new StringBuilder();
                    sbIdentifier.Append(aryIdentifier[0]);
                    sbIdentifier.Append("_");
                    sbIdentifier.Append(SmartSet.Global.OctetStringToString(aryIdentifier[1]));
                    sbIdentifier.Append("_");
                    sbIdentifier.Append(aryIdentifier[2]);
                    return sbIdentifier.ToString();
                }
            }
            return imagId;
        }

        /// <summary>
        /// Used instead of the immediate-activation upload when Activate image now is unchecked,
        /// and passes Melsazo.DLMS.CustomDateTime.Zero as an extra argument. Without a helper it
        /// returns -2, the same code Transfer starts from.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                string actIdentifier = GetImageIdetifier(Identifier);
                return imageTransferClass.UpdateImage(filepath, actIdentifier, Melsazo.DLMS.CustomDateTime.Zero, dlmsOper, true, true);
            }
            return -2;
        }

        /// <summary>
        /// Reads the transfer status after reconnecting. It returns true only when
        /// imageTransferClass.CheckImageTransferStatus succeeds, and false when it fails or there
        /// is no helper.
        /// </summary>
        protected bool CheckImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                showInformation("Check Image Transfer Status ......", en_state.en_normal, 2);
                Melsazo.DLMS.ImageTransferStatus its = Melsazo.DLMS.ImageTransferStatus.NotInitiated;
                if (imageTransferClass.CheckImageTransferStatus(ref its, dlmsOper))
                {
                    string showMsg = "Check Image Transfer Status OK";
                    showInformation(showMsg, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    showInformation("Check Image Transfer Status Failed:" + its.GetType().ToString(), en_state.en_error, 0);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Full upload, run at ResumeCount 0; a result of 0 means success. On success the form
        /// waits WaitTime_Activate seconds, reconnects and checks the status, recording the round
        /// as passed or failed, and pressing Stop during that wait returns without recording. A
        /// non-zero result is explained by Global.GetUpdateErrInfo and retried through
        /// AutoConnectAndResumeTransfer while resumes remain; otherwise it is recorded as failed.
        /// </summary>
        protected virtual void Transfer()
        {
            if (imageTransferClass != null)
            {
                // The callbacks are reassigned on each attempt so that activation states and
                // percentages reach this form's status bar.
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                string actIdentifier = GetImageIdetifier(Identifier);

                int iRlt = -2;
                if (bImageActivate)
                    iRlt = imageTransferClass.UpdateImage(filepath, actIdentifier, dlmsOper, true, true);
                else
                    iRlt = this.UpdateImageLater();

                if (iRlt == 0)
                {
                    string showMsg = "(" + RepeatCount.ToString() + ")Image transfer OK";
                    if (bImageActivate)
                        showMsg += ", meter will disconnect for upgrading.";
                    showInformation(showMsg, en_state.en_normal, 1);

                    WaitAutoConnect(WaitTime_Activate, "Activating...");
                    if (bStop) return;

                    if (this.ConnectMeter_Activate() == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (this.CheckImageTransferStatus())
                        {
                            RefreshResult(true);
                        }
                        else
                        {
                            // For the Camel project a failed status check sets bStop, so
                            // RepeatedlyTransfer ends after this round.
                            if (Global.ProjectVersion == "Camel")
                            {
                                bStop = true;
                                this.showInformation("CheckImageTransferStatus fail", en_state.en_normal, 1);
                            }
                            RefreshResult(false);
                        }
                    }
                    else
                    {
                        RefreshResult(false);
                    }
                }
                else
                {
                    string updateErr = Global.GetUpdateErrInfo(iRlt);
                    showInformation("(" + RepeatCount.ToString() + ")Image transfer" + Const.S_Fail + ":" + updateErr, en_state.en_error, 0);
                    // For Camel, bStop ends the repeat loop and makes the retry below return
                    // without another attempt.
                    if (Global.ProjectVersion == "Camel")
                    {
                        bStop = true;
                    }
                    if (ResumeCount < ResumeMaxCount)
                    {
                        AutoConnectAndResumeTransfer();
                    }
                    else
                        RefreshResult(false);
                }
            }
        }

        /// <summary>
        /// Same flow as Transfer, but it continues an interrupted upload with ResumeUpdateImage, or
        /// with ResumeUpdateImageLater when activation is deferred. Its failures also retry through
        /// AutoConnectAndResumeTransfer until ResumeCount reaches ResumeMaxCount.
        /// </summary>
        protected virtual void ResumeTransfer()
        {
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                string actIdentifier = GetImageIdetifier(Identifier);

                int iRlt = -2;
                if (bImageActivate)
                    iRlt = imageTransferClass.ResumeUpdateImage(filepath, actIdentifier, dlmsOper, true);
                else
                    iRlt = this.ResumeUpdateImageLater();

                if (iRlt == 0)
                {
                    string showMsg = "(" + RepeatCount.ToString() + ")Image transfer OK";
                    if (bImageActivate)
                        showMsg += ", meter will disconnect for upgrading.";
                    showInformation(showMsg, en_state.en_normal, 1);

                    WaitAutoConnect(WaitTime_Activate, "Activating...");
                    if (bStop) return;

                    if (this.ConnectMeter_Activate() == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (this.CheckImageTransferStatus())
                        {
                            RefreshResult(true);
                        }
                        else
                        {
                            if (Global.ProjectVersion == "Camel")
                            {
                                bStop = true;
                                this.showInformation("CheckImageTransferStatus fail", en_state.en_normal, 1);
                            }
                            RefreshResult(false);
                        }
                    }
                    else
                    {
                        RefreshResult(false);
                    }
                }
                else
                {
                    string updateErr = Global.GetUpdateErrInfo(iRlt);
                    showInformation("(" + RepeatCount.ToString() + ")Resume transfer " + Const.S_Fail + ":" + updateErr, en_state.en_error, 0);
                    if (Global.ProjectVersion == "Camel")
                    {
                        bStop = true;
                    }
                    if (ResumeCount < ResumeMaxCount)
                    {
                        AutoConnectAndResumeTransfer();
                    }
                    else
                        RefreshResult(false);
                }
            }
        }

        /// <summary>
        /// Deferred-activation resume; without a helper it returns -2.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(filepath, Identifier, Melsazo.DLMS.CustomDateTime.Zero, dlmsOper, true);
            }
            return -2;
        }

        /// <summary>
        /// Uses a fresh dialog each time; cancelling leaves the path as it was.
        /// </summary>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tb_path.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Applies the log-panel setting and shows the default log directory under the
        /// application's base folder.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            txLogPath.Text = strLogPath;
        }

        /// <summary>
        /// Signals the worker to quit: bStop ends the loops, and setting ResumeCount ten past the
        /// maximum makes WaitAutoConnect and ConnectMeter_ResumeTransfer exit and blocks further
        /// attempts.
        /// </summary>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            ResumeCount = ResumeMaxCount + 10;
            bStop = true;
        }

        /// <summary>
        /// The controls are locked first and unlocked again if validation fails or reading the
        /// parameters throws. On success they stay locked until RepeatedlyTransfer finishes.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);

            try
            {
                if (CheckValid())
                {
                    GetParameters();
                    this.txtMemo.Clear();
                    // Set to -1 so that the first AutoConnectAndResumeTransfer raises it to 0 and
                    // runs a full transfer.
                    ResumeCount = -1;
                    txtTotal.Text = "0";
                    txtFailed.Text = "0";
                    txtSuccRate.Text = "0.00%";
                    iTotalCount = 0;
                    iFailedCount = 0;
                    StartTransfer();
                }
                else
                {
                    setComponentEnable(true);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Only sets the flag; the worker checks it between steps and during waits, so a call
        /// already in progress runs until it returns.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        /// <summary>
        /// The log directory is editable only while Save Log is checked.
        /// </summary>
        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        /// <summary>
        /// The repeat count is editable only in Repeat Count mode.
        /// </summary>
        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            txRepeatCount.ReadOnly = !rbRepeatCount.Checked;
        }
    }
}
