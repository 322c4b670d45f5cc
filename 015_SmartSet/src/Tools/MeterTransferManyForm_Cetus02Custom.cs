/*
 * Drives a batch firmware upgrade of one meter over a DLMS session from a WinForms dialog.
 * Choosing a meter type loads a list of image files from the config INI into lvUpgrade; clicking
 * Transfer flattens that list into transferParam and starts one background thread running
 * StartTransferMany. For each entry, the worker optionally writes block and frame size limits,
 * then connects. It then runs a fresh or resumed image transfer through imageTransferClass, with
 * retries counted in ResumeCount, and disconnects. At the end it reads back the active firmware
 * identifier and paints Success or Failed. Worker-side UI updates are marshalled with Invoke, and
 * closing the form pushes ResumeCount past its limit and aborts the thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using BLL;
using System.Drawing;
using System.IO;
using SmartSet.Common;
using Utils;
using Melsazo.DLMS;
using System.Resources;
using System.Reflection;
using System.Threading;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;

namespace SmartSet.Tools
{
    public partial class MeterTransferManyForm_Cetus02Custom : BasicForm
    {
        #region Class property

        /// <summary>
        /// Protocol session used for every read, set, connect and image call; supplied by the
        /// second constructor and left null by the parameterless one.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Meter being upgraded; its connected state decides whether ConnectMeter or the probe read
        /// runs before each phase.
        /// </summary>
        private DeviceClass device;

        /// <summary>
        /// Log menu button and its items are created at run time by AddLogStatusButton, not in
        /// InitializeComponent.
        /// </summary>
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;

        private ToolStripMenuItem clearToolStripMenuItem;
        
        /// <summary>
        /// When false, SendDataLog and ReceiveDataLog drop traffic instead of writing it to
        /// rtb_Log; toggled by the Monitor menu item.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Decides whether pnl_Log is shown; applied by ShowLog and by the Load handler, and
        /// settable from outside through MonitorLog.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Call counter for RecvShowPrgress; it is reset to 0 each time it passes 40.
        /// </summary>
        public int RecvCount;

        /// <summary>
        /// Single worker running StartTransferMany; StartTransfer does not start another while this
        /// one is alive.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// Attempt index for the current file: -1 before any attempt, 0 on the first
        /// AutoConnectAndResumeTransfer pass, then 1, 2 and so on for resumes. FormClosing sets it
        /// above ResumeMaxCount so the wait and retry loops stop.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Upper bound for ResumeCount; replaced by the txResumeCount value when Transfer is
        /// clicked.
        /// </summary>
        protected int ResumeMaxCount = 3;
        /// <summary>
        /// Seconds that WaitAutoConnect pauses before a reconnect; replaced by txResumeWaitTime
        /// when Transfer is clicked.
        /// </summary>
        protected int ResumeWaitTime = 30;
        /// <summary>
        /// Session log file that showInformation appends every message to; its path is built in the
        /// Load handler.
        /// </summary>
        protected string strHintLogPath = "";

        /// <summary>
        /// These per-entry settings are overwritten by StartTransferMany for each parsed entry, so
        /// they always describe the entry in progress, and the last entry parsed once the loop
        /// ends.
        /// </summary>
        protected bool bImageActivate = true;
        protected bool bOctet;
        protected string Identifier = string.Empty;
        protected string filepath = string.Empty;
        protected int waitTime=60;
        /// <summary>
        /// Image transfer helper bound to device and to the object 0.0.44.0.0.255; all transfer,
        /// resume and status calls go through it.
        /// </summary>
        protected ImageTransferClass imageTransferClass;

        /// <summary>
        /// Expected firmware text, taken from the last list entry's file name in
        /// SaveTransferParameters and compared with the identifier read back after all transfers.
        /// </summary>
        protected string strRltFirmwareVersion = "";
        /// <summary>
        /// Each size limit has a flag saying whether to write it before a transfer and a value,
        /// which is 0 when the entry's field is empty.
        /// </summary>
        protected bool bImageblockSize = true;
        protected int ImageblockSize = 1024;
        protected bool bMaxinfolengthtransmit = true;
        protected int Maxinfolengthtransmit = 1227;
        protected bool bMaxinfolengthreceive = true;
        protected int Maxinfolengthreceive = 1227;

        /// <summary>
        /// Flattened transfer list: entries are separated by ';', each with 11 '|' fields in order:
        /// identifier, no-octet flag (0/1), file path, activate flag (0/1), wait seconds,
        /// block-size flag, block size, transmit flag, transmit length, receive flag, receive
        /// length.
        /// </summary>
        private string transferParam = "";

        #endregion

        #region Class construct

        /// <summary>
        /// Builds only the controls; dlmsOper, device, imageTransferClass and the log menu items
        /// stay unset.
        /// </summary>
        public MeterTransferManyForm_Cetus02Custom()
        {
            InitializeComponent();
        }

        public MeterTransferManyForm_Cetus02Custom(DLMSOperator _dlmsOper,DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;
            // Hands this form's status-text, progress-step and update-percentage handlers to the
            // base form's registration methods.
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
            // Must run before the Load handler, which reads showLogToolStripMenuItem.
            AddLogStatusButton();
            // The OBIS text is converted to its hex form before the helper is built.
            imageTransferClass = new ImageTransferClass(device, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        #endregion

        #region Class Method

        #region ***Show log monitor related***

        /// <summary>
        /// Adds a Log drop-down to statusbar with Clear, Show log and Monitor items; Show log and
        /// Monitor start checked, matching the true defaults of bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();

            statusbar.Items.Add(sbtn_Log);

            //
            // sbtn_Log
            //
            sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new ToolStripItem[]{clearToolStripMenuItem, showLogToolStripMenuItem, monitorToolStripMenuItem });
            // The icon comes from DcuUpgradeAndSetForm's resources, not this form's, so that
            // resource set must keep an entry named sbtn_Log.Image.
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            sbtn_Log.Image = ((Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";
            //
            // showLogToolStripMenuItem
            //
            showLogToolStripMenuItem.Checked = true;
            showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += new EventHandler(showLogToolStripMenuItem_Click);
            //
            // monitorToolStripMenuItem
            //
            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += new EventHandler(monitorToolStripMenuItem_Click);
            //
            // clearToolStripMenuItem
            //
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += new EventHandler(clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        /// <summary>
        /// Flips the check mark and copies it into bMonitor; text already in the log stays.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the check mark, stores it in bShowLog and hides or shows the log panel at once.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only; it sets bShowLog, which takes effect when the Load handler runs or the Show
        /// log item is clicked.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        /// <summary>
        /// Advances the progress bar by 5 once every 41 calls, and only while Global.IsReadProfile
        /// is set. Example: RecvCount climbs 1 to 41, the 41st call exceeds 40, steps the bar and
        /// resets the count to 0.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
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
        /// From another thread it marshals to the statusbar's thread and returns without pumping
        /// messages; on the UI thread it shows the message and then runs Application.DoEvents so
        /// the text paints during long work.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate { ShowStatusMessage(message, state); }));
                return;
            }
            else
            {
                ShowStatusMessage(message, state);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Errors show in bold red, warnings in bold blue, anything else in regular black; a new
        /// Font object is built on every call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate { ShowStatusMessage(message, state); })
                    );
            }
            else
            {
                switch (state)
                {
                    case en_state.en_error:
                        sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        sl_text.Font = new Font(new FontFamily("Arial"), 9);
                        sl_text.ForeColor = Color.Black;
                        break;
                }

                sl_text.Text = message;
            }
        }

        /// <summary>
        /// Marshals to the statusbar thread when needed; ProgressPos also checks InvokeRequired on
        /// the form.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate { ProgressPos(val); }));
            }
            else
            {
                ProgressPos(val);
            }
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum. Any other value shows the bar, wraps
        /// it to Minimum if it is full, then adds val. Example with a 0 to 100 range: at 100, a
        /// call with 5 resets to 0 and then moves to 5.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { ProgressPos(val); }));
                return;
            }

            if (sb_rgbar != null)
            {
                if (val == 0)
                {
                    sb_rgbar.Visible = false;
                    sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    sb_rgbar.Visible = true;
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                    {
                        sb_rgbar.Value = sb_rgbar.Minimum;
                    }
                    sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Sets the bar directly to a percentage, hides it once val reaches 100, and echoes the
        /// figure, such as "45%", as normal status text. val must lie within the bar's range, since
        /// the Value setter rejects anything outside it.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { RecvUpdateProcess(val); }));
                return;
            }

            sb_rgbar.Visible = (val < 100);
            sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// Outgoing traffic is written in red through SendDataLog.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { SendDataLog(cmd); }));
            }
            else
            {
                SendDataLog(cmd);
            }
        }

        /// <summary>
        /// Incoming traffic is written in green; after marshalling to the form's thread it checks
        /// rtb_Log's thread separately.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { OnReceiveData(cmd); }));
            }
            else
            {
                if (rtb_Log.InvokeRequired)
                {
                    rtb_Log.Invoke(new MethodInvoker(delegate { ReceiveDataLog(cmd); }));
                }
                else
                {
                    ReceiveDataLog(cmd);
                }
            }
        }

        /// <summary>
        /// Writes only while the form is visible and Monitor is on; a failing write is reported to
        /// LoggingService instead of propagating.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }
        #endregion

        #region +++Transfer relative+++
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Locks or unlocks both parameter groups and the Transfer button together; they are
        /// disabled when a run starts and enabled again when StartTransferMany finishes or
        /// StartTransfer fails.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { setComponentEnable(isEnable); }));
                return;
            }
            
            this.gbImageTransferParameters.Enabled = isEnable;
            this.gbResumeParameters.Enabled = isEnable;
            this.btn_Transfer.Enabled = isEnable;
        }

        /// <summary>
        /// Every message goes to the session log file first; with IsJustSaveLog true, that is all.
        /// Otherwise it appends a timestamped line to txtMemo. Text color comes from status (green,
        /// dark orange, dark red, else black) and background from iType (0 light yellow, 1 azure,
        /// else light gray). The text is then repeated on the status bar.
        /// </summary>
        private void showInformation(string msg, bool IsJustSaveLog, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { showInformation(msg, IsJustSaveLog,status,iType); }));
                return;
            }

            //save log
            Global.SaveLog(msg, strHintLogPath, true);

            if (IsJustSaveLog) return;

            int max_len = 10000;
            int min_len = 100;
            if (txtMemo.Lines.Length > max_len)
            {
                string[] allLines = txtMemo.Lines;
                string[] newLines = new string[allLines.Length - min_len];

                Array.Copy(allLines, min_len,newLines,0, newLines.Length);
                txtMemo.Lines = newLines;
            }

            //fore color status
            if (status == en_state.en_normal)
            {
                txtMemo.SelectionColor = System.Drawing.Color.Green;
            }
            else if (status == en_state.en_warning)
            {
                txtMemo.SelectionColor = System.Drawing.Color.DarkOrange;
            }
            else if (status == en_state.en_error)
            {
                txtMemo.SelectionColor = System.Drawing.Color.DarkRed;
            }
            else
            {
                txtMemo.SelectionColor = System.Drawing.Color.Black;
            }

            //back color status
            if (iType == 0)
            {
                txtMemo.SelectionBackColor = System.Drawing.Color.LightYellow;
            }
            else if (iType == 1)
            {
                txtMemo.SelectionBackColor = System.Drawing.Color.Azure;
            }
            else
            {
                txtMemo.SelectionBackColor = System.Drawing.Color.LightGray;
            }

            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            
            // Scrolls so the newest line stays in view.
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);
        }

        /// <summary>
        /// Turns each firmware update state reported by imageTransferClass into a status-bar
        /// description.
        /// </summary>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }
        #endregion

        #region ***Info update event***

        /// <summary>
        /// Does nothing for a null meter or one not reported as connected. A successful disconnect
        /// sets the global connection state back to Unknown; an exception is written only to the
        /// log file.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if(meter==null)
            {
                return ;
            }

            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...", false, en_state.en_normal, 2);
                try
                {
                    if (meter.DisConnect(this.dlmsOper))
                    {
                        showInformation("Disconnect OK", false, en_state.en_normal, 1);
                        Global._connected = ConnectResult.Unknown;
                    }
                }
                catch (Exception e)
                {
                    showInformation(e.Message, true, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Clears the result label and requires a meter type. It then disables the inputs, rebuilds
        /// transferParam from the list and starts the worker; the inputs stay disabled until
        /// StartTransferMany ends.
        /// </summary>
        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            ShowTransferResult();
            strRltFirmwareVersion = "";

            if (cbChooseMeterType.SelectedIndex < 0)
            {
                showInformation("Please choose Meter Type at first.", false, en_state.en_error,0);
                return;
            }
            setComponentEnable(false);
            try
            {
                txtMemo.Clear();
                SaveTransferParameters();
                // An empty list only produces a message here; the worker still starts, finds
                // nothing to parse and enables the inputs again.
                if(string.IsNullOrEmpty(transferParam))
                {
                    showInformation("Please set transfer parameters at first.", false, en_state.en_error, 0);
                }
                // Reset so the first file starts from a fresh count; StartTransferMany also resets
                // it for every file.
                ResumeCount = -1;
                StartTransfer();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// iType 0 paints a crimson label reading "Failed", 1 a lime green "Success", 2 a neutral
        /// empty label; a non-empty msg replaces the default text. Other iType values change
        /// nothing.
        /// </summary>
        private void ShowTransferResult(string msg="",int iType=2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { ShowTransferResult(msg, iType); }));
                return;
            }
            switch (iType)
            {
                case 0:
                    if (string.IsNullOrEmpty(msg))
                    {
                        this.lbTransferResult.Text = "Failed";
                    }
                    else
                    {
                        this.lbTransferResult.Text = msg;
                    }
                    this.lbTransferResult.BackColor = Color.Crimson;
                    break;
                case 1:
                    if (string.IsNullOrEmpty(msg))
                    {
                        this.lbTransferResult.Text = "Success";
                    }
                    else
                    {
                        this.lbTransferResult.Text = msg;
                    }
                    this.lbTransferResult.BackColor = Color.LimeGreen;
                    break;
                case 2:
                    if (string.IsNullOrEmpty(msg))
                    {
                        this.lbTransferResult.Text = "";
                    }
                    else
                    {
                        this.lbTransferResult.Text = msg;
                    }
                    this.lbTransferResult.BackColor = System.Drawing.SystemColors.Control;
                    break;
            }

        }

        /// <summary>
        /// Starts the worker only when none is running, as a background thread so it does not keep
        /// the process alive once the foreground threads end.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                if (thread == null || !thread.IsAlive)
                {
                    this.thread = new Thread(StartTransferMany);
                    thread.IsBackground = true;
                    thread.Start();  //开始线程
                }
            }
            catch (System.Exception ex)
            {
                // A start failure goes to the log file only, and the inputs are unlocked again.
                showInformation("Error." + ex.Message.ToString(), true, en_state.en_error, 0);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Makes up to three connect tries and returns the last result. A pause of ResumeWaitTime
        /// seconds comes before every try except the very first try of a fresh transfer.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult bRst = ConnectResult.Unknown;
            for (int i = 0; i < 3; i++)
            {
                // Stops at once while the form is closing, because FormClosing pushes ResumeCount
                // above ResumeMaxCount.
                if (ResumeCount > ResumeMaxCount) break;
                try
                {
                    // Example: with ResumeCount 0, try 0 connects straight away and tries 1 and 2
                    // wait first; with ResumeCount 1 or more, every try waits, including try 0.
                    if ((ResumeCount != 0) || (i != 0))
                    {
                        WaitAutoConnect(i, ResumeWaitTime);
                    }

                    // A session still marked connected is closed before a new connect.
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(device);
                    }
                    showInformation("Connect......", false, en_state.en_normal, 2);
                    // Runs on the UI thread; the calling thread blocks in Invoke until it returns,
                    // and the outcome is then read from device.connected.
                    DeviceConnect();
                    bRst = device.connected;
                    if (bRst == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, false, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, false, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions go to the log file only, and the next try proceeds.
                    showInformation("Error:" + ex.Message, true, en_state.en_error, 0);
                }
            }
            return bRst;
        }

        private void DeviceConnect()
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate { DeviceConnect(); }));
                return;
            }

            // Global helpers prepare dlmsOper from the device type and number before connect is
            // called.
            Global.PopulateMacAddrToBLLLayer(this.dlmsOper, this.device.DeviceType);

            Global.MainForm_PopulateMeterKeys(this.device.DeviceNo, this.dlmsOper, true);
            device.connect(this.dlmsOper, Global.commType);
        }

        /// <summary>
        /// Wait auto connect
        /// </summary>
        /// <param name="icount"></param>
        /// <param name="time"></param>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            // Counts down on the status bar once per second: with time 3 it shows 3, 2, 1, 0 and
            // sleeps three times. A time of 0 returns at once, and the loop ends early when
            // ResumeCount exceeds ResumeMaxCount.
            int iTime = time;
            if (time == 0) return;
            showInformation("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + time.ToString() + " seconds)", false, en_state.en_normal, 2);
            while (true)
            {
                if (ResumeCount > ResumeMaxCount) break;
                ShowStatusText("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + iTime.ToString() + " seconds)",en_state.en_normal);
                iTime--;
                // Checked after the decrement, so the loop shows time+1 values but sleeps only
                // time times.
                if (iTime < 0) break;
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Wait imagetransfer
        /// </summary>
        /// <param name="time"></param>
        protected virtual void WaitTransferActive(int time)
        {
            // Same one-second countdown as WaitAutoConnect but with no ResumeCount check; only the
            // thread abort in FormClosing ends it early.
            int iTime = time;
            if (time == 0) return;
            showInformation("Waiting for image active( " + time.ToString() + " seconds)", false, en_state.en_normal, 2);
            while (true)
            {
                ShowStatusText("Waiting for image active( " + iTime.ToString() + " seconds)",en_state.en_normal);
                iTime--;
                if (iTime < 0) break;
                System.Threading.Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker body. It parses transferParam entry by entry and loads each entry's settings into
        /// the shared fields. Between entries it waits the entry's own wait time, then transfers
        /// with AutoConnectAndResumeTransfer and disconnects. After the loop it waits once more,
        /// checks the firmware version, and unlocks the inputs.
        /// </summary>
        public void StartTransferMany()
        {
            try
            {
            if (!string.IsNullOrEmpty(transferParam))
            {
                // A trailing ';' leaves an empty last element; it splits into one field and the
                // length check skips it.
                string[] param = transferParam.Split(new char[] { ';' });
                if (param != null && param.Length >= 1)
                {
                    bool first = true;
                    foreach (var item in param)
                    {
                        string[] values = item.Split(new char[] { '|' });
                        // Only entries with exactly 11 fields are used, matching the layout
                        // SaveTransferParameters builds from the list.
                        if (values != null && values.Length == 11)
                        {
                            // Entries missing the no-octet flag, the file path or the activate
                            // flag are skipped.
                            if (string.IsNullOrEmpty(values[1]) || string.IsNullOrEmpty(values[2]) || string.IsNullOrEmpty(values[3]))
                            {
                                continue;
                            }

                            Identifier = values[0];
                            // Any value other than "0" counts as set, so both flags accept "1".
                            bOctet = ((values[1] == "0") ? false : true);
                            filepath = values[2];
                            bImageActivate = ((values[3] == "0") ? false : true);

                            if (string.IsNullOrEmpty(values[4]))
                            {
                                waitTime = 0;
                            }
                            else
                            {
                                // Non-numeric or too-large text throws FormatException or
                                // OverflowException, caught at the bottom, which ends the whole
                                // run.
                                waitTime = Convert.ToInt32(values[4]);
                            }


                            // The flag is compared to "true" ignoring case, so the "True" written
                            // by the list rows matches.
                            bImageblockSize = (values[5].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false);
                            if (string.IsNullOrEmpty(values[6]))
                            {
                                ImageblockSize = 0;
                            }
                            else
                            {
                                ImageblockSize = Convert.ToInt32(values[6]);
                            }

                            bMaxinfolengthtransmit = (values[7].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false);
                            if (string.IsNullOrEmpty(values[8]))
                            {
                                Maxinfolengthtransmit = 0;
                            }
                            else
                            {
                                Maxinfolengthtransmit = Convert.ToInt32(values[8]);
                            }


                            bMaxinfolengthreceive = (values[9].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false);
                            if (string.IsNullOrEmpty(values[10]))
                            {
                                Maxinfolengthreceive = 0;
                            }
                            else
                            {
                                Maxinfolengthreceive = Convert.ToInt32(values[10]);
                            }

                            // Each file starts with a fresh attempt count.
                            ResumeCount = -1;

                            // The pause before an entry uses that entry's own waitTime, parsed
                            // just above. Example: with entries waiting 60 and 30, the second
                            // entry starts after 30 seconds; the first starts without a pause.
                            if (!first)
                            {
                                WaitTransferActive(waitTime);
                            }
                            first = false;

                            showInformation("[Start]--" + filepath, false, en_state.en_normal, 2);

                            // A leading "...\" stands for the application folder. Example:
                            // "...\fw\a.bin" becomes the base directory followed by "fw\a.bin".
                            if (filepath.StartsWith("...\\"))
                            {
                                filepath = filepath.Replace("...\\", AppDomain.CurrentDomain.BaseDirectory);
                            }
                            showInformation("[Start]--" + filepath, false, en_state.en_normal, 2);

                            // A failed entry ends the loop and later entries are not attempted;
                            // the final wait and version check below still run.
                            if (!this.AutoConnectAndResumeTransfer())
                            {
                                break;
                            }
                            
                            Disonnectmeter(this.device);

                            showInformation("[End]--" + filepath, false, en_state.en_normal, 2);
                        }
                    }

                    // Uses the waitTime of the last entry parsed.
                    WaitTransferActive(waitTime);

                    ReadFirmwareVersionRefreshResult();
                }
            }
            }
            catch (FormatException ex)
            {
                // Parse errors are shown in txtMemo; the inputs are unlocked below in either case.
                showInformation("Error:" + ex.Message, false, en_state.en_error, 0);
            }
            catch (OverflowException ex)
            {
                showInformation("Error:" + ex.Message, false, en_state.en_error, 0);
            }

            setComponentEnable(true);
        }

        /// <summary>
        /// Connects if needed and reads the active firmware identifier at 1.1.0.2.0.255 attribute
        /// 2. It paints Success when that text starts with strRltFirmwareVersion and Failed
        /// otherwise; a failed connect or read also shows Failed.
        /// </summary>
        private void ReadFirmwareVersionRefreshResult()
        {
            ConnectResult rst = ConnectResult.Unknown;
            //Check Connected
            if (device.connected != ConnectResult.ConnectOk)
            {
                rst = ConnectMeter();
            }
            else
            {
                // A session that reports connected is confirmed with a probe read before it is
                // reused.
                if (!CheckConnectedbyReadMeterNo())
                {
                    rst = ConnectMeter();
                }
                else
                {
                    rst = ConnectResult.ConnectOk;
                }
            }

            if (rst == ConnectResult.ConnectOk)
            {
                showInformation("Read Active firmware identifier 1...", false, en_state.en_normal, 2);
                DataItem dataItem = new DataItem("Active firmware identifier 1", "1.1.0.2.0.255", 1, 2, RegisterType.OctetString, "");
                if (dataItem.Read(dlmsOper, false))
                {
                    string strActiveImage1 = Global.OctetStringToString(dataItem.ResultNoUnit);
                    showInformation("Read Active firmware identifier 1 success.(" + strActiveImage1 + ")", false, en_state.en_normal, 1);

                    // Example: with the last file named "V1.2.3.bin", strRltFirmwareVersion is
                    // "V123", so an identifier text beginning "V123" counts as success.
                    if (strActiveImage1.StartsWith(strRltFirmwareVersion))
                    {
                        this.ShowTransferResult("Success",1);
                    }
                    else
                    {
                        this.ShowTransferResult("Failed", 0);
                    }
                }
                else
                {
                    showInformation("Read Active firmware identifier 1 failed", false, en_state.en_error, 0);
                    this.ShowTransferResult("Failed",0);
                }
                //Disconnect
                Disonnectmeter(device);
            }
            else
            {
                this.ShowTransferResult("Failed", 0);
            }
        }

        /// <summary>
        /// One attempt for the current entry, counted by ResumeCount. If any size limit is enabled,
        /// it first connects, writes the enabled limits, disconnects and pauses one second. It then
        /// reconnects and runs Transfer on attempt 0. On later attempts it runs ResumeTransfer when
        /// the status check passes, and Transfer otherwise. A failed reconnect, or a failed
        /// Transfer or ResumeTransfer, calls this method again. Example: with ResumeMaxCount 3,
        /// ResumeCount runs 0 to 3, giving at most four attempts.
        /// </summary>
        public bool AutoConnectAndResumeTransfer()
        {
            if (ResumeCount < ResumeMaxCount)
            {
                ResumeCount++;
                ConnectResult rstResume = ConnectResult.Unknown;
                //update meter can receive data
                if (bImageblockSize || bMaxinfolengthtransmit || bMaxinfolengthreceive)
                {
                    // A connect failure in this phase returns false at once, with no retry.
                    ConnectResult rstSet = ConnectResult.Unknown;
                    //Check Connected
                    if (this.device.connected != ConnectResult.ConnectOk)
                    {
                        rstSet = ConnectMeter();
                    }
                    else
                    {
                        if (!CheckConnectedbyReadMeterNo())
                        {
                            rstSet = ConnectMeter();
                        }
                        else
                        {
                            rstSet = ConnectResult.ConnectOk;
                        }
                    }

                    if (rstSet == ConnectResult.ConnectOk)
                    {
                        if (bImageblockSize)
                        {
                            showInformation("Set ImageTransferEnabled(False).", false, en_state.en_normal, 2);
                            #region Set ImageTransferEnabled false

                            // Attribute 5 of the image transfer object is written to 0 and then to
                            // 1 before the block size. Each result is only logged, and a failed
                            // write does not stop the sequence.
                            DataItem dItemFalse = new DataItem("ImageTransferEnabled", "0.0.44.0.0.255", 18, 5, RegisterType.Bool, "");
                            if (dItemFalse.Set(this.dlmsOper, "0", false))
                            {
                                showInformation("Set ImageTransferEnabled(False) success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set ImageTransferEnabled(False) failed", true, en_state.en_error, 0);
                            }
                            #endregion


                            showInformation("Set ImageTransferEnabled(True).", false, en_state.en_normal, 2);
                            // The same item object is reused for the second write.
                            if (dItemFalse.Set(this.dlmsOper, "1", false))
                            {
                                showInformation("Set ImageTransferEnabled(True) success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set ImageTransferEnabled(True) failed", true, en_state.en_error, 0);
                            }


                            showInformation("Set ImageblockSize(" + ImageblockSize.ToString() + ").", false, en_state.en_normal, 2);
                            #region Set ImageBlockSize
                            DataItem dItem = new DataItem("ImageblockSize", "0.0.44.0.0.255", 18, 2, RegisterType.DoubleLongUnsigned, "");
                            // The block size is written as a double-long-unsigned to attribute 2
                            // of the same object.
                            if (dItem.Set(this.dlmsOper, this.ImageblockSize, false))
                            {
                                showInformation("Set ImageblockSize(" + ImageblockSize.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set ImageblockSize(" + ImageblockSize.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                            #endregion
                        }


                        if (bMaxinfolengthtransmit)
                        {
                            showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ").", false, en_state.en_normal, 2);
                            #region Set Maxinfolengthtransmit
                            // Both length limits go to 0.0.22.0.0.255 as unsigned values,
                            // attribute 5 for transmit and attribute 6 for receive; failures are
                            // logged and ignored.
                            DataItem dItem = new DataItem("Max info length transmit", "0.0.22.0.0.255", 23, 5, RegisterType.Unsigned, "");
                            if (dItem.Set(this.dlmsOper, this.Maxinfolengthtransmit, false))
                            {
                                showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                            #endregion
                        }



                        if (bMaxinfolengthreceive)
                        {
                            showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ").", false, en_state.en_normal, 2);
                            #region Set Maxinfolengthreceive
                            DataItem dItem = new DataItem("Max info length receive", "0.0.22.0.0.255", 23, 6, RegisterType.Unsigned, "");
                            if (dItem.Set(this.dlmsOper, this.Maxinfolengthreceive, false))
                            {
                                showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        return false;
                    }

                    // The session is closed after the writes, and a new one is opened below for
                    // the transfer.
                    Disonnectmeter(this.device);

                    System.Threading.Thread.Sleep(1000);
                }


                rstResume = ConnectResult.Unknown;
                //Check Connected
                if (this.device.connected != ConnectResult.ConnectOk)
                {
                    rstResume = ConnectMeter();
                }
                else
                {
                    if (!CheckConnectedbyReadMeterNo())
                    {
                        rstResume = ConnectMeter();
                    }
                    else
                    {
                        rstResume = ConnectResult.ConnectOk;
                    }
                }
                if (rstResume == ConnectResult.ConnectOk)
                {
                    // Attempt 0 always starts a fresh transfer; later attempts try to continue the
                    // upload already on the meter.
                    if (ResumeCount == 0)
                    {
                        showInformation("Start image transfer...", false, en_state.en_normal, 2);
                        return Transfer();
                    }
                    else
                    {
                        showInformation("Resume transfer(" + ResumeCount.ToString() + ")...", false, en_state.en_normal, 2);

                        if (CheckImageTransferStatus())
                        {
                            return ResumeTransfer();
                        }
                        else
                        {
                            return Transfer();
                        }
                    }
                }
                else
                {
                    // Reconnect failed: recursing increments ResumeCount, and the guard at the top
                    // ends the chain once it reaches ResumeMaxCount.
                    return AutoConnectAndResumeTransfer();
                }
            }
            else
            {
                // Reached once the attempts are used up; the message goes to the log file only.
                showInformation("Image transfer failed",true, en_state.en_error, 0);
                return false;
            }
        }


        /// <summary>
        /// Result of ImageTransferStatus
        /// </summary>
        /// <returns></returns>
        protected bool CheckImageTransferStatus()
        {
            // Returns the helper's status check result; with no helper it returns false, which
            // makes the caller restart with Transfer.
            if (imageTransferClass != null)
            {
                showInformation("Check Image Transfer Status .", false, en_state.en_normal, 2);
                ImageTransferStatus status = ImageTransferStatus.NotInitiated;
                bool bRlt = imageTransferClass.CheckImageTransferStatus(ref status, dlmsOper);

                if (bRlt)
                {
                    string strlog = "Check Image Transfer Status OK";
                    showInformation(strlog,true, en_state.en_normal, 2);
                    return bRlt;
                }
                else
                {
                    showInformation("Check Image Transfer Status Failed:" + status.GetType().ToString(), true, en_state.en_error, 2);
                    return bRlt;
                }
            }
            return false;
        }

        /// <summary>
        /// Check the meter is connected
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectedbyReadMeterNo()
        {
            // True only when the read of 0.0.96.1.0.255 attribute 2 returns data with a non-null
            // Result; used as a liveness probe for a session that reports connected.
            bool bRlt = false;
            if (this.dlmsOper != null)
            {
                SingleRegisterData data = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (data != null)
                {
                    if (data.Result != null)
                    {
                        bRlt = true;
                        return bRlt;
                    }
                    else
                    {
                        return bRlt;
                    }
                }
                else
                {
                    return bRlt;
                }
            }
            else
            {
                return bRlt;
            }
        }
        /// <summary>
        /// When bOctet is set and the identifier has exactly three '_' separated parts, the middle
        /// part goes through Global.OctetStringToString and the parts are joined again with '_'.
        /// Example: "A_B_C" becomes "A_", the converted "B", then "_C". "A_B", or any identifier
        /// while bOctet is false, is returned unchanged. bOctet is true when the entry's No octet
        /// box was checked.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            if (bOctet)
            {
                string[] image = imagId.Split(new char[] { '_' });
                if (image.Length == 3)
                {
                    StringBuilder bimage = new StringBuilder();
                    bimage.Append(image[0]);
                    bimage.Append("_");
                    bimage.Append(Global.OctetStringToString(image[1]));
                    bimage.Append("_");
                    bimage.Append(image[2]);
                    return bimage.ToString();
                }
            }
            return imagId;
        }
        /// <summary>
        /// Update the image later
        /// </summary>
        /// <returns></returns>
        protected virtual int UpdateImageLater()
        {
            // Uploads with CustomDateTime.Zero and the converted identifier; -2 means there is no
            // helper, the same value Transfer starts from.
            if (imageTransferClass != null)
            {
                string strIdentifier = GetImageIdetifier(Identifier);
                return imageTransferClass.UpdateImage(filepath, strIdentifier, CustomDateTime.Zero, dlmsOper, true, true);
            }
            return -2;
        }

        /// <summary>
        /// Transfer
        /// </summary>
        /// <returns></returns>
        protected virtual bool Transfer()
        {
            // Wires the state and progress callbacks, then uploads the file with or without
            // immediate activation and returns true on result 0. A nonzero result is described by
            // Global.GetUpdateErrInfo and, while attempts remain, handed back to
            // AutoConnectAndResumeTransfer.
            showInformation("Transfer......", false, en_state.en_normal, 1);
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                string strIdentifier = GetImageIdetifier(Identifier);
                int rlt = -2;
                if (bImageActivate)
                {
                    rlt = imageTransferClass.UpdateImage(filepath, strIdentifier, dlmsOper, true, true);
                }
                else
                {
                    rlt = UpdateImageLater();
                }
                if (rlt == 0)
                {
                    string strMsg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        // With immediate activation, the message warns that the meter will drop
                        // the link.
                        strMsg += ", meter will disconnect for upgrading.";
                    }
                    showInformation(strMsg, false, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string strMsg = Global.GetUpdateErrInfo(rlt);
                    showInformation("Image transfer" + Const.S_Fail + ":" + strMsg, true, en_state.en_error, 0);
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return AutoConnectAndResumeTransfer();
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resume Transfer
        /// </summary>
        /// <returns></returns>
        protected virtual bool ResumeTransfer()
        {
            // Mirrors Transfer, but continues an interrupted upload through ResumeUpdateImage
            // instead of starting over.
            showInformation("ResumeTransfer......", false, en_state.en_normal, 1);
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                string strIdentifier = GetImageIdetifier(Identifier);
                int rlt = -2;
                if (bImageActivate)
                {
                    rlt = imageTransferClass.ResumeUpdateImage(filepath, strIdentifier, dlmsOper, true);
                }
                else
                {
                    rlt = ResumeUpdateImageLater();
                }
                if (rlt == 0)
                {
                    string strMsg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        strMsg += ", meter will disconnect for upgrading.";
                    }
                    showInformation(strMsg, false, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string strMsg = Global.GetUpdateErrInfo(rlt);
                    showInformation("Resume transfer " + Const.S_Fail + ":" + strMsg, true, en_state.en_error, 0);
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return AutoConnectAndResumeTransfer();
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Passes Identifier as stored, without GetImageIdetifier, together with
        /// CustomDateTime.Zero; returns -2 when there is no helper.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(filepath, Identifier, CustomDateTime.Zero, dlmsOper, true);
            }
            return -2;
        }

        #endregion

        /// <summary>
        /// Applies bShowLog to the menu check and the panel. It then sets the session log path: the
        /// application folder, "logs\MeterTransferCustom_", the local time as yyyyMMddHHmmss, then
        /// ".log".
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();

            //show log hint
            strHintLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\MeterTransferCustom_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raising ResumeCount past the limit makes ConnectMeter, WaitAutoConnect and
            // AutoConnectAndResumeTransfer stop retrying.
            ResumeCount = this.ResumeMaxCount + 10;
            // Disconnect runs on the UI thread while the worker may still be running; the worker
            // is aborted afterwards.
            Disonnectmeter(this.device);
            if (thread != null)
            {
                thread.Abort();
            }
        }

        #region Set Transfer Parameter

        /// <summary>
        /// Adds one list row from the current inputs and the chosen .bin file. Column order must
        /// match SaveTransferParameters: No., identifier, no-octet, file, active, wait, then three
        /// flag|value pairs such as "True|1024". Number fields are copied as typed and only parsed
        /// when the worker runs.
        /// </summary>
        private void btnFirmwareFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Upgrade files (*.bin)|*.bin";
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this.tbFirmwareFile.Text = dialog.FileName;
                string ImageIdentifier = this.tbImageIdentifier.Text;
                string sNoOctet = this.ckNoOctet.Checked ? "True" : "False";
                string sActiveNow = this.ckActiveImageNow.Checked ? "True" : "False";
                string sWaitTime = this.tbWaitTime.Text;
                string sImageblockSize = (this.ckImageblockSize.Checked ? "True" : "False") + "|" + this.tbImageblockSize.Text;
                string sMaxinfolengthtransmit = (this.ckMaxinfolengthtransmit.Checked ? "True" : "False") + "|" + this.tbMaxinfolengthtransmit.Text;
                string sMaxinfolengthreceive = (this.ckMaxinfolengthreceive.Checked ? "True" : "False") + "|" + this.tbMaxinfolengthreceive.Text;

                ListViewItem lvi = new ListViewItem();
                // Tag holds the zero-based position at add time; the No. column shows it plus one.
                lvi.Tag = lvUpgrade.Items.Count;
                lvi.Text = (lvUpgrade.Items.Count + 1).ToString();
                lvi.SubItems.Add(ImageIdentifier);
                lvi.SubItems.Add(sNoOctet);
                lvi.SubItems.Add(this.tbFirmwareFile.Text);
                lvi.SubItems.Add(sActiveNow);
                lvi.SubItems.Add(sWaitTime);
                lvi.SubItems.Add(sImageblockSize);
                lvi.SubItems.Add(sMaxinfolengthtransmit);
                lvi.SubItems.Add(sMaxinfolengthreceive);
                this.lvUpgrade.Items.Add(lvi);
            }
        }

        /// <summary>
        /// Removes the selected rows; the No. text and Tag of the remaining rows keep their old
        /// values.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.tbFirmwareFile.Clear();

            if (this.lvUpgrade.SelectedItems.Count > 0)
            {
                foreach (ListViewItem tlvi in this.lvUpgrade.SelectedItems)
                {
                    this.lvUpgrade.Items.Remove(tlvi);
                }
            }

        }

        /// <summary>
        /// Flattens every row into transferParam and reads the resume settings. Example row:
        /// "ID|1|C:\fw\V1.2.3.bin|1|60|True|1024|True|1227|True|1227;". The three pair columns
        /// already contain a '|', so eight joined pieces yield the 11 fields StartTransferMany
        /// expects.
        /// </summary>
        private void SaveTransferParameters()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string strFile = string.Empty;
                foreach (ListViewItem lvItem in this.lvUpgrade.Items)
                {
                    string value = lvItem.SubItems[1].Text + "|"
                                    + (lvItem.SubItems[2].Text == "True" ? "1" : "0") + "|"
                                    + lvItem.SubItems[3].Text + "|"
                                    + (lvItem.SubItems[4].Text == "True" ? "1" : "0") + "|"
                                    + lvItem.SubItems[5].Text + "|"
                                    + lvItem.SubItems[6].Text + "|"
                                    + lvItem.SubItems[7].Text + "|"
                                    + lvItem.SubItems[8].Text;

                    strFile += value + ";";
                }
                transferParam = strFile;

                // The expected version is the last row's file name without its folder, with ".bin"
                // and every '.' removed. Example: "C:\fw\V1.2.3.bin" gives "V123". With an empty
                // list this indexing throws, and the bare catch skips the resume settings and INI
                // writes below.
                strRltFirmwareVersion = this.lvUpgrade.Items[this.lvUpgrade.Items.Count - 1].SubItems[3].Text;
                strRltFirmwareVersion = strRltFirmwareVersion.Substring(strRltFirmwareVersion.LastIndexOf("\\") + 1).Replace(".bin", "").Replace(".", "");

                transferParam = strFile;

                // Non-numeric resume fields throw here, which also skips the INI writes and leaves
                // the previous counts in place.
                ResumeMaxCount = Convert.ToInt32(this.txResumeCount.Text);
                ResumeWaitTime = Convert.ToInt32(this.txResumeWaitTime.Text);

                // Only the two resume values are written to the INI here; the file list is kept in
                // transferParam alone.
                ini.WriteString("MeterTransferMany", "ResumeCount", this.txResumeCount.Text);
                ini.WriteString("MeterTransferMany", "ResumeWaitTime", this.txResumeWaitTime.Text);
            }
            catch
            {
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Rebuilds lvUpgrade from the INI "File" value of the chosen meter type, using the same
        /// 11-field layout, and reports rows whose file does not exist. Any exception is swallowed.
        /// </summary>
        private void LoadTransferParameters(string strMeterType)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The section name is the meter type with its spaces removed. Example: "Melsazo
                // SP" reads section "MeterTransferMany_MelsazoSP".
                string strFile = ini.ReadString("MeterTransferMany_" + strMeterType.Replace(" ",""), "File", "");
                // A missing or empty value leaves the list as it was, which the selection handler
                // has already cleared.
                if (!string.IsNullOrEmpty(strFile))
                {
                    string[] param = strFile.Split(new char[] { ';' });

                    this.lvUpgrade.Items.Clear();
                    if (param != null && param.Length >= 1)
                    {
                        foreach (var item in param)
                        {
                            string[] values = item.Split(new char[] { '|' });
                            if (values != null && values.Length == 11)
                            {
                                // Unlike StartTransferMany, this also skips entries with an empty
                                // wait time.
                                if (string.IsNullOrEmpty(values[1]) || string.IsNullOrEmpty(values[2]) || string.IsNullOrEmpty(values[3]) || string.IsNullOrEmpty(values[4]))
                                {
                                    continue;
                                }

                                string sIdentifier = values[0];
                                // "0" becomes "False" and any other value "True", the text the
                                // list rows and SaveTransferParameters use.
                                string sNoOctet = (values[1] == "0" ? "False" : "True");
                                string sfirmwareFile = values[2];
                                string sIsActive = values[3] == "0" ? "False" : "True";
                                string sWaitTime = values[4];
                                // Each flag/value pair is stored back as one column, so loaded
                                // rows match rows added by btnFirmwareFile_Click.
                                string sImageblockSize = values[5] + "|" + values[6];
                                string sMaxinfolengthtransmit = values[7] + "|" + values[8];
                                string sMaxinfolengthreceive = values[9] + "|" + values[10];

                                
                                ListViewItem lvi = new ListViewItem();
                                lvi.Tag = lvUpgrade.Items.Count;
                                lvi.Text = (lvUpgrade.Items.Count + 1).ToString();
                                lvi.SubItems.Add(sIdentifier);
                                lvi.SubItems.Add(sNoOctet);
                                lvi.SubItems.Add(sfirmwareFile);
                                lvi.SubItems.Add(sIsActive);
                                lvi.SubItems.Add(sWaitTime);
                                lvi.SubItems.Add(sImageblockSize);
                                lvi.SubItems.Add(sMaxinfolengthtransmit);
                                lvi.SubItems.Add(sMaxinfolengthreceive);
                                lvUpgrade.Items.Add(lvi);

                                string strfile = sfirmwareFile;
                                // Resolved only for the existence check; the row keeps the path as
                                // stored, and StartTransferMany resolves it again.
                                if (strfile.StartsWith("...\\"))
                                {
                                    strfile = strfile.Replace("...\\", AppDomain.CurrentDomain.BaseDirectory);
                                }

                                // A missing file is reported, but its row is still added.
                                if (!File.Exists(strfile))
                                {
                                    showInformation(strfile + " is not exists - " + sfirmwareFile, false, en_state.en_error, 0);
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                ini = null;
            }
        }

        private void cbChooseMeterType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing first means a meter type with no saved list shows an empty list.
            this.lvUpgrade.Items.Clear();
            LoadTransferParameters(this.cbChooseMeterType.Text);
        }
        #endregion


        #endregion
    }
}
