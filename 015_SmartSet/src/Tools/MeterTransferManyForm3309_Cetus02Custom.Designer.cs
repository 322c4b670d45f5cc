using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SmartSet.Tools
{
    /// <summary>
    /// This class is used to transfer meter
    /// </summary>
    public class MeterTransferManyForm3309_Cetus02Custom : BasicForm
    {
        #region Private Variables Definition
        private BLL.DLMSOperator dlmsOper;
        private SmartSet.Forms.Configure.DeviceClass device;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        private bool bMonitor = true;
        private bool bShowLog = true;

        private bool bStop;
        public int RecvCount;
        private Thread thread;

        protected bool bOctet;
        protected ImageTransferClass imageTransferClass;

        protected int ResumeCount = -1;
        protected int ResumeMaxCount = 3;
        protected int ResumeWaitTime = 30;
        protected string strHintLogPath = "";
        protected bool bImageActivate = true;
        protected string Identifier = string.Empty;
        protected string filepath = string.Empty;
        protected int waitTime = 60;
        protected string strRltFirmwareVersion = "";

        protected bool bImageblockSize = true;
        protected int ImageblockSize = 1024;
        protected bool bMaxinfolengthtransmit = true;
        protected int Maxinfolengthtransmit = 1227;
        protected bool bMaxinfolengthreceive = true;
        protected int Maxinfolengthreceive = 1227;
        #endregion
        private const string IniSection = "MeterTransferMany27";
        private const string constHlsKeyDE = "HLS_KEY_DE_PLACEHOLDER";
        private const string constHlsKeyED = "HLS_KEY_ED_PLACEHOLDER";

        string transferParam = "";

        string VersionBefore = "";
        string VersionFailed = "";
        string VersionAfter = "";
        string VersionLast = "";

        string HlsKeyDE = constHlsKeyDE;
        string HlsKeyED = constHlsKeyED;

        public MeterTransferManyForm3309_Cetus02Custom()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="_dlmsOper">dlms operator</param>
        /// <param name="_device">meter</param>
        public MeterTransferManyForm3309_Cetus02Custom(BLL.DLMSOperator _dlmsOper, SmartSet.Forms.Configure.DeviceClass _device)
        {
            this.InitializeComponent();

            this.dlmsOper = _dlmsOper;
            this.device = _device;

            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

            this.SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(RecvUpdateProcess));
            AddLogStatusButton();

            imageTransferClass = new ImageTransferClass(device, Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        #region deleagte and events
        /// <summary>
        /// AddLogStatusButton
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

        /// <summary>
        /// Clear the log window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }

        /// <summary>
        /// Monitor
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.monitorToolStripMenuItem.Checked = !this.monitorToolStripMenuItem.Checked;
            bMonitor = this.monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Show log window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
            bShowLog = this.showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        /// <summary>
        /// Show log window
        /// </summary>
        private void ShowLog()
        {
            this.pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Whether show log window
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }

        /// <summary>
        /// used to show receive progress
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount++;
                if (RecvCount > 40)
                {
                    this.RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }

        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke((MethodInvoker)delegate()
                {
                    this.ShowStatusMessage(message, state);
                });
            }
            else
            {
                this.ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Show status message
        /// </summary>
        /// <param name="message">message</param>
        /// <param name="state">en_state: normal, warning or error</param>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    this.ShowStatusMessage(message, state);
                });
            }
            else
            {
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
        }

        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke((MethodInvoker)delegate()
                {
                    this.ProgressPos(val);
                });
            }
            else
            {
                this.ProgressPos(val);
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
        }

        /// <summary>
        /// Show update progress information
        /// </summary>
        /// <param name="val">update progress</param>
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
                this.sb_rgbar.Visible = val < 100;
                this.sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Send command
        /// </summary>
        /// <param name="cmd">command</param>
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

        /// <summary>
        /// Receive data
        /// </summary>
        /// <param name="cmd">receive data</param>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    OnReceiveData(cmd);
                });
            }
            else
            {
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
        }

        /// <summary>
        /// Show receive data information
        /// </summary>
        /// <param name="cmd">receive data</param>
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
                    Utils.LoggingService.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Show send data information
        /// </summary>
        /// <param name="cmd">send data</param>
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
                    Utils.LoggingService.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Close window
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Set component enable or disable
        /// </summary>
        /// <param name="isEnable">whether enable or disable</param>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    setComponentEnable(isEnable);
                });
            }
            else
            {
                this.gbImageTransferParameters.Enabled = isEnable;
                this.gbResumeParameters.Enabled = isEnable;
                this.btn_Transfer.Enabled = isEnable;
            }
        }

        /// <summary>
        /// Append message to textbox
        /// </summary>
        /// <param name="msg">message</param>
        private void showInformation(string msg, bool IsJustSaveLog, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    showInformation(msg, IsJustSaveLog, status, iType);
                });
            }
            else
            {
                Global.SaveLog(msg, strHintLogPath, true);
                if (IsJustSaveLog) return;

                int maxLines = 10000;
                int removeLines = 100;//删除最早的100行

                if (txtMemo.Lines.Length > maxLines)
                {
                    string[] lines = txtMemo.Lines;

                    string[] newLines = new string[lines.Length - removeLines];
                    Array.Copy(lines, removeLines, newLines, 0, newLines.Length);
                    txtMemo.Lines = newLines;
                }

                txtMemo.SelectionColor = (status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black)));
                txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray);

                txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                txtMemo.AppendText("\r\n");
                txtMemo.ScrollToCaret();

                ShowStatusText(msg, status);
            }
        }

        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Disconnect meter
        /// </summary>
        /// <param name="meter">meter</param>
        protected void Disonnectmeter(SmartSet.Forms.Configure.DeviceClass meter)
        {
            if (meter == null)
                return;
            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                this.showInformation("Disconnecting...", false, en_state.en_normal, 2);
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        this.showInformation("Disconnect OK", false, en_state.en_normal, 1);
                        Global._connected = Melsazo.DLMS.ConnectResult.NotConnected;
                    }
                }
                catch (Exception ex)
                {
                    this.showInformation(ex.Message, true, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Start transfer
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            ShowTransferResult("", 2);
            strRltFirmwareVersion = "";
            if (cbChooseMeterType.SelectedIndex < 0)
            {
                showInformation("Please choose Meter Type at first.", false, en_state.en_error, 0);
                return;
            }

            setComponentEnable(false);
            try
            {
                txtMemo.Clear();
                SaveTransferParameters();

                if (string.IsNullOrEmpty(transferParam))
                {
                    showInformation("Please set transfer parameters at first.", false, en_state.en_error, 0);
                }

                bStop = false;
                ResumeCount = -1;
                StartTransfer();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Show Transfer Result
        /// </summary>
        /// <param name="msg">message</param>
        private void ShowTransferResult(string msg = "", int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    ShowTransferResult(msg, iType);
                });
            }
            else
            {
                switch (iType)
                {
                    case 0:
                        if (string.IsNullOrEmpty(msg))
                            this.lbTransferResult.Text = "Failed";
                        else
                            this.lbTransferResult.Text = msg;
                        this.lbTransferResult.BackColor = Color.Crimson;
                        break;
                    case 1:
                        if (string.IsNullOrEmpty(msg))
                            this.lbTransferResult.Text = "Success";
                        else
                            this.lbTransferResult.Text = msg;
                        this.lbTransferResult.BackColor = Color.LimeGreen;
                        break;
                    case 2:
                        if (string.IsNullOrEmpty(msg))
                            this.lbTransferResult.Text = "";
                        else
                            this.lbTransferResult.Text = msg;
                        this.lbTransferResult.BackColor = SystemColors.Control;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Start transfer
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                // Initial thread
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, StartTransferMany));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                this.showInformation("Error." + ex.Message.ToString(), true, en_state.en_error, 0);
                this.setComponentEnable(true);
            }
        }

        /// <summary>
        /// Connect meter
        /// </summary>
        /// <returns>Melsazo.DLMS.ConnectResult</returns>
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            Melsazo.DLMS.ConnectResult ret = Melsazo.DLMS.ConnectResult.NotConnected;
            for (int iCount = 0; iCount < 3; iCount++)
            {
                if (ResumeCount > ResumeMaxCount || bStop)
                {
                    break;
                }
                try
                {
                    if (ResumeCount != 0 || iCount != 0)
                        WaitAutoConnect(iCount, ResumeWaitTime);

                    //Disconnect old meter
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                        Disonnectmeter(device);

                    this.showInformation("Connect......", false, en_state.en_normal, 2);
                    DeviceConnect();

                    ret = device.connected;

                    if (ret == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {

                        this.showInformation("Connect to Meter " + Const.S_Succ, false, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        this.showInformation("Connect to Meter " + Const.S_Fail, false, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {

                    this.showInformation("Error:" + ex.Message, true, en_state.en_error, 0);
                }
            }
            return ret;
        }

        private void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate()
                {
                    DeviceConnect();
                });
            }
            else
            {
                if (bStop) return;

                Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
                Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);

                this.showInformation("Connect by default HLS Key", true, en_state.en_error, 0);
                device.connect(dlmsOper, Global.commType);
                if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    if (bStop) return;

                    dlmsOper.GetClassDLMS.DefaultHlsKey = HlsKeyDE;
                    this.showInformation("Connect by HLS Key DE", true, en_state.en_error, 0);
                    device.connect(dlmsOper, Global.commType);
                    if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        if (bStop) return;

                        dlmsOper.GetClassDLMS.DefaultHlsKey = HlsKeyED;
                        this.showInformation("Connect by HLS Key ED", true, en_state.en_error, 0);
                        device.connect(dlmsOper, Global.commType);
                    }
                }
            }
        }

        /// <summary>
        /// Wait auto connect
        /// </summary>
        /// <param name="time">wait time</param>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int iTemp = time;
            if (time == 0)
                return;
            this.showInformation("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + time.ToString() + " seconds)",
                false, en_state.en_normal, 2);
            while (true)
            {
                if (bStop) return;
                if (ResumeCount > ResumeMaxCount)
                    break;

                ShowStatusText("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + iTemp.ToString() + " seconds)", en_state.en_normal);
                iTemp--;
                if (iTemp < 0)
                    break;
                Thread.Sleep(1000);
            }
        }

        protected virtual void WaitTransferActive(int time)
        {
            int iTemp = time;
            if (time == 0)
                return;
            this.showInformation("Waiting for image active( " + time.ToString() + " seconds)",
                false, en_state.en_normal, 2);
            while (true)
            {
                if (bStop) return;
                ShowStatusText("Waiting for image active( " + iTemp.ToString() + " seconds)", en_state.en_normal);
                iTemp--;
                if (iTemp < 0)
                    break;
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Start transfer
        /// </summary>
        public void StartTransferMany()
        {
            try
            {
                if (!string.IsNullOrEmpty(transferParam))
                {
                    //TransferCheck
                    int iTransferCheckType = CheckIsTransferLastByReadFirmwareVersion();
                    if (iTransferCheckType != 0 && iTransferCheckType != 1)
                    {
                        return;
                    }

                    string[] files = transferParam.Split(new char[] { ';' });
                    if (files != null && files.Length > 0)
                    {
                        bool IsFirstOne = true;
                        foreach (string _file in files)
                        {
                            if (bStop)
                            {
                                break;
                            }
                            string[] fileparam = _file.Split(new char[] { '|' });
                            if (fileparam != null && fileparam.Length == 11
                                && !string.IsNullOrEmpty(fileparam[1])
                                && !string.IsNullOrEmpty(fileparam[2])
                                && !string.IsNullOrEmpty(fileparam[3]))
                            {
                                Identifier = fileparam[0];
                                bOctet = fileparam[1] == "0" ? false : true;
                                filepath = fileparam[2];
                                bImageActivate = fileparam[3] == "0" ? false : true;

                                if (string.IsNullOrEmpty(fileparam[4]))
                                    waitTime = 0;
                                else
                                    waitTime = Convert.ToInt32(fileparam[4]);

                                if (iTransferCheckType == 1)
                                {
                                    strRltFirmwareVersion = filepath;
                                    strRltFirmwareVersion = strRltFirmwareVersion.Substring(strRltFirmwareVersion.LastIndexOf("\\") + 1).Replace(".bin", "").Replace(".", "");
                                    if (!strRltFirmwareVersion.StartsWith(VersionAfter) && !strRltFirmwareVersion.StartsWith(VersionLast))
                                    {
                                        continue;
                                    }
                                }
                                else if (iTransferCheckType == 2)
                                {
                                    strRltFirmwareVersion = filepath;
                                    strRltFirmwareVersion = strRltFirmwareVersion.Substring(strRltFirmwareVersion.LastIndexOf("\\") + 1).Replace(".bin", "").Replace(".", "");
                                    if (strRltFirmwareVersion.ToUpper().Contains("0E1"))
                                    {
                                        continue;
                                    }
                                }

                                bImageblockSize = fileparam[5].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
                                if (string.IsNullOrEmpty(fileparam[6]))
                                    ImageblockSize = 0;
                                else
                                    ImageblockSize = Convert.ToInt32(fileparam[6]);
                                bMaxinfolengthtransmit = fileparam[7].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
                                if (string.IsNullOrEmpty(fileparam[8]))
                                    Maxinfolengthtransmit = 0;
                                else
                                    Maxinfolengthtransmit = Convert.ToInt32(fileparam[8]);
                                bMaxinfolengthreceive = fileparam[9].Equals("true", StringComparison.OrdinalIgnoreCase) ? true : false;
                                if (string.IsNullOrEmpty(fileparam[10]))
                                    Maxinfolengthreceive = 0;
                                else
                                    Maxinfolengthreceive = Convert.ToInt32(fileparam[10]);

                                ResumeCount = -1;

                                if (!IsFirstOne)
                                {
                                    WaitTransferActive(waitTime);
                                }
                                IsFirstOne = false;

                                showInformation("[Start]--" + filepath, false, en_state.en_normal, 2);
                                if (filepath.StartsWith("...\\"))
                                {
                                    //根据路径的长度减去...\\的长度除去绝对路径长度就是软件路径
                                    filepath = filepath.Replace("...\\", AppDomain.CurrentDomain.BaseDirectory);
                                }
                                showInformation("[Start]--" + filepath, false, en_state.en_normal, 2);

                                if (bStop ||
                                    !AutoConnectAndResumeTransfer())
                                    break;

                                Disonnectmeter(device);

                                showInformation("[End]--" + filepath, false, en_state.en_normal, 2);
                            }
                        }

                        WaitTransferActive(waitTime);
                        ReadFirmwareVersionRefreshResult();
                    }
                }
            }
            catch (Exception)
            {

            }
            finally
            {
                this.setComponentEnable(true);
                Disonnectmeter(device);
            }
        }

        private int CheckIsTransferLastByReadFirmwareVersion()
        {
            Melsazo.DLMS.ConnectResult iRet = Melsazo.DLMS.ConnectResult.NotConnected;

            if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                iRet = ConnectMeter();
            }
            else if (!CheckConnectedbyReadMeterNo())
            {
                iRet = ConnectMeter();
            }
            else
            {
                iRet = Melsazo.DLMS.ConnectResult.ConnectOk;
            }

            if (iRet == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Read Active firmware identifier 1...", false, en_state.en_normal, 2);
                SmartSet.Forms.Read.DataItem readItem = new SmartSet.Forms.Read.DataItem("Active firmware identifier 1", "1.1.0.2.0.255", 1,
                    2, Melsazo.DLMS.RegisterType.VisibleString, "");
                if (readItem.Read(dlmsOper, false))
                {
                    string strVersion = Global.OctetStringToString(readItem.ResultNoUnit);
                    this.showInformation("Read Active firmware identifier 1 success.(" + strVersion + ")", false, en_state.en_normal, 1);

                    if (!strVersion.Substring(0, 4).Equals(VersionBefore.Substring(0, 4)))
                    {
                        this.showInformation("Meter Active firmware identifier 1 is not start with [" + VersionBefore.Substring(0, 4) + "].You must choose right Meter Type", false, en_state.en_error, 0);
                        ShowTransferResult("Failed", 0);
                        return 3;
                    }
                    if (!strVersion.Contains("0E1") && strVersion.Substring(0, VersionBefore.Length).CompareTo(VersionBefore) >= 0)
                    {
                        return 1;
                    }
                    else if (!strVersion.Contains("0E1") && (!string.IsNullOrEmpty(VersionFailed)) && strVersion.Substring(0, VersionFailed.Length).CompareTo(VersionFailed) < 0)
                    {
                        this.showInformation("Read Active firmware identifier 1 is " + strVersion + " < " + VersionFailed, false, en_state.en_error, 0);
                        ShowTransferResult("Failed", 0);
                        return 2;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    this.showInformation("Read Active firmware identifier 1 failed", false, en_state.en_error, 0);
                    ShowTransferResult("Failed", 0);
                    return 3;
                }

            }
            ShowTransferResult("Failed", 0);
            return 3;
        }

        private void ReadFirmwareVersionRefreshResult()
        {
            Melsazo.DLMS.ConnectResult iRet = Melsazo.DLMS.ConnectResult.NotConnected;

            if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                iRet = ConnectMeter();
            }
            else if (!CheckConnectedbyReadMeterNo())
            {
                iRet = ConnectMeter();
            }
            else
            {
                iRet = Melsazo.DLMS.ConnectResult.ConnectOk;
            }

            if (iRet == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                bool bFirmware1OK = false;
                bool bFirmwareOK = false;

                showInformation("Read Active firmware identifier 1 (1.1.0.2.0.255)...", false, en_state.en_normal, 2);
                SmartSet.Forms.Read.DataItem readItem1 = new SmartSet.Forms.Read.DataItem("Active firmware identifier 1", "1.1.0.2.0.255", 1,
                    2, Melsazo.DLMS.RegisterType.VisibleString, "");
                if (readItem1.Read(dlmsOper, false))
                {
                    string strVersion = Global.OctetStringToString(readItem1.ResultNoUnit);
                    this.showInformation("Read Active firmware identifier 1 (1.1.0.2.0.255) success.(" + strVersion + ")", false, en_state.en_normal, 1);

                    if (strVersion.StartsWith(VersionAfter))
                    {
                        bFirmware1OK = true;
                    }
                    else
                    {
                        this.showInformation("!=" + VersionAfter, false, en_state.en_error, 0);
                        bFirmware1OK = false;
                    }
                }
                else
                {
                    this.showInformation("Read Active firmware identifier 1 (1.1.0.2.0.255) failed", false, en_state.en_error, 0);
                    ShowTransferResult("Failed", 0);
                }

                showInformation("Read Active firmware identifier (1.0.0.2.0.255)...", false, en_state.en_normal, 2);
                SmartSet.Forms.Read.DataItem readItem2 = new SmartSet.Forms.Read.DataItem("Active firmware identifier", "1.0.0.2.0.255", 1,
                    2, Melsazo.DLMS.RegisterType.VisibleString, "");
                if (readItem2.Read(dlmsOper, false))
                {
                    string strVersion = Global.OctetStringToString(readItem2.ResultNoUnit);
                    this.showInformation("Read Active firmware identifier (1.0.0.2.0.255) success.(" + strVersion + ")", false, en_state.en_normal, 1);

                    if (strVersion.StartsWith(VersionLast))
                    {
                        bFirmwareOK = true;
                    }
                    else
                    {
                        this.showInformation("!=" + VersionLast, false, en_state.en_error, 0);
                        bFirmwareOK = false;
                    }
                }
                else
                {
                    this.showInformation("Read Active firmware identifier (1.0.0.2.0.255) failed", false, en_state.en_error, 0);
                    ShowTransferResult("Failed", 0);
                }

                if (bFirmware1OK && bFirmwareOK)
                    ShowTransferResult("Success", 1);
                else
                    ShowTransferResult("Failed", 0);

                Disonnectmeter(device);
                return;
            }
            ShowTransferResult("Failed", 0);
        }

        /// <summary>
        /// Connect meter and resume transfer
        /// </summary>
        public bool AutoConnectAndResumeTransfer()
        {
            if (ResumeCount < ResumeMaxCount)
            {
                ResumeCount++;
                Melsazo.DLMS.ConnectResult iRet;
                if (bImageblockSize || bMaxinfolengthtransmit || bMaxinfolengthreceive)
                {
                    iRet = Melsazo.DLMS.ConnectResult.NotConnected;
                    if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        iRet = ConnectMeter();
                    }
                    else if (!CheckConnectedbyReadMeterNo())
                    {
                        iRet = ConnectMeter();
                    }
                    else
                    {
                        iRet = Melsazo.DLMS.ConnectResult.ConnectOk;
                    }
                    if (iRet == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        // Image block size
                        if (bImageblockSize)
                        {
                            showInformation("Set ImageTransferEnabled(False).", false, en_state.en_normal, 2);
                            SmartSet.Forms.Read.DataItem dataItemImageTransferEnabled = new SmartSet.Forms.Read.DataItem("ImageTransferEnabled", "0.0.44.0.0.255",
                                18, 5, Melsazo.DLMS.RegisterType.Bool, "");
                            if (dataItemImageTransferEnabled.Set(dlmsOper, "0", false))
                            {
                                this.showInformation("Set ImageTransferEnabled(False) success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                this.showInformation("Set ImageTransferEnabled(False) failed", true, en_state.en_error, 0);
                            }
                            if (bStop)
                                return false;

                            showInformation("Set ImageTransferEnabled(True).", false, en_state.en_normal, 2);
                            if (dataItemImageTransferEnabled.Set(dlmsOper, "1", false))
                            {
                                this.showInformation("Set ImageTransferEnabled(True) success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                this.showInformation("Set ImageTransferEnabled(True) failed", true, en_state.en_error, 0);
                            }

                            this.showInformation("Set ImageblockSize(" +ImageblockSize .ToString()+ ").", false, en_state.en_normal, 2);
                            SmartSet.Forms.Read.DataItem dataItem = new SmartSet.Forms.Read.DataItem("ImageblockSize", "0.0.44.0.0.255",
                                18, 2, Melsazo.DLMS.RegisterType.Integer, "");
                            if (dataItem.Set(dlmsOper, ImageblockSize, false))
                            {
                                this.showInformation("Set ImageblockSize(" + ImageblockSize.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                this.showInformation("Set ImageblockSize(" + ImageblockSize.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                        }
                        if (bStop)
                            return false;
                        // Max info length transmit
                        if (bMaxinfolengthtransmit)
                        {
                            this.showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ").", false, en_state.en_normal, 2);
                            SmartSet.Forms.Read.DataItem dataItem = new SmartSet.Forms.Read.DataItem("Max info length transmit", "0.0.22.0.0.255",
                                23, 5, Melsazo.DLMS.RegisterType.Unsigned, "");
                            if (dataItem.Set(dlmsOper, Maxinfolengthtransmit, false))
                            {
                                this.showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                this.showInformation("Set Max info length transmit(" + Maxinfolengthtransmit.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                        }
                        if (bStop)
                            return false;
                        // Max info length receive
                        if (bMaxinfolengthreceive)
                        {
                            this.showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ").", false, en_state.en_normal, 2);
                            SmartSet.Forms.Read.DataItem dataItem = new SmartSet.Forms.Read.DataItem("Max info length receive", "0.0.22.0.0.255",
                                23, 6, Melsazo.DLMS.RegisterType.Unsigned, "");
                            if (dataItem.Set(dlmsOper, Maxinfolengthreceive, false))
                            {
                                this.showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ") success", true, en_state.en_normal, 1);
                            }
                            else
                            {
                                this.showInformation("Set Max info length receive(" + Maxinfolengthreceive.ToString() + ") failed", true, en_state.en_error, 0);
                            }
                        }
                    }
                    else
                    {
                        return false;
                    }

                    Disonnectmeter(device);
                    System.Threading.Thread.Sleep(1000);
                }

                //Connect again when it is disconnect because it is disconnect when upgrading image.
                iRet = Melsazo.DLMS.ConnectResult.NotConnected;

                if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    iRet = ConnectMeter();
                }
                else if (!CheckConnectedbyReadMeterNo())
                {
                    iRet = ConnectMeter();
                }
                else
                {
                    iRet = Melsazo.DLMS.ConnectResult.ConnectOk;
                }

                if (bStop)
                    return false;

                if (iRet == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    if (ResumeCount == 0)
                    {
                        this.showInformation("Start image transfer...", false, en_state.en_normal, 2);
                        return Transfer();
                    }
                    else
                    {
                        this.showInformation("Resume transfer(" + ResumeCount.ToString() + ")...", false, en_state.en_normal, 2);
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
                    return AutoConnectAndResumeTransfer();
                }
            }
            else
            {
                this.showInformation("Image transfer failed", true, en_state.en_error, 0);
            }
            return false;
        }

        /// <summary>
        /// Check Image Transfer Status
        /// </summary>
        /// <returns>true/false</returns>
        protected bool CheckImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                this.showInformation("Check Image Transfer Status .", false, en_state.en_normal, 2);
                Melsazo.DLMS.ImageTransferStatus _status = Melsazo.DLMS.ImageTransferStatus.NotInitiated;
                bool ret = imageTransferClass.CheckImageTransferStatus(ref _status, dlmsOper);

                if (ret)
                {
                    string info = "Check Image Transfer Status OK";
                    this.showInformation(info, true, en_state.en_normal, 2);
                }
                else
                {
                    this.showInformation("Check Image Transfer Status Failed:" + _status.GetType().ToString(), true, en_state.en_error, 2);
                }

                return ret;
            }
            return false;
        }

        private bool CheckConnectedbyReadMeterNo()
        {
            if (this.dlmsOper != null)
            {
                Utils.SingleRegisterData data = this.dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", (byte)2);
                if (data != null)
                {
                    if (data.Result != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        protected string GetImageIdetifier(string imagId)
        {
            if (bOctet)
            {
                string[] s = imagId.Split(new char[] { '_' });
                if (s.Length == 3)
                {
                    StringBuilder ss = new StringBuilder();
                    ss.Append(s[0]);
                    ss.Append("_");
                    ss.Append(Global.OctetStringToString(s[1]));
                    ss.Append("_");
                    ss.Append(s[2]);
                    return ss.ToString();
                }
            }

            return imagId;
        }

        protected virtual int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                string _newIdentifier = GetImageIdetifier(Identifier);
                return imageTransferClass.UpdateImage(filepath, _newIdentifier, Melsazo.DLMS.CustomDateTime.Zero, dlmsOper, true, true);
            }
            return -2;
        }

        /// <summary>
        /// Transfer Image
        /// </summary>
        protected virtual bool Transfer()
        {
            this.showInformation("Transfer......", false, en_state.en_normal, 1);
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                string _newIdentifier = GetImageIdetifier(Identifier);

                int ret = -2;
                if (bImageActivate)
                    ret = imageTransferClass.UpdateImage(filepath, _newIdentifier, this.dlmsOper, true, true);
                else
                    ret = UpdateImageLater();

                if (ret == 0)
                {
                    string infor = "Image transfer OK";
                    if (bImageActivate)
                        infor += ", meter will disconnect for upgrading.";
                    this.showInformation(infor, false, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string sRet = Global.GetUpdateErrInfo(ret);
                    this.showInformation("Image transfer" + Const.S_Fail + ":" + sRet, true, en_state.en_error, 0);

                    if (ResumeCount < ResumeMaxCount)
                    {
                        if (bStop)
                            return false;

                        return AutoConnectAndResumeTransfer();
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Resume Transfer Image
        /// </summary>
        protected virtual bool ResumeTransfer()
        {
            this.showInformation("ResumeTransfer......", false, en_state.en_normal, 1);
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = new BLL.FirmwareUpdateStateNotify(onFirmwareUpdateStateNotify);
                imageTransferClass.onUpdateProcess = OnUpdateProcess;

                string _newIdentifier = GetImageIdetifier(Identifier);

                int ret = -2;
                if (bImageActivate)
                    ret = imageTransferClass.ResumeUpdateImage(filepath, _newIdentifier, this.dlmsOper, true);
                else
                    ret = ResumeUpdateImageLater();

                if (ret == 0)
                {
                    string infor = "Image transfer OK";
                    if (bImageActivate)
                        infor += ", meter will disconnect for upgrading.";
                    this.showInformation(infor, false, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string sRet = Global.GetUpdateErrInfo(ret);
                    this.showInformation("Resume transfer " + Const.S_Fail + ":" + sRet, true, en_state.en_error, 0);

                    if (ResumeCount < ResumeMaxCount)
                    {
                        if (bStop)
                            return false;

                        return AutoConnectAndResumeTransfer();
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            return false;
        }

        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(filepath, Identifier, Melsazo.DLMS.CustomDateTime.Zero, dlmsOper, true);
            }
            return -2;
        }

        /// <summary>
        /// Form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            strHintLogPath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "logs" + "\\" + "MeterTransferCustom_" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".log";
        }

        /// <summary>
        /// Form closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to exit?", "Yes", "No"))
            {
                e.Cancel = true;
                return;
            }
            imageTransferClass.StopUpdating(dlmsOper);
            bStop = true;
            this.ResumeCount = ResumeMaxCount + 10;
            if (thread != null)
            {
                thread.Abort();
            }
        }

        private void btnFirmwareFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Upgrade files (*.bin)|*.bin";
            if (openFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                tbFirmwareFile.Text = openFileDialog.FileName;

                string sImageIdentifier = tbImageIdentifier.Text;
                string sOctet = ckNoOctet.Checked ? "True" : "False";
                string sImageActivate = ckActiveImageNow.Checked ? "True" : "False";
                string sCheck = tbWaitTime.Text;
                string sImageblockSize = (ckImageblockSize.Checked ? "True" : "False") + "|" + tbImageblockSize.Text;
                string sMaxinfolengthtransmit = (ckMaxinfolengthtransmit.Checked ? "True" : "False") + "|" + tbMaxinfolengthtransmit.Text;
                string sMaxinfolengthreceive = (ckMaxinfolengthreceive.Checked ? "True" : "False") + "|" + tbMaxinfolengthreceive.Text;

                ListViewItem lv = new ListViewItem();
                lv.Tag = lvUpgrade.Items.Count;
                lv.Text = (lvUpgrade.Items.Count + 1).ToString();
                lv.SubItems.Add(sImageIdentifier);
                lv.SubItems.Add(sOctet);
                lv.SubItems.Add(tbFirmwareFile.Text);
                lv.SubItems.Add(sImageActivate);
                lv.SubItems.Add(sCheck);
                lv.SubItems.Add(sImageblockSize);
                lv.SubItems.Add(sMaxinfolengthtransmit);
                lv.SubItems.Add(sMaxinfolengthreceive);
                lvUpgrade.Items.Add(lv);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            tbFirmwareFile.Clear();

            if (lvUpgrade.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lvi in lvUpgrade.SelectedItems)
                {
                    lvUpgrade.Items.Remove(lvi);
                }
            }
        }
        #endregion

        #region Save/Load Transfer Parameters
        /// <summary>
        /// Save transfer parameters
        /// </summary>
        private void SaveTransferParameters()
        {
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                string file = string.Empty;

                foreach (ListViewItem lvi in lvUpgrade.Items)
                {
                    string strIni = lvi.SubItems[1].Text
                        + "|" + (lvi.SubItems[2].Text == "True" ? "1" : "0")
                        + "|" + lvi.SubItems[3].Text
                        + "|" + (lvi.SubItems[4].Text == "True" ? "1" : "0")
                        + "|" + lvi.SubItems[5].Text
                        + "|" + lvi.SubItems[6].Text
                        + "|" + lvi.SubItems[7].Text
                        + "|" + lvi.SubItems[8].Text;
                    file += strIni + ";";
                }

                transferParam = file;

                this.ResumeMaxCount = Convert.ToInt32(txResumeCount.Text);
                this.ResumeWaitTime = Convert.ToInt32(txResumeWaitTime.Text);

                ini.WriteString(IniSection, "ResumeCount", this.txResumeCount.Text);
                ini.WriteString(IniSection, "ResumeWaitTime", this.txResumeWaitTime.Text);
            }
            catch { }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        ///  Load transfer parameters
        /// </summary>
        private void LoadTransferParameters(string strMeterType)
        {

            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            try
            {
                string strHlsKeyDE = ini.ReadString(IniSection, "HlsKeyDE", "");
                if (string.IsNullOrEmpty(strHlsKeyDE))
                {
                    HlsKeyDE = constHlsKeyDE;
                }
                else
                {
                    HlsKeyDE = EncryDecryLib.EncryDecry.AES128Decrypt(strHlsKeyDE);
                }
                string strHlsKeyED = ini.ReadString(IniSection, "HlsKeyED", "");
                if (string.IsNullOrEmpty(strHlsKeyED))
                {
                    HlsKeyED = constHlsKeyED;
                }
                else
                {
                    HlsKeyED = EncryDecryLib.EncryDecry.AES128Decrypt(strHlsKeyED);
                }

                this.VersionBefore = ini.ReadString(IniSection + "_" + strMeterType.Replace(" ", ""), "VersionBefore", "010025");
                this.VersionFailed = ini.ReadString(IniSection + "_" + strMeterType.Replace(" ", ""), "VersionFailed", "");
                this.VersionAfter = ini.ReadString(IniSection + "_" + strMeterType.Replace(" ", ""), "VersionAfter", "010027");
                this.VersionLast = ini.ReadString(IniSection + "_" + strMeterType.Replace(" ", ""), "VersionLast", "");

                string file = ini.ReadString(IniSection + "_" + strMeterType.Replace(" ", ""), "File", "");
                if (!string.IsNullOrEmpty(file))
                {
                    string[] files = file.Split(new char[] { ';' });
                    lvUpgrade.Items.Clear();
                    if (files != null && files.Length > 0)
                    {
                        foreach (string _file in files)
                        {
                            string[] fileparam = _file.Split(new char[] { '|' });
                            if (fileparam != null && fileparam.Length == 11
                                && !string.IsNullOrEmpty(fileparam[1])
                                && !string.IsNullOrEmpty(fileparam[2])
                                && !string.IsNullOrEmpty(fileparam[3])
                                && !string.IsNullOrEmpty(fileparam[4]))
                            {
                                string sImageIdentifier = fileparam[0];
                                string sOctet = fileparam[1] == "0" ? "False" : "True";
                                string sFilepath = fileparam[2];
                                string sImageActivate = fileparam[3] == "0" ? "False" : "True";
                                string sCheck = fileparam[4];
                                string sImageblockSize = fileparam[5] + "|" + fileparam[6];
                                string sMaxinfolengthtransmit = fileparam[7] + "|" + fileparam[8];
                                string sMaxinfolengthreceive = fileparam[9] + "|" + fileparam[10];

                                ListViewItem lv = new ListViewItem();
                                lv.Tag = lvUpgrade.Items.Count;
                                lv.Text = (lvUpgrade.Items.Count + 1).ToString();
                                lv.SubItems.Add(sImageIdentifier);
                                lv.SubItems.Add(sOctet);
                                lv.SubItems.Add(sFilepath);
                                lv.SubItems.Add(sImageActivate);
                                lv.SubItems.Add(sCheck);
                                lv.SubItems.Add(sImageblockSize);
                                lv.SubItems.Add(sMaxinfolengthtransmit);
                                lv.SubItems.Add(sMaxinfolengthreceive);
                                lvUpgrade.Items.Add(lv);

                                string filepath = sFilepath;
                                if (filepath.StartsWith("...\\"))
                                {
                                    //根据路径的长度减去...\\的长度除去绝对路径长度就是软件路径
                                    filepath = filepath.Replace("...\\", AppDomain.CurrentDomain.BaseDirectory);
                                }

                                if (!System.IO.File.Exists(filepath))
                                {
                                    showInformation(filepath + " is not exists - " + sFilepath, false, en_state.en_error, 0);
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
            lvUpgrade.Items.Clear();
            VersionBefore = "";
            VersionAfter = "";
            VersionLast = "";
            VersionFailed = "";
            LoadTransferParameters(cbChooseMeterType.Text);
        }
        #endregion

        #region Form Disposed
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTransferManyForm3309_Cetus02Custom));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
            this.lvUpgrade = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.menuCaptureObject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabpnlFirmwareFile = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tbWaitTime = new System.Windows.Forms.TextBox();
            this.lbWaitTime = new System.Windows.Forms.Label();
            this.ckActiveImageNow = new System.Windows.Forms.CheckBox();
            this.btnFirmwareFile = new System.Windows.Forms.Button();
            this.tbFirmwareFile = new System.Windows.Forms.TextBox();
            this.lbFirmwareFile = new System.Windows.Forms.Label();
            this.ckNoOctet = new System.Windows.Forms.CheckBox();
            this.tbImageIdentifier = new System.Windows.Forms.TextBox();
            this.lbImageIdentifier = new System.Windows.Forms.Label();
            this.pnlLengthInfo = new System.Windows.Forms.Panel();
            this.tbMaxinfolengthreceive = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthreceive = new System.Windows.Forms.CheckBox();
            this.tbMaxinfolengthtransmit = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthtransmit = new System.Windows.Forms.CheckBox();
            this.tbImageblockSize = new System.Windows.Forms.TextBox();
            this.ckImageblockSize = new System.Windows.Forms.CheckBox();
            this.gbResumeParameters = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbChooseMeterType = new System.Windows.Forms.ComboBox();
            this.txResumeWaitTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txResumeCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbTransferResult = new System.Windows.Forms.Label();
            this.btn_Transfer = new System.Windows.Forms.Button();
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
            this.gbImageTransferParameters.SuspendLayout();
            this.menuCaptureObject.SuspendLayout();
            this.tabpnlFirmwareFile.SuspendLayout();
            this.pnlLengthInfo.SuspendLayout();
            this.gbResumeParameters.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 483);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(788, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(788, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(788, 480);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 254);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(788, 226);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbImageTransferParameters);
            this.groupBox1.Controls.Add(this.gbResumeParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(788, 254);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.lvUpgrade);
            this.gbImageTransferParameters.Controls.Add(this.tabpnlFirmwareFile);
            this.gbImageTransferParameters.Controls.Add(this.pnlLengthInfo);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 72);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(782, 140);
            this.gbImageTransferParameters.TabIndex = 38;
            this.gbImageTransferParameters.TabStop = false;
            this.gbImageTransferParameters.Text = "Image Transfer Parameters";
            // 
            // lvUpgrade
            // 
            this.lvUpgrade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvUpgrade.ContextMenuStrip = this.menuCaptureObject;
            this.lvUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUpgrade.FullRowSelect = true;
            this.lvUpgrade.GridLines = true;
            this.lvUpgrade.Location = new System.Drawing.Point(3, 18);
            this.lvUpgrade.Name = "lvUpgrade";
            this.lvUpgrade.ShowItemToolTips = true;
            this.lvUpgrade.Size = new System.Drawing.Size(776, 119);
            this.lvUpgrade.TabIndex = 61;
            this.lvUpgrade.UseCompatibleStateImageBehavior = false;
            this.lvUpgrade.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "No.";
            this.columnHeader7.Width = 34;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Identifier";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "NoOctet";
            this.columnHeader11.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Firmware File";
            this.columnHeader8.Width = 482;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Active Now";
            this.columnHeader1.Width = 78;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "WaitTime";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ImageBlockSize";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "MaxInfoLengthTransmit";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "MaxInfoLengthReceive";
            this.columnHeader5.Width = 0;
            // 
            // menuCaptureObject
            // 
            this.menuCaptureObject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.menuCaptureObject.Name = "menuCaptureObject";
            this.menuCaptureObject.Size = new System.Drawing.Size(114, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // tabpnlFirmwareFile
            // 
            this.tabpnlFirmwareFile.ColumnCount = 7;
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tabpnlFirmwareFile.Controls.Add(this.btnDelete, 4, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.tbWaitTime, 3, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.lbWaitTime, 2, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.ckActiveImageNow, 1, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.btnFirmwareFile, 6, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.tbFirmwareFile, 5, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.lbFirmwareFile, 4, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.ckNoOctet, 3, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.tbImageIdentifier, 2, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.lbImageIdentifier, 1, 0);
            this.tabpnlFirmwareFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabpnlFirmwareFile.Location = new System.Drawing.Point(3, 18);
            this.tabpnlFirmwareFile.Name = "tabpnlFirmwareFile";
            this.tabpnlFirmwareFile.RowCount = 2;
            this.tabpnlFirmwareFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.Size = new System.Drawing.Size(776, 0);
            this.tabpnlFirmwareFile.TabIndex = 32;
            this.tabpnlFirmwareFile.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(673, 1);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 1);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Tag = "2";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tbWaitTime
            // 
            this.tbWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWaitTime.Location = new System.Drawing.Point(306, 1);
            this.tbWaitTime.Margin = new System.Windows.Forms.Padding(1);
            this.tbWaitTime.Name = "tbWaitTime";
            this.tbWaitTime.Size = new System.Drawing.Size(98, 22);
            this.tbWaitTime.TabIndex = 39;
            this.tbWaitTime.Text = "60";
            // 
            // lbWaitTime
            // 
            this.lbWaitTime.AutoSize = true;
            this.lbWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbWaitTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWaitTime.Location = new System.Drawing.Point(206, 1);
            this.lbWaitTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbWaitTime.Name = "lbWaitTime";
            this.lbWaitTime.Size = new System.Drawing.Size(98, 1);
            this.lbWaitTime.TabIndex = 38;
            this.lbWaitTime.Text = "Wait Time(s)";
            this.lbWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckActiveImageNow
            // 
            this.ckActiveImageNow.AutoSize = true;
            this.ckActiveImageNow.Checked = true;
            this.ckActiveImageNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tabpnlFirmwareFile.SetColumnSpan(this.ckActiveImageNow, 2);
            this.ckActiveImageNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckActiveImageNow.Location = new System.Drawing.Point(21, 1);
            this.ckActiveImageNow.Margin = new System.Windows.Forms.Padding(1);
            this.ckActiveImageNow.Name = "ckActiveImageNow";
            this.ckActiveImageNow.Size = new System.Drawing.Size(183, 1);
            this.ckActiveImageNow.TabIndex = 37;
            this.ckActiveImageNow.Text = "Active Image Now";
            this.ckActiveImageNow.UseVisualStyleBackColor = true;
            // 
            // btnFirmwareFile
            // 
            this.btnFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFirmwareFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFirmwareFile.Location = new System.Drawing.Point(746, 1);
            this.btnFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.btnFirmwareFile.Name = "btnFirmwareFile";
            this.btnFirmwareFile.Size = new System.Drawing.Size(29, 1);
            this.btnFirmwareFile.TabIndex = 36;
            this.btnFirmwareFile.Tag = "2";
            this.btnFirmwareFile.Text = "...";
            this.btnFirmwareFile.UseVisualStyleBackColor = true;
            this.btnFirmwareFile.Click += new System.EventHandler(this.btnFirmwareFile_Click);
            // 
            // tbFirmwareFile
            // 
            this.tbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFirmwareFile.Location = new System.Drawing.Point(406, 1);
            this.tbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.tbFirmwareFile.Name = "tbFirmwareFile";
            this.tbFirmwareFile.Size = new System.Drawing.Size(338, 22);
            this.tbFirmwareFile.TabIndex = 34;
            // 
            // lbFirmwareFile
            // 
            this.lbFirmwareFile.AutoSize = true;
            this.lbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFirmwareFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirmwareFile.Location = new System.Drawing.Point(306, 1);
            this.lbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.lbFirmwareFile.Name = "lbFirmwareFile";
            this.lbFirmwareFile.Size = new System.Drawing.Size(98, 1);
            this.lbFirmwareFile.TabIndex = 33;
            this.lbFirmwareFile.Text = "Firmware File";
            this.lbFirmwareFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckNoOctet
            // 
            this.ckNoOctet.AutoSize = true;
            this.ckNoOctet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckNoOctet.Location = new System.Drawing.Point(206, 1);
            this.ckNoOctet.Margin = new System.Windows.Forms.Padding(1);
            this.ckNoOctet.Name = "ckNoOctet";
            this.ckNoOctet.Size = new System.Drawing.Size(98, 1);
            this.ckNoOctet.TabIndex = 32;
            this.ckNoOctet.Text = "No octet";
            this.ckNoOctet.UseVisualStyleBackColor = true;
            // 
            // tbImageIdentifier
            // 
            this.tbImageIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbImageIdentifier.Location = new System.Drawing.Point(121, 1);
            this.tbImageIdentifier.Margin = new System.Windows.Forms.Padding(1);
            this.tbImageIdentifier.Name = "tbImageIdentifier";
            this.tbImageIdentifier.Size = new System.Drawing.Size(83, 22);
            this.tbImageIdentifier.TabIndex = 30;
            // 
            // lbImageIdentifier
            // 
            this.lbImageIdentifier.AutoSize = true;
            this.lbImageIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImageIdentifier.Location = new System.Drawing.Point(21, 1);
            this.lbImageIdentifier.Margin = new System.Windows.Forms.Padding(1);
            this.lbImageIdentifier.Name = "lbImageIdentifier";
            this.lbImageIdentifier.Size = new System.Drawing.Size(98, 1);
            this.lbImageIdentifier.TabIndex = 29;
            this.lbImageIdentifier.Text = "Image Identifier";
            this.lbImageIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlLengthInfo
            // 
            this.pnlLengthInfo.Controls.Add(this.tbMaxinfolengthreceive);
            this.pnlLengthInfo.Controls.Add(this.ckMaxinfolengthreceive);
            this.pnlLengthInfo.Controls.Add(this.tbMaxinfolengthtransmit);
            this.pnlLengthInfo.Controls.Add(this.ckMaxinfolengthtransmit);
            this.pnlLengthInfo.Controls.Add(this.tbImageblockSize);
            this.pnlLengthInfo.Controls.Add(this.ckImageblockSize);
            this.pnlLengthInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLengthInfo.Location = new System.Drawing.Point(3, 18);
            this.pnlLengthInfo.Name = "pnlLengthInfo";
            this.pnlLengthInfo.Size = new System.Drawing.Size(776, 0);
            this.pnlLengthInfo.TabIndex = 62;
            this.pnlLengthInfo.Visible = false;
            // 
            // tbMaxinfolengthreceive
            // 
            this.tbMaxinfolengthreceive.Location = new System.Drawing.Point(624, 5);
            this.tbMaxinfolengthreceive.Name = "tbMaxinfolengthreceive";
            this.tbMaxinfolengthreceive.Size = new System.Drawing.Size(50, 22);
            this.tbMaxinfolengthreceive.TabIndex = 43;
            this.tbMaxinfolengthreceive.Text = "1227";
            // 
            // ckMaxinfolengthreceive
            // 
            this.ckMaxinfolengthreceive.AutoSize = true;
            this.ckMaxinfolengthreceive.Checked = true;
            this.ckMaxinfolengthreceive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMaxinfolengthreceive.Location = new System.Drawing.Point(467, 6);
            this.ckMaxinfolengthreceive.Margin = new System.Windows.Forms.Padding(1);
            this.ckMaxinfolengthreceive.Name = "ckMaxinfolengthreceive";
            this.ckMaxinfolengthreceive.Size = new System.Drawing.Size(159, 20);
            this.ckMaxinfolengthreceive.TabIndex = 42;
            this.ckMaxinfolengthreceive.Text = "Max info length receive";
            this.ckMaxinfolengthreceive.UseVisualStyleBackColor = true;
            // 
            // tbMaxinfolengthtransmit
            // 
            this.tbMaxinfolengthtransmit.Location = new System.Drawing.Point(386, 5);
            this.tbMaxinfolengthtransmit.Name = "tbMaxinfolengthtransmit";
            this.tbMaxinfolengthtransmit.Size = new System.Drawing.Size(50, 22);
            this.tbMaxinfolengthtransmit.TabIndex = 41;
            this.tbMaxinfolengthtransmit.Text = "1227";
            // 
            // ckMaxinfolengthtransmit
            // 
            this.ckMaxinfolengthtransmit.AutoSize = true;
            this.ckMaxinfolengthtransmit.Checked = true;
            this.ckMaxinfolengthtransmit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMaxinfolengthtransmit.Location = new System.Drawing.Point(219, 6);
            this.ckMaxinfolengthtransmit.Margin = new System.Windows.Forms.Padding(1);
            this.ckMaxinfolengthtransmit.Name = "ckMaxinfolengthtransmit";
            this.ckMaxinfolengthtransmit.Size = new System.Drawing.Size(166, 20);
            this.ckMaxinfolengthtransmit.TabIndex = 40;
            this.ckMaxinfolengthtransmit.Text = "Max info length transmit";
            this.ckMaxinfolengthtransmit.UseVisualStyleBackColor = true;
            // 
            // tbImageblockSize
            // 
            this.tbImageblockSize.Location = new System.Drawing.Point(146, 5);
            this.tbImageblockSize.Name = "tbImageblockSize";
            this.tbImageblockSize.Size = new System.Drawing.Size(50, 22);
            this.tbImageblockSize.TabIndex = 39;
            this.tbImageblockSize.Text = "1024";
            // 
            // ckImageblockSize
            // 
            this.ckImageblockSize.AutoSize = true;
            this.ckImageblockSize.Checked = true;
            this.ckImageblockSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckImageblockSize.Location = new System.Drawing.Point(21, 6);
            this.ckImageblockSize.Margin = new System.Windows.Forms.Padding(1);
            this.ckImageblockSize.Name = "ckImageblockSize";
            this.ckImageblockSize.Size = new System.Drawing.Size(125, 20);
            this.ckImageblockSize.TabIndex = 38;
            this.ckImageblockSize.Text = "Image block size";
            this.ckImageblockSize.UseVisualStyleBackColor = true;
            // 
            // gbResumeParameters
            // 
            this.gbResumeParameters.Controls.Add(this.label2);
            this.gbResumeParameters.Controls.Add(this.cbChooseMeterType);
            this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
            this.gbResumeParameters.Controls.Add(this.label6);
            this.gbResumeParameters.Controls.Add(this.txResumeCount);
            this.gbResumeParameters.Controls.Add(this.label1);
            this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbResumeParameters.Location = new System.Drawing.Point(3, 17);
            this.gbResumeParameters.Name = "gbResumeParameters";
            this.gbResumeParameters.Size = new System.Drawing.Size(782, 55);
            this.gbResumeParameters.TabIndex = 39;
            this.gbResumeParameters.TabStop = false;
            this.gbResumeParameters.Text = "Resume Parameters";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 19);
            this.label2.TabIndex = 42;
            this.label2.Text = "Choose Meter Type:";
            // 
            // cbChooseMeterType
            // 
            this.cbChooseMeterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseMeterType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbChooseMeterType.FormattingEnabled = true;
            this.cbChooseMeterType.Items.AddRange(new object[] {
            "Melsazo SP",
            "Melsazo DC60",
            "Melsazo CT",
            "Melsazo DC100",
            "Honeywell SP",
            "Honeywell DC60",
            "Honeywell CT",
            "Honeywell DC100"});
            this.cbChooseMeterType.Location = new System.Drawing.Point(167, 19);
            this.cbChooseMeterType.Name = "cbChooseMeterType";
            this.cbChooseMeterType.Size = new System.Drawing.Size(171, 27);
            this.cbChooseMeterType.TabIndex = 41;
            this.cbChooseMeterType.SelectedIndexChanged += new System.EventHandler(this.cbChooseMeterType_SelectedIndexChanged);
            // 
            // txResumeWaitTime
            // 
            this.txResumeWaitTime.Location = new System.Drawing.Point(720, 21);
            this.txResumeWaitTime.Name = "txResumeWaitTime";
            this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
            this.txResumeWaitTime.TabIndex = 40;
            this.txResumeWaitTime.Text = "3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(540, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(182, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Resume Wait Time(Seconds):";
            // 
            // txResumeCount
            // 
            this.txResumeCount.Location = new System.Drawing.Point(493, 21);
            this.txResumeCount.Name = "txResumeCount";
            this.txResumeCount.Size = new System.Drawing.Size(43, 22);
            this.txResumeCount.TabIndex = 38;
            this.txResumeCount.Text = "3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Resume Transfer Count:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.btn_Transfer);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 212);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(782, 40);
            this.panel3.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbTransferResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 38);
            this.panel1.TabIndex = 38;
            // 
            // lbTransferResult
            // 
            this.lbTransferResult.BackColor = System.Drawing.SystemColors.Control;
            this.lbTransferResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTransferResult.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTransferResult.Location = new System.Drawing.Point(0, 0);
            this.lbTransferResult.Margin = new System.Windows.Forms.Padding(3);
            this.lbTransferResult.Name = "lbTransferResult";
            this.lbTransferResult.Size = new System.Drawing.Size(206, 38);
            this.lbTransferResult.TabIndex = 38;
            this.lbTransferResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Transfer
            // 
            this.btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Transfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Transfer.Location = new System.Drawing.Point(520, 0);
            this.btn_Transfer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Transfer.Name = "btn_Transfer";
            this.btn_Transfer.Size = new System.Drawing.Size(111, 38);
            this.btn_Transfer.TabIndex = 37;
            this.btn_Transfer.Text = "Transfer";
            this.btn_Transfer.UseVisualStyleBackColor = true;
            this.btn_Transfer.Click += new System.EventHandler(this.btn_Transfer_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(647, 0);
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
            this.statusbar.Location = new System.Drawing.Point(0, 529);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(788, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(647, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 480);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(788, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterTransferManyForm3309_Cetus02Custom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 551);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterTransferManyForm27_Cetus02Custom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbImageTransferParameters.ResumeLayout(false);
            this.menuCaptureObject.ResumeLayout(false);
            this.tabpnlFirmwareFile.ResumeLayout(false);
            this.tabpnlFirmwareFile.PerformLayout();
            this.pnlLengthInfo.ResumeLayout(false);
            this.pnlLengthInfo.PerformLayout();
            this.gbResumeParameters.ResumeLayout(false);
            this.gbResumeParameters.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Panel pnl_Log;
        private System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.GroupBox gbImageTransferParameters;
        private System.Windows.Forms.GroupBox gbResumeParameters;
        private System.Windows.Forms.TextBox txResumeWaitTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txResumeCount;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button btn_Transfer;
        protected System.Windows.Forms.ListView lvUpgrade;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip menuCaptureObject;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tabpnlFirmwareFile;
        protected System.Windows.Forms.TextBox tbWaitTime;
        protected System.Windows.Forms.Label lbWaitTime;
        protected System.Windows.Forms.CheckBox ckActiveImageNow;
        protected System.Windows.Forms.Button btnFirmwareFile;
        protected System.Windows.Forms.TextBox tbFirmwareFile;
        protected System.Windows.Forms.Label lbFirmwareFile;
        protected System.Windows.Forms.CheckBox ckNoOctet;
        protected System.Windows.Forms.TextBox tbImageIdentifier;
        protected System.Windows.Forms.Label lbImageIdentifier;
        protected System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel pnlLengthInfo;
        private System.Windows.Forms.TextBox tbMaxinfolengthreceive;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthreceive;
        private System.Windows.Forms.TextBox tbMaxinfolengthtransmit;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthtransmit;
        private System.Windows.Forms.TextBox tbImageblockSize;
        protected System.Windows.Forms.CheckBox ckImageblockSize;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbChooseMeterType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbTransferResult;
    }
}
