/*
 * Runs a batch firmware upgrade over DLMS image transfer for a list of meter addresses read from a
 * text file, and shows each meter's result in the list view. A background thread runs
 * BatchTransfer in phases. First it initiates the transfer on each meter, then it broadcasts the
 * image through one shared broadcast entry. It then reads each meter's transferred-block bitmap
 * and rebroadcasts the blocks that the combined bitmap still marks as missing. Last, it verifies
 * and activates each complete meter. lstNumber, bStop and IsresumeTransfer are shared between the
 * UI handlers and that thread. Every UI update from the thread goes through Invoke. An import must
 * come before Start, Resume or Read Version, because each of them re-reads the file saved in
 * strImportpath.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Melsazo.DLMS;
using BLL;
using System.Threading;
using Utils;
using DateFormt;

namespace SmartSet.Tools
{
    public partial class LoraOneBatchTransferForm : SmartSet.Common.Forms.BasicForm
    {
        #region variable

        /// <summary>
        /// Stop flag shared with the worker thread. The Stop button and FormClosing set it, and
        /// Start and Resume clear it before launching a run. The meter loops in BatchTransfer and
        /// bt_ReadSWversion_Click break when they see it set, but the broadcast steps do not check
        /// it.
        /// </summary>
        private bool bStop = false;
        protected bool bWriteLog = false;
        protected int ResumeCount = -1;
        /// <summary>
        /// GetParameters overwrites both of these from the text boxes. BatchTransfer does not use
        /// them and reads its round count straight from txResumeCount instead.
        /// </summary>
        protected int ResumeMaxCount = 3;
        protected int ResumeWaitTime = 30;
        protected bool bImageActivate = true;
        protected string filepath = string.Empty;
        private string ImageIdentifier = string.Empty;
        /// <summary>
        /// Default log folder is the application base directory plus logs\, and the load handler
        /// shows it in txLogPath. When logging is enabled, GetParameters replaces it with whatever
        /// txLogPath holds.
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\";
        /// <summary>
        /// Stays empty until GetParameters builds a file name. showInformation writes to a file
        /// only when bWriteLog is set and this is non-empty.
        /// </summary>
        private string logPath = string.Empty;

        /// <summary>
        /// Holds the configuration INI file. BatchTransfer reads IsConfirmService and
        /// DlmsFrameInterval from its ImageTransferUpgrade section each time it sets up a session.
        /// </summary>
        private BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);

        /// <summary>
        /// Path of the last imported address file. Start, Resume and Read Version all reload from
        /// it, which resets every result to UnCheck. It stays empty until an import, so those
        /// actions then see an empty list.
        /// </summary>
        private string strImportpath = "";

        /// <summary>
        /// The worker thread that runs BatchTransfer. StartTransfer creates a new one only when no
        /// earlier thread is still alive.
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// Set to true only by the Resume button. When true, BatchTransfer skips the per-meter
        /// initiate and the first full broadcast and goes straight to the status-read and
        /// rebroadcast rounds.
        /// </summary>
        private bool IsresumeTransfer;

        #endregion

        #region PrepaymentSetForm

        public LoraOneBatchTransferForm()
        {
            InitializeComponent();

            // These three handlers each marshal to the UI thread themselves, so they can be called
            // from any thread.
            SetDelegateRecState(RecvSubFormMessageState);
            SetDelegateProgress(RecvSubFormProgress);
            SetFirmwareUpdateProcessNotify(RecvUpdateProcess);
        }

        #endregion PrepaymentSetForm

        #region StatusButton

        private System.Windows.Forms.ToolStripDropDownButton sbtn_Log;
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Builds the Log drop-down on the status strip at run time, with Clear, Show log and
        /// Monitor entries. Its image comes from the resources of DcuUpgradeAndSetForm, so that
        /// form's resource file must contain an entry named sbtn_Log.Image.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(sbtn_Log);

            sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { clearToolStripMenuItem, showLogToolStripMenuItem, monitorToolStripMenuItem });
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";

            // showLogToolStripMenuItem
            showLogToolStripMenuItem.Checked = true;
            // Both toggle items start checked, matching the default true values of bShowLog and
            // bMonitor, so the menu and the flags agree from the start.
            showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // monitorToolStripMenuItem
            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);

            // clearToolStripMenuItem
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the menu check and copies it to bMonitor. ReceiveDataLog and SendDataLog read
            // that flag before writing traffic to rtb_Log.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private bool bMonitor = true;
        private bool bShowLog = true;
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check and copies it to bShowLog, then calls ShowLog so the log panel shows
            // or hides at once.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Only sets bShowLog. The log panel changes only at the next ShowLog call, which the load
        /// handler and the Show log menu make.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        public int RecvCount = 0;
        /// <summary>
        /// Counts calls only while Global.IsReadProfile is true. On the 41st call RecvCount reaches
        /// 41, which passes the test against 40, so the progress bar moves by 5 and the count goes
        /// back to 0.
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
        /// WaitRecvData event interface
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // From a worker thread this invokes on the status strip and returns, and
            // Application.DoEvents runs only on the direct UI-thread path.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Show status bar value.
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="state">display message color mode</param>
        public void ShowStatusMessage(string message, en_state state)
        {
            // Re-invokes itself on the UI thread, so any thread may call it. The switch sets only
            // the style of sl_text, and the message text is set after it.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

            // Errors show in bold red at 10 pt, warnings in bold blue at 10 pt, and every other
            // state in regular black at 9 pt.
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
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 9, FontStyle.Regular);
                    this.sl_text.ForeColor = Color.Black;
                    break;
            }
            this.sl_text.Text = message;
        }

        /// <summary>
        /// WaitRecvData event interface
        /// </summary>
        /// <param name="val"></param>
        public void RecvSubFormProgress(int val)
        {
            // Marshals to the status strip's thread and then hands the value to ProgressPos, which
            // handles the bar itself.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
                return;
            }

            ProgressPos(val);
        }

        /// <summary>
        /// Show progress bar.
        /// </summary>
        /// <param name="val"></param>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
                return;
            }

            // A value of 0 hides the bar and parks it at Maximum. Any other value shows the bar
            // and restarts it from Minimum if it sits at Maximum, then adds val. With the default
            // range of 0 to 100, a bar at 100 given 5 resets to 0 and ends at 5.
            if (this.sb_rgbar != null)
            {
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    this.sb_rgbar.Visible = true;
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
        /// Shows a percentage from the firmware update. Setting Value outside the bar's Minimum to
        /// Maximum range throws, so val is expected to lie within that range, 0 to 100 by default.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    RecvUpdateProcess(val);
                }));
                return;
            }

            // The bar hides when val reaches 100. The same value also goes to the status text as a
            // percentage.
            this.sb_rgbar.Visible = val < 100;
            this.sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        #region Caller_ReceiveData
        /// <summary>
        /// Logs outgoing frame text. From another thread it invokes SendDataLog directly on the UI
        /// thread.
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
            
            // This second check only runs once the code is already on the form's thread. It covers
            // the case where rtb_Log was created on a different thread from the form.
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
            // Received frames go into rtb_Log in green, and only while the form is visible and
            // Monitor is on. A failure while writing is logged through LoggingService and not
            // rethrown.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, Color.Green);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            // Same rules as ReceiveDataLog, but sent frames are written in red so the two
            // directions can be told apart.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, Color.Red);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }
        #endregion
        #endregion

        #region methods
        /// <summary>
        /// Exit current form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Locks or unlocks the inputs as a group around a run. Stop is always set to the opposite
        /// state, so it can only be clicked while a run holds the other controls disabled. This
        /// marshals to the UI thread, so the worker can call it at the end of BatchTransfer.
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

            this.btnPhoneNumberImport.Enabled = isEnable;
            this.btnPhoneNumberExport.Enabled = isEnable;
            this.gbImageTransferParameters.Enabled = isEnable;
            this.gbResumeParameters.Enabled = isEnable;
            this.btn_Start.Enabled = isEnable;
            this.bt_resume.Enabled = isEnable;
            this.btn_Stop.Enabled = !isEnable;
            this.btn_Exit.Enabled = isEnable;
        }

        /// <summary>
        /// Show log info
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="status"></param>
        /// <param name="iType">0-warning,1-sucess,2-normal</param>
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

            //check whether the log text can be continuously displayed
            int maxLogLines = 10000;
            int maxLogLinesDeleteCount = 100;
            // Keeps the memo from growing without bound. Once it has more than 10000 lines, the
            // oldest 100 are dropped, so a memo of 10001 lines keeps the last 9901.
            if (txtMemo.Lines.Length > maxLogLines)
            {
                string[] s1 = txtMemo.Lines;
                string[] s2 = new string[s1.Length - maxLogLinesDeleteCount];
                System.Array.Copy(s1, maxLogLinesDeleteCount, s2, 0, s2.Length);
                txtMemo.Lines = s2;
            }

            // Text colour follows the state: green for normal, dark orange for warning, dark red
            // for error, and black otherwise. The background follows iType: light yellow for 0,
            // azure for 1, and light grey for anything else.
            txtMemo.SelectionColor = (status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black)));
            txtMemo.SelectionBackColor = (iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray));
            // Each memo entry gets a millisecond timestamp prefix and its own line.
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();
            // Every message is also copied to the status bar through ShowStatusText.
            ShowStatusText(msg, status);

            // The file copy has no timestamp, and it is written only after GetParameters has
            // enabled logging and built logPath.
            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }
        }

        /// <summary>
        /// Output result.
        /// </summary>
        /// <param name="state"></param>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            // Turns a firmware update state into text with Global.GetActivateStatusDescription and
            // shows it on the status bar. BatchTransfer attaches this to each image transfer
            // object it sets up.
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Copies the UI settings into fields before a run. CheckValid makes the same log-path
        /// check first, so the false return is not reached from the Start and Resume handlers.
        /// </summary>
        private bool GetParameters()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }

            // These two values are stored here, but BatchTransfer reads ck_ActivateImage and
            // tb_path directly when it needs them.
            this.bImageActivate = this.ck_ActivateImage.Checked;
            this.filepath = this.tb_path.Text;

            // Convert.ToInt32 throws on non-numeric text. In the click handlers that exception is
            // caught and shown, and the controls are enabled again.
            this.ResumeMaxCount = Convert.ToInt32(this.txResumeCount.Text);
            this.ResumeWaitTime = Convert.ToInt32(this.txResumeWaitTime.Text);

            this.bWriteLog = ckWriteLog.Checked;
            if (this.bWriteLog)
            {
                this.strLogPath = this.txLogPath.Text;
                // The log file name is built by plain concatenation, so the folder text needs a
                // trailing backslash. For example, D:\out\ gives D:\out\TransferLog-<14-digit
                // timestamp>.log, while D:\out gives a file named outTransferLog-... in D:\.
                this.logPath = this.strLogPath + "TransferLog-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
                showInformation("Log Path:" + this.logPath, en_state.en_normal, 2);
            }

            return true;
        }

        /// <summary>
        /// Starts BatchTransfer on a new thread through Global.RunWhileOpen. If an earlier thread
        /// is still alive, the click starts nothing, and the controls stay as the running transfer
        /// set them.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                // A new thread is made only when none exists or the previous one has ended,
                // whether it stopped, was aborted, or is otherwise no longer alive.
                if (this.thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(() => Global.RunWhileOpen(this, BatchTransfer));
                    // As a background thread, it does not keep the process running after the form
                    // and application close.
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
        /// Opens a session for one entry, either a meter or the broadcast entry. It loads the MAC
        /// address and the meter keys for the entry's device number into its DLMS object. It marks
        /// the association as pre-established, sets SapId to 1, and then connects.
        /// </summary>
        public Melsazo.DLMS.ConnectResult connect(Struct_CuskTransferInfo info)
        {
            Global.PopulateMacAddrToBLLLayer(info.loraOneTransferClass.dlmsOper, EN_DeviceType.dt_Meter);
            Global.MainForm_PopulateMeterKeys(info.loraOneTransferClass.deviceClass.DeviceNo, info.loraOneTransferClass.dlmsOper, true);
            //connect 
            info.loraOneTransferClass.dlmsOper.GetClassDLMS.bPreEstablished = true;
            info.loraOneTransferClass.dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)info.loraOneTransferClass.deviceClass);
            info.loraOneTransferClass.deviceClass.SapId = 1;
            info.loraOneTransferClass.deviceClass.connect(info.loraOneTransferClass.dlmsOper);

            // The caller compares this against ConnectResult.ConnectOk. Every path that calls
            // connect then runs Global.Disconnect on the same DLMS object.
            return info.loraOneTransferClass.deviceClass.connected;
        }

        //在传单播帧之前，先把自己这部分设备绑定对，再开始传输
        Struct_CuskTransferInfo Broadcast;

        /// <summary>
        /// Runs on the worker thread in up to three phases. If this is not a resume, the first
        /// phase initiates the transfer on each meter and broadcasts the whole image once. Next
        /// come up to txResumeCount rounds that read each meter's block bitmap and rebroadcast the
        /// missing blocks. Last come three passes that verify and activate each meter whose bitmap
        /// is complete. TransferResult carries the state from one phase to the next, and UnCheck
        /// marks meters that are still in play.
        /// </summary>
        public void BatchTransfer()
        {
            Broadcast = new Struct_CuskTransferInfo();
            // The broadcast entry is rebuilt on every run with a fixed address, and the IP and
            // port are read from the text boxes when the run starts.
            Broadcast.Addr = "4294967295";
            Broadcast.loraOneTransferClass = new LoraOneTransferClass(Broadcast.Addr, tb_IP.Text, tb_port.Text);

            Global.commType = EN_CommType.ct_GPRS;
            //默认每块数据大小为128一帧
            uint ActualImageBlockSize = 0x0080;
            //升级
            //第一轮开启
            if (!IsresumeTransfer)
            {
                // Initiate phase. Each round revisits every meter that is not yet Success. The
                // round count is re-read from txResumeCount on each loop test.
                for (int i1 = 0; i1 < Convert.ToInt32(this.txResumeCount.Text); i1++)
                {
                    for (int i2 = 0; i2 < lstNumber.Count; i2++)
                    {
                        // The cached bitmap is cleared for every meter at the start of each round,
                        // including meters that already succeeded. This forces the status phase to
                        // read it fresh.
                        lstNumber[i2].ImageTransferredBlocksStatus = "";
                        // Meters that initiated in an earlier round are skipped, so further rounds
                        // only retry the failures.
                        if (lstNumber[i2].TransferResult == Enum_DataModelCheckResult.Success)
                        {
                            continue;
                        }
                        // Each meter gets up to three attempts per round. Success breaks out
                        // early, and each attempt ends with a disconnect in the finally block.
                        for (int i4 = 0; i4 < 3; i4++)
                        {
                            // This break leaves only the attempt loop. The outer loops keep going,
                            // but every later attempt breaks at once, and the broadcast after this
                            // phase still runs.
                            if (bStop)
                            {
                                break;
                            }
                            try
                            {
                                // The OBIS code is copied onto both image transfer objects, the
                                // one from the BLL layer and the one from the DLMS library, so
                                // they address the same object on the meter.
                                if (connect(lstNumber[i2]) == ConnectResult.ConnectOk)
                                {
                                    ((BLL.ClassBase)lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer).OBISCode = lstNumber[i2].loraOneTransferClass.imageTransferClass.oBis;
                                    lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = this.onFirmwareUpdateStateNotify;

                                    // Per-meter sessions fall back to a frame interval of 10000
                                    // when the INI file has no value. The values are written to
                                    // both the DLMS object and imageTransferClass so the two stay
                                    // the same.
                                    lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                                    lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 10000);
                                    lstNumber[i2].loraOneTransferClass.imageTransferClass.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                                    lstNumber[i2].loraOneTransferClass.imageTransferClass.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 10000);

                                    ((Melsazo.DLMS.ClassBase)lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).OBISCode = lstNumber[i2].loraOneTransferClass.imageTransferClass.oBis;
                                    ((Melsazo.DLMS.ClassBase)lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).AttributeID = 0x05;
                                    // The attribute ID is set to 5 and ImageTransferEnabled to
                                    // true before the set request. If the request fails, the meter
                                    // is marked Failed with the round index as its retry number.
                                    lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferEnabled = true;
                                    if (!((Melsazo.DLMS.ClassBase)lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).SetRequest())
                                    {
                                        lstNumber[i2].TransferResult = Enum_DataModelCheckResult.Failed;
                                        lstNumber[i2].ResultDetail = "Init Read Fail ,retrycount:" + i1.ToString();
                                        showInformation("Image Transfer Initiate Failed(" + lstNumber[i2].Addr + "): retry:" + i1.ToString(), en_state.en_error);
                                        // This continue jumps to the next attempt, and the finally
                                        // block still disconnects before that attempt starts.
                                        continue;
                                    }
                                    //第一次都传 一个帧
                                    lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageBlockSize = 0x0080;
                                    string identifier = tb_identifer.Text;
                                    int Status = -2;
                                    // A return of 0 means success. Any other code is turned into
                                    // text by Global.GetUpdateErrInfo.
                                    Status = lstNumber[i2].loraOneTransferClass.imageTransferClass.UpdateImage_Cetus_1HighSecurity(tb_path.Text, identifier, lstNumber[i2].loraOneTransferClass.dlmsOper);
                                    if (Status == 0)
                                    {
                                        // The broadcast uses the block size read back from the
                                        // last meter to initiate. If no meter succeeds, or this is
                                        // a resume, it stays at 0x0080.
                                        ActualImageBlockSize = lstNumber[i2].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageBlockSize;
                                        lstNumber[i2].ResultDetail = "";
                                        lstNumber[i2].TransferResult = Enum_DataModelCheckResult.Success;
                                        string sMsg = "Image Transfer Initiate OK";
                                        showInformation(sMsg + ":" + lstNumber[i2].Addr);
                                        break;
                                    }
                                    else
                                    {
                                        // A failed initiate stays Failed with the error text, and
                                        // the next attempt, if any, runs without breaking out.
                                        string strInfo = Global.GetUpdateErrInfo(Status);
                                        lstNumber[i2].TransferResult = Enum_DataModelCheckResult.Failed;
                                        lstNumber[i2].ResultDetail = "Init Fail:" + strInfo + " retry:" + i1.ToString();
                                        showInformation("Image Transfer Initiate Failed(" + lstNumber[i2].Addr + "):" + strInfo + " retry:" + i1.ToString(), en_state.en_error);
                                    }
                                }
                                else
                                {
                                    // A failed connect marks the meter Failed. It gets no
                                    // ResultDetail message in the memo, only the detail text for
                                    // the list.
                                    lstNumber[i2].TransferResult = Enum_DataModelCheckResult.Failed;
                                    lstNumber[i2].ResultDetail = "Connect Fail(" + lstNumber[i2].Addr + ")";
                                }
                            }
                            catch (Exception ex)
                            {
                                showInformation("Init Exception:" + ex, en_state.en_warning);
                            }
                            finally
                            {
                                // The disconnect runs after every attempt, whether it succeeded,
                                // failed, or threw. A failure here is only logged.
                                try
                                {
                                    Global.Disconnect(lstNumber[i2].loraOneTransferClass.dlmsOper);
                                }
                                catch (Exception ex)
                                {
                                    showInformation("Disconnect Exception:" + ex, en_state.en_warning);
                                }
                            }
                        }
                    }
                }

                //广播
                for (int i = 0; i < lstNumber.Count; i++)
                {
                    // Initiated meters go back to UnCheck, so the status phase treats them as
                    // still in progress. Meters that stayed Failed in the initiate phase are left
                    // out of every later phase.
                    if (lstNumber[i].TransferResult == Enum_DataModelCheckResult.Success)
                    {
                        //如果转灰色了
                        lstNumber[i].TransferResult = Enum_DataModelCheckResult.UnCheck;
                    }
                }
                showInformation("Start broadcast upgrade");
                try
                {
                // First broadcast of the whole image. A failed connect skips the transfer but
                // still reaches the disconnect in finally.
                if (connect(Broadcast) == ConnectResult.ConnectOk)
                {
                    FileInfo fileInfo = new FileInfo(tb_path.Text);

                    ((BLL.ClassBase)Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer).OBISCode = Broadcast.loraOneTransferClass.imageTransferClass.oBis;

                    ((Melsazo.DLMS.ClassBase)Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).OBISCode = Broadcast.loraOneTransferClass.imageTransferClass.oBis;

                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = this.onFirmwareUpdateStateNotify;
                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = this.OnUpdateProcess;
                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                    // The broadcast session falls back to a frame interval of 13000 when the INI
                    // file has no value, unlike the 10000 used for a single meter.
                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 13000);

                    Broadcast.loraOneTransferClass.imageTransferClass.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                    Broadcast.loraOneTransferClass.imageTransferClass.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 13000);

                    // Block size and image size must be set before ImageTransferProcess. The image
                    // size is the byte length of the file at tb_path, converted to UInt32.
                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.ImageBlockSize = ActualImageBlockSize;
                    Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.SetimageSize(Convert.ToUInt32(fileInfo.Length));
                    // This overload takes false, while the rebroadcast below passes the combined
                    // bitmap string. Only the result is reported here, and no meter state changes.
                    if (!Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferProcess(fileInfo, false))
                    {
                        showInformation("Broadcast upgrade Failed", en_state.en_error);
                    }
                    else
                    {
                        //刷新界面，检查状态
                        showInformation("Broadcast upgrade Success");
                    }
                }
                }
                catch (Exception ex)
                {
                    showInformation("Broadcast Exception:" + ex, en_state.en_warning);
                }
                finally
                {
                    try
                    {
                        Global.Disconnect(Broadcast.loraOneTransferClass.dlmsOper);
                    }
                    catch (Exception ex)
                    {
                        showInformation("Disconnect Exception:" + ex, en_state.en_warning);
                    }
                }
            }

            // Status-and-rebroadcast phase, which runs for both Start and Resume. An exception
            // that escapes anywhere below ends the run in the outer catch, which still re-enables
            // the controls.
            try
            {
                // Each round first reads the bitmap of every meter still in play, then
                // rebroadcasts only if some block is still missing.
                for (int i3 = 0; i3 < Convert.ToInt32(this.txResumeCount.Text); i3++)
                {
                    // The combined bitmap for this round starts empty. It then takes the first
                    // bitmap read and is ANDed with each one after it.
                    String TotalImageTransferredBlocksStatus = "";
                    for (int i1 = 0; i1 < lstNumber.Count; i1++)
                    {
                        if (bStop)
                        {
                            break;
                        }
                        // Only UnCheck meters are read. That covers meters that initiated, every
                        // meter on a resume, and meters whose read failed in an earlier round.
                        if (lstNumber[i1].TransferResult != Enum_DataModelCheckResult.UnCheck)
                        {
                            continue;
                        }
                        // A meter whose cached bitmap is non-empty and has no 0 already has every
                        // block. It is skipped and adds nothing to this round's combined bitmap.
                        if (!(string.IsNullOrEmpty(lstNumber[i1].ImageTransferredBlocksStatus) || lstNumber[i1].ImageTransferredBlocksStatus.Contains(@"0")))
                        {
                            continue;
                        }
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            try
                            {
                                //检查升级状态
                                if (connect(lstNumber[i1]) == ConnectResult.ConnectOk)
                                {
                                    ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).OBISCode = lstNumber[i1].loraOneTransferClass.imageTransferClass.oBis;
                                    ((BLL.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer).OBISCode = lstNumber[i1].loraOneTransferClass.imageTransferClass.oBis;

                                    ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).AttributeID = 0x03;
                                    // Attribute 3 is read with a get request. The result appears
                                    // on the DLMS object as ImageTransferredBlocksStatus.
                                    if (!((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).GetRequest())
                                    {
                                        // A failed read keeps the meter UnCheck and clears its
                                        // cached bitmap, so later rounds read it again.
                                        lstNumber[i1].TransferResult = Enum_DataModelCheckResult.UnCheck;
                                        lstNumber[i1].ResultDetail = "Read image_transferred_blocks_status Fail retry:" + i2.ToString();
                                        showInformation(lstNumber[i1].ResultDetail + ":" + lstNumber[i1].Addr + " retry:" + i2.ToString(), en_state.en_error);
                                        lstNumber[i1].ImageTransferredBlocksStatus = "";
                                        continue;
                                    }
                                    // Success here only means the bitmap was read. The meter is
                                    // set back to UnCheck after the loop, before the next round or
                                    // phase.
                                    lstNumber[i1].TransferResult = Enum_DataModelCheckResult.Success;
                                    lstNumber[i1].ResultDetail = "";
                                    showInformation("image_transferred_blocks_status(" + lstNumber[i1].Addr + "):" + lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus);
                                    // Merging uses Calcimage_transferred_blocks_status. A block
                                    // counts as received only if every meter read this round has
                                    // it.
                                    if (string.IsNullOrEmpty(TotalImageTransferredBlocksStatus))
                                    {
                                        TotalImageTransferredBlocksStatus = lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
                                    }
                                    else
                                    {
                                        TotalImageTransferredBlocksStatus = Calcimage_transferred_blocks_status(TotalImageTransferredBlocksStatus, lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus);
                                    }

                                    // The cached bitmap is replaced only by a non-empty read, so
                                    // an empty answer keeps the previous value.
                                    if (!String.IsNullOrEmpty(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus))
                                    {
                                        lstNumber[i1].ImageTransferredBlocksStatus = lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
                                    }
                                    break;
                                }
                                else
                                {
                                    // A failed connect keeps the meter in play and moves on to the
                                    // next attempt, up to three per round.
                                    lstNumber[i1].TransferResult = Enum_DataModelCheckResult.UnCheck;
                                    lstNumber[i1].ResultDetail = "Connect Fail(" + lstNumber[i1].Addr + ")";
                                    showInformation("Connect Fail(" + lstNumber[i1].Addr + ")", en_state.en_warning);
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                showInformation("Check status and retransfer Exception:" + ex, en_state.en_warning);
                            }
                            finally
                            {

                                try
                                {
                                    Global.Disconnect(lstNumber[i1].loraOneTransferClass.dlmsOper);
                                }
                                catch (Exception ex)
                                {
                                    showInformation("Disconnect Exception:" + ex, en_state.en_warning);
                                }
                            }
                        }
                    }

                    //广播
                    for (int i = 0; i < lstNumber.Count; i++)
                    {
                        // All meters read this round go back to UnCheck, so the next round and the
                        // verify phase consider them again.
                        if (lstNumber[i].TransferResult == Enum_DataModelCheckResult.Success)
                        {
                            //如果转灰色了
                            lstNumber[i].TransferResult = Enum_DataModelCheckResult.UnCheck;
                        }
                    }
                    showInformation("Round:" + i3 + "Total ImageTransferredBlocksStatus:" + TotalImageTransferredBlocksStatus);
                    // Rounds end once the combined bitmap has no 0. This includes the case where
                    // it is empty because no meter was read, for example after a stop or when
                    // every read failed.
                    if (!TotalImageTransferredBlocksStatus.Contains("0"))
                    {
                        //广播发送的时候如果所有状态都为1就停止广播
                        break;
                    }
                    //广播之前连接
                    if (connect(Broadcast) == ConnectResult.ConnectOk)
                    {

                        // The file is opened again each round for its current length. The
                        // broadcast setup below repeats the setup of the first broadcast.
                        FileInfo fileInfo = new FileInfo(tb_path.Text);                       
                        ((BLL.ClassBase)Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer).OBISCode = Broadcast.loraOneTransferClass.imageTransferClass.oBis;

                        ((Melsazo.DLMS.ClassBase)Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).OBISCode = Broadcast.loraOneTransferClass.imageTransferClass.oBis;

                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.OnFirmwareUpdateStateNotify = this.onFirmwareUpdateStateNotify;
                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.OnUpdateProcess = this.OnUpdateProcess;
                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 13000);

                        Broadcast.loraOneTransferClass.imageTransferClass.IsConfirmService = inifile.ReadBool("ImageTransferUpgrade", "IsConfirmService", false);
                        Broadcast.loraOneTransferClass.imageTransferClass.DlmsFrameInterval = inifile.ReadInteger("ImageTransferUpgrade", "DlmsFrameInterval", 13000);

                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.ImageBlockSize = ActualImageBlockSize;
                        Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.SetimageSize(Convert.ToUInt32(fileInfo.Length));

                        // This overload receives the combined bitmap, so the broadcast is driven
                        // by the blocks still marked 0. The result goes only to the status bar,
                        // not the memo.
                        if (!Broadcast.loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.ImageTransferProcess(fileInfo, TotalImageTransferredBlocksStatus))
                        {
                            ShowStatusText("Round:" + i3 + "Broadcast upgrade failed", en_state.en_error);
                        }
                        else
                        {
                            //刷新界面，检查状态
                            ShowStatusText("Round:" + i3 + "Broadcast upgrade finish retry:" + i3.ToString());
                        }
                    }
                    // This disconnect is outside any finally block. If something in the broadcast
                    // throws, the outer catch ends the whole run instead.
                    Global.Disconnect(Broadcast.loraOneTransferClass.dlmsOper);
                }

                // Verify-and-activate phase with three passes. Because a meter marked Success is
                // skipped, each meter is activated at most once across the passes.
                for (int i5 = 0; i5 < 3; i5++)
                {
                    for (int i1 = 0; i1 < lstNumber.Count; i1++)
                    {
                        if (bStop)
                        {
                            break;
                        }
                        // After the status phase, no meter is Success yet, so the first pass tries
                        // every meter.
                        if (lstNumber[i1].TransferResult == Enum_DataModelCheckResult.Success)
                        {
                            continue;
                        }
                        for (int i2 = 0; i2 < 3; i2++)
                        {
                            try
                            {
                                //检查升级状态
                                if (connect(lstNumber[i1]) == ConnectResult.ConnectOk)
                                {
                                    //获取状态变量image_transferred_blocks_status       

                                    if (string.IsNullOrEmpty(lstNumber[i1].ImageTransferredBlocksStatus) || lstNumber[i1].ImageTransferredBlocksStatus.Contains(@"0"))
                                    {
                                        ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).OBISCode = lstNumber[i1].loraOneTransferClass.imageTransferClass.oBis;
                                        ((BLL.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer).OBISCode = lstNumber[i1].loraOneTransferClass.imageTransferClass.oBis;

                                        ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).AttributeID = 0x03;
                                        // If the cached bitmap is missing or incomplete, it is
                                        // read again here. A failed read leaves the cached value
                                        // as it was.
                                        if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer).GetRequest())
                                        {
                                            lstNumber[i1].ImageTransferredBlocksStatus = lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
                                        }
                                    }

                                    // Activation is tried only for a complete bitmap, meaning one
                                    // that is non-empty and has no 0.
                                    if (!string.IsNullOrEmpty(lstNumber[i1].ImageTransferredBlocksStatus) && !lstNumber[i1].ImageTransferredBlocksStatus.Contains(@"0"))
                                    {
                                        //激活升级操作
                                        DateTime SelecteDate = this.fdp_date_new.SelectedDateTime;
                                        // The date comes from fdp_date_new and the time from
                                        // dtp_time. The weekday is converted by
                                        // Global.GetDayOfWeekByDlms and written as two hex digits.
                                        // This value is built on every activation, whether or not
                                        // the later-date option is checked.
                                        CustomDateTime SelectedDateTime = new CustomDateTime(SelecteDate.Year.ToString(), SelecteDate.Month.ToString(), SelecteDate.Day.ToString(), Global.GetDayOfWeekByDlms(SelecteDate.DayOfWeek).ToString("X2"), dtp_time.Value.Hour.ToString(), dtp_time.Value.Minute.ToString(), dtp_time.Value.Second.ToString());

                                        // ck_ActivateImage.Checked tells the call to activate now.
                                        // A return of 0 means verify and activate succeeded.
                                        int status = lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS.classImageTransfer.UpdateImage_Cetus_3HighSecurity(this.tb_path.Text, tb_identifer.Text, SelectedDateTime, ck_ActivateImage.Checked);
                                        if (status == 0)
                                        {
                                            lstNumber[i1].TransferResult = Enum_DataModelCheckResult.Success;
                                            lstNumber[i1].ResultDetail = "";
                                            showInformation("Verify Success:" + lstNumber[i1].Addr);

                                            // RefreshResult puts a new entry in the list at i1 and
                                            // updates that list-view row. The new entry has no
                                            // cached bitmap.
                                            RefreshResult(lstNumber[i1], lstNumber[i1].TransferResult, lstNumber[i1].ResultDetail, i1);
                                            break;
                                        }
                                        else
                                        {
                                            // On failure the meter is marked Failed, but the next
                                            // attempt, and the next pass, still try it again.
                                            lstNumber[i1].TransferResult = Enum_DataModelCheckResult.Failed;
                                            lstNumber[i1].ResultDetail = "Verify Fail(" + lstNumber[i1].Addr + "):" + status;
                                            showInformation(lstNumber[i1].ResultDetail, en_state.en_error);
                                            continue;
                                        }
                                    }
                                    else
                                    {
                                        // An incomplete bitmap fails the meter for this pass
                                        // without any more attempts. The detail shows the bitmap
                                        // last read by the DLMS object.
                                        lstNumber[i1].TransferResult = Enum_DataModelCheckResult.Failed;
                                        lstNumber[i1].ResultDetail = "Check Status Fail, image_transferred_blocks_status:" + lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassIamgeTransfer.ImageTransferredBlocksStatus;
                                        showInformation(lstNumber[i1].ResultDetail + ":" + lstNumber[i1].Addr, en_state.en_error);
                                        break;
                                    }
                                }
                                else
                                {
                                    // A failed connect marks the meter Failed and moves on to the
                                    // next attempt.
                                    lstNumber[i1].TransferResult = Enum_DataModelCheckResult.Failed;
                                    lstNumber[i1].ResultDetail = "Connect Fail(" + lstNumber[i1].Addr + "):" + lstNumber[i1].Addr;
                                    continue;
                                }
                            }
                            catch (Exception ex)
                            {
                                showInformation("Verify and active Exception:" + ex, en_state.en_warning);
                            }
                            finally
                            {
                                try
                                {
                                    Global.Disconnect(lstNumber[i1].loraOneTransferClass.dlmsOper);
                                }
                                catch (Exception ex)
                                {
                                    showInformation("Disconnect Exception:" + ex, en_state.en_warning);
                                }
                            }
                        }
                    }
                }

                // Each row is refreshed at the end with its final state. iIndex is 0-based, and
                // RefreshResult adds 1 to match the list-view numbering.
                for (int i1 = 0; i1 < lstNumber.Count; i1++)
                {
                    RefreshResult(lstNumber[i1], lstNumber[i1].TransferResult, lstNumber[i1].ResultDetail, i1);
                }

                showInformation("------ Finished ------");

                // The controls are re-enabled on this path, and also in the catch below if an
                // exception escapes.
                setComponentEnable(true);
            }
            catch (Exception e)
            {
                // Exceptions that escape the phases are logged to the memo and the exception log,
                // and the controls are re-enabled.
                showInformation("Exception:" + e, en_state.en_warning);
                Global.SaveExceptionLog("Exception - " + e.Message + "\r\n" + e.StackTrace);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Combines two block bitmaps character by character. The result has 1 only where both
        /// inputs have 1, so "1101" and "0111" give "0101". The length follows str1, so str2 must
        /// be at least as long, or Substring throws.
        /// </summary>
        public string Calcimage_transferred_blocks_status(string str1, string str2)
        {
            StringBuilder stringBuilder = new StringBuilder();
            for (int i = 0; i < str1.Length; i++)
            {
                if (str1.Substring(i, 1) == "0" || str2.Substring(i, 1) == "0")
                {
                    stringBuilder.Append('0');
                }
                else
                {
                    stringBuilder.Append('1');
                }
            }
            return stringBuilder.ToString();
        }

        /// <summary>
        /// Swaps in a new entry holding Addr, the result, the detail and the session.
        /// ImageTransferredBlocksStatus is not carried over. iIndex is
        /// 0-based, but the list view numbers from 1, hence iIndex + 1.
        /// </summary>
        private void RefreshResult(Struct_CuskTransferInfo stru, Enum_DataModelCheckResult CheckResult, string CheckResultDetail, int iIndex)
        {
            Struct_CuskTransferInfo item = new Struct_CuskTransferInfo();
            item.Addr = stru.Addr;
            item.TransferResult = CheckResult;
            item.ResultDetail = CheckResultDetail;
            item.loraOneTransferClass = stru.loraOneTransferClass;
            RefreshListItem(item, iIndex + 1);
            // Remove and Insert put the new entry where the old one was, so the list order keeps
            // matching the list-view numbers. This holds only if stru sat at iIndex.
            lstNumber.Remove(stru);
            lstNumber.Insert(iIndex, item);
        }
        #endregion

        /// <summary>
        /// Runs before Start and Resume. It checks, in order, the log folder when logging is on,
        /// that a list has been imported and is not empty, and that a firmware path is set.
        /// </summary>
        protected bool CheckValid()
        {
            if (ckWriteLog.Checked && !Directory.Exists(txLogPath.Text))
            {
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }
            // The list is null until the first import, and it is empty if the imported file had no
            // addresses.
            if (lstNumber == null || lstNumber.Count == 0)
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

        /// <summary>
        /// Shows a file picker and puts the chosen firmware path in tb_path. Cancelling leaves the
        /// path and ImageIdentifier unchanged.
        /// </summary>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFile = new OpenFileDialog();
            if (openFile.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = openFile.FileName;
                this.ImageIdentifier = openFile.SafeFileName;
            }            
        }

        /// <summary>
        /// Applies the starting log-panel visibility and shows the default log folder in txLogPath.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            ShowLog();
            this.txLogPath.Text = this.strLogPath;

        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushes ResumeCount past ResumeMaxCount and stops the run when the form is closing.
            ResumeCount = ResumeMaxCount + 10;
            // The worker is a background thread and is not joined here. Setting bStop makes its
            // meter loops break on their next check.
            bStop = true;
        }

        /// <summary>
        /// The controls are disabled before validation. Every exit path then either starts the
        /// worker, which re-enables them at the end, or re-enables them here.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                if (CheckValid())
                {
                    IsresumeTransfer = false;                 
                    // Reloading the file resets every meter to UnCheck with a new session. If the
                    // file has disappeared since the import, the list becomes empty and the run
                    // goes ahead with no meters.
                    InitImportInfo(strImportpath);                                 
                
                    // GetParameters must run before txtMemo.Clear, so the log-path line it writes
                    // is cleared along with the old memo.
                    GetParameters();
                    txtMemo.Clear();
                    ResumeCount = -1;
                    bStop = false;
                    // The stop flag is cleared only just before StartTransfer, so a stop from an
                    // earlier run does not end this one at once.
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
        /// This only sets the flag. The worker finishes its current step and skips the remaining
        /// meter attempts.
        /// </summary>
        private void btn_Stop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        /// <summary>
        /// txLogPath can be edited only while Save Log is checked.
        /// </summary>
        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            this.txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        /// <summary>
        /// Checking Activate image now disables Activate image later, so only one of the two can be
        /// chosen at a time.
        /// </summary>
        private void ck_ActivateImage_CheckedChanged(object sender, EventArgs e)
        {
            ck_ActivateImageLater.Enabled = !ck_ActivateImage.Checked;
        }

        /// <summary>
        /// Checking Activate image later disables Activate image now and shows the date and time
        /// pickers.
        /// </summary>
        private void ck_ActivateImageLater_CheckedChanged(object sender, EventArgs e)
        {
            ck_ActivateImage.Enabled = !ck_ActivateImageLater.Checked;
            gb_LaterDateTime.Visible = ck_ActivateImageLater.Checked;
        }

        /// <summary>
        /// Only .txt files are offered. The chosen path is saved so Start, Resume and Read Version
        /// reload the same file. A read error is shown in the memo.
        /// </summary>
        private void btnPhoneNumberImport_Click(object sender, EventArgs e)
        {
            try
            {               
                OpenFileDialog openFile = new OpenFileDialog();
                openFile.Filter = "Txt files (*.txt)|*.txt";
                if (openFile.ShowDialog() == DialogResult.OK)
                {
                    strImportpath = openFile.FileName;                 
                    InitImportInfo(strImportpath);                              
                }
            }
            catch (Exception ex)
            {
                showInformation("Load Data Model Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// 初始化 ImportList
        /// </summary>
        /// <param name="path">导入路径</param>
        private void InitImportInfo(string path)
        {
            // Rebuilds the list view and lstNumber from the file. Each entry gets a new
            // LoraOneTransferClass that uses the current IP and port text.
            lvItems.Items.Clear();
            lstNumber = new List<Struct_CuskTransferInfo>();
            LoadPhoneNumberFromFile(path);

            for (int i = 0; i < lstNumber.Count; i++)
            {
                // IP and port are captured here. Changing them after loading affects a meter only
                // when the file is reloaded, which Start and Resume both do.
                lstNumber[i].loraOneTransferClass = new LoraOneTransferClass(lstNumber[i].Addr, tb_IP.Text, tb_port.Text);
                FillListView_Init(lstNumber[i]);
            }
        }

        /// <summary>
        /// One entry per meter address, in file order, and its index matches the list-view number
        /// minus 1. The worker thread and the UI handlers both change it.
        /// </summary>
        List<Struct_CuskTransferInfo> lstNumber = null;

        /// <summary>
        /// Reads addresses into a new lstNumber. A missing file gives an empty list without any
        /// error.
        /// </summary>
        private void LoadPhoneNumberFromFile(string filePath)
        {
            lstNumber = new List<Struct_CuskTransferInfo>();
            if (!File.Exists(filePath))
            {
                return;
            }

            StreamReader reader = new StreamReader(filePath);
            try
            {
                string line;
                string[] items;
                while (true)
                {
                    try
                    {
                        line = reader.ReadLine();
                        // Reading stops at the first empty line as well as at the end of the file,
                        // so addresses after a blank line are ignored.
                        if (string.IsNullOrEmpty(line))
                        {
                            return;
                        }
                        else
                        {
                            // Commas at the ends of the line are trimmed off, the line is split on
                            // commas, and spaces are removed from each piece. For example, " 123,
                            // 456 ,," gives the two addresses 123 and 456. Empty pieces are
                            // dropped, and duplicates are kept.
                            items = line.Trim(',').Split(',');
                            if (items.Length >= 0)
                            {
                                foreach (string item in items)
                                {
                                    string str = item.Replace(@" ", "").Replace(@",", "");
                                    if (!string.IsNullOrEmpty(str))
                                    {
                                        Struct_CuskTransferInfo stru = new Struct_CuskTransferInfo();
                                        stru.Addr = str;
                                        stru.TransferResult = Enum_DataModelCheckResult.UnCheck;
                                        stru.ResultDetail = "";
                                        lstNumber.Add(stru);
                                    }
                                }
                            }
                        }

                    }
                    catch (Exception ex)
                    {
                        // A read error ends the load and keeps the addresses read so far. The
                        // error is shown in the memo.
                        showInformation(ex.Message, en_state.en_error);
                        return;
                    }
                }
            }
            finally
            {
                // The reader is closed in finally, so every return path inside the loop closes it.
                reader.Close();
            }
        }

        private void FillListView_Init(Struct_CuskTransferInfo stru)
        {
            ListViewItem lviCons = new ListViewItem();

            // Turning off the shared item style lets RefreshListItem colour the Result and Result
            // Info cells on their own.
            lviCons.UseItemStyleForSubItems = false;
            lviCons.Tag = stru;
            // Rows are numbered from 1 in the order they are added. RefreshListItem relies on this
            // number to find a row.
            lviCons.Text = (lvItems.Items.Count + 1).ToString();

            lviCons.SubItems.Add(stru.Addr);

            lvItems.Items.Add(lviCons);
        }

        /// <summary>
        /// Finds the row whose number is iNo and whose tagged entry has the same address. It writes
        /// the result and detail into columns 2 and 3 and colours both cells.
        /// </summary>
        private void RefreshListItem(Struct_CuskTransferInfo stru, int iNo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    RefreshListItem(stru, iNo);
                }));
                return;
            }
            foreach (ListViewItem lvi in lvItems.Items)
            {
                if (lvi.Text == iNo.ToString() && ((Struct_CuskTransferInfo)lvi.Tag).Addr == stru.Addr)
                {
                    lvi.Tag = stru;
                    // A new row has only the number and the address, so its first refresh adds the
                    // two result cells and later refreshes overwrite them.
                    if (lvi.SubItems.Count >= 4)
                    {
                        lvi.SubItems[2].Text = stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade" : stru.TransferResult.ToString();
                        lvi.SubItems[3].Text = stru.ResultDetail.ToString();
                    }
                    else
                    {
                        lvi.SubItems.Add(stru.TransferResult == Enum_DataModelCheckResult.UnCheck ? "Not Upgrade" : stru.TransferResult.ToString());
                        lvi.SubItems.Add(stru.ResultDetail.ToString());
                    }

                    // Failed cells turn light salmon, Success cells light green, and UnCheck cells
                    // lemon chiffon, where the text reads Not Upgrade.
                    switch (stru.TransferResult)
                    {
                        case Enum_DataModelCheckResult.Failed:
                            lvi.SubItems[2].BackColor = Color.LightSalmon;
                            lvi.SubItems[3].BackColor = Color.LightSalmon;
                            break;
                        case Enum_DataModelCheckResult.Success:
                            lvi.SubItems[2].BackColor = Color.LightGreen;
                            lvi.SubItems[3].BackColor = Color.LightGreen;
                            break;
                        default:
                            lvi.SubItems[2].BackColor = Color.LemonChiffon;
                            lvi.SubItems[3].BackColor = Color.LemonChiffon;
                            break;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Writes the list view as shown to an Excel file through NPOIExportExcel. The suggested
        /// name carries a timestamp, and .xls and .xlsx are offered.
        /// </summary>
        private void btnPhoneNumberExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog saveFile = new SaveFileDialog();
                saveFile.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                saveFile.FileName = "TransferResult-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                if (saveFile.ShowDialog() == DialogResult.OK)
                {
                    SmartSet.Common.NPOIExportExcel.WriteToExcel(lvItems, saveFile.FileName, "TransferResult");
                    showInformation("Export Success.Path:" + saveFile.FileName, en_state.en_normal, 1);
                }
            }
            catch (Exception ex)
            {
                showInformation("Export Error:" + ex.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Runs on the UI thread without a worker. It first reloads the address file, which resets
        /// every result, and then reads version values from each meter in turn.
        /// </summary>
        private void bt_ReadSWversion_Click(object sender, EventArgs e)
        {
            InitImportInfo(strImportpath);                 
            Global.commType = EN_CommType.ct_GPRS;
            for (int i1 = 0; i1 < lstNumber.Count; i1++)
            {
                if (bStop)
                {
                    break;
                }
                ConnectResult connectResult = 0;
                try
                {
                connectResult = connect(lstNumber[i1]);
                
                    // The SP setting reads two values. The first goes into ResultDetail and the
                    // second into ImageTransferredBlocksStatus, both used here only as text
                    // holders for the version display.
                    if (rb_SP.Checked)
                    {
                        if (connectResult == ConnectResult.ConnectOk)
                        {
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = "0002000201FF";
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                            if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).GetRequest())
                            {
                                // A read that fails leaves the field as it was, which is empty
                                // right after the reload.
                                lstNumber[i1].ResultDetail = Global.OctetStringToString(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }

                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = "0001000201FF";
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                            if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).GetRequest())
                            {
                                lstNumber[i1].ImageTransferredBlocksStatus = Global.OctetStringToString(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }
                        }
                        Global.Disconnect(lstNumber[i1].loraOneTransferClass.dlmsOper);
                        // The row detail becomes ModVer then MeterVer, built from the two holder
                        // fields. RefreshResult replaces the entry with one that has no cached
                        // bitmap.
                        RefreshResult(lstNumber[i1], lstNumber[i1].TransferResult, "ModVer:" + lstNumber[i1].ResultDetail + ";   MeterVer:" + lstNumber[i1].ImageTransferredBlocksStatus, i1);

                    }
                    else
                    {
                        // The CT setting reads one module value and two meter values. The two
                        // meter values are joined with APP1 and APP2 prefixes.
                        if (connectResult == ConnectResult.ConnectOk)
                        {
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = "0002000201FF";
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                            if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).GetRequest())
                            {
                                lstNumber[i1].ResultDetail = Global.OctetStringToString(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }

                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = "0100000200FF";
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                            if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).GetRequest())
                            {
                                lstNumber[i1].ImageTransferredBlocksStatus = "APP1:" + Global.OctetStringToString(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }

                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = "0101000200FF";
                            ((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                            if (((Melsazo.DLMS.ClassBase)lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData).GetRequest())
                            {
                                lstNumber[i1].ImageTransferredBlocksStatus += "  APP2:" + Global.OctetStringToString(lstNumber[i1].loraOneTransferClass.dlmsOper.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }
                        }
                        Global.Disconnect(lstNumber[i1].loraOneTransferClass.dlmsOper);
                        RefreshResult(lstNumber[i1], lstNumber[i1].TransferResult, "ModVer:" + lstNumber[i1].ResultDetail + ";   MeterVer:" + lstNumber[i1].ImageTransferredBlocksStatus, i1);
                    }
                }
                catch (Exception ex)
                {
                    // An exception skips this meter's row update, and the disconnect is tried
                    // again here.
                    showInformation("Read version Exception:" + ex, en_state.en_warning);
                    try
                    {
                        Global.Disconnect(lstNumber[i1].loraOneTransferClass.dlmsOper);
                    }
                    catch (Exception ex2)
                    {
                        showInformation("Disconnect Exception:" + ex2, en_state.en_warning);
                    }
                }

            }
        }

        /// <summary>
        /// Same steps as Start, except that IsresumeTransfer is set to true. BatchTransfer then
        /// skips the initiate and the first broadcast and begins by reading each meter's block
        /// bitmap.
        /// </summary>
        private void bt_resume_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                if (CheckValid())
                {
                    IsresumeTransfer = true;
                    InitImportInfo(strImportpath);
                    GetParameters();
                    txtMemo.Clear();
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
    }
}
