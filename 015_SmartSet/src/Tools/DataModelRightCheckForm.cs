/*
 * Drives a Windows form that checks, item by item, whether a meter's access rights match a data
 * model loaded from an Excel sheet. Loading fills lstDataModelInfo and one list row per entry.
 * Start clears the memo, resets bStop and launches a background thread that connects once and then
 * runs DoCheckDataModelItem for each entry. Each check sends Get, Set or Action requests through
 * SendParseXmlClass, sometimes over a signing connection and then a plain one. The verdict is
 * written back to both the list row and lstDataModelInfo. Global protection settings are
 * snapshotted on Load, switched by ConnectMeter while checking, and restored on close.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Linq;
using Utils;
namespace SmartSet.Tools
{
    /// <summary>
    /// 数据模型权限检查工具
    /// </summary>
    public partial class DataModelRightCheckForm : SmartSet.Common.Forms.BasicForm
    {
        #region 参数；构造；
        /// <summary>
        /// Protocol session shared by every request in this form; it stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private DLMSOperator dlmsOper = default(DLMSOperator);
        /// <summary>
        /// Connection target: ConnectMeter reads its connected state and DeviceConnect and
        /// Disonnectmeter change it.
        /// </summary>
        private SmartSet.Forms.Configure.DeviceClass device = default(SmartSet.Forms.Configure.DeviceClass);
        /// <summary>
        /// Log menu built at run time by AddLogStatusButton rather than in InitializeComponent.
        /// </summary>
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// When false, SendDataLog and ReceiveDataLog skip writing frames to rtb_Log; it follows
        /// the Monitor menu check.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Visibility of the bottom log panel; ShowLog applies it, and the Show log menu item and
        /// Load both set it.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Call counter for RecvShowPrgress, reset to 0 each time it passes 40.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// Gates writing memo lines to the info log file in showInformation.
        /// </summary>
        protected bool bWriteLog = true;
        /// <summary>
        /// Folder for per-run text logs under the application base directory; Start appends a
        /// "Log-" file name to it.
        /// </summary>
        protected string LogPath_Info = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\DataModelRightCheck\\Log_Info\\";
        /// <summary>
        /// Folder for the request and response XML dumps that SaveXmlLog writes after each request.
        /// </summary>
        protected string LogPath_Xml = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs\\DataModelRightCheck\\Log_SendRecvXml\\";
        /// <summary>
        /// Folder searched by GetXmlFromConfig for SetRequest and ActionRequest templates.
        /// </summary>
        protected string Path_XmlConfig = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "Configure\\DataModelRightCheck\\";
        /// <summary>
        /// Empty until Start is pressed, so showInformation writes no log file for messages shown
        /// before the first run.
        /// </summary>
        protected string strLogPath_Info = string.Empty;
        
        /// <summary>
        /// Worker running StartDataModelCheck; StartThread replaces it only when it is null or no
        /// longer alive.
        /// </summary>
        private System.Threading.Thread thread;
        /// <summary>
        /// Rows to check, in list-view order: index i matches the row whose No. column shows i + 1.
        /// </summary>
        private List<Struct_DataModelInfo> lstDataModelInfo = new List<Struct_DataModelInfo>();
        /// <summary>
        /// Protection type saved on Load; ConnectMeter restores it to Global whenever it reconnects
        /// without signing.
        /// </summary>
        private GeneralProtection tmpGeneralProtectionType;
        private bool tmpIsGeneralSigning = false;
        /// <summary>
        /// Checked by the worker between items and inside ConnectMeter, so a check already in
        /// progress still finishes.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Set by Exit while the worker is alive; setComponentEnable closes the form once the
        /// worker re-enables the controls.
        /// </summary>
        private bool bCloseAfterStop = false;

        public DataModelRightCheckForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Wires the shared DLMS session and device, then routes status, progress and update
        /// notifications from the base form into this form's handlers.
        /// </summary>
        public DataModelRightCheckForm(DLMSOperator _dlmsOper, SmartSet.Forms.Configure.DeviceClass _device)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
            device = _device;
            this.SetDelegateRecState(new SmartSet.Common.Forms.DelegateRecvState(this.RecvSubFormMessageState));
            this.SetDelegateProgress(new SmartSet.Common.Forms.DelegateProgress(this.RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(this.RecvUpdateProcess));
            this.AddLogStatusButton();
        }

        /// <summary>
        /// Builds the Log drop-down in code and appends it after the designer-created status items.
        /// Clear empties rtb_Log, Show log toggles the panel, and Monitor toggles frame logging;
        /// both toggles start checked, matching bShowLog and bMonitor.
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
            this.sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            // Loads the button icon from this form's resources, the same source the designer uses
            // for the Help icon.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataModelRightCheckForm));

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
        /// The menu check mark is the source of truth; bMonitor copies it so the logging methods
        /// need not touch the menu from other threads.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the check mark, copies it to bShowLog and hides or shows pnl_Log at once.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            this.ShowLog();
        }
        private void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }

        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }

        #endregion

        #region 接收状态、进度

        /// <summary>
        /// Advances the status progress bar by 5 once every 41 calls while Global.IsReadProfile is
        /// set: RecvCount reaches 41, triggers the step and returns to 0.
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
        /// Status entry point for other threads: it marshals to the status bar's thread, and on the
        /// UI thread it also pumps messages so the text repaints during long work.
        /// </summary>
        public void RecvSubFormMessageState(String message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() =>
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Chooses the status style by severity: errors in 10pt bold red, warnings in 10pt bold
        /// blue, everything else in 9pt regular black.
        /// </summary>
        public void ShowStatusMessage(String message, en_state state)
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
                    {
                        sl_text.Font = new Font(new FontFamily("Arial"), 10F, (FontStyle.Bold));
                        sl_text.ForeColor = Color.Red;
                        break;
                    }
                case en_state.en_warning:
                    {
                        sl_text.Font = new Font(new FontFamily("Arial"), 10F, (FontStyle.Bold));
                        sl_text.ForeColor = Color.Blue;
                        break;
                    }
                default:
                    sl_text.Font = new Font(new FontFamily("Arial"), 9F);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// Progress entry point that hops to the status bar's thread before moving the bar.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(() =>
                {
                    ProgressPos(val);
                }));
                return;
            }

            ProgressPos(val);
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum; any other value shows it and adds
        /// val. Because a full bar is first reset to Minimum, the next run restarts from empty. For
        /// example, Minimum 0 and Maximum 100 after a 0 call: the next call with 5 resets to 0 and
        /// then shows 5.
        /// </summary>
        public void ProgressPos(int val)
        {
			if (this.InvokeRequired) {
				this.Invoke(new System.Windows.Forms.MethodInvoker(delegate() { ProgressPos(val); }));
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
        /// Takes a percentage: the bar stays visible below 100 and hides at 100, and the status
        /// text shows the value with a "%" suffix. Values outside the bar's range make the Value
        /// assignment throw.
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
        /// Logs an outgoing frame in red; off the UI thread it invokes SendDataLog directly.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                { SendDataLog(cmd); }));
                return;
            }
            SendDataLog(cmd);
        }

        /// <summary>
        /// Logs an incoming frame in green after hopping to the form's thread, and then to
        /// rtb_Log's thread if that one differs.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                { OnReceiveData(cmd); }));
                return;
            }
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new System.Windows.Forms.MethodInvoker(delegate()
                { ReceiveDataLog(cmd); }));
                return;
            }

            ReceiveDataLog(cmd);
        }

        /// <summary>
        /// Writes only while the form is visible and Monitor is checked; any failure goes to
        /// LoggingService, so a logging error never escapes to the caller.
        /// </summary>
        private void ReceiveDataLog(string cmd)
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

        private void SendDataLog(string cmd)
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
        #endregion

        #region Form事件
        /// <summary>
        /// The Stop click only raises bStop. While the worker is still alive the form stays open
        /// and closes later through setComponentEnable.
        /// </summary>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Exit raises the stop flag. While the worker is still finishing an item, the form
            // closes once the worker re-enables the controls.
            this.btn_Stop.PerformClick();
            if (this.thread != null && this.thread.IsAlive)
            {
                this.bCloseAfterStop = true;
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Switches the form between idle and running. The inputs, Load, Export and Start are
        /// enabled when isEnable is true, and Stop is enabled only while running. Re-enabling also
        /// completes a close deferred by Exit.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }

            this.txSheetName.Enabled = isEnable;
            this.btnLoadDataModel.Enabled = isEnable;
            this.btnExport.Enabled = isEnable;

            btn_Start.Enabled = isEnable;
            btn_Stop.Enabled = !isEnable;

            if (isEnable && this.bCloseAfterStop)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo, mirrors it to the status text and, after Start
        /// has set a log path, to the info log file. status picks the text color (green, dark
        /// orange, dark red, else black) and iType picks the background (0 light yellow, 1 azure,
        /// else light gray).
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            // Trimming begins once the memo passes 5000 lines: with 5001 lines, the oldest 100 are
            // dropped and 4901 remain.
            int iLineCount = 5000;    //要保留的行数
            int iDeleteLineCount = 100; //要删除的行数
            if (txtMemo.Lines.Length > iLineCount)    //如果当前行大于要保留的行数，则删除部分行
            {
                string[] lines = txtMemo.Lines;
                string[] newLines = new string[lines.Length - iDeleteLineCount];
                Array.Copy(lines, iDeleteLineCount, newLines, 0, newLines.Length);
                txtMemo.Lines = newLines;
            }

            string strLogMsg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg;
            // Colors are set on the empty selection at the caret, so they apply to the text
            // appended next.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green
                                : (status == en_state.en_warning ? Color.DarkOrange
                                : (status == en_state.en_error ? Color.DarkRed : Color.Black));
            txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow
                                : (iType == 1 ? Color.Azure : Color.LightGray);
            txtMemo.AppendText(strLogMsg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);

            if (bWriteLog && !string.IsNullOrEmpty(strLogPath_Info))
            {
                Global.SaveLog(strLogMsg, strLogPath_Info, false);
            }
        }

        /// <summary>
        /// Turns a firmware update state into text through Global and shows it in the status bar.
        /// </summary>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Tries a disconnect only when the device reports ConnectOk. On success the global
        /// connection state goes back to Unknown; a thrown error is shown in the memo and not
        /// rethrown.
        /// </summary>
        protected void Disonnectmeter(SmartSet.Forms.Configure.DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }
            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = ConnectResult.Unknown;
                    }
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Updates the row whose No. text equals iNo, checking OBIS, class, attribute or method ID,
        /// and type so that only the intended entry is changed. The row's Tag takes the new copy,
        /// and the result cells are colored green for Success, salmon for Failed and lemon for any
        /// other result.
        /// </summary>
        private void RefreshListItem(Struct_DataModelInfo stru, int iNo)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    RefreshListItem(stru, iNo);
                }));

                return;
            }

            foreach (ListViewItem item in lvItems.Items)
            {
                if (item.Text != iNo.ToString())
                    continue;
                Struct_DataModelInfo itemStru = (Struct_DataModelInfo)(item.Tag);
                if (itemStru.srcOBIS == stru.srcOBIS
                    && itemStru.ClassId == stru.ClassId
                    && itemStru.AttrMethID == stru.AttrMethID
                    && itemStru.AttrMethType == stru.AttrMethType)
                {
                    //当前的
                    item.Tag = stru;
                    // A freshly loaded row holds 8 cells (No. plus 7 columns). Cells of an earlier
                    // run are dropped first, so the three added here land at indexes 8, 9 and 10,
                    // the result columns.
                    while (item.SubItems.Count > 8)
                    {
                        item.SubItems.RemoveAt(8);
                    }
                    item.SubItems.Add(stru.CheckResult.ToString());
                    item.SubItems.Add(stru.CheckResultDetail.ToString());
                    item.SubItems.Add(stru.CheckDateTime.ToString("yyyy-MM-dd HH:mm:ss"));

                    switch (stru.CheckResult)
                    {
                        case Enum_DataModelCheckResult.Failed:
                            item.SubItems[8].BackColor = Color.LightSalmon;
                            item.SubItems[9].BackColor = Color.LightSalmon;
                            item.SubItems[10].BackColor = Color.LightSalmon;
                            break;
                        case Enum_DataModelCheckResult.Success:
                            item.SubItems[8].BackColor = Color.LightGreen;
                            item.SubItems[9].BackColor = Color.LightGreen;
                            item.SubItems[10].BackColor = Color.LightGreen;
                            break;
                        default:
                            item.SubItems[8].BackColor = Color.LemonChiffon;
                            item.SubItems[9].BackColor = Color.LemonChiffon;
                            item.SubItems[10].BackColor = Color.LemonChiffon;
                            break;
                    }

                    break;
                }
            }

        }

        /// <summary>
        /// Starts the check worker only if no earlier worker is still running, so a second Start
        /// during a run starts nothing new. As a background thread it does not keep the process
        /// alive on exit.
        /// </summary>
        public void StartThread()
        {
            try
            {
                if (this.thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || thread.IsAlive == false)
                {
                    // The check runs on this worker; UI work inside it goes through the Invoke
                    // wrappers of the methods it calls.
                    this.thread = new System.Threading.Thread(() => Global.RunWhileOpen(this, StartDataModelCheck));
                    this.thread.IsBackground = true;
                    this.thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Makes sure the meter is connected in the requested signing mode. A live session in the
        /// same mode is returned at once; one in the other mode is disconnected first. Before
        /// reconnecting, the Global protection settings are set to general ciphering with signing,
        /// or back to the type saved on Load without signing. The loop runs one pass, so each break
        /// simply ends the attempt. Exceptions are shown and the last known state is returned,
        /// Unknown when no connect took place.
        /// </summary>
        private ConnectResult ConnectMeter(bool IsGeneralSigning = false)
        {
            ConnectResult conRet = ConnectResult.Unknown;
            for (int DisConnCycNo = 0; DisConnCycNo < 1; DisConnCycNo++)
            {
                if (bStop)
                {
                    break;
                }
                try
                {
                    if (bStop)
                    {
                        break;
                    }
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        // No reconnect is needed when the session's current signing flag already
                        // matches the request.
                        if (dlmsOper.GetClassDLMS.IsGeneralSigning == IsGeneralSigning)
                        {
                            return conRet = ConnectResult.ConnectOk;
                        }
                        else //断开重连
                        {
                            Disonnectmeter(device);
                            if (IsGeneralSigning)
                            {
                                Global.GeneralProtectionType = GeneralProtection.General_Ciphering;
                                Global.IsGeneralSigning = IsGeneralSigning;
                            }
                            else
                            {
                                Global.GeneralProtectionType = tmpGeneralProtectionType;
                                Global.IsGeneralSigning = false;
                            }
                        }
                    }
                    else //连接
                    {
                        if (IsGeneralSigning)
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_Ciphering;
                            Global.IsGeneralSigning = IsGeneralSigning;
                        }
                        else
                        {
                            Global.GeneralProtectionType = tmpGeneralProtectionType;
                            Global.IsGeneralSigning = false;
                        }
                    }
                    if (bStop)
                    {
                        break;
                    }

                    string strSigning = "";
                    if (IsGeneralSigning)
                    {
                        strSigning = "Signing ";
                    }

                    showInformation(strSigning + "Connect......");
                    // Connects on the UI thread through DeviceConnect, then reads the resulting
                    // state from device.connected.
                    DeviceConnect();
                    conRet = device.connected;
                    if (conRet == ConnectResult.ConnectOk)
                    {
                        showInformation(strSigning + "Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation(strSigning + "Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            return conRet;
        }

        /// <summary>
        /// Marshals to the UI thread, where it hands the address and keys for this device to the
        /// protocol layer before connecting; the worker waits on Invoke until the connect returns.
        /// </summary>
        private void DeviceConnect()
        {
			if (this.InvokeRequired) {
				this.Invoke(new System.Windows.Forms.MethodInvoker(delegate() { DeviceConnect(); }));
				return;
			}
            Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
            device.connect(dlmsOper, Global.commType);
        }

        /// <summary>
        /// Worker body: a failed initial connect ends the run at once, otherwise entries are
        /// checked in list order until the end or until Stop. Every path ends by re-enabling the
        /// controls, which also completes a deferred Exit.
        /// </summary>
        private void StartDataModelCheck()
        {
            if (ConnectMeter() != ConnectResult.ConnectOk)
            {
                setComponentEnable(true);
                return;
            }
            //OBIS & M/A
            for (int iIndex = 0; iIndex < lstDataModelInfo.Count; iIndex++)
            {
                if (bStop)
                {
                    break;
                }

                Struct_DataModelInfo stru = lstDataModelInfo[iIndex];

                showInformation(GetCurrentExecuteInformation(stru) + "......");

                string strCheckResultDetail = "";
				Enum_DataModelCheckResult CheckResult = DoCheckDataModelItem(stru, out strCheckResultDetail);
                if (strCheckResultDetail != "")
                {
                    // Success is logged in green as a connection-type line; Failed and UnCheck are
                    // both logged in dark red on the error background.
                    showInformation(GetCurrentExecuteInformation(stru) + 
                        (CheckResult == Enum_DataModelCheckResult.Success ? " Success " : (CheckResult == Enum_DataModelCheckResult.Failed ? " Failed " : " UnCheck ")) + " -- " + strCheckResultDetail,
                        CheckResult == Enum_DataModelCheckResult.Success ? en_state.en_normal : en_state.en_error, 
                        CheckResult == Enum_DataModelCheckResult.Success ? 1 : 0);
                    // iIndex is the list position; RefreshReadResult turns it into the 1-based row
                    // number.
                    RefreshReadResult(stru, CheckResult,strCheckResultDetail, iIndex);
                }
            }

            showInformation("------ Finished ------");
            setComponentEnable(true);
        }

        /// <summary>
        /// Check
        /// </summary>
        /// <param name="stru"></param>
        /// <param name="CheckResultDetail"></param>
        /// <returns></returns>
        private Enum_DataModelCheckResult DoCheckDataModelItem(Struct_DataModelInfo stru, out string CheckResultDetail)
        {
			// Judges one entry: Success means the meter behaved as the declared right says, Failed
			// means it did not, and UnCheck means no verdict could be reached. The right text is
			// normalized and matched in order, attributes first by exact word and then by prefix;
			// methods are handled in the last branch. The prefixed "req" rights test under a
			// signing connection and then repeat the test unsigned. Every return sets
			// CheckResultDetail to a short trace of the steps taken.
			Enum_DataModelCheckResult CheckResult = Enum_DataModelCheckResult.UnCheck;
            // Each entry starts from an unsigned session, so an entry that ended signed does not
            // carry that mode into the next one.
            if (ConnectMeter() != ConnectResult.ConnectOk)
            {
                CheckResultDetail = "(Not Signing)Connect Failed";
                return CheckResult = Enum_DataModelCheckResult.UnCheck;
            }

            CheckResultDetail = "";

            #region Variables
            string strResponseXml = "", strErrorMsg = "";
            string strObisHex = SmartSet.Common.Common.OBISCode2Hex(stru.srcOBIS);
            // Removes spaces, commas and line breaks and lowercases the text, so "Get, Set"
            // becomes "getset" and "GetReq\r\n" becomes "getreq".
            string strRight = stru.srcRight.Replace(" ", "").Replace(",", "").Replace("\r", "").Replace("\n", "").ToLower();

            string strGetResponseXml = "", strSetRequestXml = "";
            #endregion

            if (stru.AttrMethType == 1)
            {
                //属性
                if (strRight.Equals("get"))
                {
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!GetOK)
                    {
                        CheckResultDetail = "Get Failed";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    strGetResponseXml = strResponseXml;
                    strResponseXml = "";
                    // Writes back exactly what was read, so a write the meter accepts leaves the
                    // stored value as it was.
                    bool SetOK = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (SetOK)
                    {
                        CheckResultDetail = "Get OK,Set OK";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        CheckResultDetail = "Get OK,Set Failed";
                        return CheckResult = Enum_DataModelCheckResult.Success;
                    }
                }
                else if (strRight.Equals("getset"))
                {
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!GetOK)
                    {
                        CheckResultDetail = "Get Failed";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    strGetResponseXml = strResponseXml;
                    strResponseXml = "";
                    bool SetOK = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (SetOK)
                    {
                        CheckResultDetail = "Get OK,Set OK";
                        return CheckResult = Enum_DataModelCheckResult.Success;
                    }
                    else
                    {
                        CheckResultDetail = "Get OK,Set Failed";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                }
                else if (strRight.Equals("set"))
                {
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (GetOK)
                    {
                        CheckResultDetail = "Get OK";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        strSetRequestXml = GetXmlFromConfig(stru);
                        if (string.IsNullOrEmpty(strSetRequestXml))
                        {
                            CheckResultDetail = "Get Failed,Get Set Xml Failed";
                            return CheckResult = Enum_DataModelCheckResult.UnCheck;
                        }
                        strResponseXml = "";
                        bool SetOK = SendParseXmlClass.SetRequest_bySetRequestXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strSetRequestXml, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (SetOK)
                        {
                            CheckResultDetail = "Get Failed,Set OK";
                            return CheckResult = Enum_DataModelCheckResult.Success;
                        }
                        else
                        {
                            CheckResultDetail = "Get Failed,Set Failed";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                    }
                }
                else if (strRight.Equals("--"))
                {
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (GetOK)
                    {
                        CheckResultDetail = "Get OK";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        strSetRequestXml = GetXmlFromConfig(stru);
                        if (string.IsNullOrEmpty(strSetRequestXml))
                        {
                            CheckResultDetail = "Get Failed,Get Set Xml Failed";
                            return CheckResult = Enum_DataModelCheckResult.UnCheck;
                        }
                        strResponseXml = "";
                        bool SetOK = SendParseXmlClass.SetRequest_bySetRequestXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strSetRequestXml, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (SetOK)
                        {
                            CheckResultDetail = "Get Failed,Set OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        else
                        {
                            CheckResultDetail = "Get Failed,Set Failed";
                            return CheckResult = Enum_DataModelCheckResult.Success;
                        }
                    }
                }
                else if (strRight.StartsWith("getreq"))
                {

                    #region 以鉴权连接
                    if (ConnectMeter(true) != ConnectResult.ConnectOk)
                    {
                        CheckResultDetail = "(Signing)Connect Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!GetOK)
                    {
                        CheckResultDetail = "(Signing)Get Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    strGetResponseXml = strResponseXml;
                    strResponseXml = "";
                    bool SetOK = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (SetOK)
                    {
                        CheckResultDetail = "(Signing)Get OK,Set OK";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        #region 非鉴权下
                        if (ConnectMeter() != ConnectResult.ConnectOk)
                        {
                            CheckResultDetail = "(Not Signing)Connect Failed";
                            return CheckResult = Enum_DataModelCheckResult.UnCheck;
                        }
                        bool GetOK_NotSigning = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (GetOK_NotSigning)
                        {
                            CheckResultDetail = "(Signing)Get OK,Set Failed,(Not Signing)Get OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        strResponseXml = "";
                        // Uses the value read earlier under signing, because the unsigned read has
                        // just been refused.
                        SetOK = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (SetOK)
                        {
                            CheckResultDetail = "(Signing)Get OK,Set Failed,(Not Signing)Get Failed,Set OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        else
                        {
                            CheckResultDetail = "(Signing)Get OK,Set Failed,(Not Signing)Get Failed,Set Failed";
                            return CheckResult = Enum_DataModelCheckResult.Success;
                        }

                        #endregion
                    }

                    #endregion
                }
                else if (strRight.StartsWith("setreq"))
                {
                    #region
                    if (ConnectMeter(true) != ConnectResult.ConnectOk)
                    {
                        CheckResultDetail = "(Signing)Connect Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (GetOK)
                    {
                        CheckResultDetail = "(Signing)Get OK";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    strSetRequestXml = GetXmlFromConfig(stru);
                    if (string.IsNullOrEmpty(strSetRequestXml))
                    {
                        CheckResultDetail = "(Signing)Get Failed,Get Set Xml Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    strResponseXml = "";
                    bool SetOK = SendParseXmlClass.SetRequest_bySetRequestXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strSetRequestXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!SetOK)
                    {
                        CheckResultDetail = "(Signing)Get Failed,Set Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        #region 非鉴权下
                        if (ConnectMeter() != ConnectResult.ConnectOk)
                        {
                            CheckResultDetail = "(Not Signing)Connect Failed";
                            return CheckResult = Enum_DataModelCheckResult.UnCheck;
                        }

                        bool GetOK_NotSigning = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (GetOK_NotSigning)
                        {
                            CheckResultDetail = "(Signing)Get Failed,Set OK,(Not Signing)Get OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        strResponseXml = "";
                        bool SetOK_NotSigning = SendParseXmlClass.SetRequest_bySetRequestXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strSetRequestXml, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (!SetOK_NotSigning)
                        {
                            CheckResultDetail = "(Signing)Get Failed,Set OK,(Not Signing)Get Failed,Set Failed";
                            return CheckResult = Enum_DataModelCheckResult.Success;
                        }
                        else
                        {
                            CheckResultDetail = "(Signing)Get Failed,Set OK,(Not Signing)Get Failed,Set OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        #endregion
                    }
                    #endregion
                }
                else if (strRight.StartsWith("getsetreq"))
                {
                    #region 以鉴权连接
                    if (ConnectMeter(true) != ConnectResult.ConnectOk)
                    {
                        CheckResultDetail = "(Signing)Connect Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    bool GetOK = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!GetOK)
                    {
                        CheckResultDetail = "(Signing)Get Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    strGetResponseXml = strResponseXml;
                    strResponseXml = "";
                    bool SetOK = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!SetOK)
                    {
                        CheckResultDetail = "(Signing)Get OK,Set Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    else
                    {
                        #region 非鉴权下
                        if (ConnectMeter() != ConnectResult.ConnectOk)
                        {
                            CheckResultDetail = "(Not Signing)Connect Failed";
                            return CheckResult = Enum_DataModelCheckResult.UnCheck;
                        }
                        strResponseXml = "";
                        // The response buffer is cleared here so this read does not start with the
                        // signed write's response text.
                        bool GetOK_NotSigning = SendParseXmlClass.GetRequest(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (GetOK_NotSigning)
                        {
                            CheckResultDetail = "(Signing)Get OK,Set OK,(Not Signing)Get OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        strResponseXml = "";
                        bool SetOK_NotSigning = SendParseXmlClass.SetRequest_byGetResponseXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strGetResponseXml, ref strErrorMsg, ref strResponseXml);
                        SaveXmlLog(stru, strErrorMsg, strResponseXml);
                        if (SetOK_NotSigning)
                        {
                            CheckResultDetail = "(Signing)Get OK,Set OK,(Not Signing)Get Failed,Set OK";
                            return CheckResult = Enum_DataModelCheckResult.Failed;
                        }
                        else
                        {
                            CheckResultDetail = "(Signing)Get OK,Set OK,(Not Signing)Get Failed,Set Failed";
                            return CheckResult = Enum_DataModelCheckResult.Success;
                        }

                        #endregion
                    }

                    #endregion
                }
                else
                {
                    CheckResultDetail = "Unknown Right";
                    return CheckResult = Enum_DataModelCheckResult.UnCheck;
                }
            }
            else
            {
                //方法
                string strActionRequestXml = GetXmlFromConfig(stru);
                if (string.IsNullOrEmpty(strActionRequestXml))
                {
                    CheckResultDetail = "Get Action Xml Failed";
                    return CheckResult = Enum_DataModelCheckResult.UnCheck;
                }
                strResponseXml = "";
                // "action" passes when the meter runs the method; "--" passes only when it
                // refuses.
                if (strRight.Equals("action"))
                {
                    bool ActionOK = SendParseXmlClass.ActionRequest_byXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strActionRequestXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (ActionOK)
                    {
                        CheckResultDetail = "Action OK";
                        return CheckResult = Enum_DataModelCheckResult.Success;
                    }
                    else
                    {
                        CheckResultDetail = "Action Failed";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                }
                else if (strRight.Equals("--"))
                {
                    bool ActionOK = SendParseXmlClass.ActionRequest_byXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strActionRequestXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!ActionOK)
                    {
                        CheckResultDetail = "Action Failed";
                        return CheckResult = Enum_DataModelCheckResult.Success;
                    }
                    else
                    {
                        CheckResultDetail = "Action OK";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                }
                else if (strRight.StartsWith("actionreq"))
                {
                    #region
                    if (ConnectMeter(true) != ConnectResult.ConnectOk)
                    {
                        CheckResultDetail = "(Signing)Connect Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    bool ActionOK = SendParseXmlClass.ActionRequest_byXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strActionRequestXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!ActionOK)
                    {
                        CheckResultDetail = "(Signing)Action Failed";
                        ConnectMeter();
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }

                    if (ConnectMeter() != ConnectResult.ConnectOk)
                    {
                        CheckResultDetail = "(Not Signing)Connect Failed";
                        return CheckResult = Enum_DataModelCheckResult.UnCheck;
                    }
                    strResponseXml = "";
                    bool ActionOK_NotSigning = SendParseXmlClass.ActionRequest_byXml(dlmsOper, strObisHex, stru.ClassId, stru.AttrMethID, strActionRequestXml, ref strErrorMsg, ref strResponseXml);
                    SaveXmlLog(stru, strErrorMsg, strResponseXml);
                    if (!ActionOK_NotSigning)
                    {
                        CheckResultDetail = "(Signing)Action OK,(Not Signing)Action Failed";
                        return CheckResult = Enum_DataModelCheckResult.Success;
                    }
                    else
                    {
                        CheckResultDetail = "(Signing)Action OK,(Not Signing)Action OK";
                        return CheckResult = Enum_DataModelCheckResult.Failed;
                    }
                    #endregion
                }
                else
                {
                    CheckResultDetail = "Unknown Right";
                    return CheckResult = Enum_DataModelCheckResult.UnCheck;
                }
            }

        }

        private string GetXmlFromConfig(Struct_DataModelInfo stru)
        {
            if (stru.AttrMethType == 1 && stru.AttrMethID == 1)
            {
                return SendParseXmlClass.GetXML_SetRequest_Attr1(SmartSet.Common.Common.OBISCode2Hex(stru.srcOBIS), stru.ClassId, stru.AttrMethID);
            }

            // File Name
            string strFilePath;
            String strFileName = string.Format("{0}-{1}-{2}-{3}", stru.ClassId, stru.srcOBIS.Replace(" ", "").Replace("-", ".").Replace(":", "."), stru.AttrMethID
                , stru.AttrMethType == 1 ? "SetRequest.xml" : "ActionRequest.xml");
            strFilePath = this.Path_XmlConfig + strFileName;

            if (!File.Exists(strFilePath))//没有的，取0.0.0.0.0.0
            {
                strFileName = string.Format("{0}-{1}-{2}-{3}", stru.ClassId, "0.0.0.0.0.0", stru.AttrMethID
                , stru.AttrMethType == 1 ? "SetRequest.xml" : "ActionRequest.xml");
            }
            strFilePath = this.Path_XmlConfig + strFileName;
            if (!File.Exists(strFilePath))
            {
                // A missing template is reported in the memo; the caller turns the empty result
                // into an UnCheck verdict.
                this.showInformation("Xml File not exists\nPath:" + strFilePath, en_state.en_error, 0);
                return string.Empty;
            }
            else
            {
                try
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    xmlDoc.Load(strFilePath);
                    // OuterXml of the root element leaves out any XML declaration found in the
                    // file.
                    return xmlDoc.DocumentElement.OuterXml;
                }
                catch (Exception Err)
                {
                    this.showInformation("Load Xml Error:" + Err.ToString() + "\nPath:" + strFileName, en_state.en_error, 0);
                    return string.Empty;
                }
            }
        }

        /// <summary>
        /// Dumps a request/response pair to a file named from a yyyyMMddHHmmss timestamp plus
        /// class, normalized OBIS and ID, for example "...-3-1.0.2.3.4.255-2-Get.xml". The suffix
        /// comes from the request tag found in the first text; callers pass the strErrorMsg value
        /// filled by the request. Text without any request tag gets "RecvError.xml". Both texts are
        /// pretty-printed by Global.ShowFormatXml and saved to the same path.
        /// </summary>
        private void SaveXmlLog(Struct_DataModelInfo stru, string SendXml, string RecvXml)
        {
            string str_Log_SendRecvXml_FilePath = LogPath_Xml + DateTime.Now.ToString("yyyyMMddHHmmss") + string.Format("-{0}-{1}-{2}-", stru.ClassId, stru.srcOBIS.Replace(" ", "").Replace("-", ".").Replace(":", "."), stru.AttrMethID);
            if (SendXml.Contains("<GetRequest>"))
            {
                str_Log_SendRecvXml_FilePath += "Get.xml";
            }
            else if (SendXml.Contains("<SetRequest>"))
            {
                str_Log_SendRecvXml_FilePath += "Set.xml";
            }
            else if (SendXml.Contains("<ActionRequest>"))
            {
                str_Log_SendRecvXml_FilePath += "Action.xml";
            }
            else
            {
                str_Log_SendRecvXml_FilePath += "RecvError.xml";
            }
            Global.SaveLog(Global.ShowFormatXml(SendXml), str_Log_SendRecvXml_FilePath, false);
            Global.SaveLog(Global.ShowFormatXml(RecvXml), str_Log_SendRecvXml_FilePath, false);
        }

        /// <summary>
        /// 刷新读取的ListView
        /// </summary>
        /// <param name="stru"></param>
        /// <param name="CheckResult">属性方法读取结果</param>
        /// <param name="CheckResultDetail">返回详情</param>
        /// <param name="iIndex">要替换的索引</param>
        private void RefreshReadResult(Struct_DataModelInfo stru, Enum_DataModelCheckResult CheckResult
            , string CheckResultDetail, int iIndex)
        {
            // Copies the entry's descriptive fields into a fresh value that carries the verdict,
            // its detail and the current time.
            Struct_DataModelInfo struRefresh;
            #region 填充并刷新
            struRefresh = new Struct_DataModelInfo();
            struRefresh.ClassId = stru.ClassId;
            struRefresh.srcOBIS = stru.srcOBIS;
            struRefresh.ObisDesc = stru.ObisDesc;
            struRefresh.AttrMethDesc = stru.AttrMethDesc;
            struRefresh.AttrMethID = stru.AttrMethID;
            struRefresh.AttrMethType = stru.AttrMethType;
            struRefresh.srcRight = stru.srcRight;
            struRefresh.CheckResult = CheckResult;
            struRefresh.CheckResultDetail = CheckResultDetail;
            struRefresh.CheckDateTime = DateTime.Now;

            // Rows are numbered Count + 1 as they are added, so list index iIndex belongs to row
            // number iIndex + 1.
            RefreshListItem(struRefresh, (iIndex + 1));
            // Swaps the stored entry for the refreshed one at the same position, so
            // lstDataModelInfo keeps the latest result for that row.
            lstDataModelInfo.Remove(stru);
            lstDataModelInfo.Insert(iIndex, struRefresh);
            #endregion
        }

        /// <summary>
        /// Builds the memo label for an entry; AttrMethType 1 means attribute and any other value
        /// means method, the same rule as the list rows and the check branches.
        /// </summary>
        private string GetCurrentExecuteInformation(Struct_DataModelInfo stru)
        {
            return string.Format("{0}(ClassID:{1},Obis:{2},{3}:{4} - {5})", stru.ObisDesc, stru.ClassId, stru.srcOBIS, stru.AttrMethType == 1 ? "Attribute" : "Method"
                    , stru.AttrMethDesc, stru.AttrMethID);
        }

        /// <summary>
        /// 读取表号，如果能读取就说明是连接上的
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectedbyReadMeterNo()
        {
            // Reads attribute 2 of object 0.0.96.1.0.255 through the DLMS service; true only when
            // a register came back and its Result is not null.
            if (dlmsOper != null)
            {
                Utils.SingleRegisterData sReg = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 2);
                if (sReg != null)
                {
                    if (sReg.Result != null)
                        return true;
                    return false;
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Outside the designer, it syncs the Show log check with bShowLog and saves the global
        /// protection settings so FormClosing can restore them.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                showLogToolStripMenuItem.Checked = bShowLog;
                this.ShowLog();
                this.SaveTmpConnParam();
            }
        }

        /// <summary>
        /// Snapshot taken once on Load; ConnectMeter's unsigned reconnects and
        /// RegainGlobalConnParam both restore from it.
        /// </summary>
        private void SaveTmpConnParam()
        {
            this.tmpGeneralProtectionType = Global.GeneralProtectionType;
            this.tmpIsGeneralSigning = Global.IsGeneralSigning;
        }

        private void RegainGlobalConnParam()
        {
            Global.GeneralProtectionType = this.tmpGeneralProtectionType;
            Global.IsGeneralSigning = this.tmpIsGeneralSigning;
        }

        /// <summary>
        /// Puts back the protection type and signing flag that ConnectMeter may have changed, so
        /// the rest of the application does not keep this tool's signing mode.
        /// </summary>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.RegainGlobalConnParam();
        }

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            this.bStop = true;
        }

        /// <summary>
        /// Controls are disabled before the worker starts, so Start cannot be pressed twice. The
        /// log file name gets a yyyyMMddHHmmss timestamp, so each run writes its own info log.
        /// </summary>
        private void btn_Start_Click(object sender, EventArgs e)
        {
            this.setComponentEnable(false);
            try
            {
                this.txtMemo.Clear();
                this.bStop = false;
                // Set before the first showInformation call so that "Start ......" is the first
                // line of the new log file.
                this.strLogPath_Info = this.LogPath_Info + "Log-" + DateTime.Now.ToString("yyyyMMddHHmmss");
                this.showInformation("Start ......");
                this.showInformation("Information Log Path:" + this.strLogPath_Info);
                this.StartThread();
            }
            catch (Exception Err)
            {
                this.ShowStatusText(Err.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Replaces the whole data model from the chosen workbook sheet named in the text box. The
        /// list and the rows are cleared before reading, so a read that throws leaves both empty
        /// and shows the error in the memo.
        /// </summary>
        private void btnLoadDataModel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.lstDataModelInfo = new List<Struct_DataModelInfo>();
                    this.lvItems.Items.Clear();

                    NPOIExportExcel nopi = new NPOIExportExcel();
                    this.lstDataModelInfo = nopi.ReadDataModelFromExcelFile(ofd.FileName, txSheetName.Text,Global.userman.clientMacAddr);
                    foreach (Struct_DataModelInfo locStru in lstDataModelInfo)
                    {
                        FillListView_Init(locStru);
                    }
                }
            }
            catch (Exception ex)
            {
                this.showInformation("Load Data Model Error:" + ex.ToString(), en_state.en_error, 0);
                return;
            }



        }

        /// <summary>
        /// Adds one row of eight cells: No. plus seven data columns, the layout RefreshListItem
        /// relies on when it adds the result cells. Consecutive entries with the same description
        /// and OBIS share one band color, and each new object switches the band between Info and
        /// SeaShell. Attribute cells are cyan and method cells azure.
        /// </summary>
        private void FillListView_Init(Struct_DataModelInfo stru)
        {
            Color backColor = SystemColors.Info;
            if (lvItems.Items.Count > 0)
            {
                ListViewItem lastItem = lvItems.Items[lvItems.Items.Count - 1];
                if (lastItem.SubItems[1].Text == stru.ObisDesc && lastItem.SubItems[2].Text == stru.srcOBIS)
                {
                    backColor = lastItem.SubItems[1].BackColor;
                }
                else
                {
                    //改变背景色
                    if (lastItem.SubItems[1].BackColor == SystemColors.Info)
                    {
                        backColor = Color.SeaShell;
                    }
                    else
                    {
                        backColor = SystemColors.Info;
                    }
                }
            }

            ListViewItem item = new ListViewItem();
            // Needed for the per-cell background colors below to take effect.
            item.UseItemStyleForSubItems = false;
            item.Tag = stru;
            // The row number text is what RefreshListItem later searches for.
            item.Text = (lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(stru.ObisDesc);
            item.SubItems.Add(stru.srcOBIS);
            item.SubItems.Add(stru.ClassId.ToString());
            item.SubItems.Add(stru.AttrMethDesc);
            item.SubItems.Add(stru.AttrMethType == 1 ? "Attribute" : "Method");
            item.SubItems.Add(stru.AttrMethID.ToString());
            item.SubItems.Add(stru.srcRight);

            //颜色
            item.SubItems[1].BackColor = backColor;
            item.SubItems[2].BackColor = backColor;
            item.SubItems[3].BackColor = backColor;

            if (stru.AttrMethType == 1)
            {
                item.SubItems[4].BackColor = Color.LightCyan;
                item.SubItems[5].BackColor = Color.LightCyan;
                item.SubItems[6].BackColor = Color.LightCyan;
                item.SubItems[7].BackColor = Color.LightCyan;
            }
            else
            {
                item.SubItems[4].BackColor = Color.Azure;
                item.SubItems[5].BackColor = Color.Azure;
                item.SubItems[6].BackColor = Color.Azure;
                item.SubItems[7].BackColor = Color.Azure;
            }

            this.lvItems.Items.Add(item);
        }

        /// <summary>
        /// Writes the list view, including any result columns, to a workbook with a sheet named
        /// "DataModelCheckResult"; the default file name carries a yyyyMMddHHmmss timestamp.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                SaveFileDialog ofd = new SaveFileDialog();
                ofd.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                ofd.FileName = "DataModelCheckResult-" + DateTime.Now.ToString("yyyyMMddHHmmss");

                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    NPOIExportExcel.WriteToExcel(this.lvItems, ofd.FileName, "DataModelCheckResult");
                    this.showInformation("Export Success.Path:" + ofd.FileName, en_state.en_normal, 1);
                }
            }
            catch (Exception ex)
            {
                this.showInformation("Export Error:" + ex.ToString(), en_state.en_error, 0);
                return;
            }
        }
        #endregion
    }
}
