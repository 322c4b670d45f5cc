/*
 * Runs a repeated meter read test from a WinForms window. The user builds a list of DLMS items
 * (class id, OBIS code, attribute), and a background thread keeps connecting to the meter, reading
 * every item and counting total and failed reads per item. Start gathers the settings from the
 * controls in GetParameters, then StartRead launches AutoConnectAndRepeatedlyRead, which loops
 * through ConnectMeter, Read and RefreshReadResult until Stop, form closing or the repeat count
 * ends it. The worker and the UI share lstReadItem, bStop and RepeatCount, and each method that
 * touches a control re-invokes itself on the UI thread when InvokeRequired. The item list is
 * exported to a text file on each start and reloaded when the form opens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using Melsazo.DLMS;
using BLL;
using Utils;
using System.Threading;

using NPOI.HSSF.UserModel;
using NPOI.HPSF;
using NPOI.POIFS.FileSystem;
using NPOI.Util;
using NPOI.HSSF.Util;
using SmartSet.Common.Forms;


namespace SmartSet.Tools
{
    public partial class MeterCommunicationTestForm : SmartSet.Common.Forms.BasicForm
    {
        #region Members
        /// <summary>
        /// Working list of items under test, kept in the same order as the list view rows.
        /// GetParameters, btnDel_Click and LoadItemFromFile replace it as a whole, and the worker
        /// thread updates it item by item in RefreshReadResult.
        /// </summary>
        protected List<Struct_MeterRepeatedlyReadInfo> lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();

        /// <summary>
        /// When true, the worker loop ignores RepeatMaxCount and runs until bStop is set;
        /// GetParameters sets it from the radio buttons.
        /// </summary>
        protected bool bRepeatAlways = true;
        /// <summary>
        /// Number of connect-and-read passes allowed when bRepeatAlways is false. It is overwritten
        /// from txRepeatCount only when Repeat Count mode is chosen, so otherwise it keeps its last
        /// value.
        /// </summary>
        protected int RepeatMaxCount = 3;//Repeat MaxCount
        /// <summary>
        /// Seconds WaitAutoConnect counts down before every pass except the first; 0 skips the wait
        /// entirely.
        /// </summary>
        protected int RepeatWaitTimePerTimes = 1;

        /// <summary>
        /// Call counter for RecvShowPrgress, reset to 0 each time it moves the progress bar.
        /// </summary>
        public int RecvCount;
        /// <summary>
        /// Passes completed so far. AutoConnectAndRepeatedlyRead adds one per loop, and every loop
        /// that must honour count mode compares it with RepeatMaxCount.
        /// </summary>
        protected int RepeatCount;

        /// <summary>
        /// When true, the meter session is closed after each pass and a new one opened before the
        /// next, instead of keeping one session open.
        /// </summary>
        protected bool bAutoConnDisc;
        /// <summary>
        /// Seconds Read sleeps after each item, including the last one of a pass.
        /// </summary>
        protected int RepeatWaitTimePerItems;

        protected bool bWriteLog;

        /// <summary>
        /// Default log folder. It ends with a separator because GetParameters appends the file name
        /// directly.
        /// </summary>
        protected string strLogPath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"logs\";
        /// <summary>
        /// File holding the item list: it is written from the list view on each start and read back
        /// when the form loads.
        /// </summary>
        private string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Configure\MeterCommunicationTest.txt";

        /// <summary>
        /// Worker running AutoConnectAndRepeatedlyRead; StartRead replaces it only once it is no
        /// longer alive.
        /// </summary>
        Thread thread;
        /// <summary>
        /// Cooperative stop flag set by Stop and by closing the form. The worker checks it between
        /// steps and inside waits, so a read already in progress finishes first.
        /// </summary>
        bool bStop;

        /// <summary>
        /// Full path of the current run's log file, built by GetParameters. showInformation writes
        /// to it only while bWriteLog is set and this path is non-empty.
        /// </summary>
        string logPath = string.Empty;
        #endregion


        public MeterCommunicationTestForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Protocol operator and device passed in by the caller; every connect, read and disconnect
        /// call goes through them.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        SmartSet.Forms.Configure.DeviceClass device;

        /// <summary>
        /// Registers this form's status, progress and firmware-update handlers through the base
        /// form's setters, then adds the log drop-down to the status bar.
        /// </summary>
        public MeterCommunicationTestForm(BLL.DLMSOperator _dlmsOper, SmartSet.Forms.Configure.DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;

            //Add delegate
            this.SetDelegateRecState(RecvSubFormMessageState);
            this.SetDelegateProgress(RecvSubFormProgress);
            this.SetFirmwareUpdateProcessNotify(RecvUpdateProcess);

            AddLogStatusButton();
        }
        ToolStripDropDownButton sbtn_Log;
        ToolStripMenuItem showLogToolStripMenuItem;
        ToolStripMenuItem monitorToolStripMenuItem;
        ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Builds the status-bar Log drop-down in code with Clear, Show log and Monitor entries.
        /// Show log and Monitor start checked, matching the initial values of bShowLog and
        /// bMonitor.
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
            // The button image is taken from this form's resources under the key "sbtn_Log.Image".
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterCommunicationTestForm));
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
            rtb_Log.Clear();
        }

        /// <summary>
        /// Toggles whether sent and received data are written to the log panel; SendDataLog and
        /// ReceiveDataLog both check bMonitor.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        bool bMonitor = true;
        bool bShowLog = true;
        /// <summary>
        /// Flips the menu check and shows or hides the log panel to match it.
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
        /// Write-only; sets bShowLog, not bMonitor. The Load handler applies bShowLog to the menu
        /// and panel, so this must be set before the form loads to have an effect.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                this.bShowLog = value;
            }
        }

        /// <summary>
        /// Only while Global.IsReadProfile is set, this moves the progress bar by 5 once every 41
        /// calls: RecvCount climbs to 41, exceeds 40, the bar moves and the counter returns to 0.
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
        /// Update statusbar message.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="state">state</param>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Off the UI thread, the whole call is handed to the status bar's thread and this
            // returns, so Application.DoEvents runs only on the direct path.
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate()
                    {
                        ShowStatusMessage(message, state);
                    }));

                return;
            }

            ShowStatusMessage(message, state);

            Application.DoEvents();
        }

        /// <summary>
        /// Format message and show it.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="state">state</param>
        public void ShowStatusMessage(string message, en_state state)
        {
            // Checked again here because this method is public and can be called directly from
            // another thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));

                return;
            }

            // Errors show in bold red and warnings in bold blue, both at size 10; any other state
            // shows in regular black at size 9.
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;

                case en_state.en_warning:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;

                default:
                    sl_text.Font = new Font(new FontFamily("Arial"), 9);
                    sl_text.ForeColor = Color.Black;
                    break;
            }

            sl_text.Text = message;
        }

        /// <summary>
        /// Receive subform progress style and show it.
        /// </summary>
        /// <param name="val"></param>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                    delegate()
                    {
                        ProgressPos(val);
                    }));

                return;
            }

            ProgressPos(val);
        }

        /// <summary>
        /// Set statusbar to set progress pos.
        /// </summary>
        /// <param name="val"></param>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        ProgressPos(val);
                    }));

                return;
            }

            // Value 0 hides the bar and fills it. Any other value shows the bar and adds val,
            // first wrapping a full bar back to Minimum. For example, with Maximum 100 and Value
            // 100, a call with 5 resets to Minimum and leaves Value at Minimum + 5.
            if (sb_rgbar != null)
            {
                if (val == 0)
                {
                    sb_rgbar.Visible = false;
                    //set the progress bar to the max
                    sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    sb_rgbar.Visible = true;
                    //determine if the result is beyond the max
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                        sb_rgbar.Value = sb_rgbar.Minimum;

                    sb_rgbar.Increment(val);
                }

                Application.DoEvents();
            }
        }

        /// <summary>
        /// Receive firmware update process value and show it.
        /// </summary>
        /// <param name="val">process value</param>
        public void RecvUpdateProcess(int val)
        {
            // val is treated as a percentage: the bar hides at 100 or more. val must also lie
            // within the bar's Minimum and Maximum, because setting Value outside that range
            // throws.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        RecvUpdateProcess(val);
                    }));

                return;
            }

            //show process bar
            sb_rgbar.Visible = val < 100;
            //set value
            sb_rgbar.Value = val;

            // The same value is shown as status text, so 42 becomes "42%".
            RecvSubFormMessageState((val).ToString() + "%", en_state.en_normal);

            Application.DoEvents();
        }

        /// <summary>
        /// 显示Log信息
        /// </summary>
        /// <param name="cmd"></param>
        public void OnSendData(string cmd)
        {
            // Marshals to the UI thread and writes outgoing data to the log panel in red.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    SendDataLog(cmd);
                }));

                return;
            }
            SendDataLog(cmd);
        }

        /// <summary>
        /// 显示Log信息
        /// </summary>
        /// <param name="cmd"></param>
        public void OnReceiveData(string cmd)
        {
            // Incoming data is written in green. After the form-level check, a second
            // InvokeRequired check on rtb_Log covers the panel itself.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    OnReceiveData(cmd);
                }));

                return;
            }

            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(delegate()
                {
                    ReceiveDataLog(cmd);
                }));
                return;
            }
            ReceiveDataLog(cmd);
        }

        /// <summary>
        /// 显示Log信息
        /// </summary>
        /// <param name="cmd"></param>
        private void ReceiveDataLog(string cmd)
        {
            // Nothing is written while the form is hidden or Monitor is off. An exception from
            // Global.WriteLog is only logged, so a logging failure never reaches the caller.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception err) { LoggingService.Error(err.Message); }
            }
        }

        /// <summary>
        /// 显示Log信息
        /// </summary>
        /// <param name="cmd"></param>
        private void SendDataLog(string cmd)
        {
            // Same guard and error handling as ReceiveDataLog, but outgoing data is written in
            // red.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception err) { LoggingService.Error(err.Message); }
            }
        }

        /// <summary>
        /// Goes through the Stop handler to stop the worker before closing; the FormClosing handler
        /// sets the stop flags as well.
        /// </summary>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.btn_Stop.PerformClick();
            this.Close();
        }

        /// <summary>
        /// With false (a test is running), the item editor, the repeat settings and Start are
        /// disabled and only Stop stays enabled; true reverses this.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }
            pnlItemInfo.Enabled = isEnable;
            gbRepeatedlyParameters.Enabled = isEnable;
            btn_Start.Enabled = isEnable;
            btn_Stop.Enabled = !isEnable;
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo. The text colour follows status (green normal,
        /// dark orange warning, dark red error, otherwise black) and the background follows iType
        /// (0 light yellow, 1 azure, anything else light gray); callers use 0 for failures and 1
        /// for successes. The message also goes to the status text and, when logging is on, to the
        /// log file.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }
            int MaxTextLine = 5000;
            int RemoveLine = 100;
            // Caps the memo size: above 5000 lines the oldest 100 are dropped in one step, so 5001
            // lines become 4901 and the next trim comes only after another 100 lines.
            if (txtMemo.Lines.Length > MaxTextLine)
            {
                string[] arrCon = txtMemo.Lines;
                string[] arrNew = new string[arrCon.Length - RemoveLine];
                System.Array.Copy(arrCon, RemoveLine, arrNew, 0, arrNew.Length);
                txtMemo.Lines = arrNew;
            }


            txtMemo.SelectionColor = (status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black)));
            txtMemo.SelectionBackColor = (iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray));
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);

            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }

        }

        /// <summary>
        /// Shows the description that Global gives for a firmware activation state.
        /// </summary>
        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Sends a disconnect only when the device reports ConnectOk, and clears the global
        /// connection state only when DisConnect returns true. Exceptions are shown in the memo,
        /// not rethrown.
        /// </summary>
        protected void Disonnectmeter(SmartSet.Forms.Configure.DeviceClass meter)
        {
            if (meter == null) return;

            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {

                showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        SmartSet.Global._connected = ConnectResult.NotConnected;
                    }
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
            // Whatever the meter state, a GPRS link with Global.IsAutoConnDiscFEP set also calls
            // DisconnectServer.
            if (Global.commType == EN_CommType.ct_GPRS && Global.IsAutoConnDiscFEP)
            {
                dlmsOper.DisconnectServer();
            }
        }

        /// <summary>
        /// Validates the form and copies its settings into the fields the worker reads. It shows an
        /// error and returns false if the log folder is missing, the list is empty, or a number box
        /// does not parse.
        /// </summary>
        private bool GetParameters()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + this.txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            if (lvItems.Items == null || lvItems.Items.Count == 0)
            {
                showInformation("Read items is null.", en_state.en_error, 0);
                return false;
            }

            try
            {

                // Rebuilds lstReadItem from the row tags in list order with both counters at zero,
                // so each run starts its statistics from scratch. Rows whose tag is not a
                // Struct_MeterRepeatedlyReadInfo are left out.
                lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
                // Add read items
                if (lvItems.Items != null && lvItems.Items.Count > 0)
                {
                    foreach (ListViewItem li in this.lvItems.Items)
                    {
                        if (li.Tag != null && li.Tag is Struct_MeterRepeatedlyReadInfo)
                        {
                            Struct_MeterRepeatedlyReadInfo stru = (Struct_MeterRepeatedlyReadInfo)li.Tag;

                            stru.TotalCount = 0;
                            stru.FailedCount = 0;
                            
                            lstReadItem.Add(stru);
                        }
                    }
                }

                // Saves the current list to filePath, which LoadItemFromFile reads the next time
                // the form opens.
                Global.ExportListViewToCSVorTXT(lvItems, this.filePath);

                bRepeatAlways = this.rbRepeatAlways.Checked;

                bAutoConnDisc = ckAutoConnDisc.Checked;

                if (this.rbRepeatCount.Checked)
                {
                    bRepeatAlways = false;
                    // Convert.ToInt32 throws on an empty or non-numeric box; the catch below turns
                    // that into an error message and a false return.
                    RepeatMaxCount = Convert.ToInt32(this.txRepeatCount.Text);
                }
                bStop = false;
                RepeatCount = 0;
                RepeatWaitTimePerTimes = Convert.ToInt32(txWaitTimePerTimes.Text);
                RepeatWaitTimePerItems = Convert.ToInt32(txWaitTimePerItem.Text);

                bWriteLog = ckWriteLog.Checked;
                if (bWriteLog)
                {
                    strLogPath = this.txLogPath.Text;
                    // The folder and file name are joined without adding a separator, so txLogPath
                    // must end in one. The file name is MeterCommunicationTest- plus the start
                    // time as yyyyMMddHHmmss plus .log, giving one new file per run.
                    logPath = strLogPath + "MeterCommunicationTest-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                }
            }
            catch (Exception err)
            {
                showInformation("Initialize parameters error:" + err.Message, en_state.en_error, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears the list view and re-adds each entry of lstReadItem, which also renumbers the No.
        /// column from 1.
        /// </summary>
        private void FillListView()
        {
            if (lvItems.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    FillListView();
                }));
                return;
            }

            lvItems.Items.Clear();
            if (lstReadItem != null && lstReadItem.Count > 0)
            {
                foreach (Struct_MeterRepeatedlyReadInfo stru in lstReadItem)
                {
                    FillListItem(stru);
                }
            }
        }

        /// <summary>
        /// Fill data item to ListView
        /// </summary>
        private void FillListItem(Struct_MeterRepeatedlyReadInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    FillListItem(stru);
                }));
                return;
            }
            // Tag holds the item so btnDel_Click and GetParameters can rebuild lstReadItem from
            // the rows. The row number is the current row count plus one.
            ListViewItem li = new ListViewItem();
            li.Tag = stru;
            li.Text = (lvItems.Items.Count + 1).ToString();

            # region CommunicationsTest
            li.SubItems.Add(stru.ClassId.ToString());
            li.SubItems.Add(stru.OBIS.ToString());
            li.SubItems.Add(stru.AttributeIndex.ToString());
            li.SubItems.Add(stru.Description.ToString());
            li.SubItems.Add(stru.TotalCount.ToString());
            li.SubItems.Add(stru.FailedCount.ToString());
            // Success rate as a plain fraction: 10 reads with 2 failures gives 0.8. With no reads
            // the divisor becomes 1, so the rate is 0 instead of a division by zero.
            double d = ((double)(stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount));
            li.SubItems.Add(d.ToString());
            #endregion

            this.lvItems.Items.Add(li);

        }

        /// <summary>
        /// Refresh data item in ListView
        /// </summary>
        private void RefreshListItem(Struct_MeterRepeatedlyReadInfo stru)
        {
            // Finds the first row whose tagged item has the same OBIS text, stores the new item in
            // its tag and rewrites columns 5 to 7. Rows are matched by OBIS alone, which
            // btnAdd_Click keeps unique.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    RefreshListItem(stru);
                }));
                return;
            }
            foreach (ListViewItem li in this.lvItems.Items)
            {
                if (((Struct_MeterRepeatedlyReadInfo)li.Tag).OBIS == stru.OBIS)
                {
                    li.Tag = stru;

                    # region CommunicationsTest
                    li.SubItems[5].Text = stru.TotalCount.ToString();
                    li.SubItems[6].Text = stru.FailedCount.ToString();
                    // Here the rate is shown as a percentage with two decimals: 10 reads with 2
                    // failures gives "80.00%".
                    double d = ((double)(stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount)) * 100;
                    li.SubItems[7].Text = d.ToString("0.00") + "%";
                    #endregion

                    break;
                }
            }
        }

        /// <summary>
        /// Starts a worker only when none exists or the previous one has ended, so a second Start
        /// during a run does not spawn another loop. As a background thread, it does not keep the
        /// process alive on exit.
        /// </summary>
        public void StartRead()
        {
            try
            {
                if (thread == null || thread.ThreadState == ThreadState.Stopped
                      || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {

                    thread = new Thread(() => Global.RunWhileOpen(this, AutoConnectAndRepeatedlyRead));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Makes one connection attempt per pass (the loop body runs once, with i at 0) and returns
        /// the resulting state. It returns NotConnected without trying when stopped or when the
        /// repeat limit has been reached.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult rlt = ConnectResult.NotConnected;
            for (int i = 0; i < 1; i++)
            {
                if (bStop || (!bRepeatAlways && RepeatCount >= RepeatMaxCount)) break;

                try
                {
                    // Since i is 0, the wait happens on every pass except the first, where
                    // RepeatCount is still 0.
                    if (RepeatCount != 0 || i != 0)
                    {
                        WaitAutoConnect(i, RepeatWaitTimePerTimes);
                    }
                    if (bStop) break;
                    // An open session is reused as it is, unless auto connect/disconnect is on, in
                    // which case it is closed and a new one opened below.
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (bAutoConnDisc)
                        {
                            Disonnectmeter(device);
                        }
                        else
                        {
                            return device.connected;
                        }
                    }
                    if (bStop) break;
                    showInformation("Connect......");

                    DeviceConnect();

                    // DeviceConnect returns early without calling device.connect when the FEP step
                    // fails, so the state read here may be whatever it was before the attempt.
                    rlt = device.connected;
                    if (rlt == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + SmartSet.Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + SmartSet.Const.S_Fail, en_state.en_error, 0);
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
        /// Runs on the UI thread through Invoke, which blocks the worker until it completes. It
        /// first calls Global.ConnectFEP_InCommunicationTest, then pushes this device's MAC address
        /// and meter keys into dlmsOper, and only then calls device.connect; if the first step
        /// fails, nothing else runs.
        /// </summary>
        private void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    DeviceConnect();
                }));
                return;
            }

            if (!Global.ConnectFEP_InCommunicationTest(dlmsOper))
            {
                showInformation("Connect to FEP Failed.", en_state.en_error, 0);
                return;
            }

            Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);

            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

            device.connect(dlmsOper, Global.commType);
        }

        /// <summary>
        /// Counts down time seconds, updating the status text and sleeping one second per step, and
        /// returns early on stop or when the repeat limit is reached. For time 60 it shows 60 down
        /// to 1 and sleeps 60 times, then i is 0 and the loop exits.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int i = time;
            if (time == 0) return;
            while (true)
            {
                if (bStop || i == 0 || (!bRepeatAlways && RepeatCount >= RepeatMaxCount))
                    break;
                ShowStatusText("(" + RepeatCount.ToString() + ")Device is disconnect.Waiting for auto connect( " + i.ToString() + " seconds)", en_state.en_normal);
                i--;
                if (i < 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker loop. Each pass connects, reads every item and, with auto connect/disconnect,
        /// closes the session; RepeatCount rises by one per pass whether or not the connection
        /// succeeded. In count mode with RepeatMaxCount 100 it runs passes 0 to 99 and stops. On
        /// exit it reports Stop and re-enables the controls through the invoking helpers.
        /// </summary>
        public void AutoConnectAndRepeatedlyRead()
        {

            while (true)
            {
                if (!bRepeatAlways && RepeatCount >= RepeatMaxCount)
                    break;

                ConnectResult rlt = ConnectResult.NotConnected;
                if (bStop) break;

                rlt = ConnectMeter();
                if (bStop) break;

                if (rlt == ConnectResult.ConnectOk)
                {
                    Read();
                    if (device.connected == ConnectResult.ConnectOk && bAutoConnDisc)
                    {
                        Disonnectmeter(device);
                    }
                }
                else
                {
                    // A failed connection counts as one failed read for every item, so the
                    // statistics still advance on every pass.
                    for (int k = 0; k < lstReadItem.Count; k++)
                    {
                        Struct_MeterRepeatedlyReadInfo stru = lstReadItem[k];
                        RefreshReadResult(stru, false, k);
                    }
                }
                RepeatCount++;
            }
            showInformation("Stop !", en_state.en_normal, 2);
            setComponentEnable(true);
        }

        /// <summary>
        /// Reads the items in list order, logging each attempt and its result and updating the
        /// item's counters, then sleeps RepeatWaitTimePerItems seconds before the next item.
        /// </summary>
        private void Read()
        {
            bool readrlt = true;
            bool bRead = false;
            string strMsg = string.Empty;

            for (int i = 0; i < lstReadItem.Count; i++)
            {
                if (bStop) break;
                var p = lstReadItem[i];

                showInformation(GetReadInformation(p) + "......", en_state.en_normal, 2);

                switch (p.ClassId)
                {
                    // Class 8 items are read through TimeClock, with one Fill method per supported
                    // attribute (2, 3, 5, 6, 7, 8). Any other attribute counts as a failure with
                    // the message "Not Implemented".
                    case 8:
                        SmartSet.Forms.Configure.TimeClock dt = new SmartSet.Forms.Configure.TimeClock(device);
                        dt.oBis = SmartSet.Common.Common.OBISCode2Hex(p.OBIS);

                        switch (p.AttributeIndex)
                        {

                            case 2:
                                bRead = dt.FillDateTime(dlmsOper);
                                if (bRead) strMsg = "DateTime : " + Global.CustomDateTimeToDateTimeFormatString(dt.meterdatetime);
                                break;
                            case 3:
                                bRead = dt.FillTimeZone(dlmsOper);
                                if (bRead) strMsg = "TimeZone : " + dt.timezone.ToString();
                                break;
                            case 5:
                                bRead = dt.FillDayLightBegin(dlmsOper);
                                if (bRead) strMsg = "DayLightBegin : " + Global.CustomDateTimeToDateTimeFormatString(dt.daylightbegin);
                                break;
                            case 6:
                                bRead = dt.FillDayLightEnd(dlmsOper);
                                if (bRead) strMsg = "DayLightEnd : " + Global.CustomDateTimeToDateTimeFormatString(dt.daylightend);
                                break;
                            case 7:
                                bRead = dt.FillDeviation(dlmsOper);
                                if (bRead) strMsg = "Deviation : " + dt.deviation.ToString();
                                break;
                            case 8:
                                bRead = dt.FillDayLightEnable(dlmsOper);
                                if (bRead) strMsg = "DayLightEnable : " + (dt.daylightenable ? "True" : "False");
                                break;
                            default:
                                bRead = false;
                                strMsg = "Not Implemented";
                                break;
                        }
                        break;
                    // Every other class goes through a generic DataItem read. An exception here
                    // counts as a failure, with the exception text as the message; exceptions in
                    // the class 8 branch propagate out of Read.
                    default:
                        try
                        {
                            SmartSet.Forms.Read.DataItem d = new SmartSet.Forms.Read.DataItem(p.Description, p.OBIS, p.ClassId, p.AttributeIndex, RegisterType.Undefined, "");
                            bRead = d.Read(dlmsOper, false);
                            if (bRead)
                                strMsg = "Result : " + d.ResultNoUnit;
                        }
                        catch (Exception exp)
                        {
                            bRead = false;
                            strMsg = exp.Message.ToString();
                        }
                        break;
                }

                showInformation(GetReadInformation(p)
                    + (bRead ? " Success " : " Failed ")
                    + " -- " + strMsg, (bRead ? en_state.en_normal : en_state.en_error), (bRead ? 1 : 0));

                RefreshReadResult(p, bRead, i);
                // readrlt stays true only if every item in this pass succeeded.
                readrlt &= bRead;
                Thread.Sleep((RepeatWaitTimePerItems) * 1000);
            }
            // When any item failed and sessions are otherwise kept open between passes, the meter
            // is disconnected before the next pass.
            if (!readrlt && !bAutoConnDisc)
                Disonnectmeter(device);
        }

        /// <summary>
        /// Refresh read result in list.
        /// </summary>
        /// <param name="stru"></param>
        /// <param name="ReadRlt"></param>
        /// <param name="iIndex"></param>
        private void RefreshReadResult(Struct_MeterRepeatedlyReadInfo stru, bool ReadRlt, int iIndex)
        {
            // Builds a new item with TotalCount plus one, and FailedCount plus one on failure,
            // updates its row, then swaps it into lstReadItem. For example, 4 reads with 1 failure
            // followed by a failed read becomes 5 and 2. Each failure also calls
            // Global.SaveCommunicationTestFailedTag.
            Struct_MeterRepeatedlyReadInfo readItem;
            readItem = new Struct_MeterRepeatedlyReadInfo();
            readItem.ClassId = stru.ClassId;
            readItem.OBIS = stru.OBIS;
            readItem.AttributeIndex = stru.AttributeIndex;
            readItem.Description = stru.Description;
            readItem.TotalCount = stru.TotalCount + 1;

            if (!ReadRlt)
            {
                readItem.FailedCount = stru.FailedCount + 1;
                Global.SaveCommunicationTestFailedTag();
            }
            else
            {
                readItem.FailedCount = stru.FailedCount;
            }

            RefreshListItem(readItem);

            // Remove followed by Insert at iIndex keeps list order, which Read relies on because
            // it indexes lstReadItem by position while iterating.
            lstReadItem.Remove(stru);
            lstReadItem.Insert(iIndex, readItem);
        }

        /// <summary>
        /// Text used both for the "......" progress line and for the result line of each read.
        /// </summary>
        private string GetReadInformation(Struct_MeterRepeatedlyReadInfo stru)
        {
            return string.Format("Read {0}(ClassID:{1},Obis:{2},AttrID:{3})", stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
        }

        /// <summary>
        /// Returns true only when dlmsOper exists and a read of OBIS 0.0.96.1.0.255, class 1,
        /// attribute 2 returns an object whose Result is not null.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                SingleRegisterData rlt = this.dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (rlt != null)
                {
                    if (rlt.Result == null)
                    {
                        return false;
                    }
                    else
                        return true;
                }
                else
                    return false;
            }
            else
                return false;
        }


        /// <summary>
        /// On load, applies bShowLog to the menu and panel, puts the default folder into the log
        /// path box and reloads the saved item list.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = this.bShowLog;

            ShowLog();

            Global.GetIsAutoConnDiscFEPandDCU();

            this.txLogPath.Text = strLogPath;

            LoadItemFromFile(filePath);
        }

        /// <summary>
        /// Makes every stop check fire: bStop ends all loops, and RepeatCount above RepeatMaxCount
        /// ends the count-mode checks.
        /// </summary>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            RepeatCount = RepeatMaxCount + 10;
            bStop = true;
        }

        /// <summary>
        /// The count box is editable only in Repeat Count mode.
        /// </summary>
        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            txRepeatCount.ReadOnly = !rbRepeatCount.Checked;
        }

        /// <summary>
        /// The designer hooks this numeric key filter to the class id, attribute, repeat count and
        /// both wait-time boxes.
        /// </summary>
        private void txRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// The designer hooks this key filter to the OBIS box.
        /// </summary>
        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Checks that all four fields are filled, that the OBIS text converts with OBISCode2Hex
        /// and that it is not listed yet, then appends a row and a list entry with zero counts.
        /// Class id must fit a UInt16 and the attribute a Byte.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txClassID.Text.Trim()))
            {
                showInformation("ClassID is null.", en_state.en_error, 0);
                this.txClassID.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txObis.Text.Trim()))
            {
                showInformation("OBIS is null.", en_state.en_error, 0);
                this.txObis.Focus();
                return;
            }
            if (string.IsNullOrEmpty(this.txAttrID.Text.Trim()))
            {
                showInformation("AttrID is null.", en_state.en_error, 0);
                this.txAttrID.Focus();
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
                SmartSet.Common.Common.OBISCode2Hex(this.txObis.Text);
            }
            catch (Exception err)
            {
                showInformation("OBIS is error:" + err.Message, en_state.en_error, 0);
                this.txObis.Focus();
                return;
            }

            if (IsExistsListReadItem(this.txObis.Text.Trim()))
            {
                showInformation("OBIS is exists", en_state.en_error, 0);
                this.txObis.Focus();
                return;
            }

            Struct_MeterRepeatedlyReadInfo stru;
            stru = new Struct_MeterRepeatedlyReadInfo();
            stru.ClassId = Convert.ToUInt16(this.txClassID.Text);
            stru.OBIS = this.txObis.Text;

            stru.AttributeIndex = Convert.ToByte(this.txAttrID.Text);
            stru.Description = this.txDesc.Text;

            stru.TotalCount = 0;
            stru.FailedCount = 0;

            // The row and the list entry are added together so both stay in the same order.
            FillListItem(stru);
            lstReadItem.Add(stru);
        }

        /// <summary>
        /// Whether the data item is exists in the list.
        /// </summary>
        /// <param name="obis"></param>
        /// <returns></returns>
        public bool IsExistsListReadItem(string obis)
        {
            // Exact, case-sensitive comparison of the OBIS text against every listed item.
            bool bExists = false;
            foreach (Struct_MeterRepeatedlyReadInfo stru in lstReadItem)
            {
                if (stru.OBIS == obis)
                {
                    bExists = true;
                    break;
                }
            }

            return bExists;
        }

        /// <summary>
        /// Removes the selected rows, rebuilds lstReadItem from the remaining row tags, then
        /// refills the view so the numbering closes the gaps.
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem li in this.lvItems.SelectedItems)
                {
                    this.lvItems.Items.Remove(li);
                }
            }

            lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
            if (this.lvItems.Items.Count > 0)
            {
                foreach (ListViewItem li in this.lvItems.Items)
                {
                    lstReadItem.Add((Struct_MeterRepeatedlyReadInfo)li.Tag);
                }
            }
            FillListView();
        }


        /// <summary>
        /// Reads item lines until the end of the file, an empty line, or the first line that fails
        /// to parse. Items read before that point are kept and shown.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!File.Exists(filePath))
                return;
            StreamReader sr = new StreamReader(filePath);
            try
            {
                lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
                while (true)
                {
                    try
                    {
                        string info = sr.ReadLine();
                        if (string.IsNullOrEmpty(info))
                            break;

                        // Header lines starting with Classid or No, in any case, are skipped.
                        if (info.StartsWith("Classid", StringComparison.OrdinalIgnoreCase)) continue;
                        if (info.StartsWith("No", StringComparison.OrdinalIgnoreCase)) continue;

                        // Leading and trailing commas are trimmed, then fields 1 to 4 give class
                        // id, OBIS, attribute and description, and field 0 is skipped. For
                        // example, "1,8,0.0.1.0.0.255,2,Clock" gives class 8, OBIS 0.0.1.0.0.255,
                        // attribute 2 and description Clock. Lines with fewer than five fields are
                        // ignored.
                        string[] vs = info.Trim(',').Split(',');
                        if (vs.Length >= 5)
                        {
                            Struct_MeterRepeatedlyReadInfo s = new Struct_MeterRepeatedlyReadInfo();
                            s.ClassId = Convert.ToUInt16(vs[1].Trim());
                            s.OBIS = vs[2].Trim();
                            s.AttributeIndex = Convert.ToByte(vs[3].Trim());
                            s.Description = vs[4].Trim();
                            s.TotalCount = 0;
                            s.FailedCount = 0;
                            lstReadItem.Add(s);
                        }
                    }
                    catch (Exception err)
                    {
                        ShowStatusText(err.Message, en_state.en_error);
                        break;
                    }
                }
                FillListView();
            }
            finally
            {
                // The reader is closed here even when parsing or FillListView throws.
                sr.Close();
            }
        }

        /// <summary>
        /// Only sets the flag; the worker finishes its current step, reports Stop and re-enables
        /// the controls itself.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        /// <summary>
        /// Disables the controls first so a run cannot start twice, and re-enables them if the
        /// settings are rejected or an exception occurs; otherwise the worker re-enables them when
        /// it ends.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);

            try
            {
                if (!GetParameters())
                {
                    setComponentEnable(true);
                    return;
                }

                txtMemo.Clear();

                // Refilling the view shows the counters GetParameters reset to zero before the
                // first pass runs.
                FillListView();

                RepeatCount = 0;
                bStop = false;

                showInformation("Start ......", en_state.en_normal, 2);
                StartRead();
            }
            catch (Exception ex)
            {
                setComponentEnable(true);
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }
    }
}
