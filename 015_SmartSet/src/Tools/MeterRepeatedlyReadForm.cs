/*
 * Repeatedly reads a user-edited list of meter items, each given by class ID, OBIS code and
 * attribute number, and keeps per-item total, failed and success-rate figures in the list view.
 * The item list lives both in lvItems and in lstReadItem; it is saved to filePath each time a run
 * starts and reloaded from that file when the form loads. Starting a run copies the settings into
 * fields, then StartRead launches a background thread running AutoConnectAndRepeatedlyRead, which
 * connects if needed and calls Read for one pass over all items per round until bStop is set or
 * the round limit is passed. The worker thread reaches controls only through helpers that marshal
 * onto the UI thread with Invoke, and it shares bStop and RepeatCount with the Stop button, the
 * Exit button and the closing handler.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;

using Utils;


namespace SmartSet.Tools
{
    public partial class MeterRepeatedlyReadForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Protocol operator used for every connect, disconnect and read; it stays null when the
        /// form is built with the parameterless constructor.
        /// </summary>
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Meter being tested; Read casts it to MeterClass for clock items, and its connected field
        /// decides whether a connect is needed.
        /// </summary>
        DeviceClass device;

        /// <summary>
        /// Log drop-down and its three menu items are created in AddLogStatusButton, not by the
        /// designer.
        /// </summary>
        ToolStripDropDownButton sbtn_Log;
        ToolStripMenuItem showLogToolStripMenuItem;
        ToolStripMenuItem monitorToolStripMenuItem;
        ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// While false, SendDataLog and ReceiveDataLog skip writing traffic to rtb_Log.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Decides whether pnl_Log is visible; it is applied to the panel and menu check at Load.
        /// </summary>
        private bool bShowLog = true;

        /// <summary>
        /// Counts RecvShowPrgress calls; it wraps after 41 calls, so the bar moves once per 41
        /// received frames.
        /// </summary>
        public int RecvCount = 0;

        /// <summary>
        /// Rounds started in the current run; the worker increments it before each round and
        /// compares it with RepeatMaxCount.
        /// </summary>
        protected int RepeatCount = 0;

        /// <summary>
        /// Working copy of the read items in row order; Read swaps in updated records at the same
        /// index so it stays aligned with lvItems.
        /// </summary>
        protected List<Struct_MeterRepeatedlyReadInfo> lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();

        /// <summary>
        /// These four values are copied from the controls by GetParameters; the two wait times are
        /// in seconds and are multiplied by 1000 before Thread.Sleep.
        /// </summary>
        protected bool bRepeatAlways = true;
        protected int RepeatMaxCount = 3;
        protected int RepeatWaitTimePerTimes = 1;
        protected int RepeatWaitTimePerItems = 0;
        /// <summary>
        /// The log file name is appended straight onto this folder text, so the folder must end
        /// with a path separator for the file to land inside it.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        /// <summary>
        /// Item list is exported here at every start and read back at Load.
        /// </summary>
        private string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\MeterRepeatedlyRead.txt";
        protected bool bWriteLog = false;
        /// <summary>
        /// Full path of this run's log file; it stays empty unless Save Log was checked when the
        /// run started.
        /// </summary>
        private string logPath = string.Empty;

        /// <summary>
        /// Worker thread; StartRead only replaces it when it is not running.
        /// </summary>
        Thread thread;
        /// <summary>
        /// Stop request read by the worker between items and between rounds; cleared by
        /// GetParameters at each start.
        /// </summary>
        private bool bStop = false;

        /// <summary>
        /// Leaves dlmsOper and device null and adds no log drop-down.
        /// </summary>
        public MeterRepeatedlyReadForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitializeComponent first because AddLogStatusButton adds to the designer-created
        /// statusbar; the registered callbacks route sub-form status text, progress and update
        /// percentages into this form's status bar.
        /// </summary>
        public MeterRepeatedlyReadForm(BLL.DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
            device = _device;

            this.SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(RecvSubFormProgress));

            SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        /// Builds the Clear, Show log and Monitor menu at runtime; both check items start checked
        /// to match the true defaults of bShowLog and bMonitor.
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
            // The drop-down image comes from this form's resource set under the key
            // "sbtn_Log.Image".
            System.ComponentModel.ComponentResourceManager resources1 = new System.ComponentModel.ComponentResourceManager(typeof(MeterRepeatedlyReadForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources1.GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";

            //
            // clearToolStripMenuItem
            //
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);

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


        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check first and then copies it, so the flag always equals the visible
            // check state; text already in rtb_Log is kept.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same toggle-then-copy pattern as Monitor, then applies the result to the log panel.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Only writes bShowLog; the panel and menu pick it up in the Load handler or on the next
        /// ShowLog call.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        public void RecvShowPrgress()
        {
            // Only counts while a profile read is in progress; for example the 41st call pushes
            // the count to 41, which is above 40, so the bar advances by 5 and the count restarts
            // at 0.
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

        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Off the UI thread it marshals through the status bar and returns without pumping
            // messages; on the UI thread it shows the text and then calls DoEvents so the label
            // repaints during long UI-thread work.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

            ShowStatusMessage(message,state);

            Application.DoEvents();
        }

        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
            }
            else
            {
                // Errors show in bold red 10-point Arial, warnings in bold blue, and every other
                // state in regular black 9-point.
                switch (state)
                {
                    case en_state.en_error:
                        this.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        this.sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        this.sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        this.sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        this.sl_text.Font = new Font(new FontFamily("Arial"), 9f);
                        this.sl_text.ForeColor = Color.Black;
                        break;
                }

                this.sl_text.Text = message;
            }
        }

        /// <summary>
        /// Marshals onto the status bar's thread and hands the value to ProgressPos.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                ProgressPos(val);
            }
        }

        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                if (sb_rgbar != null)
                {
                    // A value of 0 hides the bar and parks it at Maximum, so the next non-zero
                    // call restarts from Minimum; with the default 0–100 range, a call of 5 on a
                    // full bar resets it to 0 and then shows 5.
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
                        this.sb_rgbar.Increment((int)val);
                    }

                    Application.DoEvents();
                }
            }
        }

        /// <summary>
        /// Treats val as a percentage: the bar hides once it reaches 100, and values outside the
        /// bar's range make the Value assignment throw.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    RecvUpdateProcess(val);
                }));
            }
            else
            {
                this.sb_rgbar.Visible = val < 100;
                this.sb_rgbar.Value = val;
                this.RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Outgoing frames are written to the traffic log in red.
        /// </summary>
        public void OnSendData(string cmd)
        {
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
        /// Incoming frames are written in green; the form-level marshal re-enters this method so
        /// the rtb_Log check below normally finds itself on the right thread.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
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

        private void ReceiveDataLog(string cmd)
        {
            // Only logs while the form is visible and Monitor is checked; a logging error is
            // recorded and swallowed so it cannot interrupt a read.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception er)
                {
                    LoggingService.Error(er.Message);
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
                catch (Exception er)
                {
                    LoggingService.Error(er.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // The Stop handler sets bStop before the close; the FormClosing handler then sets it
            // again and pushes RepeatCount past the limit.
            btn_Stop.PerformClick();
            this.Close();
        }

        /// <summary>
        /// True means idle: the item editor, parameters and Start are enabled and Stop is disabled;
        /// false is the running layout.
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
            this.pnlItemInfo.Enabled = isEnable;
            this.gbRepeatedlyParameters.Enabled = isEnable;
            this.btn_RepeatedlyRead.Enabled = isEnable;
            this.btn_Stop.Enabled = !isEnable;
        }
        /// <summary>
        /// Central message sink: adds a timestamped coloured line to txtMemo, mirrors it to the
        /// status text, and appends it to the run log file when logging is on; iType 0 gives a
        /// light yellow background (used for failures), 1 azure (used for successes) and anything
        /// else light gray.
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
                int maxicount = 5000;   // 限制信息框中的文本行数		
                int delcount = 100;     // 每次删除的行数

                // For example, at 5001 lines the oldest 100 are dropped, leaving 4901 before the
                // new line is added.
                if (txtMemo.Lines.Length > maxicount)
                {
                    string[] actual_lines = txtMemo.Lines;
                    string[] lines = new string[actual_lines.Length - delcount];
                    Array.Copy(actual_lines, delcount, lines, 0, lines.Length);
                    txtMemo.Lines = lines;
                }
                // Text colour follows severity: normal green, warning dark orange, error dark red,
                // anything else black.
                this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black));
                this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray);
                this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
                this.txtMemo.AppendText("\r\n");
                this.txtMemo.ScrollToCaret();
                ShowStatusText(msg, status);
            
            // Only the message is written to the file, without the timestamp shown in txtMemo.
            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }
        }

        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            // Converts a firmware update state into its text through Global and shows it in the
            // status bar.
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Does nothing unless the meter reports ConnectOk; a successful disconnect also clears
        /// Global._connected, while a false result prints nothing further.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
                return;
            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...", en_state.en_normal, 2);
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = ConnectResult.NotConnected;
                    }
                }
                catch (Exception er)
                {
                    showInformation(er.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Checks, in order, the log folder (only when Save Log is checked) and a non-empty item
        /// list, then snapshots the rows into lstReadItem with zeroed counters and reads the
        /// numeric settings; any parse error, such as an empty wait box, is reported and returns
        /// false.
        /// </summary>
        private bool GetParameters()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            if (lvItems.Items == null || lvItems.Items.Count == 0)
            {
                showInformation("Read items is null.", en_state.en_error, 0);
                return false;
            }

            try
            {
                lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();

                if (lvItems.Items != null && lvItems.Items.Count > 0)
                {
                    foreach (ListViewItem item in lvItems.Items)
                    {
                        // Rows without a Struct_MeterRepeatedlyReadInfo tag are skipped and not
                        // read.
                        if (item.Tag != null && item.Tag is Struct_MeterRepeatedlyReadInfo)
                        {
                            Struct_MeterRepeatedlyReadInfo stru = (Struct_MeterRepeatedlyReadInfo)item.Tag;
                            stru.TotalCount = 0;
                            stru.FailedCount = 0;
                            lstReadItem.Add(stru);
                        }
                    }
                }

                // Export happens before the numbers are parsed, so the item list is saved even
                // when a later setting is invalid.
                Global.ExportListViewToCSVorTXT(this.lvItems, this.filePath);

                bRepeatAlways = rbRepeatAlways.Checked;

                // The repeat-count box is parsed only in counted mode; in always mode
                // RepeatMaxCount keeps its previous value but is ignored.
                if (rbRepeatCount.Checked)
                {
                    bRepeatAlways = false;
                    RepeatMaxCount = Convert.ToInt32(txRepeatCount.Text);
                }

                bStop = false;
                RepeatCount = 0;


                RepeatWaitTimePerTimes = Convert.ToInt32(txWaitTimePerTimes.Text);
                RepeatWaitTimePerItems = Convert.ToInt32(txWaitTimePerItem.Text);
                bWriteLog = ckWriteLog.Checked;
                if (bWriteLog)
                {
                    strLogPath = txLogPath.Text;
                    // The start time is embedded as yyyyMMddHHmmss, so each run gets its own log
                    // file.
                    logPath = strLogPath + "MeterRepeatedlyRead-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                }

            }
            catch (Exception er)
            {
                showInformation("Initialize parameters error:" + er.Message, en_state.en_error, 0);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Rebuilds every row from lstReadItem; because FillListItem numbers rows by the current
        /// row count, clearing first makes the No. column run 1..n.
        /// </summary>
        private void FillListView()
        {
            if (this.lvItems.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    FillListView();
                }));
                return;
            }

            this.lvItems.Items.Clear();

            if (lstReadItem != null && lstReadItem.Count > 0)
            {
                foreach (Struct_MeterRepeatedlyReadInfo stru in lstReadItem)
                {
                    FillListItem(stru);
                }
            }

        }
        /// <summary>
        /// No. is the row count plus one, and the success rate is (total − failed) / total with a
        /// zero total replaced by 1, so a new item shows 1 and 4 reads with 1 failure shows 0.75;
        /// this path prints the rate with default formatting.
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
            ListViewItem item = new ListViewItem();

            item.Tag = stru;
            item.Text = (this.lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(stru.ClassId.ToString());
            item.SubItems.Add(stru.OBIS.ToString());
            item.SubItems.Add(stru.AttributeIndex.ToString());
            item.SubItems.Add(stru.Description.ToString());
            item.SubItems.Add(stru.TotalCount.ToString());
            item.SubItems.Add(stru.FailedCount.ToString());
            double val = 1.0 * (stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount);
            item.SubItems.Add(val.ToString());

            this.lvItems.Items.Add(item);
        }

        /// <summary>
        /// Finds the row by OBIS text, replaces its tag and rewrites only the TotalCount,
        /// FailedCount and SuccRate columns (sub-items 5 to 7), with the rate rounded to two
        /// decimals; only the first matching row is updated.
        /// </summary>
        private void RefreshListItem(Struct_MeterRepeatedlyReadInfo stru)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    RefreshListItem(stru);
                }));
                return;
            }

            foreach (ListViewItem item in lvItems.Items)
            {
                if (((Struct_MeterRepeatedlyReadInfo)item.Tag).OBIS == stru.OBIS)
                {
                    item.Tag = stru;
                    item.SubItems[5].Text = stru.TotalCount.ToString();
                    item.SubItems[6].Text = stru.FailedCount.ToString();
                    double val = 1.0 * (stru.TotalCount - stru.FailedCount) / (stru.TotalCount == 0 ? 1 : stru.TotalCount);
                    item.SubItems[7].Text = val.ToString("0.00");
                    break;
                }
            }
        }

        public void StartRead()
        {
            try
            {
                // A new worker is created only when there is none or the previous one has
                // finished, so a second start while a run is active does nothing.
                if (thread == null
                    || thread.ThreadState == ThreadState.Stopped
                    || thread.ThreadState == ThreadState.Aborted
                    || thread.IsAlive == false)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, AutoConnectAndRepeatedlyRead));
                    // Background so the worker does not keep the process alive after the last
                    // window closes.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception err)
            {
                showInformation("Error." + err.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// 连接电表
        /// </summary>
        /// <returns></returns>
        private ConnectResult ConnectMeter()
        {
            // The loop body runs a single time, so this is one attempt; it returns NotConnected
            // without trying when the round limit is already passed.
            ConnectResult rt = ConnectResult.NotConnected;
            for (int icount = 0; icount < 1; icount++)
            {
                if (!bRepeatAlways && RepeatCount > RepeatMaxCount)
                    break;

                try
                {
                    // No wait before the very first connect of a run (RepeatCount 0); reconnects
                    // later in a run first wait RepeatWaitTimePerTimes seconds.
                    if (RepeatCount != 0 || icount != 0)
                    {
                        this.WaitAutoConnect(icount, this.RepeatWaitTimePerTimes);
                    }
                    // An existing session is closed before reconnecting so the meter starts a
                    // fresh association.
                    if (device.connected == ConnectResult.ConnectOk)
                        Disonnectmeter(device);

                    showInformation("Connect......", en_state.en_normal, 2);
                    this.DeviceConnect();
                    // The result is whatever the device object reports after DeviceConnect,
                    // including when the front-end connection failed and connect was never called.
                    rt = device.connected;
                    if (rt == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception er)
                {
                    showInformation("Error:" + er.Message, en_state.en_error, 0);
                }

            }
            return rt;
        }


        /// <summary>
        /// Runs on the UI thread through Invoke, so the worker blocks until the whole connect
        /// sequence finishes.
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

            // If the front-end connection fails, the method returns before touching keys or the
            // meter, leaving device.connected unchanged.
            if (!Global.ConnectFEP_InCommunicationTest(dlmsOper))
            {
                showInformation("Connect to FEP Failed.", en_state.en_error, 0);
                return;
            }

            // The MAC address and meter keys are pushed into the operator before connect so the
            // association uses this device's settings.
            Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);

            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
            device.connect(dlmsOper, Global.commType);
        }

        /// <summary>
        /// Counts down once per second and shows the seconds left; for time 5 it displays 5 down to
        /// 0 and sleeps five times, about 5 seconds, while time 0 returns at once.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int iWait = time;
            if (time == 0)
                return;

            showInformation("Repeatedly Reading...(" + RepeatCount.ToString() + ").Device is disconnect.Waiting for auto connect.", en_state.en_normal, 2);
            while (true)
            {
                // Ends the wait early once the round limit is exceeded, which the closing handler
                // forces by raising RepeatCount.
                if (!bRepeatAlways && RepeatCount > RepeatMaxCount)
                    break;

                ShowStatusText("Repeatedly Reading...(" + RepeatCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + iWait.ToString() + " seconds)", en_state.en_normal);
                iWait--;
                if (iWait < 0)
                {
                    break;
                }

                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Worker body: connects if needed and then runs rounds until stopped; it always finishes
        /// by printing "Stop Read!" and re-enabling the controls, including when the connect fails.
        /// </summary>
        public void AutoConnectAndRepeatedlyRead()
        {
            if (!bRepeatAlways && RepeatCount > RepeatMaxCount)
                return;

            ConnectResult bret = ConnectResult.NotConnected;
            if (device.connected != ConnectResult.ConnectOk)
            {
                bret = ConnectMeter();
            }
            else
            {
                bret = ConnectResult.ConnectOk;
            }

            if (bret == ConnectResult.ConnectOk)
            {
                while (!bStop)
                {
                    if (bStop)
                        break;

                    // Incrementing before the check gives exactly RepeatMaxCount rounds; with a
                    // limit of 3, rounds 1 to 3 run and the fourth increment makes 4 > 3 and ends
                    // the loop.
                    RepeatCount++;

                    if (!bRepeatAlways && RepeatCount > RepeatMaxCount)
                        break;

                    this.Read();

                    // The round wait follows every round, so after a Stop click the worker may
                    // still sleep this long before leaving the loop.
                    Thread.Sleep(RepeatWaitTimePerTimes * 1000);


                }
            }

            showInformation("Stop Read!", en_state.en_normal, 2);
            setComponentEnable(true);
        }

        /// <summary>
        /// One pass over all items; bStop is checked only before each item, so the item in progress
        /// always completes.
        /// </summary>
        private void Read()
        {
            bool bsuccess = false;
            string msg = string.Empty;
            for (int i = 0; i < lstReadItem.Count; i++)
            {
                if (bStop)
                    break;

                Struct_MeterRepeatedlyReadInfo stru = lstReadItem[i];

                showInformation(GetReadInformation(stru) + "......", en_state.en_normal, 2);

                // Class 8 items are read through TimeClock, which has one Fill method per
                // supported attribute; each case builds its display text only when the read
                // succeeds.
                if (stru.ClassId == 8)
                {
                    TimeClock meter = new TimeClock((MeterClass)device);
                    meter.oBis = Common.Common.OBISCode2Hex(stru.OBIS);
                    switch (stru.AttributeIndex)
                    {
                        case 2:
                            bsuccess = meter.FillDateTime(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "DateTime : " + Global.CustomDateTimeToDateTimeFormatString(meter.meterdatetime);
                            break;
                        case 3:
                            bsuccess = meter.FillTimeZone(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "TimeZone : " + meter.timezone.ToString();
                            break;
                        case 5:
                            bsuccess = meter.FillDayLightBegin(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "DayLightBegin : " + Global.CustomDateTimeToDateTimeFormatString(meter.daylightbegin);
                            break;
                        case 6:
                            bsuccess = meter.FillDayLightEnd(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "DayLightEnd : " + Global.CustomDateTimeToDateTimeFormatString(meter.daylightend);
                            break;
                        case 7:
                            bsuccess = meter.FillDeviation(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "Deviation : " + meter.deviation.ToString();
                            break;
                        case 8:
                            bsuccess = meter.FillDayLightEnable(this.dlmsOper);
                            if (!bsuccess)
                                break;
                            msg = "DayLightEnable : " + (meter.daylightenable ? "True" : "False");
                            break;
                        // Any other clock attribute is not read and is counted as a failure.
                        default:
                            bsuccess = false;
                            msg = "Not Implemented";
                            break;
                    }
                }
                else
                {
                    try
                    {
                        // All other classes go through a generic DataItem built from the stored
                        // description, OBIS, class and attribute, with an undefined register type
                        // and an empty unit.
                        DataItem view = new DataItem(stru.Description, stru.OBIS, Convert.ToInt32(stru.ClassId), Convert.ToInt32(stru.AttributeIndex), RegisterType.Undefined, "");
                        bsuccess = view.Read(dlmsOper, false);
                        if (bsuccess)
                        {
                            msg = "Result : " + view.ResultNoUnit;
                        }
                    }
                    catch (Exception er)
                    {
                        // An exception from the generic read counts as a failure and its message
                        // becomes the shown result.
                        bsuccess = false;
                        msg = er.Message.ToString();
                    }
                }

                showInformation(GetReadInformation(stru) + ((bsuccess) ? " Success " : " Failed ") + " -- " + msg, bsuccess ? en_state.en_normal : en_state.en_error, bsuccess ? 1 : 0);

                // A new record carrying the updated counters is built, and the list view and
                // lstReadItem are both updated with it.
                Struct_MeterRepeatedlyReadInfo newStru = new Struct_MeterRepeatedlyReadInfo();
                newStru.ClassId = stru.ClassId;
                newStru.OBIS = stru.OBIS;
                newStru.AttributeIndex = stru.AttributeIndex;
                newStru.Description = stru.Description;
                newStru.TotalCount = stru.TotalCount + 1;
                if (!bsuccess)
                {
                    newStru.FailedCount = stru.FailedCount + 1;

                    // Every failed read also records a failure marker through Global.
                    Global.SaveCommunicationTestFailedTag();
                }
                else
                {
                    newStru.FailedCount = stru.FailedCount;
                }


                RefreshListItem(newStru);
                // Removing and re-inserting at index i keeps the item order, so the loop index
                // still points at the same item.
                lstReadItem.Remove(stru);
                lstReadItem.Insert(i, newStru);

                // The per-item wait also follows the last item, so it adds to the round wait.
                Thread.Sleep(RepeatWaitTimePerItems * 1000);

                // After a failure the link is probed; only if the probe also fails is a reconnect
                // attempted, which includes its own wait.
                if (!bsuccess)
                {
                    if (!CheckConnectedbyReadMeterNo())
                    {
                        ConnectMeter();
                    }
                }
            }
        }

        private string GetReadInformation(Struct_MeterRepeatedlyReadInfo stru)
        {
            // Produces text such as "Read Desc(ClassID:1,Obis:x,AttrID:2)", used for both the
            // progress line and the result line.
            return string.Format("Read {0}(ClassID:{1},Obis:{2},AttrID:{3})", stru.Description, stru.ClassId, stru.OBIS, stru.AttributeIndex);
        }

        /// <summary>
        /// Probes the link by reading one fixed OBIS attribute; it counts as connected only when a
        /// register with a non-null Result comes back, and a missing operator counts as
        /// disconnected.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (this.dlmsOper != null)
            {
                Utils.SingleRegisterData register = this.dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", Melsazo.DLMS.CosemAttribute.Value);
                if (register == null)
                {
                    return false;
                }
                else
                {
                    if (register.Result == null)
                        return false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Syncs the Show log check and panel with bShowLog, shows the default log folder, and
        /// loads the saved item list.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();

            txLogPath.Text = strLogPath;
            LoadItemFromFile(filePath);
        }

        /// <summary>
        /// Pushing RepeatCount 10 past the maximum ends counted runs and any wait loop; in always
        /// mode the limit is ignored, so bStop is what ends the run.
        /// </summary>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.RepeatCount = this.RepeatMaxCount + 10;
            bStop = true;
        }

        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is editable only while counted mode is selected.
            txRepeatCount.ReadOnly = !rbRepeatCount.Checked;
        }

        /// <summary>
        /// Disables the controls before anything else so a second click cannot start another run;
        /// they are re-enabled here only on failure, otherwise by the worker when it ends.
        /// </summary>
        private void btn_RepeatedlyRead_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                if (!GetParameters())
                {
                    setComponentEnable(true);
                    return;
                }

                this.txtMemo.Clear();
                // Redraws the rows from the snapshot GetParameters just built, so the counters
                // show zero at the start of every run.
                FillListView();

                this.RepeatCount = 0;
                showInformation("Start Read......", en_state.en_normal, 2);
                StartRead();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Shared by the class, attribute, repeat-count and both wait boxes; key filtering is done
        /// by Global.CheckNumber.
        /// </summary>
        private void txRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The OBIS box uses a different filter, Global.CheckIPNumber.
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Add
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Fields are checked in on-screen order and focus moves to the first blank one.
            if (string.IsNullOrEmpty(txClassID.Text.Trim()))
            {
                showInformation("ClassID is null.", en_state.en_error, 0);
                txClassID.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txObis.Text.Trim()))
            {
                showInformation("OBIS is null.", en_state.en_error, 0);
                txObis.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txAttrID.Text.Trim()))
            {
                showInformation("AttrID is null.", en_state.en_error, 0);
                txAttrID.Focus();
                return;
            }

            if (string.IsNullOrEmpty(txDesc.Text.Trim()))
            {
                showInformation("Description is null.", en_state.en_error, 0);
                txDesc.Focus();
                return;
            }
            try
            {
                // The conversion result is discarded; it only rejects OBIS text that the converter
                // cannot parse.
                Common.Common.OBISCode2Hex(txObis.Text);
            }
            catch (Exception err)
            {
                showInformation("OBIS is error:" + err.Message, en_state.en_error, 0);
                txObis.Focus();
                return;
            }

            // Rejects an OBIS already in lstReadItem, which keeps the OBIS lookup in
            // RefreshListItem to one row per item.
            if (IsExistsListReadItem(txObis.Text.Trim()))
            {
                showInformation("OBIS is exists", en_state.en_error, 0);
                txObis.Focus();
                return;
            }

            Struct_MeterRepeatedlyReadInfo stru = new Struct_MeterRepeatedlyReadInfo();
            stru.ClassId = Convert.ToUInt16(txClassID.Text);
            stru.OBIS = txObis.Text;
            stru.AttributeIndex = Convert.ToByte(txAttrID.Text);
            stru.Description = txDesc.Text;
            stru.TotalCount = 0;
            stru.FailedCount = 0;

            // The row is added before the list entry, so row order and list order stay the same.
            FillListItem(stru);

            lstReadItem.Add(stru);
        }

        /// <summary>
        /// Exact, case-sensitive comparison of OBIS text; the first match ends the search.
        /// </summary>
        public bool IsExistsListReadItem(string obis)
        {
            bool isExists = false;
            foreach (Struct_MeterRepeatedlyReadInfo item in lstReadItem)
            {
                if (item.OBIS == obis)
                {
                    isExists = true;
                    break;
                }
            }
            return isExists;
        }

        /// <summary>
        /// Delete
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvItems.SelectedItems)
                {
                    lvItems.Items.Remove(item);
                }
            }

            lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
            if (lvItems.Items.Count > 0)
            {
                foreach (ListViewItem item in lvItems.Items)
                {
                    lstReadItem.Add((Struct_MeterRepeatedlyReadInfo)item.Tag);
                }
            }
            FillListView();
        }

        /// <summary>
        /// Reads comma-separated rows where column 0 is skipped and columns 1 to 4 give class ID,
        /// OBIS, attribute and description; later columns are ignored and counters start at zero.
        /// </summary>
        private void LoadItemFromFile(string filePath)
        {
            if (!File.Exists(filePath))
            {
                return;
            }

            StreamReader sr = new StreamReader(filePath);
            try
            {
                lstReadItem = new List<Struct_MeterRepeatedlyReadInfo>();
                while (true)
                {
                    try
                    {
                        string row = sr.ReadLine();
                        // The first empty line ends the load, so items after a blank line are not
                        // read.
                        if (string.IsNullOrEmpty(row))
                            break;

                        // Header lines beginning with "Classid" or "No" (any case) are skipped.
                        if (row.StartsWith("Classid", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        if (row.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                        {
                            continue;
                        }
                        // Leading and trailing commas are trimmed before splitting; rows with
                        // fewer than five fields are ignored.
                        string[] splits = row.Trim(new char[] { ',' }).Split(new char[] { ',' });
                        if (splits.Length >= 5)
                        {
                            Struct_MeterRepeatedlyReadInfo stru;
                            stru = new Struct_MeterRepeatedlyReadInfo();

                            stru.ClassId = Convert.ToUInt16(splits[1].Trim());
                            stru.OBIS = splits[2].Trim();
                            stru.AttributeIndex = Convert.ToByte(splits[3].Trim());
                            stru.Description = splits[4].Trim();
                            stru.TotalCount = 0;
                            stru.FailedCount = 0;

                            lstReadItem.Add(stru);
                        }
                    }
                    catch (Exception er)
                    {
                        // A conversion error shows in the status bar and stops the load, keeping
                        // the rows read so far.
                        ShowStatusText(er.Message, en_state.en_error);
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

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // Only sets the flag; the worker notices it at the next item or round check, after any
            // sleep in progress.
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log folder box is editable only while Save Log is checked.
            txLogPath.ReadOnly = !ckWriteLog.Checked;
        }
    }
}
