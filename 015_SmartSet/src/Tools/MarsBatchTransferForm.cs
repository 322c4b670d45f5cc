/*
 * Runs a firmware image transfer over DLMS to a list of meters, dialled one after another by phone
 * number, from a Windows form. The user imports numbers from a text file and picks the image and
 * the retry settings. Start then hands BatchTransfer to a background thread. Each number goes
 * through TransferByPhoneNumber: it dials, transfers or resumes, waits for activation, redials and
 * checks the image transfer status, retrying by recursion until ResumeCount reaches
 * ResumeMaxCount. The worker and UI threads share bStop, ResumeCount and the phone-number list,
 * and each UI update from the worker is marshalled with Invoke. Outcomes go to the list view, the
 * memo box, the status bar and, when chosen, a log file, and can be exported to Excel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using Utils;

namespace SmartSet.Tools
{
    public partial class MarsBatchTransferForm : BasicForm
    {
        /// <summary>
        /// DLMS link and meter given to the second constructor; every connect, disconnect, read and
        /// image call in this form goes through them.
        /// </summary>
        private DLMSOperator dlmsOper;
        private MeterClass meter;
        /// <summary>
        /// Log drop-down added to the status bar at run time by AddLogStatusButton.
        /// </summary>
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// bMonitor gates whether sent and received frames are echoed to rtb_Log, and bShowLog
        /// drives whether the log panel is visible; both start on and follow the Monitor and Show
        /// log menu items.
        /// </summary>
        bool bMonitor = true;
        bool bShowLog = true;

        /// <summary>
        /// Call counter for RecvShowPrgress, reset to 0 each time it passes 40.
        /// </summary>
        public int RecvCount = 0;

        /// <summary>
        /// Set by Stop and by closing, and read by the worker thread between steps. A dial or image
        /// call already under way runs to its end before the batch halts.
        /// </summary>
        bool bStop = false;
        protected bool bWriteLog = false;
        /// <summary>
        /// Tries made for the current number: -1 before the first, 0 during the first, and one more
        /// for each retry. BatchTransfer resets it for each number, and retries stop once it
        /// reaches ResumeMaxCount, so a limit of 3 allows 4 tries.
        /// </summary>
        protected int ResumeCount = -1;
        protected int ResumeMaxCount = 3;
        /// <summary>
        /// Seconds to wait before a retry dial, taken from the form by GetParameters; 0 skips the
        /// wait.
        /// </summary>
        protected int ResumeWaitTime = 30;
        /// <summary>
        /// Mirrors the "Activate image now" box and chooses between UpdateImage with activation and
        /// UpdateImageLater.
        /// </summary>
        protected bool bImageActivate = true;
        protected string filepath = String.Empty;
        /// <summary>
        /// File name of the chosen image without its folder, set by btnPathProfile_Click and passed
        /// to every image call as the identifier.
        /// </summary>
        private string ImageIdentifier = String.Empty;
        /// <summary>
        /// Seconds, so 300 gives a five-minute countdown in WaitAutoConnect; it runs after each
        /// successful transfer in both activation modes.
        /// </summary>
        private int WaitTime_Activate = 300;//if activate now,wait to check status
        /// <summary>
        /// Log folder. The default ends in a backslash because logPath is built from it by plain
        /// concatenation.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        /// <summary>
        /// Log file for the current run, set in GetParameters only when logging is on;
        /// showInformation writes to it only while it is non-empty.
        /// </summary>
        private string logPath = String.Empty;

        /// <summary>
        /// Numbers to process, null until the first import. BatchTransfer reads it on the worker
        /// thread, and RefreshResult replaces its entries with copies that carry the results.
        /// </summary>
        List<Struct_MarsPhoneNumberTransferInfo> lstPhoneNumber = null;
        /// <summary>
        /// Worker thread. StartTransfer creates a new one only when none is alive, so pressing
        /// Start again during a run does nothing.
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// Bound to the image transfer object at OBIS 0.0.44.0.0.255 by the second constructor and
        /// left null by the first. While it is null, Transfer, ResumeTransfer and the "later"
        /// helpers return without calling the meter.
        /// </summary>
        protected ImageTransferClass imageTransferClass = null;

        /// <summary>
        /// Builds only the controls; dlmsOper, meter and imageTransferClass stay null.
        /// </summary>
        public MarsBatchTransferForm()
        {
            InitializeComponent();
        }

        public MarsBatchTransferForm(DLMSOperator _dlmsOper,MeterClass _meter)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
            meter = _meter;

            // Passes the status, progress and percent handlers in as delegates; each handler
            // marshals itself onto the UI thread, so any thread may call it.
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            // Must run before load, because MeterResumeTransferForm_Load sets
            // showLogToolStripMenuItem, which is created here.
            AddLogStatusButton();

            imageTransferClass = new ImageTransferClass(meter, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        /// <summary>
        /// Builds a Log drop-down with Clear, Show log and Monitor items; Show log and Monitor
        /// start checked so they match bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            statusbar.Items.Add(sbtn_Log);

            sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] { clearToolStripMenuItem, showLogToolStripMenuItem, monitorToolStripMenuItem });
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            sbtn_Log.Image = (((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image"))));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";

            showLogToolStripMenuItem.Checked = true;
            showLogToolStripMenuItem.CheckState = CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += new System.EventHandler(showLogToolStripMenuItem_Click);

            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += new System.EventHandler(monitorToolStripMenuItem_Click);

            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += new System.EventHandler(clearToolStripMenuItem_Click);
        }

        /// <summary>
        /// Empties the frame log only; the memo box and the log file keep their contents.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The check mark is toggled by hand because the item does not check itself on click,
            // and the flag then follows the mark.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Same toggle pattern; ShowLog then hides or shows pnl_Log at once.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        /// <summary>
        /// When pnl_Log is hidden, the docked controls above it take up its space.
        /// </summary>
        void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only. It sets bShowLog without touching the menu item or the panel, so the change
        /// shows at the next ShowLog call, for example at load.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        /// <summary>
        /// Throttles progress while Global.IsReadProfile is true. The counter must exceed 40 before
        /// it fires and is then reset to 0, so every 41st call advances the bar by 5.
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
        /// Marshals onto the statusbar's thread. Application.DoEvents runs only on the direct
        /// UI-thread path, so the label repaints during long work on that thread.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Errors show in bold red and warnings in bold blue, both at 10 pt; any other state shows
        /// in plain black at 9 pt. A new Font is made on each call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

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
        /// Marshals like RecvSubFormMessageState, then calls ProgressPos, which checks
        /// InvokeRequired again on the form itself.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
                return;
            }
            ProgressPos(val);
        }

        /// <summary>
        /// A val of 0 hides the bar and parks it at Maximum. A non-zero val shows the bar, restarts
        /// it from Minimum when it is full and adds val. Increment stops at Maximum, so with the
        /// default range of 0 to 100 a step of 5 at 98 gives 100, and the next step of 5 gives 5.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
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
        /// Shows a percentage: the bar stays visible below 100 and hides at 100, and the same
        /// figure goes to the status text. val must lie in the bar's range, 0 to 100 as the
        /// designer leaves it, because setting Value outside that range throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    RecvUpdateProcess(val);
                }));
                return;
            }

            sb_rgbar.Visible = (val < 100);
            sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// Echoes a sent frame in red; the invoked path calls SendDataLog directly.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    SendDataLog(cmd);
                }));
                return;
            }
            SendDataLog(cmd);
        }

        /// <summary>
        /// Echoes a received frame in green. After marshalling onto the form's thread, the rtb_Log
        /// check normally finds no invoke needed, because the box lives on that same thread.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    OnReceiveData(cmd);
                }));
                return;
            }

            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    ReceiveDataLog(cmd);
                }));
                return;
            }
            ReceiveDataLog(cmd);
        }

        /// <summary>
        /// Writes only while the form is visible and Monitor is on. A write error goes to the
        /// application log and does not stop the caller's communication.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception ex)
                {
                    Utils.LoggingService.Error(ex.Message);
                    return;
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
                catch (Exception ex)
                {
                    Utils.LoggingService.Error(ex.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Switches the controls between idle and running. isEnable true enables input, Start and
        /// Exit and disables Stop; false does the reverse, so only Stop works during a batch.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    setComponentEnable(isEnable);
                }));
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
        /// Main message sink for the transfer: it adds a timestamped line to txtMemo, puts the same
        /// text in the status bar and adds a line to the log file when logging is on. status picks
        /// the text colour: green for normal, dark orange for warning, dark red for error, black
        /// otherwise. iType picks the background: 0 light yellow as used for failures, 1 azure for
        /// successes, anything else light gray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            int lines = 10000;
            int deleteLines = 100;

            // Keeps the memo bounded: past 10000 lines the oldest 100 are dropped, so 10001 lines
            // become 9901 before the new line is added.
            if (txtMemo.Lines.Length > lines)
            {
                String[] tempArray = this.txtMemo.Lines;

                String[] destinationArray = new String[tempArray.Length - deleteLines];

                System.Array.Copy(tempArray, deleteLines, destinationArray, 0, destinationArray.Length);

                this.txtMemo.Lines = destinationArray;
            }

            // With nothing selected, these selection colours apply to the text appended next.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                                    (status == en_state.en_warning ? Color.DarkOrange :
                                        (status == en_state.en_error ? Color.DarkRed : Color.Black));
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow :
                                            (iType == 1 ? Color.Azure : Color.LightGray);
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);

            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }
        }

        /// <summary>
        /// Turns the transfer state reported by imageTransferClass into status-bar text only;
        /// nothing is added to the memo.
        /// </summary>
        void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Does nothing unless the meter reports ConnectOk. On success both meter.connected and
        /// Global._connected become NotConnected; on an exception the error is shown and both keep
        /// their old values.
        /// </summary>
        protected void Disonnectmeter(string PhoneNumber)
        {
            if (meter == null)
            {
                return;
            }

            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("[" + PhoneNumber + "] Disconnecting...");
                try
                {
                    dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);
                    meter.connected = ConnectResult.NotConnected;
                    showInformation("[" + PhoneNumber + "] Disconnect OK", en_state.en_normal, 1);
                    Global._connected = ConnectResult.NotConnected;
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Copies the form inputs into fields before the worker starts, so the worker reads fields
        /// and not controls. Convert.ToInt32 throws FormatException on non-numeric retry fields;
        /// btn_Start_Click catches it and re-enables the form.
        /// </summary>
        private bool GetParameters()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            bImageActivate = ck_ActivateImage.Checked;
            filepath = tb_path.Text;
            ResumeMaxCount = Convert.ToInt32(txResumeCount.Text);
            ResumeWaitTime = Convert.ToInt32(txResumeWaitTime.Text);
            bWriteLog = ckWriteLog.Checked;
            if (bWriteLog)
            {
                strLogPath = txLogPath.Text;
                // The folder text is joined without a separator, so it must end with one:
                // "...\logs\" gives "...\logs\TransferLog-yyyyMMddHHmmss.log", stamped with the
                // run's start time.
                logPath = strLogPath + "TransferLog-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                showInformation("Log Path:" + logPath);
            }
            return true;
        }

        /// <summary>
        /// Runs BatchTransfer on a background thread through Global.RunWhileOpen, so the window
        /// stays responsive. As a background thread it does not keep the process alive.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped
                                        || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, BatchTransfer));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (System.Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        //保证在当前线程执行,当前为子线程
        private void DeviceConnect(string PhoneNumber)
        {
            if (this.InvokeRequired)
            {
                Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    DeviceConnect(PhoneNumber);
                }));
                return;
            }

            // Keys, client type and address are set on every dial, so each number's session uses
            // the current settings. The phone number becomes the GPRS remote address only when
            // ModemActived is non-zero.
            Global.PopulateMeterKeys(meter, dlmsOper);
            if (dlmsOper.GetClassDLMS.ModemActived != 0)
            {
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.RemoteDeviceAddress = PhoneNumber;
            }

            dlmsOper.ClientType = Global.userman.UserLevel;
            dlmsOper.PublicAddress = Global.GetPublicAddress();
            // Callers read the outcome from meter.connected after this returns.
            meter.connect(dlmsOper);
        }

        /// <summary>
        /// Dials up to three times in one call. Before each dial it waits ResumeWaitTime seconds,
        /// except for the very first dial of a number (ResumeCount 0 and i 0). It stops early on
        /// Stop, and exceptions are shown and count as a failed dial. Returns the last
        /// meter.connected it saw.
        /// </summary>
        private ConnectResult ConnectMeter_ResumeTransfer(string PhoneNumber)
        {
            ConnectResult ret = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                // This is true only after closing has pushed ResumeCount past the limit; ordinary
                // retries never take it above ResumeMaxCount.
                if (ResumeCount > ResumeMaxCount)
                {
                    break;
                }
                try
                {
                    if (bStop)
                    {
                        break;
                    }

                    if(ResumeCount != 0 || i!=0)
                    {
                        WaitAutoConnect(ResumeWaitTime, "[" + PhoneNumber + "] Resume Transfer(" + ResumeCount.ToString() + ")...");
                    }

                    if (bStop)
                    {
                        break;
                    }

                    // A stale session is closed first, so the new dial starts from NotConnected.
                    if (meter.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(PhoneNumber);
                    }

                    showInformation("[" + PhoneNumber + "] Connect......");
                    DeviceConnect(PhoneNumber);
                    ret = meter.connected;
                    if (ret == ConnectResult.ConnectOk)
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// Redials after activation: up to three tries with no wait between them, because Transfer
        /// has already waited WaitTime_Activate. ResumeCount plays no part here.
        /// </summary>
        private ConnectResult ConnectMeter_Activate(string PhoneNumber)
        {
            ConnectResult ret = ConnectResult.NotConnected;
            for (int i = 0; i < 3; i++)
            {
                try
                {
                    if (bStop)
                    {
                        break;
                    }
                    if (meter.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(PhoneNumber);
                    }

                    showInformation("[" + PhoneNumber + "] Connect......");
                    DeviceConnect(PhoneNumber);
                    ret = meter.connected;
                    
                    if (ret == ConnectResult.ConnectOk)
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("[" + PhoneNumber + "] Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("[" + PhoneNumber + "] Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return ret;
        }

        /// <summary>
        /// Counts down once a second and shows the seconds left. A time of 3 shows 3, 2, 1 and 0
        /// with three one-second sleeps; a time of 0 returns at once. Stop or closing ends the wait
        /// within a second, and a subclass can override it.
        /// </summary>
        protected virtual void WaitAutoConnect(int time,string msg="")
        {
            int TimeCount = time;
            if (time == 0)
            {
                return;
            }

            while (true)
            {
                if (bStop || ResumeCount > ResumeMaxCount)
                {
                    break;
                }
                ShowStatusText(msg + "( " + TimeCount.ToString() + " seconds)");
                TimeCount--;
                if (TimeCount < 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Runs on the worker thread and takes the numbers in list order, each with ResumeCount
        /// reset to -1. For each it logs a one-line outcome and writes the result to the list view
        /// and the list. At the end it re-enables the form, also when Stop ended the loop early.
        /// </summary>
        public void BatchTransfer()
        {
            for (int i = 0; i < lstPhoneNumber.Count; i++)
            {
                if (bStop)
                {
                    break;
                }

                Struct_MarsPhoneNumberTransferInfo stru = lstPhoneNumber[i];

                showInformation("------ [" + stru.PhoneNumber + "] ------");
                string ResultDetail = "";
                ResumeCount = -1;
                Enum_DataModelCheckResult CheckResult = TransferByPhoneNumber(stru,ref ResultDetail);
                // Success and Failed get their own wording, and anything else, such as UnCheck
                // after a stop, reads "Not Transfer"; the detail text follows.
                string sMsg = stru.PhoneNumber + (CheckResult == Enum_DataModelCheckResult.Success ? " Transfer Success "
                                                : (CheckResult == Enum_DataModelCheckResult.Failed ? " Transfer Failed " : " Not Transfer "))
                                + " -- " + ResultDetail;
                showInformation(sMsg, CheckResult == Enum_DataModelCheckResult.Success ? en_state.en_normal : en_state.en_error,
                                CheckResult == Enum_DataModelCheckResult.Success ? 1 : 0);

                RefreshResult(stru, CheckResult, ResultDetail, i);
            }
            showInformation("------ Finished ------");

            setComponentEnable(true);
        }

        /// <summary>
        /// The retry loop is written as recursion. Each entry spends one try by raising
        /// ResumeCount, and failures come back through here from Transfer, ResumeTransfer or a
        /// failed dial until ResumeCount reaches ResumeMaxCount. With a limit of 3 the tries run at
        /// counts 0 to 3, and the last failure reads "Transfer 4 times,but not success"; with a
        /// limit of 0 there is one try.
        /// </summary>
        private Enum_DataModelCheckResult TransferByPhoneNumber(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            if (ResumeCount < ResumeMaxCount)
            {
                if (bStop)
                {
                    return Enum_DataModelCheckResult.UnCheck;
                }
                ResumeCount++;

                ConnectResult connectResult = ConnectResult.NotConnected;
                // The first try of a number always dials it: a session still open then belongs to
                // the meter before it.
                if (meter.connected != ConnectResult.ConnectOk || ResumeCount == 0)
                {
                    connectResult = ConnectMeter_ResumeTransfer(stru.PhoneNumber);
                }
                else
                {
                    // An open session is probed by reading the meter number; if the read fails,
                    // the link is treated as dropped and the number is dialled again.
                    if (!CheckConnectedbyReadMeterNo())
                    {
                        connectResult = ConnectMeter_ResumeTransfer(stru.PhoneNumber);
                    }
                    else
                    {
                        connectResult = ConnectResult.ConnectOk;
                    }
                }

                if (connectResult == ConnectResult.ConnectOk)
                {
                    // The first try always starts a fresh transfer. Later tries ask the meter for
                    // the transfer status and resume only if that check passes; otherwise they
                    // start over.
                    if (ResumeCount == 0)
                    {
                        showInformation("Start image transfer...");
                        return Transfer(stru,ref ResultDetail);
                    }
                    else
                    {
                        showInformation("Resume transfer(" + ResumeCount.ToString() + ")...");
                        if (CheckImageTransferStatus())
                        {
                            return ResumeTransfer(stru,ref ResultDetail);
                        }
                        else
                        {
                            return Transfer(stru,ref ResultDetail);
                        }
                    }
                }
                else
                {
                    // A failed dial also spends a try; by this point the dial loop's own retries
                    // and waits have run.
                    return TransferByPhoneNumber(stru,ref ResultDetail);
                }
            }
            ResultDetail = "Transfer " + (ResumeCount + 1) + " times,but not success";
            return Enum_DataModelCheckResult.Failed;
        }

        /// <summary>
        /// Asks imageTransferClass for the image transfer status over the current link and returns
        /// false when there is no imageTransferClass. The status read back is shown only when the
        /// check fails.
        /// </summary>
        protected bool CheckImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                showInformation("Check Image Transfer Status ......");
                ImageTransferStatus currentstatus = ImageTransferStatus.NotInitiated;
                bool result = imageTransferClass.CheckImageTransferStatus(ref currentstatus, dlmsOper);
                if (result)
                {
                    string sMsg = "Check Image Transfer Status OK";
                    showInformation(sMsg, en_state.en_normal, 1);
                    return result;
                }
                else
                {
                    showInformation("Check Image Transfer Status Failed:" + currentstatus.ToString(), en_state.en_error, 0);
                    return result;
                }
            }
            return false;
        }

        /// <summary>
        /// Updates row iIndex+1 in the list view, then replaces the list entry with a new record
        /// holding the result and detail. The list's count stays the same for the caller's loop.
        /// </summary>
        private void RefreshResult(Struct_MarsPhoneNumberTransferInfo stru,Enum_DataModelCheckResult CheckResult,string CheckResultDetail,int iIndex)
        {
            Struct_MarsPhoneNumberTransferInfo stru2 = new Struct_MarsPhoneNumberTransferInfo();
            stru2.PhoneNumber = stru.PhoneNumber;
            stru2.TransferResult = CheckResult;
            stru2.ResultDetail = CheckResultDetail;
            RefreshListItem(stru2, iIndex + 1);

            lstPhoneNumber.Remove(stru);
            lstPhoneNumber.Insert(iIndex, stru2);
        }

        /// <summary>
        /// Probes the link by reading attribute 2 of the object at OBIS 0.0.96.1.0.255. Any
        /// non-null Result means the session is alive; a null reply, a null Result or no dlmsOper
        /// all give false.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                SingleRegisterData data = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"),"1",2);
                if (data != null)
                {
                    if (data.Result != null)
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Runs on the UI thread before the worker starts. It checks, in order, the log folder
        /// (only when Save Log is ticked), a non-empty imported list and a non-blank firmware path,
        /// and stops with a message at the first failure.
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

            if (String.IsNullOrEmpty(tb_path.Text.Trim()))
            {
                showInformation("Please select firmware file path.", en_state.en_error, 0);
                btnPathProfile.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Full transfer for one number. A result of 0 means the image went through: the form then
        /// waits WaitTime_Activate seconds, redials and checks the transfer status, and that check
        /// decides Success or Failed. Any other result is turned into text and, while tries remain,
        /// goes back to TransferByPhoneNumber. A stop during the wait gives UnCheck with "Stoped".
        /// </summary>
        protected Enum_DataModelCheckResult Transfer(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            if (imageTransferClass != null)
            {
                // The same imageTransferClass serves every number, and its callbacks are assigned
                // again on each call.
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                // -2 is also what the "later" helpers return when imageTransferClass is null.
                int result = -2;
                if (bImageActivate)
                {
                    result = imageTransferClass.UpdateImage(filepath, ImageIdentifier, dlmsOper, true, true);
                }
                else
                {
                    result = UpdateImageLater();
                }

                if (result == 0)
                {
                    string sMsg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        sMsg+= ", meter will disconnect for upgrading.";
                    }
                    showInformation(sMsg, en_state.en_normal, 1);
                    WaitAutoConnect(WaitTime_Activate, "Activating...");

                    if (bStop)
                    {
                        ResultDetail = "Stoped";
                        return Enum_DataModelCheckResult.UnCheck;
                    }

                    if (ConnectMeter_Activate(stru.PhoneNumber) == ConnectResult.ConnectOk)
                    {
                        if (CheckImageTransferStatus())
                        {
                            ResultDetail = "Transfer Success.";
                            return Enum_DataModelCheckResult.Success;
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
                    string sErrMsg = Global.GetUpdateErrInfo(result);
                    showInformation("Image transfer" + Const.S_Fail + ":" + sErrMsg, en_state.en_error, 0);
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return TransferByPhoneNumber(stru,ref ResultDetail);
                    }
                    else
                    {
                        ResultDetail = "Transfer " + (ResumeCount + 1) + " times,but not success";
                        return Enum_DataModelCheckResult.Failed;
                    }
                }
            }
            ResultDetail = "imageTransferClass = null";
            return Enum_DataModelCheckResult.UnCheck;
        }

        /// <summary>
        /// Same flow as Transfer, but it continues an interrupted transfer through
        /// ResumeUpdateImage and does not start over. It is reached only on a retry whose status
        /// check passed.
        /// </summary>
        protected Enum_DataModelCheckResult ResumeTransfer(Struct_MarsPhoneNumberTransferInfo stru, ref string ResultDetail)
        {
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                int result = -2;
                if (bImageActivate)
                {
                    result = imageTransferClass.ResumeUpdateImage(filepath, ImageIdentifier, dlmsOper, true);
                }
                else
                {
                    result = ResumeUpdateImageLater();  
                }

                if (result == 0)
                {
                    string sMsg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        sMsg += ", meter will disconnect for upgrading.";
                    }
                    showInformation(sMsg, en_state.en_normal, 1);
                    WaitAutoConnect(WaitTime_Activate, "Activating...");

                    if (bStop)
                    {
                        ResultDetail = "Stoped";
                        return Enum_DataModelCheckResult.UnCheck;
                    }

                    if (ConnectMeter_Activate(stru.PhoneNumber) == ConnectResult.ConnectOk)
                    {
                        if (CheckImageTransferStatus())
                        {
                            ResultDetail = "Transfer Success.";
                            return Enum_DataModelCheckResult.Success;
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
                    string sErrMsg = Global.GetUpdateErrInfo(result);
                    showInformation("Resume transfer " + Const.S_Fail + ":" + sErrMsg, en_state.en_error, 0);
                    if (ResumeCount < ResumeMaxCount)
                    {
                        return TransferByPhoneNumber(stru, ref ResultDetail);
                    }
                    else
                    {
                        ResultDetail = "Transfer " + (ResumeCount + 1) + " times,but not success";
                        return Enum_DataModelCheckResult.Failed;
                    }
                }
            }
            ResultDetail = "imageTransferClass = null";
            return Enum_DataModelCheckResult.UnCheck;
        }

        /// <summary>
        /// Resume without activating now. As in UpdateImageLater, the picked date and time go as the
        /// activation time when "later" is ticked, and CustomDateTime.Zero otherwise.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                CustomDateTime dlmsDt = CustomDateTime.Zero;
                if (ck_ActivateImageLater.Checked)
                {
                    DateTime dt = this.fdp_date_new.SelectedDateTime;
                    dlmsDt = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(),
                                    Global.GetDayOfWeekByDlms(dt.DayOfWeek).ToString("X2"),
                                    dtp_time.Value.Hour.ToString(), dtp_time.Value.Minute.ToString(), dtp_time.Value.Second.ToString());
                }
                return imageTransferClass.ResumeUpdateImage(filepath, ImageIdentifier, dlmsDt
                                            , dlmsOper, true);
            }
            // Same -2 as UpdateImageLater returns without imageTransferClass.
            return -2;
        }

        /// <summary>
        /// The full path goes to tb_path and, through GetParameters, to filepath; only the file
        /// name, such as "fw.bin", becomes ImageIdentifier.
        /// </summary>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog op = new OpenFileDialog();
            if (op.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = op.FileName;
                ImageIdentifier = op.SafeFileName;
            }
        }

        /// <summary>
        /// Sets the Show log check from bShowLog, which MonitorLog may have changed, and fills the
        /// log folder box with the default.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            txLogPath.Text = strLogPath;
        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushes the counter past the limit so that running waits, dial loops and the transfer
            // recursion all end on the worker thread soon after closing; Stop keeps the batch from
            // going on to the next number, which starts its count afresh.
            ResumeCount = ResumeMaxCount + 10;
            bStop = true;
        }

        /// <summary>
        /// Controls are disabled before validation, so a double click cannot start two runs. Every
        /// path that does not start the worker re-enables them; a started run re-enables them at
        /// the end of BatchTransfer.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                //Check the log file if enabled log 2016/05/05
                if (CheckValid())
                {
                    GetParameters();
                    txtMemo.Clear();
                    // bStop is cleared here because Stop or a finished stopped run leaves it set.
                    ResumeCount = -1;

                    bStop = false;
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
        /// Only raises the flag; the worker stops at its next check, which can come after the
        /// current dial or image call ends.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log folder box can be edited only while Save Log is ticked.
            txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        private void ck_ActivateImage_CheckedChanged(object sender, EventArgs e)
        {
            // "Activate now" and "Activate later" exclude each other: ticking one disables the
            // other.
            ck_ActivateImageLater.Enabled = !ck_ActivateImage.Checked;
        }

        private void ck_ActivateImageLater_CheckedChanged(object sender, EventArgs e)
        {
            ck_ActivateImage.Enabled = !ck_ActivateImageLater.Checked;
            // The date and time box is shown only while "later" is ticked.
            gb_LaterDateTime.Visible = ck_ActivateImageLater.Checked;
        }

        /// <summary>
        /// Transfers without activating now. If "later" is ticked, the activation time is the date
        /// from fdp_date_new plus the time of day from dtp_time, with the DLMS weekday written as
        /// two hex digits; otherwise CustomDateTime.Zero is passed. Returns the UpdateImage code,
        /// or -2 without imageTransferClass.
        /// </summary>
        protected int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                if (ck_ActivateImageLater.Checked)
                {
                    DateTime dt = this.fdp_date_new.SelectedDateTime;
                    CustomDateTime dlmsDt = new CustomDateTime(dt.Year.ToString(), dt.Month.ToString(), dt.Day.ToString(),
                                    Global.GetDayOfWeekByDlms(dt.DayOfWeek).ToString("X2"),
                                    dtp_time.Value.Hour.ToString(), dtp_time.Value.Minute.ToString(), dtp_time.Value.Second.ToString());

                    return imageTransferClass.UpdateImage(filepath, ImageIdentifier, dlmsDt, dlmsOper, true, true);
                }
                else
                {
                    return imageTransferClass.UpdateImage(filepath, ImageIdentifier, CustomDateTime.Zero
                                            , dlmsOper, true, true);
                }
            }
            return -2;
        }

        #region IMPORT AND EXPORT
        /// <summary>
        /// Replaces both the list and the list view with the file's contents, numbering rows from 1
        /// in file order.
        /// </summary>
        private void btnPhoneNumberImport_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog op = new OpenFileDialog();
                op.Filter = "Txt files (*.txt)|*.txt";
                if (op.ShowDialog() == DialogResult.OK)
                {
                    lvItems.Items.Clear();

                    lstPhoneNumber = new List<Struct_MarsPhoneNumberTransferInfo>();
                    LoadPhoneNumberFromFile(op.FileName);

                    foreach (var stru in lstPhoneNumber)
                    {
                        FillListView_Init(stru);
                    }
                }
            }
            catch (Exception ex)
            {
                showInformation("Load Data Model Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Reads a text file of comma-separated numbers, one or more per line, with spaces removed:
        /// "12 34,5678," gives "1234" and "5678". Reading stops at the end of the file or at the
        /// first empty line. A missing file leaves an empty list, and a parse error shows its
        /// message while keeping the numbers already read.
        /// </summary>
        private void LoadPhoneNumberFromFile(string filePath)
        {
            lstPhoneNumber = new List<Struct_MarsPhoneNumberTransferInfo>();
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader sr = new StreamReader(filePath);
            try
            {
                while (true)
                {
                    try
                    {
                        string sDataModelItem = sr.ReadLine();
                        if (string.IsNullOrEmpty(sDataModelItem))
                        {
                            break;
                        }
                        string[] arrDataModelItems = sDataModelItem.Trim(new char[] { ',' }).Split(',');
                        if (arrDataModelItems.Length >= 0)
                        {
                            foreach (string item in arrDataModelItems)
                            {
                                string sPhoneNumber = item.Replace(" ", "").Replace(",", "");
                                if (!string.IsNullOrEmpty(sPhoneNumber))
                                {
                                    Struct_MarsPhoneNumberTransferInfo struDataModel = new Struct_MarsPhoneNumberTransferInfo();
                                    struDataModel.PhoneNumber = sPhoneNumber;
                                    struDataModel.TransferResult = Enum_DataModelCheckResult.UnCheck;
                                    struDataModel.ResultDetail = "";
                                    lstPhoneNumber.Add(struDataModel);
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        showInformation(ex.Message, en_state.en_error, 2);
                        return;
                    }
                }
            }
            finally
            {
                // Closes the reader on every exit, including the early return from the inner
                // catch.
                sr.Close();
            }
        }

        /// <summary>
        /// The No. cell comes from the current row count, so rows must be added in list order for
        /// RefreshListItem's index match to hold. UseItemStyleForSubItems is off so the result
        /// cells can take their own colours later.
        /// </summary>
        private void FillListView_Init(Struct_MarsPhoneNumberTransferInfo stru)
        {
            ListViewItem li = new ListViewItem();
            li.UseItemStyleForSubItems = false;
            li.Tag = stru;
            li.Text = (lvItems.Items.Count + 1).ToString();

            li.SubItems.Add(stru.PhoneNumber);
            lvItems.Items.Add(li);
        }

        /// <summary>
        /// Finds the row whose No. equals iNo and whose tagged phone number matches. The first
        /// update adds the Result and Result Info cells, and later updates overwrite them. UnCheck
        /// shows as "Not Upgrade"; the cells turn salmon for Failed, green for Success and lemon
        /// chiffon otherwise.
        /// </summary>
        private void RefreshListItem(Struct_MarsPhoneNumberTransferInfo stru, int iNo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                {
                    RefreshListItem(stru, iNo);
                }));
                return;
            }

            foreach (ListViewItem li in lvItems.Items)
            {
                if (li.Text == iNo.ToString())
                {
                    if (((Struct_MarsPhoneNumberTransferInfo)li.Tag).PhoneNumber == stru.PhoneNumber)
                    {
                        li.Tag = stru;
                        if (li.SubItems.Count >= 4)
                        {
                            li.SubItems[2].Text = stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade"
                                : stru.TransferResult.ToString();
                            li.SubItems[3].Text = stru.ResultDetail.ToString();
                        }
                        else
                        {
                            li.SubItems.Add(stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade"
                                : stru.TransferResult.ToString());
                            li.SubItems.Add(stru.ResultDetail.ToString());
                        }

                        switch (stru.TransferResult)
                        {
                            case Enum_DataModelCheckResult.Failed:
                                li.SubItems[2].BackColor = Color.LightSalmon;
                                li.SubItems[3].BackColor = Color.LightSalmon;

                                break;
                            case Enum_DataModelCheckResult.Success:
                                li.SubItems[2].BackColor = Color.LightGreen;
                                li.SubItems[3].BackColor = Color.LightGreen;

                                break;
                            default:
                                li.SubItems[2].BackColor =Color.LemonChiffon;
                                li.SubItems[3].BackColor = Color.LemonChiffon;
                                break;
                        }

                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// Writes the list view, results included, through NPOIExportExcel into a sheet named
        /// "PhoneNumberTransferResult"; the suggested file name carries the current timestamp.
        /// </summary>
        private void btnPhoneNumberExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFileDlg = new SaveFileDialog();
                saveFileDlg.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                saveFileDlg.FileName = "PhoneNumberTransferResult-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (saveFileDlg.ShowDialog() == DialogResult.OK)
                {
                    NPOIExportExcel.WriteToExcel(lvItems, saveFileDlg.FileName, "PhoneNumberTransferResult");

                    showInformation("Export Success.Path:" + saveFileDlg.FileName, en_state.en_normal, 1);
                }
            }
            catch (System.Exception ex)
            {
                showInformation("Export Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }
        #endregion
    }
}
