/*
 * Drives a firmware image transfer to a meter one step at a time. The user picks a file and an
 * identifier rule, then numbered buttons run initiate, status check, block count, block transfer,
 * completeness check, verify and activate through one ImageTransferClass that shares the form's
 * DLMSOperator and DeviceClass. Most handlers follow the same order: disable the controls, clear
 * bStop, validate, connect with up to three attempts, run one step, then re-enable in finally.
 * Block transfer is different because it hands off to a background thread, and that thread
 * re-enables the controls itself when it ends. Values carry from one step to the next in fields
 * (imageBlockSize, imageFileInfo, the block range, iChangeRule). Every status, progress and log
 * update is marshalled to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Utils;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Common;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using System.Threading;
using SmartSet.Common.Forms;
using System.IO;

namespace SmartSet.Tools
{
    public partial class MeterTransferBlockForm : Common.Forms.BasicForm
    {
        private OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel pnl_Log;
        private System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        protected System.Windows.Forms.TextBox tb_path;
        protected System.Windows.Forms.Label lab_Path;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        /// <summary>
        /// Used for every meter read, transfer and connect call. It stays null when the
        /// parameterless constructor is used.
        /// </summary>
        private DLMSOperator dlmsOper;
        private DeviceClass device;
        private string[] arrCityInfo;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Counter for RecvShowPrgress. It is reset to 0 each time the bar is advanced.
        /// </summary>
        public int RecvCount;
        private RichTextBox txtMemo;
        /// <summary>
        /// Gates SendDataLog and ReceiveDataLog. It is toggled by the Monitor menu item and starts
        /// true, matching that item's initial check.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Controls whether pnl_Log is visible. It is applied by ShowLog, which runs at Load and on
        /// each Show log click.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Main form used by ConnectMeter to open the link. When it is null, ConnectMeter connects
        /// the device directly.
        /// </summary>
        private MainFormGPRS form;
        private GroupBox gbImageTransferParameters;
        protected TextBox tb_ImageIdentifier;
        protected Label lab_ImageIdentifier;
        protected Button btnPathProfile;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn_6_ImageVerify;
        private Button btnExit;
        private Button btn_5_CheckCompleteness;
        private Button btn_4_StopBlockTransfer;
        private Button btn_4_BlockTransfer;
        private TextBox txBlockNumberEnd;
        private Label label8;
        private TextBox txBlockNumberStart;
        private Label label7;
        private TextBox txBlockCount;
        private Label label5;
        private TextBox txImageBlockSize;
        private Button btn_3_GetBlockCount;
        private Button btn_2_CheckImageTransferStatus;
        private Button btn_1_TransferInitiate;
        private Button btn_GetImageBlockSize;
        protected GroupBox gbImageIdentifier;
        protected RadioButton rbImageIdentifier_NoOctet;
        protected RadioButton rbImageIdentifier_AllNoOctet;
        protected RadioButton rbImageIdentifier_Original;
        /// <summary>
        /// Together with BlockNumber_End this is an inclusive block range, filled by GetParameters.
        /// If start is greater than end, StartBlockTransfer walks the range downwards.
        /// </summary>
        protected int BlockNumber_Start;
        protected int BlockNumber_End;
        protected string Identifier = string.Empty;
        protected string filepath = string.Empty;
        /// <summary>
        /// Byte length of the selected file, set in RefreshBlockCount. It is cast from long to
        /// uint.
        /// </summary>
        private uint imageSize;
        /// <summary>
        /// Bytes per block. It is filled from the meter by TransferInitiate and GetImageBlockSize,
        /// or parsed from txImageBlockSize by GetParameters and RefreshBlockCount, and is passed to
        /// every TransferSpecifyBlock call.
        /// </summary>
        private uint imageBlockSize;
        private uint blockCount;
        /// <summary>
        /// Set only when a file is picked in btnPathProfile_Click. tb_path is read-only and is
        /// written at the same moment, so once CheckValid passes this is non-null.
        /// </summary>
        private FileInfo imageFileInfo;
        /// <summary>
        /// Written by the Stop button on the UI thread and read by the worker loop before each
        /// block. ConnectMeter also reads it between attempts.
        /// </summary>
        private bool bStop;
        /// <summary>
        /// Identifier conversion rule taken from the radio buttons in GetParameters: 0 for
        /// Original, 1 for All No Octet, 2 for No Octet.
        /// </summary>
        protected int iChangeRule;
        private Button btn_7_ImageActivateNow;
        protected ImageTransferClass imageTransferClass;
        /// <summary>
        /// Worker that runs StartBlockTransfer. BlockTransfer keeps it so that a second click
        /// cannot start another run while this one is alive.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// Builds only the controls. dlmsOper, device and imageTransferClass stay null, so steps
        /// guarded by a null check on imageTransferClass do nothing.
        /// </summary>
        public MeterTransferBlockForm()
        {
            InitializeComponent(); 
        }

        /// <summary>
        /// Hands the form's status, progress and firmware-update handlers to the base form's
        /// setters. It then builds the single ImageTransferClass that every step reuses, so
        /// callbacks assigned in one step stay attached for later ones.
        /// </summary>
        public MeterTransferBlockForm(DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;

            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
            imageTransferClass = new ImageTransferClass(device, Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        /// <summary>
        /// Same setup as the two-argument constructor, but also keeps the main form so that
        /// ConnectMeter connects through form.Connect.
        /// </summary>
        public MeterTransferBlockForm(DLMSOperator _dlmsOper, MainFormGPRS _form, DeviceClass _device)
        {
            InitializeComponent();
            dlmsOper = _dlmsOper;
            device = _device;
            form = _form;

            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
            imageTransferClass = new ImageTransferClass(device, Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }

        /// <summary>
        /// Adds a Log drop-down with Clear, Show log and Monitor items to the status bar at run
        /// time. Both check items start checked, which matches the true defaults of bShowLog and
        /// bMonitor.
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
            // The icon is read from DcuUpgradeAndSetForm's resources, so a resource named
            // "sbtn_Log.Image" must exist in that form's resource file.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            sbtn_Log.Image = (System.Drawing.Image)resources.GetObject("sbtn_Log.Image");
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";

            showLogToolStripMenuItem.Checked = true;
            showLogToolStripMenuItem.CheckState = CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += new EventHandler(showLogToolStripMenuItem_Click);

            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += new EventHandler(monitorToolStripMenuItem_Click);

            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += new EventHandler(clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check mark and copies it into bMonitor. Turning it off stops new traffic
            // from being written to rtb_Log, but existing text is kept.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check mark, stores it in bShowLog, and shows or hides the log panel at
            // once.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Writes bShowLog, which sets panel visibility, not bMonitor. A value set before the form
        /// loads is applied by MeterResumeTransferForm_Load.
        /// </summary>
        public bool MonitorLog
        {
            set { bShowLog = value; }
        }

        /// <summary>
        /// Does anything only while Global.IsReadProfile is set. It counts calls and moves the bar
        /// by 5 on every 41st one: RecvCount rises 1, 2, … 41, and at 41 it is above 40, so the bar
        /// steps and the count returns to 0.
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
        /// Called from a worker thread, it marshals through statusbar.Invoke and returns. On the UI
        /// thread it shows the text and then pumps messages with DoEvents, so the label repaints
        /// while a step is still running synchronously on that thread.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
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

        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }

            // Errors are shown in bold red at 10 pt and warnings in bold blue. Every other state
            // resets to 9 pt black, so the previous style never lingers.
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9.0f);
                    sl_text.ForeColor = Color.Black;
                    break;
            }

            sl_text.Text = message;
        }

        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate()
                {
                    ProgressPos(val);
                }));
                return;
            }

            ProgressPos(val);
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum. Any other value shows the bar, wraps
        /// it to Minimum if it is full, then increments it, which clamps at Maximum. Example with
        /// the default range 0–100: Value 100 and val 5 give a reset to 0, then 5.
        /// </summary>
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
        /// Percent callback used during the transfer. Below 100 the bar is shown, and at 100 or
        /// more it is hidden. Assigning Value throws if val is outside the bar's range, which is
        /// 0–100 since the designer leaves Minimum and Maximum at their defaults. The percentage
        /// text is also posted as a normal status.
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

            if (val < 100)
            {
                sb_rgbar.Visible = true;
            }
            else
            {
                sb_rgbar.Visible = false;
            }

            sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// When called off the UI thread it invokes SendDataLog directly rather than re-entering
        /// this method.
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
        /// The first check moves the call to the form's thread. The second check covers rtb_Log
        /// being on a different thread before the receive text is written.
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

        /// <summary>
        /// Received traffic is shown in green and sent traffic in red. Text is written only while
        /// the form is visible and monitoring is on. Write errors go to LoggingService and are
        /// swallowed, so logging cannot interrupt a transfer.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible == true && bMonitor == true)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (this.Visible == true && bMonitor == true)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Passing false locks the parameters, every step button and the block-number boxes, and
        /// enables only Stop. Passing true reverses this, so Stop can be clicked only while a step
        /// is running.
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

            gbImageTransferParameters.Enabled = isEnable;
            btn_1_TransferInitiate.Enabled = isEnable;
            btn_2_CheckImageTransferStatus.Enabled = isEnable;
            btn_3_GetBlockCount.Enabled = isEnable;
            btn_4_BlockTransfer.Enabled = isEnable;
            btn_4_StopBlockTransfer.Enabled = !isEnable;
            btn_5_CheckCompleteness.Enabled = isEnable;
            btn_6_ImageVerify.Enabled = isEnable;
            btn_7_ImageActivateNow.Enabled = isEnable;
            txBlockNumberEnd.ReadOnly = !isEnable;
            txBlockNumberStart.ReadOnly = !isEnable;

        }

        /// <summary>
        /// Appends a timestamped line to txtMemo and mirrors the message to the status bar through
        /// ShowStatusText. The foreground colour follows status (green, dark orange, dark red). The
        /// background follows iType: 0 gives light yellow, used for failures; 1 gives azure, used
        /// for successes; anything else gives light gray.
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


            // Once the memo has more than 10000 lines, the oldest 100 are dropped. Example: 10001
            // lines are cut to 9901, so the trim runs again only after about 100 more messages.
            int iMaxLines = 10000;
            int iLinesOfCatBuff = 100;
            if (txtMemo.Lines.Length > iMaxLines)
            {
                string[] lines = txtMemo.Lines;
                string[] destlines = new String[lines.Length - iLinesOfCatBuff];
                Array.Copy(lines, iLinesOfCatBuff, destlines, 0, destlines.Length);
                txtMemo.Lines = destlines;
            }

            txtMemo.SelectionColor = (status == en_state.en_normal) ? Color.Green :
                (status == en_state.en_warning) ? Color.DarkOrange :
                (status == en_state.en_error) ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = (iType == 0) ? Color.LightYellow : (iType == 1) ? Color.Azure : Color.LightGray;

            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff" + "  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);
        }

        /// <summary>
        /// Assigned to imageTransferClass in steps 1, 6 and 7. It turns each state into text
        /// through Global.GetActivateStatusDescription.
        /// </summary>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Acts only on a meter that reports ConnectOk. A successful DisConnect also marks
        /// Global._connected as failed. Exceptions are shown in the memo instead of being thrown.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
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
                        Global._connected = ConnectResult.ConnectFailed;

                    }

                }
                catch (Exception e)
                {
                    showInformation(e.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// GetParameters
        /// </summary>
        private void GetParameters()
        {
            // iChangeRule
            iChangeRule = rbImageIdentifier_Original.Checked ? 0 : rbImageIdentifier_AllNoOctet.Checked ? 1 : 2;
            // Identifier
            Identifier = tb_ImageIdentifier.Text;
            // imageBlockSize
            imageBlockSize = Convert.ToUInt32(txImageBlockSize.Text);
            // BlockNumber_Start
            BlockNumber_Start = Convert.ToInt32(txBlockNumberStart.Text);
            // BlockNumber_End
            BlockNumber_End = Convert.ToInt32(txBlockNumberEnd.Text);
        }

        /// <summary>
        /// Returns at once if the device is already connected. Otherwise it tries at most three
        /// times, since `3 &gt; i++` passes for i = 0, 1 and 2, and it stops early when bStop is
        /// set. An attempt that throws leaves bRes as it was and counts as a failure. The last
        /// result is returned.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult bRes = ConnectResult.ConnectFailed;
            int i = 0;
            while (!bStop && 3 > i++)
            {
                try
                {

                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        return ConnectResult.ConnectOk;
                    }

                    showInformation("Connect......");
                    // form.Connect runs on this form's UI thread, so a call from the worker thread
                    // is marshalled through Invoke. Built without a main form, the form connects
                    // the device itself, with its client address and keys, as form.Connect does.
                    if (form == null)
                    {
                        Global.PopulateMacAddrToBLLLayer(dlmsOper, device.DeviceType);
                        Global.MainForm_PopulateMeterKeys(device.DeviceNo, dlmsOper, true);
                        device.connect(dlmsOper, Global.commType);
                        bRes = device.connected;
                    }
                    else if (form.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate()
                        {
                            bRes = form.Connect(device);
                        }));
                    }
                    else
                    {
                        bRes = form.Connect(device);
                    }

                    // Stops retrying on the first success. A failure is logged and the loop tries
                    // again while attempts remain.
                    if (bRes == Melsazo.DLMS.ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }

            return bRes;
        }

        /// <summary>
        /// 检验是否连接
        /// false:断开
        /// true:成功连接
        /// </summary>
        /// <returns></returns>
        private bool CheckConnectedbyReadMeterNo()
        {
            // Returns true only when dlmsOper exists, the read of the Value attribute returns an
            // object, and that object's Result is non-null. Every other case, including a null
            // operator, returns false.
            if (dlmsOper != null)
            {
                Utils.SingleRegisterData res = dlmsOper.GetDLMSService.Read(Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", Melsazo.DLMS.CosemAttribute.Value);
                if (res != null)
                {
                    if (res.Result != null)
                    {
                        return true;
                    }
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
        /// Checks only that a file was chosen. Steps 1 to 5 and the block-size button call it;
        /// verify and activate do not, since they use no file.
        /// </summary>
        protected bool CheckValid()
        {
            if (string.IsNullOrEmpty(tb_path.Text.Trim()))
            {
                showInformation("Please select firmware file.", en_state.en_error, 0);
                btnPathProfile.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The result depends on iChangeRule, so GetParameters must run first for the radio-button
        /// choice to apply. TransferInitiate runs after GetParameters in
        /// btn_1_TransferInitiate_Click.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            return Global.GetImageIdetifier(imagId, iChangeRule);
        }

        #region 文件

        /// <summary>
        /// 获取文件路径btnPathProfile_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPathProfile_Click(object sender, EventArgs e)
        {
            // Uses a new dialog each time rather than openFileDialog1. Cancelling keeps the
            // previous path, filepath and imageFileInfo unchanged.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                tb_path.Text = openFileDialog.FileName;
                filepath = tb_path.Text;
                imageFileInfo = new FileInfo(filepath);
            }
        }

        #endregion

        /// <summary>
        /// Syncs the Show log check mark with bShowLog, which MonitorLog may have changed before
        /// the form was shown, then applies it to the panel.
        /// </summary>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
        }

        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// The step runs in this order: disable controls, clear bStop, validate the file, connect,
        /// read the boxes, initiate. The finally block re-enables the controls on every exit path,
        /// including the early returns. An empty or non-numeric number box makes GetParameters
        /// throw, and the catch shows that on the status bar.
        /// </summary>
        private void btn_1_TransferInitiate_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    return;
                }
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                GetParameters();
                TransferInitiate();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Attaches both callbacks, converts the identifier, and starts the transfer with the
        /// selected file. It then reads the block size from the meter whatever the result, stores
        /// it in the field and the box, and so gives steps 3 and 4 a value to use. A result of 0
        /// means success; any other code is turned into text by Global.GetUpdateErrInfo.
        /// </summary>
        protected void TransferInitiate()
        {
            if (imageTransferClass != null)
            {
                showInformation("Image Transfer Initiate ......");

                imageTransferClass.onFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                string imageidentifier = GetImageIdetifier(tb_ImageIdentifier.Text);

                int iRes = -2;
                iRes = imageTransferClass.UpdateImage_Cetus_1HighSecurity(filepath, imageidentifier, dlmsOper);

                // 获取imageBlockSize
                imageBlockSize = imageTransferClass.GetImageBlockSize(dlmsOper);
                txImageBlockSize.Text = imageBlockSize.ToString();

                if (iRes == 0)
                {
                    string sResult = "Image Transfer Initiate OK";
                    showInformation(sResult, en_state.en_normal, 1);
                    return;
                }
                else
                {
                    string sErr = Global.GetUpdateErrInfo(iRes);
                    showInformation("Image Transfer Initiate Failed:" + sErr, en_state.en_error, 0);
                }
            }
        }

        private void btn_2_CheckImageTransferStatus_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    return;
                }
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                CheckImageTransferStatus();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }

        }

        /// <summary>
        /// rRes starts as NotInitiated and is passed by reference. On failure the message shows
        /// whatever value the call left in it. On success the status value itself is not shown.
        /// </summary>
        protected void CheckImageTransferStatus()
        {
            if (imageTransferClass != null)
            {
                showInformation("Check Image Transfer Status ......");

                ImageTransferStatus rRes = ImageTransferStatus.NotInitiated;
                if (imageTransferClass.CheckImageTransferStatus(ref rRes, dlmsOper))
                {
                    string sResult = "Check Image Transfer Status OK";
                    showInformation(sResult, en_state.en_normal, 1);
                    return;
                }
                else
                {
                    showInformation("Check Image Transfer Status Failed:" + rRes.ToString(), en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// The bool returned by RefreshBlockCount is not used. A zero block size has already been
        /// reported inside that method.
        /// </summary>
        private void btn_3_GetBlockCount_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    return;
                }
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                RefreshBlockCount();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// 刷新固件块数据描述
        /// </summary>
        /// <returns></returns>
        private bool RefreshBlockCount()
        {
            // get imageBlockSize
            imageBlockSize = Convert.ToUInt32(txImageBlockSize.Text);
            // Rejects a zero block size before GetBlockCount divides by it. Empty or non-numeric
            // text makes the Convert above throw, and the caller's catch shows that error.
            if (imageBlockSize == 0)
            {
                showInformation("Image Block Size is 0.Please do [1>TransferInitiate] at first,or input imageBlockSize", en_state.en_error, 0);
                txImageBlockSize.Focus();
                return false;
            }

            showInformation("GetBlockCount ......");
            // Image Size
            imageSize = (uint)imageFileInfo.Length;
            // blockCount
            blockCount = GetBlockCount(imageSize, imageBlockSize);
            // Shows the count and resets the range to cover the whole file, 0 to blockCount − 1.
            // Example: a 1000-byte file with 192-byte blocks gives 6 blocks, so the range is 0 to
            // 5.
            txBlockCount.Text = blockCount.ToString();
            // Start/End Default Value
            txBlockNumberStart.Text = "0";
            txBlockNumberEnd.Text = (blockCount - 1).ToString();
            showInformation("GetBlockCount OK.(" + blockCount.ToString() + ")", en_state.en_normal, 1);

            return true;
        }

        /// <summary>
        /// Ceiling division using Math.DivRem. Example: 1000 / 192 is 5 remainder 40, so the result
        /// is 6; 960 / 192 is 5 remainder 0, so it stays 5. A sizeBlock of 0 throws
        /// DivideByZeroException.
        /// </summary>
        public uint GetBlockCount(uint sizeTotal, uint sizeBlock)
        {
            Int64 iVal;
            iVal = Math.DivRem(sizeTotal, sizeBlock, out Int64 iRemainder);
            if (iRemainder > 0)
            {
                iVal++;
            }

            return (uint)iVal;
        }

        /// <summary>
        /// There is no finally here because the transfer continues on a worker thread. Each early
        /// return re-enables the controls itself, and on success they stay locked, with Stop
        /// active, until StartBlockTransfer finishes.
        /// </summary>
        private void btn_4_BlockTransfer_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);

            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    setComponentEnable(true);
                    return;
                }
                // The text must be neither empty nor exactly "0". GetParameters parses it
                // afterwards, and text that cannot be parsed throws into the catch below.
                if (string.IsNullOrEmpty(txImageBlockSize.Text) || txImageBlockSize.Text == "0")
                {
                    showInformation("Image Block Size is 0.Please do [1>TransferInitiate] at first,or input imageBlockSize", en_state.en_error, 0);
                    txImageBlockSize.Focus();
                    setComponentEnable(true);
                    return;
                }
                if (string.IsNullOrEmpty(txBlockNumberStart.Text))
                {
                    showInformation("Please input Start Block Number", en_state.en_error, 0);
                    txBlockNumberStart.Focus();
                    setComponentEnable(true);
                    return;
                }
                // An end box reading "0" is refused here, so a range that ends at block 0 cannot
                // be started from this button.
                if (string.IsNullOrEmpty(txBlockNumberEnd.Text) || txBlockNumberEnd.Text == "0")
                {
                    showInformation("Please input End Block Number", en_state.en_error, 0);
                    txBlockNumberEnd.Focus();
                    setComponentEnable(true);
                    return;
                }

                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    setComponentEnable(true);
                    setComponentEnable(true);
                    return;
                }

                GetParameters();
                BlockTransfer();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Starts a new worker only when no earlier one is alive; otherwise the click does nothing.
        /// The worker is a background thread, so it does not keep the process running after the
        /// last foreground thread exits.
        /// </summary>
        public void BlockTransfer()
        {
            try
            {

                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, StartBlockTransfer));
                    thread.IsBackground = true;//将线程声明为后台线程
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Runs on the worker thread. The file is opened once for the whole range. Both ends of the
        /// range are included, and the walk goes downwards when start ≥ end: start 5, end 2 sends
        /// 5, 4, 3, 2; start 0, end 5 sends 0 through 5; start equal to end sends one block.
        /// </summary>
        public void StartBlockTransfer()
        {
            FileStream fs = null;
            try
            {
                fs = imageFileInfo.OpenRead();
                if (BlockNumber_Start >= BlockNumber_End)
                {
                    for (int i = BlockNumber_Start; i >= BlockNumber_End; i--)
                    {
                        // bStop is checked before each block, so Stop takes effect only after the
                        // block in progress finishes.
                        if (bStop)
                            break;
                        TransferSpecifyBlock(i, fs);
                    }
                }
                else
                {
                    for (int i = BlockNumber_Start; i <= BlockNumber_End; i++)
                    {
                        if (bStop)
                            break;
                        TransferSpecifyBlock(i, fs);
                    }
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
            finally
            {
                // Always closes the file and re-enables the controls, which marshals to the UI
                // thread, whether the run ended normally, was stopped, or threw.
                if (fs != null)
                {
                    fs.Close();
                }
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Passes the block number, the shared stream and imageBlockSize to ImageTransferClass. A
        /// failed block is only logged, so the calling loop moves on to the next number. Nothing is
        /// sent when dlmsOper is null.
        /// </summary>
        public void TransferSpecifyBlock(int specifyNumber, FileStream fs)
        {
            if (dlmsOper != null)
            {
                string sDisplay = "Block Transfer(No.=" + specifyNumber.ToString() + ") ";
                showInformation(sDisplay + "......");

                if (imageTransferClass.TransferSpecifyBlock((uint)specifyNumber, fs, dlmsOper, imageBlockSize))
                {
                    string sResult = sDisplay + "OK";
                    showInformation(sResult, en_state.en_normal,1);
                    return;
                }
                else
                {
                    showInformation(sDisplay + "Failed.", en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Only raises the flag; the running worker sees it before its next block. The next step
        /// click clears it again.
        /// </summary>
        private void btn_4_StopBlockTransfer_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        private void btn_5_CheckCompleteness_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    return;
                }
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                CheckCompleteness();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Passes the selected file's FileInfo, so imageFileInfo must be set, which CheckValid in
        /// the caller ensures.
        /// </summary>
        protected void CheckCompleteness()
        {
            if (imageTransferClass != null)
            {
                showInformation("Check Completeness ......");
                if (imageTransferClass.CheckCompleteness(imageFileInfo, dlmsOper))
                {
                    string sResult = "Check Completeness OK";
                    showInformation(sResult, en_state.en_normal, 1);
                    return;
                }
                else
                {
                    showInformation("Check Completeness Failed.", en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Skips CheckValid because verify needs no file, only a connection.
        /// </summary>
        private void btn_6_ImageVerify_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                ImageVerify();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Virtual so a derived form can replace the verify step. The callbacks are attached again
        /// here, so this works even if step 1 never ran.
        /// </summary>
        protected virtual void ImageVerify()
        {
            if (imageTransferClass != null)
            {
                showInformation("Image Verify ......");
                imageTransferClass.onFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                if (imageTransferClass.ImageVerify_Iner(dlmsOper))
                {
                    showInformation("Image Verify OK", en_state.en_normal, 1);
                    return;
                }
                else
                {
                    showInformation("Image Verify Failed", en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Like verify, activation only needs a connection, so no file is checked.
        /// </summary>
        private void btn_7_ImageActivateNow_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                ImageActivateNow();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Virtual so a derived form can replace the activation step. The outcome is reported only
        /// in the memo and the status bar.
        /// </summary>
        protected virtual void ImageActivateNow()
        {
            if (imageTransferClass != null)
            {
                showInformation("Image Activate ......");
                imageTransferClass.onFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                if (imageTransferClass.ActiveImage(dlmsOper))
                {
                    showInformation("Image Activate OK", en_state.en_normal, 1);
                    return;
                }
                else
                {
                    showInformation("Image Activate Failed", en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Setting DialogResult closes the form when it was shown modally, and the caller receives
        /// Cancel.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// GetParameters runs before the meter read, so every number box must parse even though
        /// only the meter's value is used.
        /// </summary>
        private void btn_GetImageBlockSize_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                if (!CheckValid())
                {
                    return;
                }
                if (ConnectMeter() != ConnectResult.ConnectOk)
                {
                    return;
                }

                GetParameters();
                GetImageBlockSize();
                return;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// The meter's value overwrites both the field and the box. A result of 0 counts as failure
        /// and leaves "0" in the box, which RefreshBlockCount and block transfer then reject.
        /// </summary>
        protected void GetImageBlockSize()
        {
            if (imageTransferClass != null)
            {
                showInformation("GetImageBlockSize ......");

                imageBlockSize = imageTransferClass.GetImageBlockSize(dlmsOper);
                txImageBlockSize.Text = imageBlockSize.ToString();
                if (imageBlockSize != 0)
                {
                    string sResult = "GetImageBlockSize OK";
                    showInformation(sResult, en_state.en_normal, 1);
                    return;
                }
                else
                {
                    showInformation("GetImageBlockSize Failed", en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Shared KeyPress handler for the block-size, start and end boxes. Every keystroke goes
        /// through Global.CheckNumber before it reaches the box.
        /// </summary>
        private void txImageBlockSize_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
    }
}
