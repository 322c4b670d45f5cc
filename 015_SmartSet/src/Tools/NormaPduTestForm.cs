/*
 * Runs a meter test that sends a user-edited list of PDUs in repeated groups over a DLMS
 * connection and shows each reply. Start checks the inputs in GetParameters, saves the PDU list to
 * a text file and the settings to an ini section, then starts a background thread running
 * AutoConnectAndRepeatedlyRead. That loop connects, calls SendRecvPdu for the rounds of one group,
 * optionally disconnects, and waits GroupInterval minutes. The UI thread and the worker share
 * lstSendPdu, bStop and the repeat counters. Stop, Exit and closing the form end a run only by
 * setting flags, which the worker checks between steps and once a second while waiting. Worker
 * output reaches the controls through Invoke wrappers, and Load restores the list and settings
 * saved by an earlier run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using SmartSet;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using BLL;
using Utils;

namespace SmartSet.Tools
{
    /// <summary>
    /// 该类主要用于按组重复向电表发送PDU并显示应答
    /// </summary>
    public partial class NormaPduTestForm : BasicForm
    {
        #region 字段属性说明
        private BLL.DLMSOperator dlmsOper = null;
        private DeviceClass device = null;

        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Counts calls to RecvShowPrgress while Global.IsReadProfile is set; it is reset to 0 each
        /// time it passes 40.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// When false, SendDataLog and ReceiveDataLog write nothing to rtb_Log; the Monitor menu
        /// item toggles it.
        /// </summary>
        private bool bMonitor = true;
        private bool bShowLog = true;
        /// <summary>
        /// PDU strings in list order. Add, Delete and GetParameters rebuild it, and the worker
        /// thread reads it while sending; setComponentEnable(false) disables the editing panel
        /// during a run.
        /// </summary>
        protected List<string> lstSendPdu = new List<string>();
        protected bool bRepeatAlways = true;
        protected int RepeatMaxCount = 3;
        /// <summary>
        /// Groups finished in the current run. It is compared with RepeatMaxCount to end a counted
        /// run and is shown in the waiting status text.
        /// </summary>
        protected int RepeatCount = 0;
        protected bool bWriteLog = false;
        /// <summary>
        /// Minutes. WaitForSendPDU receives this value times 60 as seconds, so the default 30 gives
        /// 1800 one-second steps.
        /// </summary>
        protected int GroupInterval = 30;
        /// <summary>
        /// Rounds of the whole PDU list sent within one connection.
        /// </summary>
        protected int RepeatTimesEachGroup = 3;
	    /// <summary>
	    /// Seconds waited after each round inside a group.
	    /// </summary>
	    protected int IntervalOfPertimesEachGroup = 2;
        /// <summary>
        /// 文件保存路径
        /// </summary>
        protected string strLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"logs\";
        /// <summary>
        /// Text export of the list view. GetParameters writes it and LoadItemFromFile reads it back
        /// on Load.
        /// </summary>
        private string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Configure\SendPdu.txt";
        /// <summary>
        /// Per-run log file. It stays empty until a run starts with Save Log checked, and
        /// showInformation appends to it only when it is non-empty.
        /// </summary>
        private string logPath = string.Empty;
        /// <summary>
        /// Worker thread. StartRead creates a new one only when none exists or the previous one has
        /// ended.
        /// </summary>
        private Thread thread = null;
        /// <summary>
        /// Set by the UI thread (Stop, Exit, closing) and checked by the worker loops;
        /// GetParameters and btn_Start_Click clear it again.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// When true, each group opens a fresh connection and closes it afterwards. When false, an
        /// existing connection is reused and left open.
        /// </summary>
        private bool bAutoConnDisc = true;
        #endregion
        #region 构造析构函数
        public NormaPduTestForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Keeps the DLMS operator and device for all connect, send and disconnect calls. It passes
        /// three of this form's handlers to the base form's delegate setters, then adds the Log
        /// button to the status bar.
        /// </summary>
        public NormaPduTestForm(DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();

            dlmsOper = _dlmsOper;
            device = _device;

            //SetDelegateRecvState代理的值的取得，在ReadMeterExForm窗体的构造函数中体现
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            //SetDelegateProgress代理的值的取得，在ReadMeterExForm窗体的构造函数中体现
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            //SetDelegateUpdateProgress代理的值的取得，在ReadMeterExForm窗体的构造函数中体现
            SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
        }
        #endregion
        #region 状态栏按钮相关的方法
        /// <summary>
        /// 状态栏的按钮，主要用于控制Log的显示隐藏
        /// </summary>
        private void AddLogStatusButton()
        {
            // This button is built in code rather than by the designer, and its image is loaded
            // from the resources of DcuUpgradeAndSetForm.
            sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar.Items.Add(this.sbtn_Log);
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            // Menu order is Clear, Show log, Monitor. The last two start checked to match bShowLog
            // and bMonitor, which both start true.
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.clearToolStripMenuItem, this.showLogToolStripMenuItem, this.monitorToolStripMenuItem});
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

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The item toggles its own check mark, so the check state and bMonitor stay in step.
            this.monitorToolStripMenuItem.Checked = !this.monitorToolStripMenuItem.Checked;
            bMonitor = this.monitorToolStripMenuItem.Checked;
        }
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark, copies it to bShowLog and applies it to the log panel at
            // once.
            this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
            bShowLog = this.showLogToolStripMenuItem.Checked;
            ShowLog();
        }
        private void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }
        #endregion
        #region 接收和发送数据的方法
        /// <summary>
        /// Writes only bShowLog; the panel changes when ShowLog next runs, as it does on Load.
        /// </summary>
        public bool MonitorLog
        {
            set { this.bShowLog = value; }
        }

        /// <summary>
        /// During profile reads this advances the progress bar by 5 once every 41 calls. The
        /// counter goes 1 to 41; the 41st call exceeds 40, steps the bar and resets the counter to
        /// 0.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount++;
                if (RecvCount > 40)
                {
                    //进度条一直在加载过程中
                    RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }

        /// <summary>
        /// 代理中进入方法，这个代理的作用是将值传进来，主要应用于PLC--类中
        /// </summary>
        /// <param name="message">回传的消息内容</param>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Off the UI thread, the message is marshalled through the status bar and the method
            // returns at once, without reaching the DoEvents call below.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke((MethodInvoker)delegate()
                {
                    ShowStatusMessage(message, state);
                });
                return;
            }
            else
            {
                ShowStatusMessage(message, state);
            }

            Application.DoEvents();
        }
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    ShowStatusMessage(message, state);
                });
            }
            else
            {
                // Errors show in bold red at 10 points, warnings in bold blue, and any other state
                // in regular black at 9 points. A new Font is created on each call.
                switch (state)
                {
                    case en_state.en_error:
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (float)10, System.Drawing.FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (float)10, System.Drawing.FontStyle.Bold);
                        sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), (float)9);
                        sl_text.ForeColor = System.Drawing.Color.Black;
                        break;
                }
                sl_text.Text = message;
            }
        }
        /// <summary>
        /// 将代理中段的数字最终显示到下面的状态栏中
        /// </summary>
        /// <param name="val"></param>
        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke((MethodInvoker)delegate()
                {
                    ProgressPos(val);
                });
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
                this.Invoke((MethodInvoker)delegate()
                {
                    ProgressPos(val);
                });
            }
            else
            {
                if (this.sb_rgbar == null)
                {
                    return;
                }
                // A value of 0 hides the bar and parks it at Maximum, so the next non-zero call
                // starts again from Minimum.
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    this.sb_rgbar.Value = this.sb_rgbar.Maximum;
                }
                else
                {
                    this.sb_rgbar.Visible = true;
                    // Wraps round once the bar is full. With the default Maximum of 100 and steps
                    // of 5, it climbs 5, 10, up to 100, and the next call restarts it at 5.
                    if (this.sb_rgbar.Value == this.sb_rgbar.Maximum)
                    {
                        this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }

        //注册委托，用于写数据到dcu后，写入进度的状态
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    RecvUpdateProcess(val);
                });
            }
            else
            {
                // The bar is visible only below 100; the same value is also shown as text such as
                // "45%" in the status label.
                sb_rgbar.Visible = (val < 100);
                sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Sent frames go to rtb_Log in red through SendDataLog; received ones go in green through
        /// ReceiveDataLog.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    SendDataLog(cmd);
                });
            }
            else
            {
                SendDataLog(cmd);
            }
        }

        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    OnReceiveData(cmd);
                });
                return;
            }
            if (this.rtb_Log.InvokeRequired)
            {
                this.rtb_Log.Invoke((MethodInvoker)delegate()
                {
                    ReceiveDataLog(cmd);
                });
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }
        /// <summary>
        /// dcu调测工具主界面的接收数据
        /// </summary>
        /// <param name="cmd"></param>
        private void ReceiveDataLog(string cmd)
        {
            // Writes only while the form is visible and Monitor is checked. A failing write is
            // logged through LoggingService instead of reaching the caller.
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
        /// <summary>
        /// dcu调测工具主界面的发送数据
        /// </summary>
        /// <param name="cmd"></param>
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

        #region "Button项及相关的Fucntion处理"
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            // Stop only sets bStop. Close then raises FormClosing, which also sets bStop and
            // pushes RepeatCount past the limit.
            this.btn_Stop.PerformClick();
            this.Close();
        }
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    setComponentEnable(isEnable);
                });
                return;
            }
            // Passing false locks the PDU editor, the repeat settings and Start for a run, and
            // enables Stop; passing true reverses all four.
            this.pnlItemInfo.Enabled = isEnable;
            this.gbRepeatedlyParameters.Enabled = isEnable;
            this.btn_Start.Enabled = isEnable;
            this.btn_Stop.Enabled = !isEnable;
           
        }
        /// <summary>
        /// 在主界面的对话框中显示信息
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="iType">信息类型(0:警告,1:正常,2:标题,如开始连接/测试完成)</param>
        /// <param name="status"></param>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    showInformation(msg, status, iType);
                });
                return;
            }
            // Once the memo passes 5000 lines, the oldest 100 are dropped, so 5001 lines become
            // 4901 and the memo stays bounded.
            int LinesCount = 5000;
            int FromPos = 100;
            if (this.txtMemo.Lines.Length > LinesCount)
            {
                string[] lineArray = this.txtMemo.Lines;
                string[] lines = new string[lineArray.Length - FromPos];
                Array.Copy(lineArray, FromPos, lines, 0, lines.Length);
                this.txtMemo.Lines = lines;
            }

            //设置字体颜色
            this.txtMemo.SelectionColor = status == en_state.en_normal ? System.Drawing.Color.Green:
                                         status == en_state.en_warning ? System.Drawing.Color.DarkOrange:
                                         status == en_state.en_error ? System.Drawing.Color.DarkRed:
                                         System.Drawing.Color.Black;
            //设置背景颜色 
            this.txtMemo.SelectionBackColor = iType == 0 ? System.Drawing.Color.LightYellow:
                                              iType == 1 ? System.Drawing.Color.Azure:
                                              System.Drawing.Color.LightGray;

            // The selection colours set above apply to the text appended here: green, dark orange
            // or dark red by state, with a background chosen by iType.
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            this.txtMemo.AppendText("\r\n");//回车换行
            this.txtMemo.ScrollToCaret();

            // The same message goes to the status label and, when the run has a log file, to that
            // file.
            ShowStatusText(msg, status);

            if (bWriteLog && !string.IsNullOrEmpty(logPath))
            {
                Global.SaveLog(msg, logPath, true);
            }
        }
        /// <summary>
        /// Shows the text that Global.GetActivateStatusDescription gives for a firmware-update
        /// state in the status label.
        /// </summary>
        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        #region unit methods
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }
            // Only an open connection is closed. On success the global connection state is reset
            // to Unknown; a false return adds no message.
            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                //开始Disconnect
                showInformation("Disconnecting...", en_state.en_normal, 2);
                try
                { 
                    if (meter.DisConnect(dlmsOper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = Melsazo.DLMS.ConnectResult.Unknown;
                    }
                }
                catch (Exception e)
                {
                    showInformation(e.Message, en_state.en_error, 0);
                }
            }
        }
        #endregion

        /// <summary>
        /// 获取输入的参数
        /// </summary>
        /// <returns></returns>
        private bool GetParameters()
        {
            //检查Log路径是否存在
            if (ckWriteLog.Checked && !System.IO.Directory.Exists(txLogPath.Text))
            {
                // Both checks run before anything is changed, so a missing log folder or an empty
                // list leaves the previous list and settings untouched.
                showInformation("Log Path is not exists:" + txLogPath.Text, en_state.en_error, 0);
                return false;
            }
            //检查抄读Item是否为空
            if (lvItems.Items == null || lvItems.Items.Count == 0)
            {
                showInformation("Read items is null.", en_state.en_error, 0);
                return false;
            }
			 
            IniFile iniFile = null;
            try
            {
                //获取抄读item
                lstSendPdu = new List<string>();
                // Only items whose Tag is a string are sent, in list order. The list view is then
                // exported to filePath so the next Load restores it.
                if (lvItems.Items != null && lvItems.Items.Count > 0)
                {
                    foreach (ListViewItem lsv in lvItems.Items)
                    {
                        if (lsv.Tag != null && lsv.Tag is string)
                        {
                            string sendpdu = (string)lsv.Tag;
                            lstSendPdu.Add(sendpdu);
                        }
                    }
                }
                Global.ExportListViewToCSVorTXT(lvItems, filePath);
                //获取重复次数
                bRepeatAlways = rbRepeatAlways.Checked;
                // Counted mode reads its limit from txRepeatCount. Non-numeric text makes
                // Convert.ToInt32 throw, and the catch below turns that into an error message and
                // a false return.
                if (rbRepeatCount.Checked)
                {
                    bRepeatAlways = false;
                    RepeatMaxCount = Convert.ToInt32(txRepeatCount.Text);
                }
                bStop = false;
                RepeatCount = 0;
                // These boxes must hold whole numbers; an empty box also throws here and ends in
                // the same catch.
                GroupInterval = Convert.ToInt32(txGroupInterval.Text);
                RepeatTimesEachGroup = Convert.ToInt32(txRepeatTimesEachGroup.Text);
                IntervalOfPertimesEachGroup = Convert.ToInt32(txIntervalofpertimesEachGroup.Text);
                bWriteLog = ckWriteLog.Checked;
                bAutoConnDisc = ckAutoConnDisc.Checked;
                if (bWriteLog)
                {
                    strLogPath = txLogPath.Text;
                    // Each run gets its own log file inside the chosen folder, named SendPdu- plus
                    // a yyyyMMddHHmmss timestamp and .log.
                    logPath = Path.Combine(strLogPath, @"SendPdu-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log");
                }
            }
            catch (Exception ex)
            {
                showInformation("Initialize parameters error:" + ex.Message, en_state.en_error, 0);
                return false;
            }

            //保存本窗体的参数到全局配置文件
            iniFile = new IniFile(Global.ConfigIniFilePath);
            // Settings are written only after parsing succeeded, under the Tool_NormaPduTestForm
            // section that LoadItemFromFile reads back.
            try
            {
                iniFile.WriteBool("Tool_NormaPduTestForm", "bAutoConnDisc", ckAutoConnDisc.Checked);
                iniFile.WriteBool("Tool_NormaPduTestForm", "bWriteLog", ckWriteLog.Checked);
                iniFile.WriteString("Tool_NormaPduTestForm", "IntervalOfPertimesEachGroup", txIntervalofpertimesEachGroup.Text);
                iniFile.WriteString("Tool_NormaPduTestForm", "RepeatTimesEachGroup", txRepeatTimesEachGroup.Text);
                iniFile.WriteString("Tool_NormaPduTestForm", "GroupInterval", txGroupInterval.Text);
                iniFile.WriteString("Tool_NormaPduTestForm", "LogPath", txLogPath.Text);
                iniFile.WriteBool("Tool_NormaPduTestForm", "bRepeatAlways", rbRepeatAlways.Checked);
                iniFile.WriteString("Tool_NormaPduTestForm", "RepeatCount", txRepeatCount.Text);
            }
            finally
            {
                iniFile = null;
            }
            return true;
        }
        private void FillListView()
        {
            if (this.lvItems.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    FillListView();
                });
                return;
            }
            // Clears the list view and rebuilds it from lstSendPdu, so the No. column is
            // renumbered from 1.
            this.lvItems.Items.Clear();
            if (lstSendPdu != null && lstSendPdu.Count > 0)
            {
                foreach (string pdu in lstSendPdu)
                {
                    FillListItem(pdu);
                }
            }
        }
        private void FillListItem(string SendPdu)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                   FillListItem(SendPdu);
                });
                return;
            }
            ListViewItem item = new ListViewItem();
            item.Tag = SendPdu;
            // Numbers the new row one past the current count. The full PDU text is kept in Tag,
            // which GetParameters and btnDel_Click read back.
            item.Text = (this.lvItems.Items.Count + 1).ToString();
            item.SubItems.Add(SendPdu);
            this.lvItems.Items.Add(item);
        }

        public void StartRead()
        {
            // A new worker is created only when no live one exists, so a repeated Start does not
            // start a second loop over the same device.
            try
            {
                //开始任务
                if (thread == null || thread.ThreadState == ThreadState.Stopped ||
                    thread.ThreadState == ThreadState.Aborted ||
                    !thread.IsAlive)
                {
                    // As a background thread, the worker does not keep the process alive after the
                    // form's application exits.
                    thread = new Thread(() => Global.RunWhileOpen(this, this.AutoConnectAndRepeatedlyRead));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (System.Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error,0);
            }
        }


        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            Melsazo.DLMS.ConnectResult rslt = Melsazo.DLMS.ConnectResult.Unknown;
            int repeatTimes = 1;
            // With repeatTimes at 1, the loop makes a single attempt; break and the early return
            // leave it sooner.
            for (int icount = 0; icount < repeatTimes; icount++)
            {
                // Returns Unknown without connecting once stopped, or when a counted run has
                // reached its limit.
                if (bStop || (!bRepeatAlways && RepeatCount >= RepeatMaxCount))
                {
                    break;
                }
                try
                {
                    // When auto connect is on, an open connection is closed and reopened, so each
                    // group starts a fresh session; otherwise the open connection is returned as
                    // it is.
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (bAutoConnDisc)
                        {
                            Disonnectmeter(device);
                        }
                        else
                        {
                            return Melsazo.DLMS.ConnectResult.ConnectOk;
                        }
                    }
                    // Stop may have been pressed during the disconnect just made.
                    if (bStop)
                    {
                        break;
                    }
                    showInformation("Connect......", en_state.en_normal, 2);
                    DeviceConnect();
                    // Success is read from device.connected after the call, since DeviceConnect
                    // returns nothing.
                    rslt = device.connected;
                    if (rslt == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        //如果Connect成功，不继续连接，等待发送数据
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        //如果Connect失败，继续连接.
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception e)
                {
                    showInformation("Error:" + e.Message, en_state.en_error, 0);
                }
            }
            return rslt;
        }
        private void DeviceConnect()
        {
            // The connect itself is marshalled onto the UI thread, so the worker waits inside
            // Invoke until it finishes.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    DeviceConnect();
                });
                return;
            }

            //Get hlsSecret
            Global.PopulateMacAddrToBLLLayer(dlmsOper,device.DeviceType);
            // The MAC address and meter keys for this device are loaded into dlmsOper first, ahead
            // of device.connect.
            Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

            device.connect(dlmsOper, Global.commType);
        }

        protected virtual void WaitForSendPDU(int icount, int time)
        {
            // time is in seconds, and each pass shows the remaining count and sleeps one second.
            // For example, 3 shows 3, 2 and 1, then returns after about 3 seconds. Stop or a
            // reached limit ends the wait within a second.
            int WaitTimeTotal = time;
            if (time == 0)
            {
                return;
            }
            while (true)
            {
                if (bStop || WaitTimeTotal == 0 || (!bRepeatAlways && RepeatCount >= RepeatMaxCount))
                {
                    break;
                }
                ShowStatusText("(" + RepeatCount.ToString() + ").Waiting for send PDU( " + WaitTimeTotal.ToString() + " seconds)", en_state.en_normal);

                WaitTimeTotal--;
                if (WaitTimeTotal < 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }

        //连续抄读
        public void AutoConnectAndRepeatedlyRead()
        {
            // One pass is one group: connect, send RepeatTimesEachGroup rounds, optionally
            // disconnect, count the group, then wait GroupInterval minutes.
            while (true)
            {
                if (bStop)
                {
                    break;
                }
                showInformation("========" + (RepeatCount + 1).ToString() + " ========", en_state.en_normal, 2);
                if (!bRepeatAlways && RepeatCount >= RepeatMaxCount)
                {
                    break;
                }
                Melsazo.DLMS.ConnectResult rslt = Melsazo.DLMS.ConnectResult.Unknown;
                if (bStop)
                {
                    break;
                }
                //打开连接
                rslt = ConnectMeter();
                if (bStop)
                {
                    break;
                }
                // A failed connect skips sending, but the group is still counted below, so in
                // counted mode failed connects use up the limit.
                if (rslt == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    SendRecvPdu();
                    //断开连接
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk && bAutoConnDisc)
                    {
                        Disonnectmeter(device);
                    }
                }
                RepeatCount++;
                // Checked before waiting, so the last group ends the run without a final idle
                // interval. With a limit of 2, group 1 waits; group 2 raises the count to 2 and
                // breaks.
                if (!bRepeatAlways && RepeatCount >= RepeatMaxCount)
                {
                    break;
                }
                WaitForSendPDU(RepeatCount, GroupInterval * 60);
            }
            // Every exit from the loop reaches here, re-enabling the controls that btn_Start_Click
            // locked.
            showInformation("Stop !", en_state.en_normal, 2);
            setComponentEnable(true);
        }

        private void SendRecvPdu()
        {
            // Each round sends every PDU in order over the open connection, then waits
            // IntervalOfPertimesEachGroup seconds, including after the last round.
            for (int i = 0; i < RepeatTimesEachGroup; i++)
            {
                if (bStop)
                {
                    break;
                }
                showInformation("--------" + (i + 1).ToString() + " Start--------", en_state.en_normal, 2);
                string recvHexAll = "";
                //发送数据
                for (int index = 0; index < lstSendPdu.Count; index++ )
                {
                    if (bStop)
                    {
                        break;
                    }
                    string item = lstSendPdu[index];
                    showInformation("Send: " + item, en_state.en_normal, 2);
                    // Everything except hex digits is removed, so input such as "01 0A-ff" is sent
                    // as "010Aff".
                    string sendHex = Regex.Replace(item, "[^0-9a-fA-F]", "");
                    // The call blocks this worker thread until it returns. Its reply is
                    // reformatted by OctetStringToAddSpace before display.
                    string sendBytes =Global.OctetStringToAddSpace(dlmsOper.DirectlySendAndRecvPdu(sendHex, true));
                    showInformation("Recv: " + sendBytes, en_state.en_normal, 1);
                    // The replies of one round are joined and shown together after the round.
                    recvHexAll += sendBytes;
                }
                if (!string.IsNullOrEmpty(recvHexAll))
                {
                    showInformation("Recv Total: " + recvHexAll, en_state.en_error, 2);
                }
                showInformation("--------" + (i + 1).ToString() + " End --------", en_state.en_normal, 2);
                WaitForSendPDU(RepeatCount + 1, IntervalOfPertimesEachGroup);
            }
        }
        #endregion

        #region Events of Form
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            // Applies the initial log visibility and shows the default logs folder. It then
            // restores the saved list and settings, which may replace that folder.
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            txLogPath.Text = strLogPath;
            LoadItemFromFile(filePath);
        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushing RepeatCount ten past the limit makes every "RepeatCount >= RepeatMaxCount"
            // check in the worker loops true, so a counted run stops at its next check. bStop is
            // also set, so a repeat-always run stops too.
            RepeatCount = RepeatMaxCount + 10;
            bStop = true;
        }

        private void rbRepeatCount_CheckedChanged(object sender, EventArgs e)
        {
            // The count box is editable only in counted mode; it starts read-only because Repeat
            // always starts checked.
            txRepeatCount.ReadOnly = !rbRepeatCount.Checked;
        }

        private void txRepeatCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void textBox3_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }
        #endregion

        #region Events of PDU list
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Whitespace-only input is rejected, but accepted text is stored untrimmed; non-hex
            // characters are removed only when the PDU is sent.
            if (string.IsNullOrEmpty(txSendPdu.Text.Trim()))
            {
                showInformation("Send PDU is null.", en_state.en_error, 0);
                txSendPdu.Focus();
                return;
            }
            // The list view and lstSendPdu are updated together, so a later Start sees the same
            // order.
            FillListItem(txSendPdu.Text);
            lstSendPdu.Add(txSendPdu.Text);
        }

        private void btnDel_Click(object sender, EventArgs e)
        {
            if (lvItems.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lsv in lvItems.SelectedItems)
                {
                    lvItems.Items.Remove(lsv);
                }
            }
            // lstSendPdu is rebuilt from the remaining rows' Tags, then FillListView renumbers
            // them. Deleting row 2 of 3 leaves rows numbered 1 and 2.
            lstSendPdu = new List<string>();
            if (lvItems.Items.Count > 0)
            {
                foreach (ListViewItem lsv in lvItems.Items)
                {
                    lstSendPdu.Add((string)lsv.Tag);
                }
            }
            FillListView();
        }

        private void LoadItemFromFile(string filePath)
        {
            // With no saved file, the method returns before the ini read, so the designer defaults
            // stay in the settings boxes.
            if (!File.Exists(filePath))
            {
                return;
            }
            StreamReader reader = new StreamReader(filePath);
            IniFile iniFile = null;
            try
            {
                lstSendPdu = new List<string>();
                while (true)
                {
                    try
                    {
                        string strLine = reader.ReadLine();
                        // Reading stops at the first empty line or at the end of the file.
                        if (string.IsNullOrEmpty(strLine))
                            break;
                        // Skips the header row that the export writes for the No. column.
                        if (strLine.StartsWith("No."))
                            continue;
                        // Trims outer commas and spaces, then keeps the last field, so a row like
                        // "1,01 02 03" yields "01 02 03".
                        string[] items = strLine.Trim(new char[] { ',' }).Trim().Split(',');
                        lstSendPdu.Add(items[items.Length - 1]);

                    }
                    catch (System.Exception ex)
                    {
                        // A read error stops loading but keeps the lines read so far.
                        ShowStatusText(ex.Message, en_state.en_error);
                        break;
                    }
                }
                FillListView();
            }
            finally
            {
                // The reader is closed even if FillListView throws.
                reader.Close();
            }

            //获取本窗体配置文件里的参数
            iniFile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The fallback values match the designer defaults; the log folder falls back to
                // the logs folder under the application base directory.
                ckAutoConnDisc.Checked = iniFile.ReadBool("Tool_NormaPduTestForm", "bAutoConnDisc", true);
                ckWriteLog.Checked = iniFile.ReadBool("Tool_NormaPduTestForm", "bWriteLog", true);
                txIntervalofpertimesEachGroup.Text = iniFile.ReadString("Tool_NormaPduTestForm", "IntervalOfPertimesEachGroup", "2");
                txRepeatTimesEachGroup.Text = iniFile.ReadString("Tool_NormaPduTestForm", "RepeatTimesEachGroup", "3");
                txGroupInterval.Text = iniFile.ReadString("Tool_NormaPduTestForm", "GroupInterval", "30");
                txLogPath.Text = iniFile.ReadString("Tool_NormaPduTestForm", "LogPath", strLogPath);
                rbRepeatAlways.Checked = iniFile.ReadBool("Tool_NormaPduTestForm", "bRepeatAlways", true);
                txRepeatCount.Text = iniFile.ReadString("Tool_NormaPduTestForm", "RepeatCount", "100");
            }
            finally
            {
                iniFile = null;
            }
        }
        #endregion

        private void btn_Stop_Click(object sender, EventArgs e)
        {
            // Only raises the flag. The worker notices it at its next check, or within a second
            // while waiting, and re-enables the controls itself.
            bStop = true;
        }

        private void ckWriteLog_CheckedChanged(object sender, EventArgs e)
        {
            // The log path can be edited only while Save Log is checked.
            txLogPath.ReadOnly = !ckWriteLog.Checked;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            // The controls are locked first and unlocked here only when the parameters fail. On
            // success, the worker re-enables them when it stops.
            setComponentEnable(false);
            try
            {
                if (!GetParameters())
                {
                    setComponentEnable(true);
                    return;
                }
                // FillListView renumbers the rows from lstSendPdu, which GetParameters has just
                // rebuilt.
                txtMemo.Clear();
                FillListView();

                // The counters and the stop flag are reset again right before the worker starts.
                RepeatCount = 0;
                bStop = false;

                showInformation("Start ......", en_state.en_normal, 2);
                StartRead();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }



        }
    }
}
