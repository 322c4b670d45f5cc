/*
 * Runs a repeated read-and-compare test against a meter over DLMS. The user builds a list of items
 * (class, OBIS, attribute, expected text) in the list view. Start snapshots the settings through
 * GetParameters and launches a background worker. In each round the worker connects, reads every
 * item, compares each result as a string with its expected value, updates the per-item counts and
 * disconnects. The UI thread and the worker share lstReadItem, bStop and the repeat counters, and
 * the worker reaches the controls only through Invoke. The item list is written to a text file
 * when a run starts and read back on Load.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using BLL;
using Melsazo.DLMS;
using Utils;
using SmartSet.Forms.Configure;

namespace SmartSet.Tools
{
    public partial class MeterReadCompareTestForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Gates whether sent and received traffic is echoed into rtb_Log. It is read on every
        /// SendDataLog and ReceiveDataLog call, so toggling the Monitor menu item takes effect at
        /// once.
        /// </summary>
        bool bMonitor = true;

        /// <summary>
        /// Link and target device supplied by the second constructor. The parameterless constructor
        /// leaves both null, and the connect and read paths dereference them.
        /// </summary>
        private DLMSOperator dlmsOper;
        private SmartSet.Forms.Configure.DeviceClass device;
        /// <summary>
        /// Whether the bottom log panel is shown. It is applied on Load and by the Show log menu
        /// item, not when MonitorLog sets it.
        /// </summary>
        bool bShowLog = true;
        /// <summary>
        /// Log drop-down and its menu items are built in code by AddLogStatusButton, not by
        /// InitializeComponent.
        /// </summary>
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Call counter used by RecvShowPrgress to throttle progress bumps during profile reads.
        /// </summary>
        public int RecvCount = 0;

        #region
        /// <summary>
        /// Working copy of the read items, kept in the same order as the list view rows.
        /// GetParameters and btnDel_Click rebuild it from the row tags. RefreshReadResult replaces
        /// entries at their index as counts grow, so the worker's next lstReadItem[i] carries the
        /// updated totals.
        /// </summary>
        protected List<Struct_MeterReadCompareInfo> lstReadItem = new List<Struct_MeterReadCompareInfo>();
        /// <summary>
        /// Round limits set by GetParameters. With bRepeatAlways false, the worker and its waits
        /// stop once RepeatCount reaches RepeatMaxCount. For example, a max of 100 runs rounds 0
        /// through 99.
        /// </summary>
        protected bool bRepeatAlways = true;
        protected int RepeatCount = 0;
        protected int RepeatMaxCount = 3;
        /// <summary>
        /// Seconds WaitAutoConnect counts down before every round except the first. The default is
        /// overwritten from txWaitTimePerTimes on each start.
        /// </summary>
        protected int RepeatWaitTimePerTimes = 1;
        /// <summary>
        /// Seconds Read sleeps after each item whose result matched its compare value.
        /// </summary>
        protected int RepeatWaitTimePerItems;

        /// <summary>
        /// Default log folder, shown in txLogPath on Load. The per-run file name is built into
        /// logPath by GetParameters. showInformation writes to the file only when bWriteLog is set
        /// and logPath is non-empty.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        protected bool bWriteLog = false;

        /// <summary>
        /// Worker running AutoConnectAndRepeatedlyRead. StartRead replaces it only when it is not
        /// alive.
        /// </summary>
        Thread thread;
        /// <summary>
        /// Loaded from the INI by InitParameters. When IsAutoConnDiscFEP is true on GPRS,
        /// DeviceConnect calls ConnectServer before connecting and Disonnectmeter calls
        /// DisconnectServer afterwards.
        /// </summary>
        bool IsAutoConnDiscFEP = true;
        bool IsAutoConnDiscDCU = true;
        /// <summary>
        /// Stop request shared between the UI thread (Stop, Exit, form closing) and the worker. The
        /// worker checks it between steps, so a stop takes effect at the next check, not inside a
        /// call in progress.
        /// </summary>
        bool bStop = false;

        /// <summary>
        /// Item list file. GetParameters exports the list view here on every start, and
        /// LoadItemFromFile reads it back on Load.
        /// </summary>
        string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\MeterReadCompareTest.txt";
        string logPath = string.Empty;
        #endregion

        /// <summary>
        /// Designer-only constructor: no link, no device, no delegates and no log button.
        /// </summary>
        public MeterReadCompareTestForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Hooks the base form's status, progress and update-percentage callbacks to this form's
        /// handlers, then adds the log drop-down to the status strip.
        /// </summary>
        public MeterReadCompareTestForm(DLMSOperator _dlmsOper, SmartSet.Forms.Configure.DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;
            this.SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        /// Adds the log drop-down to the end of the designer-built status strip, with Clear, Show
        /// log and Monitor entries. Show log and Monitor start checked to match the true defaults
        /// of bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // sbtn_Log
            // 
            this.statusbar.Items.Add(this.sbtn_Log);
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            // The image is looked up under the key sbtn_Log.Image, so that entry has to exist in
            // this form's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterReadCompareTestForm));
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

        /// <summary>
        /// Clears only the traffic pane. The run history in txtMemo is kept.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        /// <summary>
        /// Flips the menu check and copies it into bMonitor, which the traffic loggers test on each
        /// call.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the check, stores it in bShowLog and applies it to the panel at once.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            this.ShowLog();
        }

        /// <summary>
        /// Panel visibility is the only effect of bShowLog.
        /// </summary>
        void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only. It stores the flag without touching the panel; Load later copies it to the
        /// menu check and calls ShowLog, so it must be set before the form loads to have any
        /// effect.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                this.bShowLog = value;
            }
        }


        /// <summary>
        /// Counts calls only while Global.IsReadProfile is set. On the 41st call RecvCount exceeds
        /// 40, the bar advances by 5 and the count resets. For example, 82 calls give two advances.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount = RecvCount + 1;
                if (RecvCount > 40)
                {
                    this.RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }
        /// <summary>
        /// When called off the status strip's thread, it marshals and returns without DoEvents. On
        /// the direct path, DoEvents pumps pending messages so the strip repaints while the UI
        /// thread is busy.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() => { this.ShowStatusMessage(message, state); }));
                return;
            }
            this.ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Re-invokes itself on the form's thread if needed. Errors get bold red 10 pt, warnings
        /// bold blue 10 pt, and normal or unknown states regular black 9 pt. A new Font is created
        /// on every call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { this.ShowStatusMessage(message, state); }));
                return;
            }
            switch (state)
            {
                case en_state.en_error:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;
                case en_state.en_normal:
                default:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// Thin marshalling wrapper; ProgressPos does the work and marshals again if still needed.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() => { this.ProgressPos(val); }));
            }
            else
            {
                this.ProgressPos(val);
            }
        }
        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum, so the next non-zero call restarts
        /// from Minimum. A non-zero value shows the bar, wraps it to Minimum if it sits at Maximum,
        /// then increments. For example, at Maximum with val 5 the bar becomes Minimum+5.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { ProgressPos(val); }));
            }
            else
            {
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
                        if (this.sb_rgbar.Value == sb_rgbar.Maximum)
                        {
                            this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                        }
                        this.sb_rgbar.Increment(val);
                    }
                    Application.DoEvents();
                }
            }
        }
        /// <summary>
        /// Shows an absolute percentage. The bar stays visible while val is below 100 and hides at
        /// 100 or above. The value is echoed as "n%" on the status label.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { RecvUpdateProcess(val); }));
            }
            else
            {
                this.sb_rgbar.Visible = (val < 100);
                this.sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Outgoing traffic is marshalled to the UI thread and logged in red by SendDataLog.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { SendDataLog(cmd); }));
            }
            else
            {
                SendDataLog(cmd);
            }
        }
        /// <summary>
        /// Re-invokes itself on the form's thread, after which the rtb_Log check normally finds no
        /// invoke needed; incoming traffic is logged in green.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { OnReceiveData(cmd); }));
                return;
            }
            if (this.rtb_Log.InvokeRequired)
            {
                this.rtb_Log.Invoke(new MethodInvoker(() => { ReceiveDataLog(cmd); }));
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }

        /// <summary>
        /// Logs only when the form is visible and Monitor is checked. Write errors go to
        /// LoggingService instead of propagating into the communication callback.
        /// </summary>
        void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, Color.Green);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Same gating and error handling as ReceiveDataLog, with red text for sent data.
        /// </summary>
        void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, Color.Red);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// PerformClick runs the Stop handler, which only sets bStop. Close then raises
        /// FormClosing, which sets it again. The worker is not waited on.
        /// </summary>
        void btn_Exit_Click(object sender, EventArgs e)
        {
            this.btn_Stop.PerformClick();
            this.Close();
        }

        /// <summary>
        /// Marshals to the UI thread. Item editing, repeat settings and Start follow isEnable,
        /// while Stop takes the opposite, so exactly one of Start and Stop is usable. The Start
        /// handler passes false, and the worker's exit or a rejected start passes true.
        /// </summary>
        void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { setComponentEnable(isEnable); }));
                return;
            }

            pnlItemInfo.Enabled = isEnable;
            gbRepeatedlyParameters.Enabled = isEnable;
            btn_Start.Enabled = isEnable;
            btn_Stop.Enabled = !isEnable;
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo, copies the message to the status text and, when
        /// enabled, appends it to the run's log file. The foreground color comes from status and
        /// the background color from iType.
        /// </summary>
        void showInformation(string msg, en_state status = en_state.en_normal, int iType = (int)Const.Status.Send)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { showInformation(msg, status, iType); }));
                return;
            }

            int maxLine = 5000; int discardCount = 100;

            // Caps memo growth. Above 5000 lines the oldest 100 are dropped, so 5001 lines become
            // 4901 before the new line is added.
            if (txtMemo.Lines.Length > maxLine)
            {
                string[] newLines = new string[txtMemo.Lines.Length - discardCount];
                Array.Copy(txtMemo.Lines, discardCount, newLines, 0, newLines.Length);
                txtMemo.Lines = newLines;
            }

            // Normal is green, warning dark orange, error dark red and anything else black. For
            // the background, error type is light yellow, Recv is azure and anything else,
            // including Send, is light gray.
            txtMemo.SelectionColor = (status == en_state.en_normal) ? Color.Green : (status == en_state.en_warning) ? Color.DarkOrange : (status == en_state.en_error) ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = (iType == (int)Const.Status.error) ? Color.LightYellow : (iType == (int)Const.Status.Recv) ? Color.Azure : Color.LightGray;

            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);

            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);

            // Writes to the file only after GetParameters has built logPath with saving enabled.
            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }

        }

        /// <summary>
        /// Shows the text description of a firmware update state on the status label.
        /// </summary>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// A null meter is ignored. A DLMS disconnect is sent only if the meter reports ConnectOk,
        /// and success also sets Global._connected to ConnectFailed. Exceptions are shown, not
        /// rethrown. On GPRS with IsAutoConnDiscFEP set, the server link is dropped whether or not
        /// the meter was connected.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }
            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, (int)Const.Status.Recv);
                        Global._connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, (int)Const.Status.error);
                }
            }
            if (Global.commType == EN_CommType.ct_GPRS && IsAutoConnDiscFEP)
            {
                dlmsOper.DisconnectServer();
            }
        }

        /// <summary>
        /// Checks the UI and copies it into the run fields. It returns false, after showing an
        /// error, when saving is on but the folder is missing, when the list is empty, or when any
        /// number fails to convert. As a side effect it writes the current list view to filePath.
        /// </summary>
        bool GetParameters()
        {
            if (this.ckWriteLog.Checked && !Directory.Exists(this.txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + this.txLogPath.Text, en_state.en_error, (int)Const.Status.error);
                return false;
            }
            if (lvItems.Items == null || lvItems.Items.Count == 0)
            {
                showInformation("Read items is null.", en_state.en_error, (int)Const.Status.error);
                return false;
            }
            try
            {
                // Rebuilt from the row tags with counts zeroed, so every run's statistics start
                // fresh. Rows whose Tag is not an item are skipped.
                lstReadItem = new List<Struct_MeterReadCompareInfo>();
                if (lvItems.Items != null && lvItems.Items.Count > 0)
                {
                    foreach (ListViewItem item in lvItems.Items)
                    {
                        if (item.Tag != null && item.Tag is Struct_MeterReadCompareInfo)
                        {
                            Struct_MeterReadCompareInfo stru = (Struct_MeterReadCompareInfo)item.Tag;
                            stru.TotalCount = 0;
                            stru.FailedCount = 0;
                            lstReadItem.Add(stru);
                        }
                    }
                }
                // Persists the item list so LoadItemFromFile restores it on the next Load.
                Global.ExportListViewToCSVorTXT(lvItems, this.filePath);
                this.bRepeatAlways = rbRepeatAlways.Checked;
                if (rbRepeatCount.Checked)
                {
                    bRepeatAlways = false;
                    // Convert.ToInt32 throws on empty or non-numeric text, and the catch below
                    // turns that into a rejected start.
                    RepeatMaxCount = Convert.ToInt32(this.txRepeatCount.Text);
                }
                bStop = false;
                RepeatCount = 0;

                RepeatWaitTimePerTimes = Convert.ToInt32(this.txWaitTimePerTimes.Text);
                RepeatWaitTimePerItems = Convert.ToInt32(this.txWaitTimePerItem.Text);
                bWriteLog = ckWriteLog.Checked;
                if (bWriteLog)
                {
                    strLogPath = txLogPath.Text;
                    // The name carries the start time to the second, so each run gets its own file
                    // unless two starts fall within the same second.
                    logPath = Path.Combine(strLogPath, "MeterReadCompareTest-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log");
                }
            }
            catch (Exception ex)
            {
                showInformation("Initialize parameters error:" + ex.Message, en_state.en_error, (int)Const.Status.error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Marshals to the UI thread, then clears and re-adds every row from lstReadItem. Row
        /// numbers are recomputed from position.
        /// </summary>
        void FillListView()
        {
            if (lvItems.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { FillListView(); }));
                return;
            }
            lvItems.Items.Clear();
            if (lstReadItem != null && lstReadItem.Count > 0)
            {
                foreach (Struct_MeterReadCompareInfo stru in lstReadItem)
                {
                    FillListItem(stru);
                }
            }
        }

        /// <summary>
        /// Adds one row whose sub-items follow the column order: No., ClassID, Obis, AttrID,
        /// Description, Compare, TotalCount, FailedCount, SuccRate. The item itself is stored in
        /// Tag for later lookup and rebuilds.
        /// </summary>
        void FillListItem(Struct_MeterReadCompareInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { FillListItem(stru); }));
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = stru;
            item.Text = (lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(stru.ClassId.ToString());
            item.SubItems.Add(stru.OBIS.ToString());
            item.SubItems.Add(stru.AttributeIndex.ToString());
            item.SubItems.Add(stru.Description.ToString());
            item.SubItems.Add(stru.CompareValue.ToString());
            item.SubItems.Add(stru.TotalCount.ToString());
            item.SubItems.Add(stru.FailedCount.ToString());
            // The rate here is a plain fraction. For example, total 4 and failed 1 give 0.75. A
            // total of 0 divides by 1 instead, giving 0. RefreshListItem later overwrites this
            // cell with a percentage.
            double rate = (double)(stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount);
            item.SubItems.Add(rate.ToString());
            lvItems.Items.Add(item);
        }

        /// <summary>
        /// Finds the row by OBIS, which relies on btnAdd_Click rejecting duplicate OBIS codes. Only
        /// the counts and rate cells (indices 6 to 8) change, and the Tag is replaced by the new
        /// item.
        /// </summary>
        void RefreshListItem(Struct_MeterReadCompareInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { RefreshListItem(stru); }));
                return;
            }

            foreach (ListViewItem item in lvItems.Items)
            {
                if (((Struct_MeterReadCompareInfo)item.Tag).OBIS == stru.OBIS)
                {
                    item.Tag = stru;
                    item.SubItems[6].Text = stru.TotalCount.ToString(); ;
                    item.SubItems[7].Text = stru.FailedCount.ToString(); ;
                    // For example, total 10 and failed 2 give (10-2)/10*100, shown as "80.00%".
                    double rate = (double)(stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount) * 100;
                    item.SubItems[8].Text = rate.ToString("0.00") + "%"; ;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Starts a new background worker only when none is alive, so a second call during a run
        /// does nothing. IsBackground lets the process exit without waiting for the worker.
        /// </summary>
        public void StartRead()
        {
            try
            {
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, AutoConnectAndRepeatedlyRead));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, (int)Const.Status.error);
            }
        }
        /// <summary>
        /// Makes one connection attempt, since the loop runs once. Every round after the first
        /// begins with the WaitAutoConnect countdown. A still-open connection is dropped before
        /// reconnecting. It returns ConnectFailed if stopped, over the limit or an exception
        /// occurs; otherwise it returns the device state after DeviceConnect.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult connMeter = Melsazo.DLMS.ConnectResult.ConnectFailed;
            for (int iConn = 0; iConn < 1; iConn++)
            {
                if (bStop || (!bRepeatAlways && RepeatCount >= RepeatMaxCount))
                {
                    break;
                }
                try
                {
                    // RepeatCount is 0 only in the first round, so the first connect happens
                    // without waiting.
                    if (RepeatCount != 0 || iConn != 0)
                    {
                        WaitAutoConnect(iConn,RepeatWaitTimePerTimes);
                    }
                    if (bStop)
                    {
                        break;
                    }
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(device);
                    }
                    if (bStop)
                    {
                        break;
                    }
                    showInformation("Connect......", en_state.en_normal, (int)Const.Status.Send);
                    DeviceConnect();
                    connMeter = device.connected;
                    if (connMeter == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, (int)Const.Status.Recv);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error,(int)Const.Status.error);
                    }
                }
                catch (System.Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, (int)Const.Status.error);
                }
            }
            return connMeter;
        }

        /// <summary>
        /// Runs on the UI thread through Invoke, so the worker blocks until the connect finishes.
        /// On GPRS with IsAutoConnDiscFEP set, it tries ConnectServer up to five times and sleeps
        /// 500 ms after each failure. If all five fail, it returns without touching the device, and
        /// ConnectMeter then reports the device's existing state.
        /// </summary>
        void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { DeviceConnect(); }));
                return;
            }

            if (Global.commType == EN_CommType.ct_GPRS && IsAutoConnDiscFEP)
            {
                bool connFEP = false;
                for (int j = 0; j < 5; j++)
                {
                    if (dlmsOper.ConnectServer(Global.connectkey) == ConnectResult.ConnectOk)
                    {
                        connFEP = true;
                        break;
                    }
                    Thread.Sleep(500);
                }
                if (!connFEP)
                {
                    showInformation("Connect to FEP Failed.", en_state.en_error, (int)Const.Status.error);
                    return;
                }
            }


            // MAC address and meter keys are populated for this device before device.connect is
            // called.
            SmartSet.Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
            SmartSet.Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

            device.connect(dlmsOper, Global.commType);
        }

        /// <summary>
        /// Counts down one second at a time, showing the remaining seconds in the status text. For
        /// example, time 3 shows 3, 2 and 1, each followed by a one-second sleep. A time of 0
        /// returns at once. Stop or reaching the round limit ends the wait early.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount,int time)
        {
            int WaitTime = time;
            if (time == 0)
            {
                return;
            }
            while (true)
            {
                if (bStop || WaitTime == 0 || (!bRepeatAlways && RepeatCount >= RepeatMaxCount))
                {
                    break;
                }
                ShowStatusText("(" + RepeatCount.ToString() + ")Device is disconnect.Waiting for auto connect( " + WaitTime.ToString() + " seconds)", en_state.en_normal);
                WaitTime--;
                if (WaitTime < 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker body, one round per loop iteration. It connects, reads all items on success and
        /// then disconnects; on connect failure every item is counted as a failed read. RepeatCount
        /// grows after every round, connected or not. On exit it logs "Stop !" and unlocks the
        /// controls.
        /// </summary>
        public void AutoConnectAndRepeatedlyRead()
        {
            while (true)
            {
                if (!bRepeatAlways && RepeatCount >= RepeatMaxCount)
                {
                    break;
                }

                ConnectResult connectResult = ConnectResult.ConnectFailed;
                if (bStop)
                {
                    break;
                }
                connectResult = ConnectMeter();

                if (bStop)
                {
                    break;
                }
                if (connectResult == ConnectResult.ConnectOk)
                {
                    // Read returns true on the first mismatch with a compare value. Storing that
                    // in bStop ends the loop at the next check, after this round's disconnect and
                    // count.
                    bStop = Read();
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(device);
                    }
                }
                else
                {
                    // Without a connection, each item gets TotalCount+1 and FailedCount+1 for this
                    // round.
                    for (int i = 0; i < lstReadItem.Count; i++)
                    {
                        Struct_MeterReadCompareInfo stru = lstReadItem[i];
                        RefreshReadResult(stru, false, i);
                    }
                }
                RepeatCount ++;
            }
            showInformation("Stop !", en_state.en_normal, (int)Const.Status.Send);
            setComponentEnable(true);
        }

        /// <summary>
        /// Reads the items in list order and returns true as soon as one result differs from its
        /// compare value. It returns false when every item matched or when a stop was requested.
        /// Clock-class items go through TimeClock by attribute; all others go through a generic
        /// DataItem read.
        /// </summary>
        private bool Read()
        {
            bool RtRead = false;
            string ReadResult = "";
            string ReadMessage = string.Empty;
            for (int i = 0; i < lstReadItem.Count; i++)
            {
                if (bStop)
                {
                    break;
                }
                RtRead = false;
                ReadResult = "";
                ReadMessage = "";
                Struct_MeterReadCompareInfo stru = lstReadItem[i];

                showInformation(GetReadInformation(stru) + "......", en_state.en_normal, (int)Const.Status.Send);
                // The clock class has a dedicated path in which each attribute has its own fill
                // method and text formatting.
                if (stru.ClassId == (ushort)Const.eClass.TimeClock)
                {
                    TimeClock timeclock = new TimeClock((MeterClass)device);
                    timeclock.oBis = SmartSet.Common.Common.OBISCode2Hex(stru.OBIS);
                    switch (stru.AttributeIndex)
                    {
                        case (byte)Const.eAtrribID.Time:
                            {
                                RtRead = timeclock.FillDateTime(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = Global.CustomDateTimeToDateTimeFormatString(timeclock.meterdatetime);
                                    ReadMessage = "DateTime : " + ReadResult;
                                }
                            }
                            break;
                        case (byte)Const.eAtrribID.TimeZone:
                            {
                                RtRead = timeclock.FillTimeZone(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = timeclock.timezone.ToString();
                                    ReadMessage = "TimeZone : " + ReadResult;
                                }
                            }
                            break;
                        case (byte)Const.eAtrribID.DayLightBegin:
                            {
                                RtRead = timeclock.FillDayLightBegin(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightbegin);
                                    ReadMessage = "DayLightBegin : " + ReadResult;
                                }
                            }
                            break;
                        case (byte)Const.eAtrribID.DayLightEnd:
                            {
                                RtRead = timeclock.FillDayLightEnd(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = Global.CustomDateTimeToDateTimeFormatString(timeclock.daylightend);
                                    ReadMessage = "DayLightEnd : " + ReadResult;
                                }
                            }
                            break;
                        case (byte)Const.eAtrribID.Deviation:
                            {
                                RtRead = timeclock.FillDeviation(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = timeclock.deviation.ToString();
                                    ReadMessage = "Deviation : " + ReadResult;
                                }
                            }
							break;
                        case (byte)Const.eAtrribID.DaylightEnable:
                            {
                                RtRead = timeclock.FillDayLightEnable(dlmsOper);
                                if (RtRead)
                                {
                                    ReadResult = timeclock.daylightenable ? "True" : "False";
                                    ReadMessage = "DayLightEnable : " + ReadResult;
                                }
                            }
                            break;
                        // An unsupported clock attribute counts as a failed read with a "Not
                        // Implemented" message.
                        default:
                            RtRead = false;
                            ReadMessage = "Not Implemented";
                            break;
                    }
                }
                else
                {

                    // Exceptions from the generic read are turned into a failed read carrying the
                    // exception message, so the item still gets counted.
                    try
                    {
                        Forms.Read.DataItem dataItem = new Forms.Read.DataItem(stru.Description, stru.OBIS, stru.ClassId, stru.AttributeIndex, RegisterType.Undefined);
                        RtRead = dataItem.Read(dlmsOper);
                        if (RtRead)
                        {
                            ReadResult = dataItem.ResultNoUnit;
                            ReadMessage = "Result : " + ReadResult;
                        }
                    }
                    catch (System.Exception ex)
                    {
                        RtRead = false;
                        ReadMessage = ex.Message.ToString();
                    }
                }

                showInformation(GetReadInformation(stru) + (RtRead ? " Success " : " Failed ") + " -- " + ReadMessage, (en_state)(RtRead ? en_state.en_normal : en_state.en_error), RtRead ? (int)Const.Status.Recv : (int)Const.Status.error);
                RefreshReadResult(stru, RtRead,i);
                // Uses an ordinal, case-sensitive string comparison. A failed read leaves
                // ReadResult empty, so it passes only when the compare value is empty. On a
                // mismatch the rest of this round's items are skipped and no per-item wait
                // happens.
                if (!ReadResult.Equals(stru.CompareValue))
                {
                    showInformation(string.Format("Read Result:{0}; Compare Value:{1}; -- Failed", ReadResult, stru.CompareValue), en_state.en_error, (int)Const.Status.error);
                    ReadResult = "";
                    ReadMessage = "";
                    return true;
                }

                // The wait also follows the last item. For example, 3 matching items with 2
                // seconds each add 6 seconds of sleep per round.
                Thread.Sleep(RepeatWaitTimePerItems * 1000);
            }
            return false;
        }

        /// <summary>
        /// Builds a replacement item with TotalCount+1, and FailedCount+1 when the read failed. For
        /// example, 3/1 with a failure becomes 4/2. Failures also call
        /// Global.SaveCommunicationTestFailedTag. It updates the row, then swaps the entry in
        /// lstReadItem at iIndex so the next round reads the new counts.
        /// </summary>
        private void RefreshReadResult(Struct_MeterReadCompareInfo stru, bool ReadRlt,int iIndex)
        {
            Struct_MeterReadCompareInfo struTemp = new Struct_MeterReadCompareInfo();
            struTemp.ClassId = stru.ClassId;
            struTemp.OBIS = stru.OBIS;
            struTemp.AttributeIndex = stru.AttributeIndex;
            struTemp.Description = stru.Description;
            struTemp.CompareValue = stru.CompareValue;
            struTemp.TotalCount = stru.TotalCount + 1;
            if (!ReadRlt)
            {
                struTemp.FailedCount = stru.FailedCount + 1;
                Global.SaveCommunicationTestFailedTag();
            }
            else
            {
                struTemp.FailedCount = stru.FailedCount;
            }
            this.RefreshListItem(struTemp);
            lstReadItem.Remove(stru);
            lstReadItem.Insert(iIndex, struTemp);
        }
        /// <summary>
        /// Produces the item label used in the start, result and mismatch messages.
        /// </summary>
        string GetReadInformation(Struct_MeterReadCompareInfo stru)
        {
            return string.Format("Read {0}(ClassID:{1},Obis:{2},AttrID:{3})", stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
        }

        /// <summary>
        /// Reads attribute 2 of the fixed OBIS object with class argument "1". It returns true only
        /// when a reply arrives with a non-null Result, and false when there is no link or no data.
        /// </summary>
        bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                Utils.SingleRegisterData DataL = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (DataL != null)
                {
                    if (DataL.Result != null)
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
        /// Order on load: apply the log panel setting, read the INI flags, show the default log
        /// folder, then reload the saved item list.
        /// </summary>
        void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            this.InitParameters();
            this.txLogPath.Text = strLogPath;
            this.LoadItemFromFile(filePath);
        }

        /// <summary>
        /// Pushes RepeatCount past the limit and sets bStop so the worker's loops exit at their
        /// next check. Closing does not wait for the worker.
        /// </summary>
        void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RepeatCount = RepeatMaxCount + 10;
            bStop = true;
        }

        /// <summary>
        /// The repeat count box is editable only while count mode is selected.
        /// </summary>
        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            this.txRepeatCount.ReadOnly = !this.rbRepeatCount.Checked;
        }

        /// <summary>
        /// Shared numeric key filter for ClassID, AttrID, both wait times and the repeat count.
        /// </summary>
        private void txRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// OBIS key filter, which uses Global.CheckIPNumber.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Validates each field as non-empty, checks that OBISCode2Hex accepts the OBIS, and
        /// rejects a duplicate OBIS because rows are later located by OBIS. The new item gets zero
        /// counts and is added both as a row and to lstReadItem.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txClassID.Text.Trim()))
            {
                showInformation("ClassID is null.", en_state.en_error, (int)Const.Status.error);
                txClassID.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txObis.Text.Trim()))
            {
                showInformation("OBIS is null.", en_state.en_error, (int)Const.Status.error);
                txObis.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txAttrID.Text.Trim()))
            {
                showInformation("AttrID is null.", en_state.en_error, (int)Const.Status.error);
                txAttrID.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txDesc.Text.Trim()))
            {
                showInformation("Description is null.", en_state.en_error, (int)Const.Status.error);
                txDesc.Focus();
                return;
            }

            try
            {
                SmartSet.Common.Common.OBISCode2Hex(txObis.Text);
            }
            catch (Exception ex)
            {
                showInformation("OBIS is error:" + ex.Message, en_state.en_error, (int)Const.Status.error);
                txObis.Focus();
                return;
            }

            if (this.IsExistsListReadItem(this.txObis.Text.Trim()))
            {
                showInformation("OBIS is exists", en_state.en_error, (int)Const.Status.error);
                txObis.Focus();
                return;
            }

            // Add item to listview
            Struct_MeterReadCompareInfo stru = new Struct_MeterReadCompareInfo();
            {
                stru.ClassId = Convert.ToUInt16(txClassID.Text);
                stru.OBIS = txObis.Text;
                stru.AttributeIndex = Convert.ToByte(txAttrID.Text);
                stru.Description = txDesc.Text;
                stru.CompareValue = txCompareValue.Text;
                stru.FailedCount = 0;
                stru.TotalCount = 0;
            }
            FillListItem(stru);
            lstReadItem.Add(stru);
        }
        /// <summary>
        /// Linear search for an exact OBIS match.
        /// </summary>
        public bool IsExistsListReadItem(string obis)
        {
            bool RetVal = false;
            foreach (Struct_MeterReadCompareInfo s in lstReadItem)
            {
                if (s.OBIS == obis)
                {
                    RetVal = true;
                    break;
                }
            }
            return RetVal;
        }

        /// <summary>
        /// Removes the selected rows and rebuilds lstReadItem from the remaining row tags in view
        /// order. It then refills the view so row numbers close up, and existing counts carry over.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvi in this.lvItems.SelectedItems)
                {
                    this.lvItems.Items.Remove(lvi);
                }
            }
            lstReadItem = new List<Struct_MeterReadCompareInfo>();
            if (lvItems.Items.Count > 0)
            {
                foreach (ListViewItem item in lvItems.Items)
                {
                    lstReadItem.Add((Struct_MeterReadCompareInfo)item.Tag);
                }
            }
            FillListView();
        }

        /// <summary>
        /// Reads comma-separated lines until end of file or the first empty line, skipping header
        /// lines that start with "Classid" or "No". Commas at both ends are trimmed. Lines with
        /// fewer than six fields are skipped. Field 0 (the row number) is ignored, and fields 1 to
        /// 5 give class, OBIS, attribute, description and compare value. A bad number stops the
        /// load but keeps the items read before it.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!System.IO.File.Exists(filePath))
            {
                return;
            }

            System.IO.StreamReader sr = new System.IO.StreamReader(filePath);
            try
            {
                lstReadItem = new List<Struct_MeterReadCompareInfo>();
                while (true)
                {
                    try
                    {
                        string strLine = sr.ReadLine();
                        if (string.IsNullOrEmpty(strLine))
                        {
                            break;
                        }
                        if (strLine.StartsWith("Classid", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (strLine.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }

                        // Trim(',') removes the trailing empty field an export may leave, so the
                        // field count is not inflated.
                        string[] items = strLine.Trim(',').Split(',');
                        if (items.Length >= 6)
                        {
                            // Add item to listview
                            Struct_MeterReadCompareInfo stru = new Struct_MeterReadCompareInfo();
                            {
                                stru.ClassId = Convert.ToUInt16(items[1].Trim());
                                stru.OBIS = items[2].Trim();
                                stru.AttributeIndex = Convert.ToByte(items[3].Trim());
                                stru.Description = items[4].Trim();
                                stru.CompareValue = items[5].Trim();
                                stru.FailedCount = 0;
                                stru.TotalCount = 0;
                            }
                            lstReadItem.Add(stru);
                        }
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                        break;
                    }
                }
                this.FillListView();
            }
            finally
            {
                sr.Close();
            }
        }


        /// <summary>
        /// Both flags default to true when the INI keys are missing.
        /// </summary>
        private void InitParameters()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                IsAutoConnDiscFEP = ini.ReadBool("CommunicationTest", "IsAutoConnDiscFEP", true);
                IsAutoConnDiscDCU = ini.ReadBool("CommunicationTest", "IsAutoConnDiscDCU", true);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Only raises the flag; the worker stops at its next check and then unlocks the controls
        /// itself.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }


        /// <summary>
        /// The log path box is editable only while saving is enabled.
        /// </summary>
        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            this.txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // Controls are locked before the parameters are checked. The worker re-enables them
            // when it finishes, or this handler does when the parameters are rejected.
            setComponentEnable(false);
            try
            {
                if (!GetParameters())
                {
                    setComponentEnable(true);
                    return;
                }
                // The run history is cleared and the view is refilled from the freshly zeroed
                // lstReadItem, so the count columns start at zero.
                txtMemo.Clear();
                this.FillListView();

                // Resets the same counters GetParameters just set, before the worker starts
                // reading them.
                RepeatCount = 0;
                bStop = false;

                showInformation("Start ......", en_state.en_normal, (int)Const.Status.Send);
                StartRead();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

    }

}
