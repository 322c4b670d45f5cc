/*
 * Upgrades meter firmware for a list of meters, one after another, reaching each meter through its
 * phone number. Import reads "meter number,phone" lines into lstPhoneNumber and the list view, and
 * records each meter number in the database. Start validates the inputs, copies them into fields
 * and runs BatchTransfer on a background thread through Global.RunWhileOpen. For each meter,
 * TransferByPhoneNumber connects and then calls Transfer for a full upload or ResumeTransfer to
 * continue one. On failure it calls itself again, counting attempts in ResumeCount until
 * ResumeMaxCount is reached. The worker and the UI thread share bStop and ResumeCount, and every
 * control update from the worker is passed back to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using SmartSet.Common;
using Melsazo.DLMS;
using BLL;
using DAL;

namespace SmartSet.Tools
{
    public partial class Mars02BatchTransferForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Shared database access: BatchTransfer reads each meter's stored result through it, and
        /// LoadPhoneNumberFromFile inserts each imported meter number with it.
        /// </summary>
        AccessDB accessDb = AccessDB.GetInstance();

        private BLL.DLMSOperator dlmsOper;
        private MeterClass meter;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Counts calls to RecvShowPrgress; once it passes 40 the bar moves by 5 and the count
        /// starts again.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// Gates writing sent and received data to rtb_Log; toggled by the Monitor menu item.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Set by the Stop button and by FormClosing, cleared by btn_Start_Click before a new run,
        /// and polled by the worker in every loop and before each step.
        /// </summary>
        private bool bStop = false; //stop for activate
        private bool bShowLog = true;
        protected bool bWriteLog = false;
        /// <summary>
        /// Attempt counter for the current meter: -1 before the first attempt, and
        /// TransferByPhoneNumber raises it before each attempt, so 0 marks the first full transfer
        /// and higher values mark resume attempts.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Overwritten from txResumeCount. Attempts run while ResumeCount is below it, so a value
        /// of 2 allows attempts numbered 0, 1 and 2, three in all, before the meter is reported as
        /// failed.
        /// </summary>
        protected int ResumeMaxCount = 3;
        /// <summary>
        /// Seconds WaitAutoConnect counts down before each reconnect of a resume attempt;
        /// overwritten from txResumeWaitTime.
        /// </summary>
        protected int ResumeWaitTime = 30;
        /// <summary>
        /// Copied from "Activate image now": true uploads with immediate activation, false routes
        /// through UpdateImageLater and ResumeUpdateImageLater.
        /// </summary>
        protected bool bImageActivate = true;
        protected string filepath = string.Empty;
        private string ImageIdentifier = string.Empty;//image identifier will be same as filename base OBIS code=0.0.44.0.0.255
        /// <summary>
        /// Seconds counted down after a successful upload before the meter is dialled again to
        /// check the image status.
        /// </summary>
        private int WaitTime_Activate = 300;//s
        /// <summary>
        /// Default log folder under the application base directory, ending in a separator.
        /// GetParameters replaces it with the text box value and appends the file name directly, so
        /// a typed folder needs its trailing separator.
        /// </summary>
        protected string strLogPath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        /// <summary>
        /// Full log file name. It stays empty until GetParameters runs with Save Log checked, and
        /// showInformation writes to a file only when it is set.
        /// </summary>
        private string logPath = string.Empty;
        /// <summary>
        /// Meters in file order. Entry i matches list view row i + 1, and RefreshResult replaces
        /// entries at the same index so the count never changes during a run.
        /// </summary>
        private List<Struct_MarsPhoneNumberTransferInfo> lstPhoneNumber;
        /// <summary>
        /// Worker running BatchTransfer; StartTransfer creates a new one only when none is alive.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// Built only by the parameterised constructor. With the parameterless constructor it stays
        /// null, and Transfer and ResumeTransfer then return UnCheck.
        /// </summary>
        protected SmartSet.Forms.ClassTemplate.ImageTransferClass imageTransferClass;

        /// <summary>
        /// Builds the controls only: dlmsOper, meter and imageTransferClass stay null, and the Log
        /// status button is not added.
        /// </summary>
        public Mars02BatchTransferForm()
        {
            InitializeComponent();
        }

        public Mars02BatchTransferForm(BLL.DLMSOperator _dlmsOper, MeterClass _meter)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            meter = _meter;
            // Registers this form's status, progress and firmware-update handlers with the base
            // form through its setters.
            SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(RecvUpdateProcess));
            AddLogStatusButton();
            // The image transfer helper is bound to this meter and to OBIS code 0.0.44.0.0.255,
            // converted to its hex form.
            imageTransferClass = new SmartSet.Forms.ClassTemplate.ImageTransferClass(meter, Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        #region Log
        /// <summary>
        /// Builds the Log drop-down (Clear, Show log, Monitor) in code and appends it after the
        /// status strip items created by the designer.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);
            // 
            // sbtn_Log
            // 
            this.sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            // The button image is read from the resources of DcuUpgradeAndSetForm, so that form's
            // resource file must contain "sbtn_Log.Image".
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
            this.showLogToolStripMenuItem.Click += new EventHandler(showLogToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Checked = true;
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new EventHandler(monitorToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new EventHandler(clearToolStripMenuItem_Click);

        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The check mark is flipped by hand on each click, and the new state is copied into
            // the flag the logging methods read.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            // Applies the new flag at once by showing or hiding the log panel.
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }
        /// <summary>
        /// Sets bShowLog, which MeterResumeTransferForm_Load applies to the menu check mark and the
        /// log panel, so it takes effect when set before the form loads.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }
        #endregion

        //01
        public void RecvShowPrgress()
        {
            // Counts only while Global.IsReadProfile is set. The 41st call pushes RecvCount to 41,
            // moves the bar by 5 and resets the count, so the bar advances once per 41 calls.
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
            // When called from the worker, the call is passed to the status strip's thread;
            // Application.DoEvents runs only on the direct path.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke((MethodInvoker)delegate() { ShowStatusMessage(message, state); });
                return;
            }
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { ShowStatusMessage(message, state); });
                return;
            }

            // Errors are shown in bold red 10 pt, warnings in bold blue 10 pt, and every other
            // state in regular black 9 pt.
            switch (state)
            {
                case en_state.en_error:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10, FontStyle.Bold);
                    this.sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9);
                    this.sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }

            this.sl_text.Text = message;
        }

        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke((MethodInvoker)delegate() { ProgressPos(val); });
                return;
            }
            ProgressPos(val);
        }

        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { ProgressPos(val); });
                return;
            }

            if (sb_rgbar != null)
            {
                // A value of 0 hides the bar and parks it at its maximum, so the next non-zero
                // call starts again from the minimum.
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    this.sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    this.sb_rgbar.Visible = true;
                    // A full bar wraps to its minimum before Increment, so repeated calls cycle.
                    // With the default 0 to 100 range and steps of 5, twenty calls fill the bar
                    // and the next one restarts it at 5.
                    if (this.sb_rgbar.Value == sb_rgbar.Maximum)
                    {
                        this.sb_rgbar.Value = sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        //02
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { RecvUpdateProcess(val); });
                return;
            }

            // val is a percentage and becomes the bar value directly, so it must stay within the
            // bar's 0 to 100 range. At 100 the bar is hidden, and the percentage text goes to the
            // status bar.
            this.sb_rgbar.Visible = val < 100;
            this.sb_rgbar.Value = val;
            this.RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                // Sent data is logged in red and received data in green; both are written on the
                // UI thread.
                this.Invoke((MethodInvoker)delegate() { SendDataLog(cmd); });
                return;
            }
            SendDataLog(cmd);
        }

        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { OnReceiveData(cmd); });
                return;
            }
            if (this.rtb_Log.InvokeRequired)
            {
                this.rtb_Log.Invoke((MethodInvoker)delegate() { ReceiveDataLog(cmd); });
                return;
            }
            ReceiveDataLog(cmd);
        }

        private void ReceiveDataLog(string cmd)
        {
            // Nothing is written while the form is hidden or Monitor is off. Write errors go to
            // the logging service, so a failed log line does not break the exchange that produced
            // it.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, System.Drawing.Color.Green);
                }
                catch (Exception ex)
                {
                    Utils.LoggingService.Error(ex.Message);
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
                    Utils.LoggingService.Error(ex.Message);
                }
            }
        }

        #region common functions
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Stop is enabled exactly when everything else is disabled. The form calls this with false
        /// when a run starts and BatchTransfer calls it with true when the run ends.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () { setComponentEnable(isEnable); });
                return;
            }
            btnPhoneNumberImport.Enabled = isEnable;
            btnPhoneNumberExport.Enabled = isEnable;
            gbImageTransferParameters.Enabled = isEnable;
            gbResumeParameters.Enabled = isEnable;
            btn_Start.Enabled = isEnable;
            btn_Stop.Enabled = !isEnable;
            btn_Exit.Enabled = isEnable;
        }

        /// <summary>
        /// Text colour follows status: green for en_normal, dark orange for en_warning, dark red
        /// for the state whose value is 0, black otherwise. Background follows iType: 0 light
        /// yellow, 1 azure, anything else light grey.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)//0:failed,1:success,2:normal
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate () { showInformation(msg, status, iType); });
                return;
            }

            int maxLine = 10000;
            int removelen = 100;
            // Caps the memo: past 10000 lines the oldest 100 are dropped, so 10001 lines become
            // 9901 before the new line is appended.
            if (txtMemo.Lines.Length > maxLine)//Removal lines will trigger a content change event
            {
                string[] linesTemp = txtMemo.Lines;
                string[] newLines = new string[linesTemp.Length - removelen];
                Array.Copy(linesTemp, removelen, newLines, 0, newLines.Length);
                txtMemo.Lines = newLines;
            }

            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : (int)status == 0 ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;

            // Each entry gets a millisecond timestamp prefix and its own line, and the caret
            // scroll keeps the newest entry in view.
            txtMemo.AppendText(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  "));
            txtMemo.AppendText(msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);

            // The message, without the timestamp, is appended to the log file only when Save Log
            // was on at Start and a file name was built.
            if (this.bWriteLog && !string.IsNullOrEmpty(this.logPath))
            {
                Global.SaveLog(msg, this.logPath, true);
            }
        }

        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            // Turns each firmware update state reported by imageTransferClass into a readable
            // description on the status bar.
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }
        protected void Disonnectmeter(string PhoneNumber)
        {
            // Does nothing unless the meter reports ConnectOk. If DisConnected throws, the error
            // is shown and meter.connected keeps its ConnectOk value.
            if (meter == null) { return; }
            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("[" + PhoneNumber + "] Disconnecting...", en_state.en_normal, 2);
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    meter.connected = ConnectResult.NotConnected;
                    showInformation("[" + PhoneNumber + "] Disconnect OK", en_state.en_normal, 1);
                    // The global connection state is reset along with the meter's, so other code
                    // that reads it sees the session as closed.
                    Global._connected = ConnectResult.NotConnected;
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }
        private bool GetParameters()
        {
            // The log folder check repeats the one in CheckValid, which runs first in
            // btn_Start_Click.
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }
            this.bImageActivate = ck_ActivateImage.Checked;
            this.filepath = tb_path.Text;
            this.ResumeMaxCount = Convert.ToInt32(this.txResumeCount.Text);
            this.ResumeWaitTime = Convert.ToInt32(this.txResumeWaitTime.Text);
            this.bWriteLog = this.ckWriteLog.Checked;
            if (this.bWriteLog)
            {
                strLogPath = this.txLogPath.Text;
                // The file name is the folder text plus "TransferLog-", a yyyyMMddHHmmss timestamp
                // and ".log", so every run writes to a new file.
                logPath = strLogPath + "TransferLog-" + System.DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                showInformation("Log Path:" + logPath);
            }
            return true;
        }
        #endregion


        #region Batch Transfer
        public void StartTransfer()
        {
            try
            {
                // A second Start while the worker is still alive creates no new thread. The thread
                // is a background thread, so it does not keep the process running after the forms
                // close.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, BatchTransfer));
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
        /// The connect runs on the UI thread through Invoke, and the worker waits until it returns.
        /// Its outcome is read afterwards from meter.connected.
        /// </summary>
        private void DeviceConnect(string PhoneNumber)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { DeviceConnect(PhoneNumber); });
                return;
            }
            Global.PopulateMeterKeys(this.meter, this.dlmsOper);
            // The phone number is set as the GPRS remote address only when the DLMS modem setting
            // is non-zero; otherwise the existing communication parameters are used unchanged.
            if (dlmsOper.GetClassDLMS.ModemActived != 0)
            {
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = PhoneNumber;
            }
            dlmsOper.ClientType = Global.userman.UserLevel;
            dlmsOper.PublicAddress = Global.GetPublicAddress();
            this.meter.connect(dlmsOper);
        }

        /// <summary>
        /// Up to three dial tries per attempt. It gives up early on Stop or when ResumeCount passes
        /// ResumeMaxCount, and returns the result of the last try made, or NotConnected if none was
        /// made.
        /// </summary>
        private ConnectResult ConnectMeter_ResumeTransfer(string PhoneNumber)
        {
            ConnectResult connRlt = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                if (this.ResumeCount > this.ResumeMaxCount) break;
                try
                {
                    if (bStop) break;
                    // Only the very first try of a meter's first attempt (ResumeCount 0, i 0)
                    // skips the ResumeWaitTime countdown; every later try waits first.
                    if (this.ResumeCount != 0 || i != 0)
                    {
                        WaitAutoConnect(ResumeWaitTime, "[" + PhoneNumber + "] Resume Transfer(" + ResumeCount.ToString() + ")...");
                    }
                    if (bStop) break;
                    // An open session is closed before dialling so that meter.connected reflects
                    // the new call only.
                    if (meter.connected == ConnectResult.ConnectOk) { Disonnectmeter(PhoneNumber); }
                    showInformation("[" + PhoneNumber + "] Connect......", en_state.en_normal, 2);
                    DeviceConnect(PhoneNumber);
                    connRlt = meter.connected;
                    if (connRlt == ConnectResult.ConnectOk)
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (System.Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }

            return connRlt;
        }

        /// <summary>
        /// Same three tries as ConnectMeter_ResumeTransfer but with no countdown and no ResumeCount
        /// check, because it runs after the activation wait.
        /// </summary>
        private ConnectResult ConnectMeter_Activate(string PhoneNumber)
        {
            ConnectResult connRlt = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (bStop) break;
                    if (meter.connected == ConnectResult.ConnectOk) { Disonnectmeter(PhoneNumber); }
                    showInformation("[" + PhoneNumber + "] Connect......", en_state.en_normal, 2);
                    DeviceConnect(PhoneNumber);
                    connRlt = meter.connected;
                    if (connRlt == ConnectResult.ConnectOk)
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (System.Exception ex)
                {
                    showInformation("[" + PhoneNumber + "] Error:" + ex.Message, en_state.en_error, 0);
                }
            }

            return connRlt;
        }

        /// <summary>
        /// Counts down once per second, showing the remaining seconds. For time 3 it shows 3, 2, 1
        /// and 0 with three one-second sleeps. A time of 0 returns at once, and a negative time
        /// shows one message and returns.
        /// </summary>
        protected virtual void WaitAutoConnect(int time, string msg = "")
        {
            int i = time;
            if (time == 0) return;
            while (true)
            {
                // Stop and a ResumeCount pushed past ResumeMaxCount (as FormClosing does) cut the
                // wait short at the next second.
                if (bStop || this.ResumeCount > this.ResumeMaxCount)
                {
                    break;
                }
                ShowStatusText(msg + "( " + i.ToString() + " seconds)", en_state.en_normal);
                i--;
                if (i < 0) break;

                Thread.Sleep(1000);
            }
        }

        public void BatchTransfer()
        {

            // Count is read on every pass; RefreshResult keeps it unchanged, so the indexes stay
            // aligned with the list view rows.
            for (int i = 0; i < this.lstPhoneNumber.Count; i++)
            {
                List<SmartSet.Forms.Opal.Struct_MultiTransfer_MeterNoInfo> lstMultiInfo = accessDb.Query_MultiTransfer_MeterNoInfo(this.lstPhoneNumber[i].MeterNo);
                if (lstMultiInfo != null && lstMultiInfo.Count > 0)
                {
                    // A stored result of 1 marks the meter as done: it is shown as Success with
                    // "Completed" and skipped. This runs before the Stop check, so after Stop the
                    // loop still refreshes one more meter if it is already done.
                    if (lstMultiInfo[0].iTransferRlt == 1)
                    {
                        RefreshResult(this.lstPhoneNumber[i], Enum_DataModelCheckResult.Success, "Completed", i);
                        continue;
                    }
                }

                if (bStop) break;
                Struct_MarsPhoneNumberTransferInfo stru = this.lstPhoneNumber[i];
                showInformation("------ [" + stru.PhoneNumber + "] ------", en_state.en_normal, 2);
                string ResultDetail = "";
                // Each meter starts with its own attempt count, so TransferByPhoneNumber begins
                // with a full transfer.
                this.ResumeCount = -1;
                Enum_DataModelCheckResult uResult = TransferByPhoneNumber(stru, ref ResultDetail);
                // Success gives "Transfer Success", a result whose value is 0 gives "Transfer
                // Failed", and anything else, such as UnCheck after Stop, gives "Not Transfer".
                string strres = stru.PhoneNumber + (uResult == Enum_DataModelCheckResult.Success ? " Transfer Success " : (int)uResult == 0 ? " Transfer Failed " : " Not Transfer ") + " -- " + ResultDetail;
                // The en_state and background codes are cast from numbers: success uses state 2
                // with background 1, everything else uses state 0 with background 0.
                showInformation(strres, (en_state)(uResult == Enum_DataModelCheckResult.Success ? 2 : 0), uResult == Enum_DataModelCheckResult.Success ? 1 : 0);
                RefreshResult(stru, uResult, ResultDetail, i);
            }
            // Reached both at the end of the list and after a Stop break, so the controls are
            // always enabled again once the loop ends normally.
            showInformation("------ Finished ------", en_state.en_normal, 2);
            setComponentEnable(true);
        }

        /// <summary>
        /// One attempt per call, retried by calling itself. A failed connect calls it again
        /// directly, and Transfer and ResumeTransfer call it again after a failed upload. With
        /// ResumeMaxCount 2, attempts 0, 1 and 2 run, and the next call returns Failed with
        /// "Transfer 3 times,but not success".
        /// </summary>
        private Enum_DataModelCheckResult TransferByPhoneNumber(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            meter.serialno = stru.MeterNo;
            if (ResumeCount < ResumeMaxCount)
            {
                // Stop returns UnCheck and leaves ResultDetail as it is.
                if (bStop) return Enum_DataModelCheckResult.UnCheck;

                this.ResumeCount++;
                ConnectResult conn = ConnectResult.NotConnected;
                // The first try of a number always dials it: a session still open then belongs to
                // the meter before it.
                if (meter.connected != ConnectResult.ConnectOk || ResumeCount == 0)
                {
                    conn = ConnectMeter_ResumeTransfer(stru.PhoneNumber);
                }
                else
                {
                    // A session left open by an earlier attempt of the same meter is probed by
                    // reading the meter number; the number is dialled again only if the probe
                    // fails.
                    if (!CheckConnectedbyReadMeterNo())
                    {
                        conn = ConnectMeter_ResumeTransfer(stru.PhoneNumber);
                    }
                    else
                    {
                        conn = ConnectResult.ConnectOk;
                    }
                }
                if (conn == ConnectResult.ConnectOk)
                {
                    // The first attempt always uploads the whole image. Later attempts resume only
                    // when the meter's image transfer status reads back successfully; otherwise
                    // they start the whole upload again.
                    if (ResumeCount == 0)
                    {
                        showInformation("Start image transfer...");
                        return Transfer(stru, ref ResultDetail);
                    }
                    else
                    {
                        showInformation("Resume transfer(" + this.ResumeCount.ToString() + ")...");
                        if (this.CheckImageTransferStatus())
                        {
                            return ResumeTransfer(stru, ref ResultDetail);
                        }
                        else
                        {
                            return Transfer(stru, ref ResultDetail);
                        }
                    }
                }
                else
                {
                    return TransferByPhoneNumber(stru, ref ResultDetail);
                }
            }
            else
            {
                // ResumeCount + 1 is the number of attempts made, since the count starts at 0.
                ResultDetail = "Transfer " + (this.ResumeCount + 1).ToString() + " times,but not success";
                return Enum_DataModelCheckResult.Failed;
            }
        }

        /// <summary>
        /// Reads the meter's image transfer status through imageTransferClass with the shared DLMS
        /// operator and shows the outcome. It returns false when imageTransferClass is null, which
        /// makes resume attempts fall back to a full Transfer.
        /// </summary>
        protected bool CheckImageTransferStatus()
        {
            if (this.imageTransferClass != null)
            {
                showInformation("Check Image Transfer Status ......");
                ImageTransferStatus status = ImageTransferStatus.NotInitiated;
                bool bRes = imageTransferClass.CheckImageTransferStatus(ref status, this.dlmsOper);
                if (bRes)
                {
                    string strTemp = "Check Image Transfer Status OK";
                    showInformation(strTemp, en_state.en_normal, 1);
                }
                else
                {
                    showInformation("Check Image Transfer Status Failed:" + status.GetType().ToString(), en_state.en_error, 0);
                }
                return bRes;
            }
            else
            {
                return false;
            }
        }

        #region view operation
        /// <summary>
        /// Stores the result in the database, updates list view row iIndex + 1 (the 1-based No.
        /// column) and replaces the list entry with a new record that holds the result.
        /// </summary>
        private void RefreshResult(Struct_MarsPhoneNumberTransferInfo stru, Enum_DataModelCheckResult CheckResult, string CheckResultDetail, int iIndex)
        {
            Struct_MarsPhoneNumberTransferInfo voStru = new Struct_MarsPhoneNumberTransferInfo();
            voStru.PhoneNumber = stru.PhoneNumber;
            voStru.MeterNo = stru.MeterNo;
            voStru.TransferResult = CheckResult;
            voStru.ResultDetail = CheckResultDetail;

            SaveResultLogToDB(voStru.MeterNo, (int)CheckResult);
            RefreshListItem(voStru, iIndex + 1);
            // Remove followed by Insert at the same index leaves Count unchanged, so the for loop
            // in BatchTransfer stays in step.
            this.lstPhoneNumber.Remove(stru);
            this.lstPhoneNumber.Insert(iIndex, voStru);

        }

        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                // Uses attribute 2 of class 1 at OBIS 0.0.96.1.0.255 as a liveness probe: a reply
                // with a non-null Result counts as connected, and no reply or an empty result
                // counts as not connected.
                Utils.SingleRegisterData srd = dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", (byte)2);
                if (srd != null)
                {
                    if (srd.Result != null)
                        return true;
                    return false;
                }
                else
                    return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Checks run in order (log folder, imported list, firmware path) and stop at the first
        /// failure, which is shown in the memo.
        /// </summary>
        protected bool CheckValid()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            if (lstPhoneNumber == null || lstPhoneNumber.Count == 0)
            {
                showInformation("Please import phone number list at first.", en_state.en_error, 0);
                return false;
            }
            if (string.IsNullOrEmpty(tb_path.Text.Trim()))
            {
                showInformation("Please select firmware file path.", en_state.en_error, 0);
                btnPathProfile.Focus();
                return false;
            }

            return true;
        }
        #endregion

        //多台表升级
        protected Enum_DataModelCheckResult Transfer(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            // Hooks the state and progress callbacks, then uploads the whole image with
            // activation, or through UpdateImageLater when "activate now" is off. A return of 0
            // means success; any other value is turned into text by Global.GetUpdateErrInfo.
            if (this.imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = this.OnUpdateProcess;
                int iRlt = -2;
                if (bImageActivate)
                {
                    iRlt = imageTransferClass.UpdateImage(filepath, ImageIdentifier, dlmsOper, true, true);
                }
                else
                {
                    iRlt = UpdateImageLater();
                }
                string strTemp = "";
                if (iRlt == 0)
                {
                    strTemp = "Image transfer OK";
                    if (this.bImageActivate)
                    {
                        strTemp += ", meter will disconnect for upgrading.";
                    }
                    showInformation(strTemp, en_state.en_normal, 1);

                    //Wait-Activate the firmware image
                    WaitAutoConnect(WaitTime_Activate, "Activating...");
                    if (this.bStop)
                    {
                        ResultDetail = "Stoped";
                        return Enum_DataModelCheckResult.UnCheck;
                    }
                    // The meter is dialled again and the image status read back. Only a successful
                    // read makes the result Success; a failed reconnect or read gives Failed with
                    // no further attempts.
                    if (ConnectMeter_Activate(stru.PhoneNumber) == ConnectResult.ConnectOk)
                    {
                        bool bRes = CheckImageTransferStatus();
                        if (bRes)
                        {
                            ResultDetail = "Transfer Success.";
                            return Enum_DataModelCheckResult.Success;//all things ok.
                        }
                        else
                        {
                            ResultDetail = "Transfer Finished,CheckImageTransferStatus Failed";
                            return Enum_DataModelCheckResult.Failed;
                        }
                    }
                    else
                    {
                        ResultDetail = "Transfer Finished,Connect failed after activated.";
                        return Enum_DataModelCheckResult.Failed;
                    }

                }
                else
                {
                    string strerrinfo = Global.GetUpdateErrInfo(iRlt);
                    showInformation("Image transfer" + Const.S_Fail + ":" + strerrinfo, en_state.en_error, 0);
                    // A failed upload starts another attempt through TransferByPhoneNumber while
                    // attempts remain, and returns Failed otherwise.
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return TransferByPhoneNumber(stru, ref ResultDetail);
                    }
                    else
                    {
                        ResultDetail = "Transfer " + (this.ResumeCount + 1).ToString() + " times,but not success";
                        return Enum_DataModelCheckResult.Failed;
                    }
                }
            }
            else
            {
                ResultDetail = "imageTransferClass = null";
                return Enum_DataModelCheckResult.UnCheck;
            }
        }

        protected Enum_DataModelCheckResult ResumeTransfer(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            // Same flow as Transfer, but it continues an interrupted upload through
            // ResumeUpdateImage, or through ResumeUpdateImageLater when "activate now" is off.
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(this.onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = this.OnUpdateProcess;
                int iRlt = -2;
                if (bImageActivate)
                {
                    iRlt = imageTransferClass.ResumeUpdateImage(filepath, ImageIdentifier, dlmsOper, true);
                }
                else
                {
                    iRlt = ResumeUpdateImageLater();
                }
                string strTemp = "";
                if (iRlt == 0)
                {
                    strTemp = "Image transfer OK";
                    if (this.bImageActivate)
                    {
                        strTemp += ", meter will disconnect for upgrading.";
                    }
                    showInformation(strTemp, en_state.en_normal, 1);

                    //Wait-Activate the firmware image
                    WaitAutoConnect(WaitTime_Activate, "Activating...");
                    if (this.bStop)
                    {
                        ResultDetail = "Stoped";
                        return Enum_DataModelCheckResult.UnCheck;
                    }
                    if (ConnectMeter_Activate(stru.PhoneNumber) == ConnectResult.ConnectOk)
                    {
                        bool bRes = CheckImageTransferStatus();
                        if (bRes)
                        {
                            ResultDetail = "Transfer Success.";
                            return Enum_DataModelCheckResult.Success;//all things ok.
                        }
                        else
                        {
                            ResultDetail = "Transfer Finished,CheckImageTransferStatus Failed";
                            return Enum_DataModelCheckResult.Failed;
                        }
                    }
                    else
                    {
                        ResultDetail = "Transfer Finished,Connect failed after activated.";
                        return Enum_DataModelCheckResult.Failed;
                    }

                }
                else
                {
                    string strerrinfo = Global.GetUpdateErrInfo(iRlt);
                    showInformation("Resume transfer " + Const.S_Fail + ":" + strerrinfo, en_state.en_error, 0);
                    // Retry rule as in Transfer: another attempt while ResumeCount is below
                    // ResumeMaxCount, otherwise Failed with the attempt count.
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return TransferByPhoneNumber(stru, ref ResultDetail);
                    }
                    else
                    {
                        ResultDetail = "Transfer " + (this.ResumeCount + 1).ToString() + " times,but not success";
                        return Enum_DataModelCheckResult.Failed;
                    }
                }
            }
            ResultDetail = "imageTransferClass = null";
            return Enum_DataModelCheckResult.UnCheck;
        }

        /// <summary>
        /// Continues the transfer when the image is not to be activated right away. As in
        /// UpdateImageLater, the chosen date and time go as the activation start time when
        /// "activate later" is checked, and a zero start time otherwise.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                CustomDateTime startDateTime = CustomDateTime.Zero;
                if (ck_ActivateImageLater.Checked)
                {
                    DateTime dt = fdp_date_new.SelectedDateTime;
                    // The date comes from fdp_date_new and the time from dtp_time. Each part goes
                    // in as decimal text, except the day of week, which is first mapped by
                    // Global.GetDayOfWeekByDlms and written as two hex digits (10 becomes "0A").
                    startDateTime = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), Global.GetDayOfWeekByDlms(dt.DayOfWeek).ToString("X2"),
                        this.dtp_time.Value.Hour.ToString(), this.dtp_time.Value.Minute.ToString(), this.dtp_time.Value.Second.ToString());
                }
                return imageTransferClass.ResumeUpdateImage(filepath, ImageIdentifier, startDateTime, dlmsOper, true);
            }

            // -2 stands for a missing imageTransferClass; callers treat every non-zero value as a
            // failed upload.
            return -2;
        }
        #endregion

        #region Eventhandler

        private void btnPathProfile_Click(object sender, System.EventArgs e)
        {
            // A new dialog is opened each time instead of openFileDialog1. Cancel keeps the
            // previous path and identifier.
            System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tb_path.Text = openFileDialog.FileName;
                // The image identifier is the chosen file name without its folder.
                ImageIdentifier = openFileDialog.SafeFileName;
            }
        }

        /// <summary>
        /// Applies the current bShowLog to the menu check mark and the log panel, and shows the
        /// default log folder.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            this.txLogPath.Text = strLogPath;
        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushing ResumeCount past ResumeMaxCount makes the worker's retry and wait loops exit;
            // Stop keeps the batch from going on to the next meter, which starts its count afresh.
            ResumeCount = ResumeMaxCount + 10;//stop operation
            bStop = true;
        }

        /// <summary>
        /// The controls are disabled before validation so that Start cannot be clicked twice. They
        /// are enabled again when validation or the parameters fail, or by BatchTransfer when the
        /// batch ends.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);

            try
            {
                if (CheckValid())
                {
                    // GetParameters parses the resume count and wait time with Convert.ToInt32.
                    // Text that is not a number throws into the catch below, and the controls are
                    // enabled again.
                    GetParameters();
                    // The memo is cleared before the run so that it holds only this run's
                    // messages.
                    this.txtMemo.Clear();
                    ResumeCount = -1;
                    // Both values are reset before the thread starts, so a Stop or close left over
                    // from an earlier run does not end the new one at once.
                    bStop = false;
                    StartTransfer();
                }
                else
                {
                    setComponentEnable(true);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Only sets the flag. The worker notices it at its next check, which can be after a
        /// blocking connect or upload returns, and BatchTransfer enables the controls again when it
        /// stops.
        /// </summary>
        private void btn_Stop_Click(object sender, System.EventArgs e)
        {
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log folder can be edited only while Save Log is checked.
            this.txLogPath.ReadOnly = !this.ckWriteLog.Checked;
        }

        private void ck_ActivateImage_CheckedChanged(object sender, EventArgs e)
        {
            // The two activation boxes lock each other: checking one disables the other. With both
            // unchecked, the upload goes through UpdateImageLater with a zero start time.
            ck_ActivateImageLater.Enabled = !this.ck_ActivateImage.Checked;
        }

        private void ck_ActivateImageLater_CheckedChanged(object sender, EventArgs e)
        {
            ck_ActivateImage.Enabled = !this.ck_ActivateImageLater.Checked;
            // The date and time group is visible only while "activate later" is checked.
            gb_LaterDateTime.Visible = ck_ActivateImageLater.Checked;
        }
        /// <summary>
        /// Uploads the whole image without immediate activation. The picked date and time become
        /// the activation start time when "activate later" is checked; otherwise a zero start time
        /// is passed.
        /// </summary>
        protected int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                if (ck_ActivateImageLater.Checked)
                {
                    DateTime dt = fdp_date_new.SelectedDateTime;
                    CustomDateTime startDateTime = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(), Global.GetDayOfWeekByDlms(dt.DayOfWeek).ToString("X2"),
                        this.dtp_time.Value.Hour.ToString(), this.dtp_time.Value.Minute.ToString(), this.dtp_time.Value.Second.ToString());
                    return imageTransferClass.UpdateImage(filepath, ImageIdentifier, startDateTime, dlmsOper, true, true);
                }
                else
                {
                    CustomDateTime startDateTime = CustomDateTime.Zero;
                    return imageTransferClass.UpdateImage(filepath, ImageIdentifier, startDateTime, dlmsOper, true, true);
                }
            }

            return -2;
        }

        /// <summary>
        /// The list view and the list are reset before loading, then one row is added per loaded
        /// meter, numbered from 1.
        /// </summary>
        private void btnPhoneNumberImport_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.Filter = "Txt files (*.txt)|*.txt";
                if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    this.lvItems.Items.Clear();
                    this.lstPhoneNumber = new List<Struct_MarsPhoneNumberTransferInfo>();
                    this.LoadPhoneNumberFromFile(openFileDialog.FileName);
                    foreach (Struct_MarsPhoneNumberTransferInfo stru in this.lstPhoneNumber)
                    {
                        this.FillListView_Init(stru);
                    }
                }

            }
            catch (System.Exception ex)
            {
                // Import errors are shown in full, exception text included; the list keeps
                // whatever rows were loaded before the failure.
                this.showInformation("Load Data Model Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Reads one meter per line as "meter number,phone number" and stops at the end of the file
        /// or at the first empty line. A missing file leaves an empty list.
        /// </summary>
        private void LoadPhoneNumberFromFile(string filePath)
        {
            lstPhoneNumber = new List<Struct_MarsPhoneNumberTransferInfo>();
            if (!System.IO.File.Exists(filePath))
                return;

            #region Txt open
            StreamReader sr = new StreamReader(filePath);
            try
            {
                while (true)
                {
                    try
                    {
                        string text = sr.ReadLine();
                        if (string.IsNullOrEmpty(text))
                            break;
                        // Commas at either end are trimmed before splitting, so "A1,55 01 02,"
                        // gives the meter number "A1" and, once spaces are removed, the phone
                        // number "550102". The meter number keeps any spaces.
                        string[] listSNPhone = text.Trim(',').Split(',');
                        if (listSNPhone.Length >= 1)
                        {
                            // A line without a comma has no second field, so this index throws.
                            // The catch shows the error and stops reading, and the rows read so
                            // far are kept.
                            string phone = listSNPhone[1].Replace(" ", "").Replace(",", "");
                            if (!string.IsNullOrEmpty(phone))
                            {
                                Struct_MarsPhoneNumberTransferInfo stru = new Struct_MarsPhoneNumberTransferInfo();
                                stru.PhoneNumber = phone;
                                stru.MeterNo = listSNPhone[0];
                                if (accessDb != null)
                                {
                                    // Each imported meter number is recorded in the database,
                                    // which is where BatchTransfer later reads and
                                    // SaveResultLogToDB writes its result.
                                    accessDb.Insert_MultiTransfer_MeterNoInfo(stru.MeterNo);
                                }
                                stru.TransferResult = Enum_DataModelCheckResult.UnCheck;
                                stru.ResultDetail = "";
                                this.lstPhoneNumber.Add(stru);
                            }
                        }


                    }
                    catch (System.Exception ex)
                    {
                        this.showInformation(ex.Message, en_state.en_error, 2);
                        break;
                    }
                }
            }
            finally
            {
                sr.Close();
            }
            #endregion
        }

        /// <summary>
        /// Stores the numeric result for the meter and closes the database access. Failures go to
        /// the exception log so that a database error does not stop the batch.
        /// </summary>
        private void SaveResultLogToDB(string meterno, int iTransferRlt)
        {
            try
            {
                AccessDB accessDb = AccessDB.GetInstance();
                accessDb.Update_MultiTransfer_MeterNoInfo(meterno, iTransferRlt);

                accessDb.Close();
            }
            catch (System.Exception ex)
            {
                Global.SaveExceptionLog("SaveTransferResultLog() Exception - " + ex.Message);
            }
        }

        #region ui fill
        private void FillListView_Init(Struct_MarsPhoneNumberTransferInfo stru)
        {
            ListViewItem lvItem = new ListViewItem();
            // Per-sub-item styling is turned on so that RefreshListItem can colour the two result
            // cells on their own.
            lvItem.UseItemStyleForSubItems = false;
            lvItem.Tag = stru;
            // The first column holds the 1-based row number, which RefreshListItem matches on
            // together with the phone number in Tag.
            lvItem.Text = (this.lvItems.Items.Count + 1).ToString();
            lvItem.SubItems.Add(stru.MeterNo);
            lvItem.SubItems.Add(stru.PhoneNumber);
            this.lvItems.Items.Add(lvItem);
        }

        /// <summary>
        /// Finds the row whose number and stored phone number both match. On the first result it
        /// adds the two result cells; after that it overwrites them.
        /// </summary>
        private void RefreshListItem(Struct_MarsPhoneNumberTransferInfo stru, int iNo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate() { RefreshListItem(stru, iNo); });
                return;
            }
            for (int i = 0; i < this.lvItems.Items.Count; i++)
            {
                // Matching on both values stops a reordered list or a repeated phone number from
                // updating the wrong row.
                if (this.lvItems.Items[i].Text == iNo.ToString()
                    && ((Struct_MarsPhoneNumberTransferInfo)this.lvItems.Items[i].Tag).PhoneNumber == stru.PhoneNumber)
                {
                    this.lvItems.Items[i].Tag = stru;
                    if (this.lvItems.Items[i].SubItems.Count >= 5)
                    {
                        // Result and Result Info are sub-items 3 and 4, after the meter and phone numbers.
                        this.lvItems.Items[i].SubItems[3].Text = stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade" : stru.TransferResult.ToString();
                        this.lvItems.Items[i].SubItems[4].Text = stru.ResultDetail.ToString();
                    }
                    else
                    {
                        this.lvItems.Items[i].SubItems.Add(stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade" : stru.TransferResult.ToString());
                        this.lvItems.Items[i].SubItems.Add(stru.ResultDetail.ToString());
                    }

                    // Failed colours the result cells salmon, Success green, and any other result,
                    // such as UnCheck, lemon.
                    switch (stru.TransferResult)
                    {
                        case Enum_DataModelCheckResult.Failed:
                            this.lvItems.Items[i].SubItems[3].BackColor = Color.LightSalmon;
                            this.lvItems.Items[i].SubItems[4].BackColor = Color.LightSalmon;
                            break;
                        case Enum_DataModelCheckResult.Success:
                            this.lvItems.Items[i].SubItems[3].BackColor = Color.LightGreen;
                            this.lvItems.Items[i].SubItems[4].BackColor = Color.LightGreen;
                            break;
                        default:
                            this.lvItems.Items[i].SubItems[3].BackColor = Color.LemonChiffon;
                            this.lvItems.Items[i].SubItems[4].BackColor = Color.LemonChiffon;
                            break;
                    }

                    break;
                }
            }
        }
        #endregion

        private void btnPhoneNumberExport_Click(object sender, EventArgs e)
        {
            try
            {
                System.Windows.Forms.SaveFileDialog dlgSave = new SaveFileDialog();
                // The list view, result columns included, is written to the chosen file by
                // NPOIExportExcel. The default file name carries a timestamp so that exports do
                // not overwrite each other.
                dlgSave.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                dlgSave.FileName = "PhoneNumberTransferResult-" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
                if (dlgSave.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Common.NPOIExportExcel.WriteToExcel(this.lvItems, dlgSave.FileName, "PhoneNumberTransferResult");
                    this.showInformation("Export Success.Path:" + dlgSave.FileName, en_state.en_normal, 1);
                }
            }
            catch (System.Exception ex)
            {
                this.showInformation("Export Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }

        private void btnShowHistory_Click(object sender, EventArgs e)
        {
            // Opens the stored per-meter transfer history as a modal dialog.
            SmartSet.Forms.Opal.OpalMainFormGPRS_MultiTransfer_MeterNo frm = new Forms.Opal.OpalMainFormGPRS_MultiTransfer_MeterNo();
            frm.ShowDialog();
        }
        #endregion
    }
}
