/*
 * Lets the operator read a meter's HDLC device address into a text box and write a typed number
 * back, both through one IecHdlcSetupClass object and the BLL.DLMSOperator handed in. Each Read or
 * Set click disables the controls and connects through the owning MainFormGPRS when the device is
 * not yet ConnectOk. It then performs the single read or write, disconnects afterwards when Auto
 * Disconnect is checked, and re-enables the controls in a finally block. Progress and status
 * callbacks registered with the base form are marshalled onto the UI thread before they touch the
 * status bar. Timestamped results go to txtMemo, while traffic passed to OnSendData and
 * OnReceiveData goes to a log panel whose visibility and monitoring are toggled from a drop-down
 * added to the status bar after layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;
using System.Threading;
using Melsazo.DLMS;
using Utils;
using SmartSet.Forms.Configure;
using SmartSet.Common.Forms;
using AuthorizeDBAccess;

namespace SmartSet.Tools
{
    /// <summary>
    /// SetDelegateRecState, SetDelegateProgress, SetFirmwareUpdateProcessNotify and ShowStatusText
    /// are not defined here and come from BasicForm or its bases.
    /// </summary>
    public class MeterQuickSetDeviceAddressForm : BasicForm
    {
        private BLL.DLMSOperator Dlmsoper;
        private DeviceClass device;
        private string[] arrCityInfo;
        /// <summary>
        /// Owner window whose Connect method opens the link; only the MainFormGPRS constructor
        /// assigns it.
        /// </summary>
        private MainFormGPRS form;
        /// <summary>
        /// Created once per form with a fixed identifier string; Read stores the meter's answer in
        /// its DeviceAddress, and Set overwrites that property from the text box before writing.
        /// </summary>
        private SmartSet.Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass = new SmartSet.Forms.Configure.IecHdlcSetupClass("0000160000FF");

        private System.Windows.Forms.ToolStripDropDownButton sbtn_Log;
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Gates traffic logging in SendDataLog and ReceiveDataLog; it follows the Monitor menu
        /// item's check state.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Controls whether pnl_Log is shown; the Load handler copies it into the Show log item, so
        /// a value set through MonitorLog before loading is applied.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Counts calls to RecvShowPrgress while a profile read is running and is reset each time
        /// it passes 40.
        /// </summary>
        public int RecvCount = 0;
        private IContainer components;
        private OpenFileDialog openFileDialog1;
        private Panel panel6;
        private GroupBox groupBox1;
        protected GroupBox gb_Setting;
        protected TextBox tb_DeviceAddress;
        protected Label lab_MasterPort;
        private Panel panel3;
        private Button btnSetParameters;
        protected Button btn_Exit;
        private Panel pnl_Log;
        private RichTextBox rtb_Log;
        protected StatusStrip statusbar;
        private ToolStripDropDownButton tsddb_Help;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Splitter splitter1;
        protected ToolStripProgressBar sb_rgbar;
        protected ToolStripStatusLabel sl_text;
        protected ToolStripStatusLabel sl_midd;
        protected ToolStripStatusLabel sl_meter;
        private Button btnReadParameters;
        private RichTextBox txtMemo;
        private CheckBox ckAutoDisconn;

        /// <summary>
        /// Leaves Dlmsoper, device and form null, registers no callbacks and adds no log drop-down.
        /// </summary>
        public MeterQuickSetDeviceAddressForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller's device is used and form is left null; the click handlers call form.Connect
        /// only when device.connected is not ConnectOk.
        /// </summary>
        public MeterQuickSetDeviceAddressForm(BLL.DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();

            Dlmsoper = _dlmsOper;
            device = _device;

            // Status and progress callbacks point at this form's thread-marshalling handlers;
            // firmware progress goes to RecvUpdateProcess.
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

            SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            // Must follow InitializeComponent, because it appends to statusbar, which the designer
            // code creates.
            AddLogStatusButton();
        }

        public MeterQuickSetDeviceAddressForm(BLL.DLMSOperator _dlmsOper, MainFormGPRS _form)
        {
            InitializeComponent();

            Dlmsoper = _dlmsOper;
            // Starts from a placeholder meter marked as not connected, which the click handlers
            // then connect through _form.
            device = CreateDeviceClass();
            form = _form;

            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

            SetFirmwareUpdateProcessNotify(new BLL.FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        /// This builds a placeholder meter for the constructor that has no DeviceClass. It starts
        /// with connected = ConnectFailed, so the first Read or Set always goes through form.Connect.
        /// </summary>
        private DeviceClass CreateDeviceClass()
        {
            DeviceClass device;
            System.Windows.Forms.ListViewItem treeNode = new System.Windows.Forms.ListViewItem();

            device = new DeviceClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Meter, (UInt16)1, (SmartSet.Forms.XMLConfig)null);
            device.Name = "New Meter";
            device.DeviceNo = "0000000000";
            device.AccountNo = "";
            device.Address = "";
            device.areaID = 0;
            device.concentratorID = 0;
            device.Parent = null;
            device.SapId = 0x01;
            device.LowerAddr = "16";

            device.ipAddr = "";
            device.port = "";
            device.remoteConnType = (byte)EN_RemoteConnType.Hdlc_Server;
            device.connected = ConnectResult.ConnectFailed;

            return device;
        }

        /// <summary>
        /// Builds the Log drop-down in code and appends it after the designer's status items. The
        /// two checkable entries start checked to match the initial true values of bShowLog and
        /// bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});

            // The image is looked up in DcuUpgradeAndSetForm's resource set, not this form's, so
            // the name sbtn_Log.Image must exist there.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";

            this.showLogToolStripMenuItem.Checked = true;
            this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);

            this.monitorToolStripMenuItem.Checked = true;
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);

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
            // The item is not CheckOnClick, so the check is toggled by hand and mirrored into
            // bMonitor; logging stops or resumes with the next line of traffic.
            this.monitorToolStripMenuItem.Checked = !this.monitorToolStripMenuItem.Checked;
            this.bMonitor = this.monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
            this.bShowLog = this.showLogToolStripMenuItem.Checked;

            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }

        /// <summary>
        /// Throttles progress during a profile read: starting from 0, the 41st call lifts RecvCount
        /// to 41, advances the bar by 5 and resets the count, so every 41 calls move the bar one
        /// step of 5.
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
        /// From a worker thread the update runs synchronously through Invoke and returns there.
        /// Only the direct UI-thread path pumps messages with DoEvents, so the new text paints
        /// during a blocking operation.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                delegate ()
                {
                    ShowStatusMessage(message, state);
                } ));
                return;
            }
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        public void ShowStatusMessage(string message, en_state state)
        {
            // Errors show bold red and warnings bold blue at 10 points; every other state resets
            // to regular black 9-point Arial, so an earlier error style does not stick.
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new Font(new FontFamily("Arial"), 10.0f, FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_text.Font = new Font(new FontFamily("Arial"), 9.0f);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(
                delegate ()
                {
                    ProgressPos(val);
                }));
                return;
            }
            ProgressPos(val);
        }

        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum; any other value shows it and adds
        /// val, first wrapping to Minimum if the bar is full. With the default range 0 to 100, a
        /// full bar given 5 restarts and reads 5; one at 98 given 5 stops at 100, because Increment
        /// clamps, and wraps on the next call.
        /// </summary>
        public void ProgressPos(int val)
        {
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

        public void RecvUpdateProcess(int val)
        {
            // Takes an absolute percentage rather than a step: the bar stays visible below 100,
            // hides at 100, and the same number is echoed as status text such as 45%.
            sb_rgbar.Visible = (val < 100);
            sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);

            Application.DoEvents();
        }

        /// <summary>
        /// Both traffic hooks marshal onto rtb_Log's thread; sent data is then written in red and
        /// received data in green.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(
                delegate ()
                {
                    SendDataLog(cmd);
                }));
                return;
            }
            SendDataLog(cmd);
        }

        public void OnReceiveData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(
                delegate ()
                {
                    ReceiveDataLog(cmd);
                }));
                return;
            }
            ReceiveDataLog(cmd);
        }

        private void ReceiveDataLog(string cmd) //监视接收数据
        {
            // Nothing is written while the form is hidden or Monitor is unchecked, and a failure
            // to write the line goes to LoggingService instead of propagating to the caller.
            if (this.Visible && bMonitor)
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

        private void SendDataLog(string cmd) //监视发送数据
        {
            if (this.Visible && bMonitor)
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
        /// Locks the address group and all three buttons, Exit included, for the duration of a Read
        /// or Set, so a second operation cannot start on the same connection; it re-enters itself
        /// on the UI thread when called from another thread.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { setComponentEnable(isEnable); }));
                return;
            }
            this.gb_Setting.Enabled = isEnable;
            this.btnSetParameters.Enabled = isEnable;
            this.btnReadParameters.Enabled = isEnable;
            this.btn_Exit.Enabled = isEnable;
        }

        /// <summary>
        /// status picks the text colour: normal is green, warning dark orange, error dark red and
        /// anything else black. iType picks the background: the handlers pass 0 for failures (light
        /// yellow), 1 for successes (azure) and 2 for progress (light gray).
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => { showInformation(msg, status, iType); }));
                return;
            }
            var maxLines = 10000;
            var linesToRemove = 100;

            // 文本行数超过10000时，开始裁剪
            if (txtMemo.Lines.Length > maxLines)
            {
                string[] lines = txtMemo.Lines;
                string[] result = new string[lines.Length - linesToRemove];
                Array.Copy(lines, linesToRemove, result, 0, result.Length);
                txtMemo.Lines = result;
            }

            this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
            this.txtMemo.AppendText("\r\n");
            this.txtMemo.ScrollToCaret();

            ShowStatusText(msg, status);
        }

        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Wired to this form's Load event in InitializeComponent; it syncs the Show log check with
        /// bShowLog and applies the panel visibility.
        /// </summary>
        private void DcuUpgradeAndSetForm_Load(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = this.bShowLog;

            ShowLog();
        }

        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole click, with End in finally so it also
            // runs after the early return on a failed connect.
            SmartSet.Global.Start((Button)sender, this);
            setComponentEnable(false);

            try
            {
                // A connection is opened only when the device is not already ConnectOk, and this
                // form's status handler is attached to the device before connecting.
                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting...." + "", en_state.en_normal, 2);

                    device.onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);

                    form.Connect(device);
                    // The outcome of Connect is read back from device.connected after the call.
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect OK", en_state.en_normal, 1);
                    }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }

                ReadDeviceAddress();

                //断开
                if (ckAutoDisconn.Checked)
                {
                    Disonnectmeter(device);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from connecting, reading or disconnecting reach the status bar only,
                // not txtMemo.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
                SmartSet.Global.End((Button)sender, this);
            }
        }

        private void ReadDeviceAddress()
        {
            // Does nothing when Dlmsoper is null, for example after the parameterless constructor.
            // On success the text box receives DeviceAddress; on failure the DLMS layer's error
            // message is appended to the memo line.
            if ( (this.iecHdlcSetupClass != null) && (this.Dlmsoper != null) )
            {
                if (this.iecHdlcSetupClass.ReadDeviceAddress(this.Dlmsoper))
                {
                    ShowDeviceAddress();
                    showInformation(Const.S_Read + " Device Address " + Const.S_Succ, en_state.en_normal, 1);
                }
                else
                {
                    showInformation(Const.S_Read + " Device Address " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
                }
            }
        }

        private void ShowDeviceAddress()
        {
            if (this.iecHdlcSetupClass != null)
            {
                this.tb_DeviceAddress.Text = this.iecHdlcSetupClass.DeviceAddress.ToString();
            }
        }

        /// <summary>
        /// Only a device in ConnectOk is disconnected. A true DisConnect resets the shared
        /// Global._connected to ConnectFailed, while a false result adds no result line. An
        /// exception is written to the memo as an error.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }

            if (meter.connected == ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting..." + "", en_state.en_normal, 2);
                try
                {
                    if (meter.DisConnect(Dlmsoper) == true)
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            SmartSet.Global.Start((Button)sender, this);
            setComponentEnable(false);
            try
            {
                //check
                if (tb_DeviceAddress.Text.Trim() == string.Empty)
                {
                    showInformation("Device Address is null", en_state.en_warning, 0);
                    tb_DeviceAddress.Focus();
                    return;
                }

                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting...." + "", en_state.en_normal, 2);

                    device.onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);

                    form.Connect(device);
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect OK", en_state.en_normal, 1);
                    }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }

                showInformation("Set Device Address:" + this.tb_DeviceAddress.Text + "  ....", en_state.en_normal, 2);
                SetDeviceAddress();

                //断开
                if (ckAutoDisconn.Checked)
                {
                    Disonnectmeter(device);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
                SmartSet.Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Keystrokes go through Global.CheckNumber; whatever text the box holds is converted later
        /// by FillDeviceAddress.
        /// </summary>
        private void tb_DeviceAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            SmartSet.Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// FillDeviceAddress runs first, so iecHdlcSetupClass.DeviceAddress holds the typed value
        /// before the write is issued; a failure appends the DLMS error message to the memo line.
        /// </summary>
        private void SetDeviceAddress()
        {
            if ((this.iecHdlcSetupClass != null) && (this.Dlmsoper != null))
            {
                FillDeviceAddress();
                if (this.iecHdlcSetupClass.SetDeviceAddress(this.Dlmsoper))
                {
                    showInformation(Const.S_Set + " Device Address " + Const.S_Succ, en_state.en_normal, 1);
                }
                else
                {
                    showInformation(Const.S_Set + " Device Address " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
                }
            }
        }

        private void FillDeviceAddress()
        {
            if (this.iecHdlcSetupClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535. A value such as 70000 raises
                // OverflowException and non-numeric text raises FormatException; either skips the
                // write and surfaces as status text through btnSetParameters_Click's catch.
                this.iecHdlcSetupClass.DeviceAddress = Convert.ToUInt16(this.tb_DeviceAddress.Text.Trim());
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码
        /// <summary>
        /// Designer layout: the memo fills the space under the parameter group, and a splitter
        /// above the bottom-docked log panel lets its height be dragged; the Log drop-down is not
        /// created here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterQuickSetDeviceAddressForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb_Setting = new System.Windows.Forms.GroupBox();
            this.tb_DeviceAddress = new System.Windows.Forms.TextBox();
            this.lab_MasterPort = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckAutoDisconn = new System.Windows.Forms.CheckBox();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.btnSetParameters = new System.Windows.Forms.Button();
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
            this.gb_Setting.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 249);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(520, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(520, 46);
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
            this.panel6.Size = new System.Drawing.Size(520, 246);
            this.panel6.TabIndex = 13;
            // 只读属性文本框
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 178);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(520, 68);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gb_Setting);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(520, 178);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gb_Setting
            // 
            this.gb_Setting.Controls.Add(this.tb_DeviceAddress);
            this.gb_Setting.Controls.Add(this.lab_MasterPort);
            this.gb_Setting.Location = new System.Drawing.Point(67, 32);
            this.gb_Setting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_Setting.Name = "gb_Setting";
            this.gb_Setting.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_Setting.Size = new System.Drawing.Size(389, 79);
            this.gb_Setting.TabIndex = 6;
            this.gb_Setting.TabStop = false;
            this.gb_Setting.Text = "IEC HDLC Setup";
            // 
            // tb_DeviceAddress
            // 
            this.tb_DeviceAddress.Location = new System.Drawing.Point(176, 33);
            this.tb_DeviceAddress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_DeviceAddress.Name = "tb_DeviceAddress";
            this.tb_DeviceAddress.Size = new System.Drawing.Size(146, 22);
            this.tb_DeviceAddress.TabIndex = 8;
            this.tb_DeviceAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_DeviceAddress_KeyPress);
            // 
            // lab_MasterPort
            // 
            this.lab_MasterPort.AutoSize = true;
            this.lab_MasterPort.Location = new System.Drawing.Point(73, 36);
            this.lab_MasterPort.Name = "lab_MasterPort";
            this.lab_MasterPort.Size = new System.Drawing.Size(97, 16);
            this.lab_MasterPort.TabIndex = 7;
            this.lab_MasterPort.Text = "Device Address";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ckAutoDisconn);
            this.panel3.Controls.Add(this.btnReadParameters);
            this.panel3.Controls.Add(this.btnSetParameters);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 136);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(514, 40);
            this.panel3.TabIndex = 1;
            // 
            // ckAutoDisconn
            // 
            this.ckAutoDisconn.AutoSize = true;
            this.ckAutoDisconn.Checked = true;
            this.ckAutoDisconn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAutoDisconn.Location = new System.Drawing.Point(8, 8);
            this.ckAutoDisconn.Name = "ckAutoDisconn";
            this.ckAutoDisconn.Size = new System.Drawing.Size(123, 20);
            this.ckAutoDisconn.TabIndex = 20;
            this.ckAutoDisconn.Text = "Auto Disconnect";
            this.ckAutoDisconn.UseVisualStyleBackColor = true;
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadParameters.Location = new System.Drawing.Point(139, 0);
            this.btnReadParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(111, 38);
            this.btnReadParameters.TabIndex = 19;
            this.btnReadParameters.Tag = "1";
            this.btnReadParameters.Text = "Read";
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // btnSetParameters
            // 
            this.btnSetParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetParameters.Location = new System.Drawing.Point(259, 0);
            this.btnSetParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetParameters.Name = "btnSetParameters";
            this.btnSetParameters.Size = new System.Drawing.Size(111, 38);
            this.btnSetParameters.TabIndex = 18;
            this.btnSetParameters.Tag = "1";
            this.btnSetParameters.Text = "Set";
            this.btnSetParameters.UseVisualStyleBackColor = true;
            this.btnSetParameters.Click += new System.EventHandler(this.btnSetParameters_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(379, 0);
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
            this.statusbar.Location = new System.Drawing.Point(0, 295);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(520, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(379, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 246);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(520, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterQuickSetDeviceAddressForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 317);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterQuickSetDeviceAddressForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Quick Set -- Device Address";
            this.Load += new System.EventHandler(this.DcuUpgradeAndSetForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb_Setting.ResumeLayout(false);
            this.gb_Setting.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }

}
