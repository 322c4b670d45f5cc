/*
 * Runs a repeated M-Bus client capture test against one meter and shows the results per item. The
 * user builds a list of items, each with a capture OBIS code, a read-value OBIS code, an expected
 * value and a description. The list is saved to a text file on Start and reloaded from it on Load.
 * Start validates the settings, copies the list view rows into lstReadItem and launches a
 * background thread running AutoConnectAndRepeatedlyRead. Each round connects (ConnectMeter),
 * captures and reads every item (MbusCapture) and updates the total and failed counts through
 * RefreshReadResult. The worker and the UI thread share bStop, RepeatCount and the repeat settings
 * without locking, and every control update is marshalled back with Invoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BLL;
using Utils;
using AuthorizeDBAccess;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Tools
{
    public class MeterMBusClientCaptureForm : BasicForm
    {
        /// <summary>
        /// DLMS operator handed in by the caller and used for connect, disconnect, capture and
        /// register reads; it stays null when the parameterless constructor is used.
        /// </summary>
        private BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// The meter under test; its connected state is checked before each round and after each
        /// capture pass.
        /// </summary>
        private DeviceClass device;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Call counter for RecvShowPrgress: on the 41st counted call the bar moves by 5 and the
        /// counter restarts at 0.
        /// </summary>
        public int RecvCount;
        /// <summary>
        /// Gates whether send and receive frames are written to rtb_Log; it mirrors the Monitor
        /// menu item.
        /// </summary>
        bool bMonitor = true;
        bool bShowLog = true;
        /// <summary>
        /// Working item list: rebuilt from the list view rows by GetParameters and btnDel_Click,
        /// replaced from the file by LoadItemFromFile, and updated entry by entry by
        /// RefreshReadResult while a run is active.
        /// </summary>
        protected List<Struct_MbusCaptureReadInfo> lstReadItem = new List<Struct_MbusCaptureReadInfo>();
        /// <summary>
        /// Rounds finished so far; it is 0 only during the first round, which is why that round
        /// skips the reconnect wait.
        /// </summary>
        protected int RepeatCount = 0;
        protected bool bRepeatAlways = true;
        /// <summary>
        /// Round limit, checked only when bRepeatAlways is false; it is read from txRepeatCount
        /// when count mode is selected.
        /// </summary>
        protected int RepeatMaxCount = 3;
        /// <summary>
        /// Seconds WaitAutoConnect counts down before a reconnect in every round after the first.
        /// </summary>
        protected int RepeatWaitTimePerTimes = 1;
        /// <summary>
        /// Seconds MbusCapture sleeps after each item, including the last one of a round.
        /// </summary>
        protected int RepeatWaitTimePerItems = 1;
        /// <summary>
        /// When false, a failed connect ends the run, and the first round returns without
        /// connecting if the meter is not already connected.
        /// </summary>
        protected bool bAutoConnectWhenDisconnect = true;
        /// <summary>
        /// When true, the meter is disconnected before each connect attempt and again after each
        /// capture pass, so every round starts a fresh session.
        /// </summary>
        protected bool bAutoDisconnectConnectEverytimes = true;
        /// <summary>
        /// Default log folder under the application directory, ending in a backslash; it is
        /// replaced by the txLogPath text when saving is enabled.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        protected bool bWriteLog = false;
        /// <summary>
        /// Item list file: GetParameters exports the list view here on each Start, and the Load
        /// handler reads it back.
        /// </summary>
        private string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\MBusClientCaptureTest.txt";

        private System.Threading.Thread thread;
        /// <summary>
        /// Stop request set by the Stop button and by form closing; the worker polls it between
        /// steps, so it takes effect only after the current step or sleep finishes.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Full log file name built by GetParameters; while it is empty, showInformation skips
        /// writing to a file.
        /// </summary>
        private string logPath = string.Empty;

        #region Construtor and Init

        /// <summary>
        /// Builds the controls only, leaving dlmsOper and device null; no callbacks are registered
        /// and no log button is added.
        /// </summary>
        public MeterMBusClientCaptureForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registers this form's status, progress and firmware-update handlers with the base form,
        /// then adds the log drop-down to the status bar.
        /// </summary>
        public MeterMBusClientCaptureForm(BLL.DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;
            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            //Add Log status button.
            AddLogStatusButton();
        }

        /// <summary>
        /// Builds the log drop-down at run time and appends it after the designer's status bar
        /// items.
        /// </summary>
        private void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // Menu order is Clear, Show log, Monitor.
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.clearToolStripMenuItem,
                this.showLogToolStripMenuItem,
                this.monitorToolStripMenuItem});
            // The button image is read from the resource set of DcuUpgradeAndSetForm, so that
            // resource set must contain an entry named sbtn_Log.Image.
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
            // Show log and Monitor both start checked, which matches the initial true values of
            // bShowLog and bMonitor.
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
            // Clear is a plain command item with no check state.
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark; SendDataLog and ReceiveDataLog read bMonitor on each frame,
            // so the change applies to the next frame.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark and applies the new panel visibility at once.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only; it stores into bShowLog without touching the panel, so a value set before
        /// the form is shown is applied by the Load handler through ShowLog.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }

        #endregion

        #region UI Update

        /// <summary>
        /// Show status bar progree by item's count
        /// </summary>
        public void RecvShowPrgress()
        {
            // Counts only while Global.IsReadProfile is set; after 41 counted calls, RecvCount
            // exceeds 40, the bar moves by 5 and counting restarts at 0.
            if (Global.IsReadProfile)
            {
                this.RecvCount++;
                if (this.RecvCount > 40)
                {
                    this.RecvSubFormProgress(5);
                    this.RecvCount = 0;
                }
            }
        }

        /// <summary>
        /// Show status bar information
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Marshals onto the status bar's thread when needed; Application.DoEvents runs only on
            // the direct, UI-thread path.
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                                     delegate
                                     {
                                         ShowStatusMessage(message, state);
                                     }));
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Error text is 10 pt bold red, warning text is 10 pt bold blue, and anything else is 9 pt
        /// regular black; a new Font is created on every call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(
                           delegate
                           {
                               ShowStatusMessage(message, state);
                           }));
                return;
            }

            switch (state)
            {
                case en_state.en_error:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 10, System.Drawing.FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 9);
                    this.sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            this.sl_text.Text = message;
        }

        /// <summary>
        /// Show progress value in status bar
        /// </summary>
        /// <param name="val"></param>
        public void RecvSubFormProgress(int val)
        {
            // Routes to ProgressPos on the status bar's thread.
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                                     delegate
                                     {
                                         ProgressPos(val);
                                     }));
            }
            else
            {
                ProgressPos(val);
            }
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum. Any other value shows the bar,
        /// restarts it at Minimum if it is full, and then increments it. For example, a full bar
        /// (Maximum 100) given 5 drops to 0 and then moves to 5.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(
                           delegate
                           {
                               ProgressPos(val);
                           }));
                return;
            }
            // Nothing happens if the bar control is absent.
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
                    {
                        this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Status progress
        /// </summary>
        /// <param name="val"></param>
        public void RecvUpdateProcess(int val)
        {
            // Sets the bar to an absolute percentage, hides it at 100 or more, and echoes the
            // value as "NN%" in the status text; the ProgressBar Value setter throws if val is
            // outside the bar's Minimum..Maximum range.
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(
                           delegate
                           {
                               RecvUpdateProcess(val);
                           }));
                return;
            }

            sb_rgbar.Visible = val >= 100 ? false : true;
            sb_rgbar.Value = val;
            this.RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        #endregion

        #region Log

        /// <summary>
        /// Outgoing frames are shown in red through SendDataLog on the UI thread.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                                 delegate
                                 {
                                     SendDataLog(cmd);
                                 }));
                return;
            }
            SendDataLog(cmd);
        }

        /// <summary>
        /// Incoming frames are shown in green; after re-entering on the UI thread, the rtb_Log
        /// check below is normally false, so the frame is written directly.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                                 delegate
                                 {
                                     OnReceiveData(cmd);
                                 }));
                return;
            }
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(
                                   delegate
                                   {
                                       ReceiveDataLog(cmd);
                                   }));
                return;
            }
            ReceiveDataLog(cmd);
        }

        private void ReceiveDataLog(string cmd)
        {
            // Frames are written only while the form is visible and monitoring is on; write errors
            // go to LoggingService and are not rethrown.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, System.Drawing.Color.Green);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, System.Drawing.Color.Red);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        #endregion

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, whose handler asks a running worker to stop.
            this.Close();
        }

        /// <summary>
        /// Switches the form between the idle state (editing and Start enabled) and the running
        /// state (only Stop enabled).
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(
                           delegate
                           {
                               setComponentEnable(isEnable);
                           }));
                return;
            }
            this.pnlItemInfo.Enabled = isEnable;
            this.gbRepeatedlyParameters.Enabled = isEnable;
            this.btn_Start.Enabled = isEnable;
            this.btn_Stop.Enabled = !isEnable;
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo, mirrors it to the status bar and, when saving is
        /// on, to the log file. status selects the text colour: normal is green, warning is dark
        /// orange, error is dark red and anything else is black. iType selects the background: 0 is
        /// light yellow, 1 is azure and anything else is light gray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                Invoke(new MethodInvoker(
                           delegate
                           {
                               showInformation(msg, status, iType);
                           }));
                return;
            }

            // Trim rule: once the memo exceeds 5000 lines, the oldest 100 are dropped, so 5001
            // lines become 4901 before the new line is added.
            int max = 5000; int delCount = 100;
            if (this.txtMemo.Lines.Length > max)
            {
                string[] lines = this.txtMemo.Lines;
                string[] lines2 = new string[lines.Length - delCount];

                Array.Copy(lines, delCount, lines2, 0, lines2.Length);

                this.txtMemo.Lines = lines2;
            }
            this.txtMemo.SelectionColor = status == en_state.en_normal ? System.Drawing.Color.Green :
                            (status == en_state.en_warning ? System.Drawing.Color.DarkOrange : (status == en_state.en_error ? System.Drawing.Color.DarkRed : System.Drawing.Color.Black));
            this.txtMemo.SelectionBackColor = iType == 0 ? System.Drawing.Color.LightYellow : (iType == 1 ? System.Drawing.Color.Azure : System.Drawing.Color.LightGray);

            // Timestamps carry milliseconds and are followed by two spaces.
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            this.txtMemo.AppendText("\r\n");
            this.txtMemo.ScrollToCaret();
            this.ShowStatusText(msg, status);

            // File output needs both the Save Log option captured at Start and a file name built
            // by GetParameters.
            if (this.bWriteLog && !string.IsNullOrEmpty(this.logPath))
            {
                Global.SaveLog(msg, this.logPath, true);
            }
        }

        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            // Turns the firmware-update state into text through Global and shows it in the status
            // bar.
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Acts only on a meter reporting ConnectOk; on a successful disconnect it also clears
        /// Global._connected, and exceptions are shown in the memo rather than thrown.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
                return;
            if (meter.connected == ConnectResult.ConnectOk)
            {
                this.showInformation("Disconnecting...", en_state.en_normal);
                try
                {
                    if (meter.DisConnect(this.dlmsOper))
                    {
                        this.showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = 0;
                    }
                }
                catch (Exception ex)
                {
                    this.showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Validates the settings and copies them into fields before a run; returns false after
        /// showing the reason. A non-numeric or empty number box makes Convert.ToInt32 throw, and
        /// that exception is reported here as an initialisation error.
        /// </summary>
        private bool GetParameters()
        {
            // The log folder is checked only when saving is enabled.
            if (this.ckWriteLog.Checked && !Directory.Exists(this.txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + this.txLogPath.Text, en_state.en_error, 0);
                return false;
            }
            if (this.lvItems.Items == null || this.lvItems.Items.Count == 0)
            {
                showInformation("Read items is null.", en_state.en_error, 0);
                return false;
            }
            try
            {
                this.lstReadItem = new List<Struct_MbusCaptureReadInfo>();
                if (this.lvItems.Items != null && this.lvItems.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lvItems.Items)
                    {
                        // Rows whose Tag is not an item are skipped; the counts of each kept item
                        // are reset to 0 for the new run.
                        if (item.Tag != null && item.Tag is Struct_MbusCaptureReadInfo)
                        {
                            Struct_MbusCaptureReadInfo stru = (Struct_MbusCaptureReadInfo)item.Tag;
                            stru.TotalCount = 0;
                            stru.FailedCount = 0;
                            this.lstReadItem.Add(stru);
                        }
                    }
                }

                // Exports the current rows so the list is reloaded the next time the form opens.
                Global.ExportListViewToCSVorTXT(lvItems, this.filePath);

                // In always mode, RepeatMaxCount keeps whatever value it already had.
                this.bRepeatAlways = this.rbRepeatAlways.Checked;
                if (this.rbRepeatCount.Checked)
                {
                    this.bRepeatAlways = false;
                    this.RepeatMaxCount = Convert.ToInt32(this.txRepeatCount.Text);
                }
                this.bStop = false;
                this.RepeatCount = 0;
                this.RepeatWaitTimePerTimes = Convert.ToInt32(this.txWaitTimePerTimes.Text);
                this.RepeatWaitTimePerItems = Convert.ToInt32(this.txWaitTimePerItem.Text);
                this.bAutoConnectWhenDisconnect = this.ckAutoConnectWhenDisconnected.Checked;
                this.bAutoDisconnectConnectEverytimes = this.ckAutoConnectDisconn.Checked;
                this.bWriteLog = this.ckWriteLog.Checked;
                if (this.bWriteLog)
                {
                    this.strLogPath = this.txLogPath.Text;
                    // The folder text and the file name are joined by plain concatenation, so the
                    // folder needs its trailing backslash. The result looks like
                    // "<folder>MeterCommunicationTest-20240101120000.log" with the start time
                    // stamped in.
                    this.logPath = this.strLogPath + "MeterCommunicationTest-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                }
            }
            catch (Exception ex)
            {
                this.showInformation("Initialize parameters error:" + ex.Message, en_state.en_error, 0);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds every row from lstReadItem on the UI thread; rows are renumbered from 1 in list
        /// order.
        /// </summary>
        private void FillListView()
        {
            if (this.lvItems.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        FillListView();
                    }));
                return;
            }

            this.lvItems.Items.Clear();
            if (this.lstReadItem != null && lstReadItem.Count > 0)
            {
                foreach (Struct_MbusCaptureReadInfo stru in this.lstReadItem)
                {
                    FillListItem(stru);
                }
            }
        }

        /// <summary>
        /// Appends one row whose Tag holds the item; the sub-items follow the column order, so
        /// TotalCount, FailedCount and SuccRate land at sub-item indexes 5, 6 and 7.
        /// </summary>
        private void FillListItem(Struct_MbusCaptureReadInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                                 delegate
                                 {
                                     FillListItem(stru);
                                 }));
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = stru;
            item.Text = (this.lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(stru.CaptureObis);
            item.SubItems.Add(stru.ReadValueObis);
            item.SubItems.Add(stru.CompareValue);
            item.SubItems.Add(stru.Description);
            item.SubItems.Add(stru.TotalCount.ToString());
            item.SubItems.Add(stru.FailedCount.ToString());
            // Here the rate is written as a plain fraction, with a divisor of 1 when nothing has
            // been read yet, so a new item shows 0. RefreshListItem later rewrites this cell as
            // percentage text.
            double AvailableRate = 1.0 * (stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount);
            item.SubItems.Add(AvailableRate.ToString());
            this.lvItems.Items.Add(item);
        }

        /// <summary>
        /// Finds the row whose item has the same capture and read-value OBIS text, then replaces
        /// its Tag and count cells. Every row's Tag must be an item, because the cast is not
        /// checked.
        /// </summary>
        private void RefreshListItem(Struct_MbusCaptureReadInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                                 delegate
                                 {
                                     RefreshListItem(stru);
                                 }));
                return;
            }

            foreach (ListViewItem item in this.lvItems.Items)
            {
                Struct_MbusCaptureReadInfo oriStru = (Struct_MbusCaptureReadInfo)item.Tag;
                if (oriStru.CaptureObis == stru.CaptureObis && oriStru.ReadValueObis == stru.ReadValueObis)
                {
                    item.Tag = stru;
                    item.SubItems[5].Text = stru.TotalCount.ToString();
                    item.SubItems[6].Text = stru.FailedCount.ToString();
                    // Success rate as a percentage: 10 reads with 3 failures give (10-3)/10*100 =
                    // 70, shown as "70.00%".
                    double AvailableRate = 1.0 * (stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount) * 100;
                    item.SubItems[7].Text = AvailableRate.ToString("0.00") + "%";
                    break;
                }
            }
        }

        /// <summary>
        /// Meter resume transfer test
        /// </summary>
        public void StartRead()
        {
            try
            {
                // A new worker starts only when none is alive, so a second Start while one is
                // running does nothing.
                if (this.thread == null || this.thread.ThreadState == System.Threading.ThreadState.Stopped ||
                    this.thread.ThreadState == System.Threading.ThreadState.Aborted || !this.thread.IsAlive)
                {
                    // The loop is handed to Global.RunWhileOpen together with this form; because
                    // the thread is a background thread, it does not keep the process alive on
                    // exit.
                    this.thread = new Thread(() => Global.RunWhileOpen(this, AutoConnectAndRepeatedlyRead));
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }
            }
            catch (Exception ex)
            {
                this.showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Makes one connect attempt for the current round; the for loop runs a single pass, so
        /// each break leaves it with the current rtn. It returns ConnectOk, the device's failed
        /// state, or Unknown when stopped, when the round limit is reached, or when auto-connect is
        /// off in the first round.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult rtn = ConnectResult.Unknown;
            for (int i = 0; i < 1; i++)
            {
                if (this.bStop || (!this.bRepeatAlways && this.RepeatCount >= this.RepeatMaxCount))
                    break;
                try
                {
                    // The reconnect wait is skipped in the first round (RepeatCount 0).
                    if (this.RepeatCount != 0 || i != 0)
                    {
                        this.WaitAutoConnect(i, this.RepeatWaitTimePerTimes);
                    }

                    if (this.bStop)
                        break;

                    // An existing session is either dropped so the round reconnects, or reused as
                    // is when per-round disconnect is off.
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        if (this.bAutoDisconnectConnectEverytimes)
                        {
                            this.Disonnectmeter(this.device);
                        }
                        else
                        {
                            return ConnectResult.ConnectOk;
                        }
                    }
                    // With auto-connect off, the first round does not open a connection; later
                    // rounds still try.
                    if (!this.bAutoConnectWhenDisconnect && this.RepeatCount == 0)
                    {
                        return ConnectResult.Unknown;
                    }
                    if (this.bStop)
                        break;
                    this.showInformation("Connect......");
                    this.DeviceConnect();
                    // The result is read back from the device after DeviceConnect, which runs
                    // synchronously on the UI thread.
                    rtn = device.connected;
                    if (rtn == ConnectResult.ConnectOk)
                    {
                        this.showInformation("Connect to Meter " + SmartSet.Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        this.showInformation("Connect to Meter " + SmartSet.Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    this.showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return rtn;
        }

        /// <summary>
        /// Runs on the UI thread; Invoke blocks the worker until the connect returns. The MAC
        /// address and meter keys are pushed into dlmsOper before connecting, so the session uses
        /// the current device's settings.
        /// </summary>
        private void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                                 delegate
                                 {
                                     DeviceConnect();
                                 }));
                return;
            }

            Global.PopulateMacAddrToBLLLayer(this.dlmsOper, device.DeviceType);
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.dlmsOper, true);

            device.connect(this.dlmsOper, Global.commType);
        }

        /// <summary>
        /// Counts down in one-second steps with a status update each second, and leaves early on
        /// stop or when the round limit is reached. With time 5, it shows 5, 4, 3, 2, 1, sleeping
        /// once after each, then exits at 0 after about 5 s. A negative time shows one message and
        /// returns without sleeping.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int remainTime = time;
            if (time == 0)
                return;

            while (true)
            {
                if (this.bStop || remainTime == 0 || (!this.bRepeatAlways && this.RepeatCount >= this.RepeatMaxCount))
                    break;
                this.ShowStatusText("(" + this.RepeatCount.ToString() + ")Device is disconnect.Waiting for auto connect( " + remainTime.ToString() + " seconds)", en_state.en_normal);

                remainTime--;
                if (remainTime < 0)
                    break;
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker loop, one pass per round. Each pass checks the limit and stop flag, connects,
        /// runs the capture pass when connected and optionally disconnects afterwards. On a failed
        /// connect it either ends (auto-connect off) or counts a failure for every item. In count
        /// mode with a limit of 3, rounds run with RepeatCount 0, 1 and 2, then the loop exits. It
        /// always ends by logging "Stop !" and re-enabling the controls.
        /// </summary>
        public void AutoConnectAndRepeatedlyRead()
        {
            while (true)
            {
                if (!this.bRepeatAlways && this.RepeatCount >= this.RepeatMaxCount)
                    break;

                ConnectResult connectReult = ConnectResult.Unknown;

                if (this.bStop)
                    break;
                connectReult = this.ConnectMeter();

                if (this.bStop)
                    break;

                if (connectReult == ConnectResult.ConnectOk)
                {
                    this.MbusCapture();
                    if (device.connected == ConnectResult.ConnectOk && this.bAutoDisconnectConnectEverytimes)
                    {
                        this.Disonnectmeter(this.device);
                    }
                }
                else
                {
                    if (!this.bAutoConnectWhenDisconnect)
                        break;
                    // A round without a connection still adds one read and one failure to every
                    // item, so the success rate reflects connect failures.
                    for (int i = 0; i < this.lstReadItem.Count; i++)
                    {
                        Struct_MbusCaptureReadInfo stru = this.lstReadItem[i];
                        this.RefreshReadResult(stru, false, i);
                    }
                }
                // Counted after every round, failed ones included.
                this.RepeatCount++;
            }
            showInformation("Stop !");
            setComponentEnable(true);
        }

        /// <summary>
        /// For each item: capture on the M-Bus client setup object at the capture OBIS, then read
        /// the extended register at the read-value OBIS and compare its text with CompareValue. Any
        /// failure in the chain counts as one failed read for that item.
        /// </summary>
        private void MbusCapture()
        {
            bool bSucc = false;
            for (int i = 0; i < this.lstReadItem.Count; i++)
            {
                if (this.bStop)
                    break;
                Struct_MbusCaptureReadInfo stru = this.lstReadItem[i];
                this.showInformation(stru.Description + "-Capture ......");
                // The OBIS text is converted to hex each time; text that will not convert makes
                // OBISCode2Hex throw, which btnAdd_Click tests in advance.
                MBusClientSetupClass mbusClient_setup = new MBusClientSetupClass(null, SmartSet.Common.Common.OBISCode2Hex(stru.CaptureObis));
                if (mbusClient_setup.Capture(this.dlmsOper))
                {
                    this.showInformation(stru.Description + "-Capture Success.", en_state.en_normal, 0);
                    ExtendedRegisterClass extRgst = new ExtendedRegisterClass();
                    extRgst.oBis = SmartSet.Common.Common.OBISCode2Hex(stru.ReadValueObis);
                    if (extRgst.Read(this.dlmsOper))
                    {
                        string readValue = extRgst.Value.ToString();
                        this.showInformation("Read M-Bus Value Success.[" + readValue + "]");
                        // Exact, case-sensitive string comparison of the register value's ToString
                        // output with the stored text, so "100" and "100.0" do not match.
                        if (readValue.Equals(stru.CompareValue))
                        {
                            this.showInformation("ReadValue[" + readValue + "] = CompareValue[" + stru.CompareValue + "]", en_state.en_normal, 1);
                            bSucc = true;
                        }
                        else
                        {
                            this.showInformation("ReadValue[" + readValue + "] != CompareValue[" + stru.CompareValue + "]", en_state.en_error, 0);
                            bSucc = false;
                        }
                    }
                    else
                    {
                        this.showInformation("Read M-Bus Value Failed.", en_state.en_error, 0);
                        bSucc = false;
                    }
                }
                else
                {
                    bSucc = false;
                    this.showInformation(stru.Description + "-Capture Failed.", en_state.en_error, 0);
                }
                // Each item gets one result per round, whichever branch set bSucc.
                this.RefreshReadResult(stru, bSucc, i);
                Thread.Sleep(this.RepeatWaitTimePerItems * 1000);
            }
        }

        /// <summary>
        /// Builds a new item with TotalCount + 1 and, on failure, FailedCount + 1, refreshes its
        /// row, then puts it back at the same index so the item order is kept. For example, 4 reads
        /// with 1 failure followed by a failure become 5 reads with 2 failures, shown as "60.00%".
        /// </summary>
        private void RefreshReadResult(Struct_MbusCaptureReadInfo stru, bool ReadRlt, int iIndex)
        {
            Struct_MbusCaptureReadInfo stru_result = new Struct_MbusCaptureReadInfo();
            stru_result.CaptureObis = stru.CaptureObis;
            stru_result.ReadValueObis = stru.ReadValueObis;
            stru_result.CompareValue = stru.CompareValue;
            stru_result.Description = stru.Description;
            stru_result.TotalCount = stru.TotalCount + 1;
            if (!ReadRlt)
            {
                stru_result.FailedCount = stru.FailedCount + 1;
            }
            else
            {
                stru_result.FailedCount = stru.FailedCount;
            }
            RefreshListItem(stru_result);
            // The list view row is updated before the list entry is replaced.
            this.lstReadItem.Remove(stru);
            this.lstReadItem.Insert(iIndex, stru_result);
        }

        /// <summary>
        /// Reads one fixed register through the DLMS service and returns true only when a non-null
        /// result comes back; it returns false when there is no operator or no reply.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (this.dlmsOper != null)
            {
                SingleRegisterData srd = this.dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (srd != null)
                {
                    if (srd.Result != null)
                        return true;
                    else
                        return false;
                }
                else
                    return false;
            }
            return false;
        }

        #region Event

        /// <summary>
        /// Applies the log panel setting, fills the log path box and loads the saved item list.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = this.bShowLog;
            this.ShowLog();
            this.txLogPath.Text = this.strLogPath;
            LoadItemFromFile(this.filePath);
        }

        /// <summary>
        /// Pushes RepeatCount past the limit as well as setting bStop, so the worker's limit check
        /// and its stop check both end the loop.
        /// </summary>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.RepeatCount = this.RepeatMaxCount + 10;
            this.bStop = true;
        }

        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            // The repeat count can be edited only in count mode.
            this.txRepeatCount.ReadOnly = !this.rbRepeatCount.Checked;
        }

        private void txRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Numeric key filter; it is also wired to both interval boxes.
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Key filter for the capture OBIS box, using Global.CheckIPNumber.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Adds one item after validation. All four fields must be non-blank, both OBIS codes must
        /// convert to hex, and the pair of OBIS codes must not already exist. The row is added
        /// before the list entry, so its number follows the current row count.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txCaptureObis.Text.Trim()))
            {
                showInformation("CaptureOBIS is null.", en_state.en_error, 0);
                this.txCaptureObis.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txReadValueObis.Text.Trim()))
            {
                showInformation("ReadValueOBIS is null.", en_state.en_error, 0);
                this.txReadValueObis.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txtCompareValue.Text.Trim()))
            {
                showInformation("CompareValue is null.", en_state.en_error, 0);
                this.txtCompareValue.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txDesc.Text.Trim()))
            {
                showInformation("Description is null.", en_state.en_error, 0);
                this.txDesc.Focus();
                return;
            }

            try
            {
                SmartSet.Common.Common.OBISCode2Hex(this.txCaptureObis.Text);
            }
            catch (Exception ex)
            {
                showInformation("CaptureOBIS is error:" + ex.Message, en_state.en_error, 0);
                this.txCaptureObis.Focus();
                return;
            }
            try
            {
                SmartSet.Common.Common.OBISCode2Hex(this.txReadValueObis.Text);
            }
            catch (Exception ex)
            {
                showInformation("ReadValueOBIS is error:" + ex.Message, en_state.en_error, 0);
                this.txReadValueObis.Focus();
                return;
            }

            if (this.IsExistsListReadItem(this.txCaptureObis.Text.Trim(), this.txReadValueObis.Text.Trim()))
            {
                showInformation("CaptureOBIS,ReadValueOBIS is exists", en_state.en_error, 0);
                this.txReadValueObis.Focus();
                return;
            }

            Struct_MbusCaptureReadInfo stru = new Struct_MbusCaptureReadInfo();
            stru.CaptureObis = this.txCaptureObis.Text;
            stru.ReadValueObis = this.txReadValueObis.Text;
            stru.CompareValue = this.txtCompareValue.Text;
            stru.Description = this.txDesc.Text;
            stru.TotalCount = 0;
            stru.FailedCount = 0;

            FillListItem(stru);

            this.lstReadItem.Add(stru);
        }

        /// <summary>
        /// Checks lstReadItem, not the list view, for an item with both OBIS texts equal by exact
        /// string comparison.
        /// </summary>
        public bool IsExistsListReadItem(string CaptureObis, string ReadValueObis)
        {
            bool bExists = false;
            foreach (Struct_MbusCaptureReadInfo stru in this.lstReadItem)
            {
                if (stru.CaptureObis == CaptureObis && stru.ReadValueObis == ReadValueObis)
                {
                    bExists = true;
                    break;
                }
            }
            return bExists;
        }

        /// <summary>
        /// Removes the selected rows, rebuilds lstReadItem from the Tags that remain, and refills
        /// the view so the rows are numbered 1..n again.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in this.lvItems.SelectedItems)
                {
                    this.lvItems.Items.Remove(item);
                }
            }
            this.lstReadItem = new List<Struct_MbusCaptureReadInfo>();
            if (this.lvItems.Items.Count > 0)
            {
                foreach (ListViewItem item in this.lvItems.Items)
                {
                    this.lstReadItem.Add((Struct_MbusCaptureReadInfo)(item.Tag));
                }
            }
            FillListView();
        }

        /// <summary>
        /// Reads the comma-separated file written by the export. Lines starting with "Obis" or "No"
        /// are treated as headers. Reading stops at the first empty line or at end of file. A bad
        /// read shows the error and keeps the items read so far.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!File.Exists(filePath))
                return;
            // The reader is closed in the finally block even when FillListView throws.
            StreamReader sr = new StreamReader(filePath);
            try
            {
                lstReadItem = new List<Struct_MbusCaptureReadInfo>();
                while (true)
                {
                    try
                    {
                        string line = sr.ReadLine();
                        if (string.IsNullOrEmpty(line))
                            break;
                        if (line.StartsWith("Obis", StringComparison.OrdinalIgnoreCase))
                            continue;
                        if (line.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                            continue;

                        // Trailing commas are trimmed before splitting, so a line such as
                        // "3,A,B,C,D," gives 5 fields. Field 0 (the row number) is dropped, and
                        // any fields past index 4 are ignored, so a description containing a comma
                        // is cut at that comma.
                        string[] strs = line.Trim(',').Split(',');
                        if (strs.Length >= 5)
                        {
                            Struct_MbusCaptureReadInfo stru = new Struct_MbusCaptureReadInfo();
                            stru.CaptureObis = strs[1].Trim();
                            stru.ReadValueObis = strs[2].Trim();
                            stru.CompareValue = strs[3].Trim();
                            stru.Description = strs[4].Trim();
                            stru.TotalCount = 0;
                            stru.FailedCount = 0;
                            lstReadItem.Add(stru);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.ShowStatusText(ex.Message, en_state.en_error);
                        break;
                    }
                }
                FillListView();
            }
            finally
            {
                sr.Close();
            }
        }

        /// <summary>
        /// Only raises the flag; the worker notices it at its next check, then logs "Stop !" and
        /// re-enables the controls itself.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log folder can be edited only while Save Log is checked.
            this.txLogPath.ReadOnly = !this.ckWriteLog.Checked;
        }

        /// <summary>
        /// Locks the controls first and restores them if validation fails. Then it clears the memo,
        /// refills the list from the freshly reset items so every count shows 0, and starts the
        /// worker.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            this.setComponentEnable(false);
            try
            {
                if (!this.GetParameters())
                {
                    this.setComponentEnable(true);
                    return;
                }

                this.txtMemo.Clear();
                this.FillListView();
                this.RepeatCount = 0;
                this.bStop = false;
                showInformation("Start ......");
                this.StartRead();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
                return;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Panel pnl_Log;
        /// <summary>
        /// Raw send and receive frame log shown in the bottom panel.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        /// <summary>
        /// Running test log written by showInformation and trimmed to its 5000-line rule.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.GroupBox gbReadParameters;
        private System.Windows.Forms.GroupBox gbRepeatedlyParameters;
        private System.Windows.Forms.TextBox txWaitTimePerTimes;
        private System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Button btn_Start;
        protected System.Windows.Forms.Button btn_Stop;
        /// <summary>
        /// Column order is No., CaptureObis, ReadValueObis, CompareValue, Description, TotalCount,
        /// FailedCount, SuccRate; RefreshListItem depends on the last three being sub-items 5 to 7.
        /// </summary>
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel pnlItemInfo;
        protected System.Windows.Forms.Button btnDel;
        protected System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txCaptureObis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txWaitTimePerItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox txDesc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox txLogPath;
        private System.Windows.Forms.CheckBox ckWriteLog;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox txRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatAlways;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox ckAutoConnectWhenDisconnected;
        private System.Windows.Forms.CheckBox ckAutoConnectDisconn;
        private System.Windows.Forms.TextBox txReadValueObis;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TextBox txtCompareValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        /// <summary>
        /// Disposes the designer component container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The defaults are Repeat always selected with a count of 1000, an
        /// interval of 5 s per round and 2 s per item, and auto-connect on reconnect checked.
        /// Saving the log is off, so the path box starts read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterMBusClientCaptureForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbReadParameters = new System.Windows.Forms.GroupBox();
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.pnlItemInfo = new System.Windows.Forms.Panel();
            this.txtCompareValue = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txReadValueObis = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txDesc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txCaptureObis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbRepeatedlyParameters = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.txLogPath = new System.Windows.Forms.TextBox();
            this.ckWriteLog = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txRepeatCount = new System.Windows.Forms.TextBox();
            this.rbRepeatCount = new System.Windows.Forms.RadioButton();
            this.rbRepeatAlways = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.txWaitTimePerTimes = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txWaitTimePerItem = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ckAutoConnectWhenDisconnected = new System.Windows.Forms.CheckBox();
            this.ckAutoConnectDisconn = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Log.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbReadParameters.SuspendLayout();
            this.pnlItemInfo.SuspendLayout();
            this.gbRepeatedlyParameters.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.rtb_Log);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 400);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(653, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(653, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.splitter2);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(653, 397);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 330);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(653, 67);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 325);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(653, 5);
            this.splitter2.TabIndex = 27;
            this.splitter2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbReadParameters);
            this.groupBox1.Controls.Add(this.gbRepeatedlyParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(653, 325);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbReadParameters
            // 
            this.gbReadParameters.Controls.Add(this.lvItems);
            this.gbReadParameters.Controls.Add(this.pnlItemInfo);
            this.gbReadParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadParameters.Location = new System.Drawing.Point(3, 17);
            this.gbReadParameters.Name = "gbReadParameters";
            this.gbReadParameters.Size = new System.Drawing.Size(647, 163);
            this.gbReadParameters.TabIndex = 38;
            this.gbReadParameters.TabStop = false;
            this.gbReadParameters.Text = "M-Bus Client Items";
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                this.columnHeader8,
                this.columnHeader2,
                this.columnHeader1,
                this.columnHeader3,
                this.columnHeader4,
                this.columnHeader5,
                this.columnHeader6,
                this.columnHeader7});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(3, 18);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(641, 87);
            this.lvItems.TabIndex = 1;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "No.";
            this.columnHeader8.Width = 32;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "CaptureObis";
            this.columnHeader2.Width = 86;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ReadValueObis";
            this.columnHeader1.Width = 103;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "CompareValue";
            this.columnHeader3.Width = 99;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 81;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "TotalCount";
            this.columnHeader5.Width = 74;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "FailedCount";
            this.columnHeader6.Width = 81;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "SuccRate";
            this.columnHeader7.Width = 70;
            // 
            // pnlItemInfo
            // 
            this.pnlItemInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlItemInfo.Controls.Add(this.txtCompareValue);
            this.pnlItemInfo.Controls.Add(this.label4);
            this.pnlItemInfo.Controls.Add(this.txReadValueObis);
            this.pnlItemInfo.Controls.Add(this.label2);
            this.pnlItemInfo.Controls.Add(this.txDesc);
            this.pnlItemInfo.Controls.Add(this.label5);
            this.pnlItemInfo.Controls.Add(this.btnDel);
            this.pnlItemInfo.Controls.Add(this.btnAdd);
            this.pnlItemInfo.Controls.Add(this.txCaptureObis);
            this.pnlItemInfo.Controls.Add(this.label3);
            this.pnlItemInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItemInfo.Location = new System.Drawing.Point(3, 105);
            this.pnlItemInfo.Name = "pnlItemInfo";
            this.pnlItemInfo.Size = new System.Drawing.Size(641, 55);
            this.pnlItemInfo.TabIndex = 0;
            // 
            // txtCompareValue
            // 
            this.txtCompareValue.Location = new System.Drawing.Point(354, 28);
            this.txtCompareValue.Name = "txtCompareValue";
            this.txtCompareValue.Size = new System.Drawing.Size(113, 22);
            this.txtCompareValue.TabIndex = 54;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(251, 31);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 16);
            this.label4.TabIndex = 53;
            this.label4.Text = "CompareValue:";
            // 
            // txReadValueObis
            // 
            this.txReadValueObis.Location = new System.Drawing.Point(108, 28);
            this.txReadValueObis.Name = "txReadValueObis";
            this.txReadValueObis.Size = new System.Drawing.Size(113, 22);
            this.txReadValueObis.TabIndex = 52;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 16);
            this.label2.TabIndex = 51;
            this.label2.Text = "ReadValueObis:";
            // 
            // txDesc
            // 
            this.txDesc.Location = new System.Drawing.Point(354, 3);
            this.txDesc.Name = "txDesc";
            this.txDesc.Size = new System.Drawing.Size(113, 22);
            this.txDesc.TabIndex = 50;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(270, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 16);
            this.label5.TabIndex = 49;
            this.label5.Text = "Description:";
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.Location = new System.Drawing.Point(558, 12);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(57, 27);
            this.btnDel.TabIndex = 48;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(495, 12);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 27);
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txCaptureObis
            // 
            this.txCaptureObis.Location = new System.Drawing.Point(108, 3);
            this.txCaptureObis.Name = "txCaptureObis";
            this.txCaptureObis.Size = new System.Drawing.Size(113, 22);
            this.txCaptureObis.TabIndex = 44;
            this.txCaptureObis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 16);
            this.label3.TabIndex = 43;
            this.label3.Text = "CaptureObis:";
            // 
            // gbRepeatedlyParameters
            // 
            this.gbRepeatedlyParameters.Controls.Add(this.panel5);
            this.gbRepeatedlyParameters.Controls.Add(this.panel4);
            this.gbRepeatedlyParameters.Controls.Add(this.panel2);
            this.gbRepeatedlyParameters.Controls.Add(this.panel1);
            this.gbRepeatedlyParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbRepeatedlyParameters.Location = new System.Drawing.Point(3, 180);
            this.gbRepeatedlyParameters.Name = "gbRepeatedlyParameters";
            this.gbRepeatedlyParameters.Size = new System.Drawing.Size(647, 103);
            this.gbRepeatedlyParameters.TabIndex = 39;
            this.gbRepeatedlyParameters.TabStop = false;
            this.gbRepeatedlyParameters.Text = "Repeatedly Parameters";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.txLogPath);
            this.panel5.Controls.Add(this.ckWriteLog);
            this.panel5.Location = new System.Drawing.Point(6, 72);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(635, 27);
            this.panel5.TabIndex = 51;
            // 
            // txLogPath
            // 
            this.txLogPath.Location = new System.Drawing.Point(91, 2);
            this.txLogPath.Name = "txLogPath";
            this.txLogPath.ReadOnly = true;
            this.txLogPath.Size = new System.Drawing.Size(491, 22);
            this.txLogPath.TabIndex = 47;
            // 
            // ckWriteLog
            // 
            this.ckWriteLog.AutoSize = true;
            this.ckWriteLog.Location = new System.Drawing.Point(8, 3);
            this.ckWriteLog.Name = "ckWriteLog";
            this.ckWriteLog.Size = new System.Drawing.Size(80, 20);
            this.ckWriteLog.TabIndex = 46;
            this.ckWriteLog.Text = "Save Log";
            this.ckWriteLog.UseVisualStyleBackColor = true;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.txRepeatCount);
            this.panel4.Controls.Add(this.rbRepeatCount);
            this.panel4.Controls.Add(this.rbRepeatAlways);
            this.panel4.Location = new System.Drawing.Point(6, 20);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(281, 27);
            this.panel4.TabIndex = 50;
            // 
            // txRepeatCount
            // 
            this.txRepeatCount.Location = new System.Drawing.Point(231, 2);
            this.txRepeatCount.Name = "txRepeatCount";
            this.txRepeatCount.ReadOnly = true;
            this.txRepeatCount.Size = new System.Drawing.Size(43, 22);
            this.txRepeatCount.TabIndex = 42;
            this.txRepeatCount.Text = "1000";
            this.txRepeatCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // rbRepeatCount
            // 
            this.rbRepeatCount.AutoSize = true;
            this.rbRepeatCount.Location = new System.Drawing.Point(121, 3);
            this.rbRepeatCount.Name = "rbRepeatCount";
            this.rbRepeatCount.Size = new System.Drawing.Size(105, 20);
            this.rbRepeatCount.TabIndex = 41;
            this.rbRepeatCount.Text = "Repeat Count";
            this.rbRepeatCount.UseVisualStyleBackColor = true;
            this.rbRepeatCount.CheckedChanged += new System.EventHandler(this.rbRepeatCount_CheckedChanged);
            // 
            // rbRepeatAlways
            // 
            this.rbRepeatAlways.AutoSize = true;
            this.rbRepeatAlways.Checked = true;
            this.rbRepeatAlways.Location = new System.Drawing.Point(3, 3);
            this.rbRepeatAlways.Name = "rbRepeatAlways";
            this.rbRepeatAlways.Size = new System.Drawing.Size(111, 20);
            this.rbRepeatAlways.TabIndex = 40;
            this.rbRepeatAlways.TabStop = true;
            this.rbRepeatAlways.Text = "Repeat always";
            this.rbRepeatAlways.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.txWaitTimePerTimes);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.txWaitTimePerItem);
            this.panel2.Location = new System.Drawing.Point(286, 20);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(355, 27);
            this.panel2.TabIndex = 49;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 4);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Interval per times(s):";
            // 
            // txWaitTimePerTimes
            // 
            this.txWaitTimePerTimes.Location = new System.Drawing.Point(130, 1);
            this.txWaitTimePerTimes.Name = "txWaitTimePerTimes";
            this.txWaitTimePerTimes.Size = new System.Drawing.Size(43, 22);
            this.txWaitTimePerTimes.TabIndex = 40;
            this.txWaitTimePerTimes.Text = "5";
            this.txWaitTimePerTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(179, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Interval per Item (s):";
            // 
            // txWaitTimePerItem
            // 
            this.txWaitTimePerItem.Location = new System.Drawing.Point(305, 1);
            this.txWaitTimePerItem.Name = "txWaitTimePerItem";
            this.txWaitTimePerItem.Size = new System.Drawing.Size(43, 22);
            this.txWaitTimePerItem.TabIndex = 43;
            this.txWaitTimePerItem.Text = "2";
            this.txWaitTimePerItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.ckAutoConnectWhenDisconnected);
            this.panel1.Controls.Add(this.ckAutoConnectDisconn);
            this.panel1.Location = new System.Drawing.Point(6, 46);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(635, 27);
            this.panel1.TabIndex = 48;
            // 
            // ckAutoConnectWhenDisconnected
            // 
            this.ckAutoConnectWhenDisconnected.AutoSize = true;
            this.ckAutoConnectWhenDisconnected.Checked = true;
            this.ckAutoConnectWhenDisconnected.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAutoConnectWhenDisconnected.Location = new System.Drawing.Point(9, 3);
            this.ckAutoConnectWhenDisconnected.Name = "ckAutoConnectWhenDisconnected";
            this.ckAutoConnectWhenDisconnected.Size = new System.Drawing.Size(227, 20);
            this.ckAutoConnectWhenDisconnected.TabIndex = 46;
            this.ckAutoConnectWhenDisconnected.Text = "Auto Connect When Disconnected";
            this.ckAutoConnectWhenDisconnected.UseVisualStyleBackColor = true;
            // 
            // ckAutoConnectDisconn
            // 
            this.ckAutoConnectDisconn.AutoSize = true;
            this.ckAutoConnectDisconn.Location = new System.Drawing.Point(298, 3);
            this.ckAutoConnectDisconn.Name = "ckAutoConnectDisconn";
            this.ckAutoConnectDisconn.Size = new System.Drawing.Size(274, 20);
            this.ckAutoConnectDisconn.TabIndex = 47;
            this.ckAutoConnectDisconn.Text = "Auto Disconnect then Connect every times";
            this.ckAutoConnectDisconn.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btn_Stop);
            this.panel3.Controls.Add(this.btn_Start);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 283);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(647, 40);
            this.panel3.TabIndex = 1;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Stop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stop.Location = new System.Drawing.Point(385, 0);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(118, 38);
            this.btn_Stop.TabIndex = 38;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start.Location = new System.Drawing.Point(262, 0);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(111, 38);
            this.btn_Start.TabIndex = 37;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(515, 0);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                this.sl_meter,
                this.sl_midd,
                this.sl_text,
                this.sb_rgbar,
                this.tsddb_Help,
                this.toolStripStatusLabel1});
            this.statusbar.Location = new System.Drawing.Point(0, 446);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(653, 22);
            this.statusbar.TabIndex = 19;
            this.statusbar.Text = "statusStrip1";
            // 
            // sl_meter
            // 
            this.sl_meter.Name = "sl_meter";
            this.sl_meter.Size = new System.Drawing.Size(0, 17);
            this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_midd
            // 
            this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
            this.sl_midd.Name = "sl_midd";
            this.sl_midd.Size = new System.Drawing.Size(512, 17);
            this.sl_midd.Spring = true;
            this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
            this.sb_rgbar.Step = 1;
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // tsddb_Help
            // 
            this.tsddb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddb_Help.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Help.Image")));
            this.tsddb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Help.Name = "tsddb_Help";
            this.tsddb_Help.ShowDropDownArrow = false;
            this.tsddb_Help.Size = new System.Drawing.Size(20, 20);
            this.tsddb_Help.Text = "Help";
            this.tsddb_Help.ToolTipText = "Help";
            this.tsddb_Help.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 397);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(653, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterMBusClientCaptureForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(653, 468);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterMBusClientCaptureForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "M-Bus Client Capture Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbReadParameters.ResumeLayout(false);
            this.pnlItemInfo.ResumeLayout(false);
            this.pnlItemInfo.PerformLayout();
            this.gbRepeatedlyParameters.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
