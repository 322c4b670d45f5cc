/*
 * Assigns DLMS device addresses to a meter through two setup objects: the HDLC address is always
 * written as 16, and the RS485 address is looked up by the meter's serial number in
 * MeterNoAddress.txt, which is loaded from the application directory when the form loads. Set runs
 * DoSetDeviceAddress on a background thread: it connects at lower address 16, reads the meter
 * number, writes and reads back the HDLC address, writes the RS485 address, then reconnects at
 * that new address to read it back before disconnecting. Read connects if needed, reads both
 * addresses and disconnects, all on the UI thread. The shared device object's connected field
 * decides whether each flow connects first. Progress goes to a timestamped memo, the status bar
 * and an optional frame log, and worker-thread calls reach the UI through helpers that re-invoke
 * themselves.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Utils;
using DAL;
using Melsazo.DLMS;
using BLL;
using System.IO.Ports;
using System.Data.OleDb;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Tools
{
    public partial class MeterQuickSetDeviceAddressForm_Opal : BasicForm
    {
        /// <summary>
        /// DLMS channel used for every read and write; it is null when the parameterless
        /// constructor is used, and the read and set helpers check for that before touching the
        /// meter.
        /// </summary>
        private DLMSOperator Dlmsoper;
        /// <summary>
        /// Shared connection target for both flows; its connected field is checked before each flow
        /// and its LowerAddr is rewritten before each connect.
        /// </summary>
        private DeviceClass device = null;
        private string[] arrCityInfo = null;
        /// <summary>
        /// Owner form whose Connect method opens the link; only the MainFormGPRS constructor sets
        /// it.
        /// </summary>
        private MainFormGPRS form;

        #region LOG
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Gates SendDataLog and ReceiveDataLog; it is toggled by the Monitor menu item.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Controls whether the log panel is visible; it is applied by ShowLog.
        /// </summary>
        private bool bShowLog = true;

        
        /// <summary>
        /// Counts RecvShowPrgress calls between progress steps; it is reset to 0 after each step.
        /// </summary>
        public int RecvCount = 0;
        #endregion

        /// <summary>
        /// Single worker for the set flow; StartRead only replaces it once the previous run is no
        /// longer alive, so repeated clicks cannot run two set sequences at once.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// Meter number to RS485 address table filled by ImportDeviceAddress; it stays null if the
        /// file is missing, and lookups then fail.
        /// </summary>
        private List<Struct_OpalMeternoDeviceAddress> lstDeviceAddress = null;


        public MeterQuickSetDeviceAddressForm_Opal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Uses a caller-supplied device and wires the status, progress and firmware-update
        /// callbacks to this form's handlers; form stays null in this path.
        /// </summary>
        public MeterQuickSetDeviceAddressForm_Opal(DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();
            Dlmsoper = _dlmsOper;
            device = _device;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        /// Builds a fresh placeholder device instead of taking one and keeps the owner form for
        /// connecting, which both button flows call through.
        /// </summary>
        public MeterQuickSetDeviceAddressForm_Opal(DLMSOperator _dlmsOper, MainFormGPRS _form)
        {
            InitializeComponent();
            Dlmsoper = _dlmsOper;
            device = CreateDeviceClass();
            form = _form;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));

            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }
        /// <summary>
        /// Creates a meter entry that starts NotConnected with LowerAddr "16", so the first Read or
        /// Set always connects before doing anything and targets HDLC address 16.
        /// </summary>
        private DeviceClass CreateDeviceClass()
        {
            DeviceClass deviceClass = new DeviceClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Meter, 1, null);
            ListViewItem lvItem = new ListViewItem();

            deviceClass.Name = "New Meter";
            deviceClass.DeviceNo = "0000000000";
            deviceClass.AccountNo = "";
            deviceClass.Address = "";
            deviceClass.areaID = 0;
            deviceClass.concentratorID = 0;
            deviceClass.Parent = null;
            deviceClass.SapId = 1;
            deviceClass.LowerAddr = "16";
            deviceClass.ipAddr = "";
            deviceClass.port = "";
            deviceClass.remoteConnType = 7;
            deviceClass.connected = Melsazo.DLMS.ConnectResult.NotConnected;

            return deviceClass;

        }
        #region LOG

        /// <summary>
        /// Builds the Log drop-down at run time and appends it after the designer's status-bar
        /// items; its image comes from the form's resources under the key "sbtn_Log.Image".
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            statusbar.Items.Add(sbtn_Log);

            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.showLogToolStripMenuItem,
            this.monitorToolStripMenuItem});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterQuickSetDeviceAddressForm_Opal));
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
        /// Flips the check mark and copies it into bMonitor, so unchecking stops new frames from
        /// being written to the log without clearing what is already there.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the check mark, stores it in bShowLog and applies it at once through ShowLog.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
            this.bShowLog = this.showLogToolStripMenuItem.Checked;
            this.ShowLog();
        }

        private void ShowLog()
        {
            this.pnl_Log.Visible = this.bShowLog;
        }

        /// <summary>
        /// Write-only setter that stores into bShowLog; Load later copies bShowLog to the menu
        /// check mark and panel visibility, so a value set before the form is shown takes effect
        /// then.
        /// </summary>
        public bool MonitorLog
        {
            set { this.bShowLog = value; }
        }
        #endregion

        /// <summary>
        /// Only while Global.IsReadProfile is true, it advances the bar by 5 on every 41st call:
        /// the counter runs 1..41, and once it passes 40 it steps the bar and restarts at 0.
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

        #region Log message

        /// <summary>
        /// On the UI thread it also pumps messages with DoEvents so the status text repaints while
        /// a long blocking call runs; from another thread it waits on statusbar.Invoke instead.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate
                {
                    ShowStatusMessage(message, state);
                }));
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Errors show bold 10-point red, warnings bold 10-point blue and any other state regular
        /// 9-point black; a new Font is created on each call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10f, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9f);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        #endregion

        #region processing bar

        /// <summary>
        /// Marshals to the UI thread the same way as the status callback, then hands the step to
        /// ProgressPos.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                ProgressPos(val);

            }
        }

        /// <summary>
        /// A value of 0 means finished: the bar is hidden and parked at Maximum. Any other value
        /// shows the bar, wraps it back to Minimum if it had reached Maximum, then adds the value.
        /// For example, with Maximum 100 and Value 100, a call with 5 leaves Value at Minimum plus
        /// 5.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (sb_rgbar != null)
            {
                if (val == 0)
                {
                    sb_rgbar.Visible = false;
                    sb_rgbar.Value = sb_rgbar.Maximum;	//Finish
                }
                else
                {
                    sb_rgbar.Visible = true;
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                        sb_rgbar.Value = sb_rgbar.Minimum;		//To Start
                    sb_rgbar.Increment(val);
                }
                Application.DoEvents();
            }
        }
        #endregion



        #region UPDATE FRIMWARE


        /// <summary>
        /// Shows the bar only while val is under 100, so 100 hides it, and also writes the
        /// percentage, for example "45%", as a normal status message.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            this.sb_rgbar.Visible = (val < 100);
            this.sb_rgbar.Value = val;
            this.RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);

            Application.DoEvents();
        }

        #endregion


        #region 
        /// <summary>
        /// Entry point for outgoing frame text; it is marshalled onto rtb_Log's thread before
        /// writing.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(delegate
                {
                    SendDataLog(cmd);
                }));
            }
            else
            {
                SendDataLog(cmd);
            }
        }

        /// <summary>
        /// Entry point for incoming frame text; it is marshalled the same way as outgoing text.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(delegate
                {
                    ReceiveDataLog(cmd);
                }));
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }
        /// <summary>
        /// Received frames are written in green and only while the form is visible and monitoring
        /// is on; a write failure is logged instead of being thrown into the communication path.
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
                    LoggingService.Error(ex.Message);
                }
            }
        }

        /// <summary>
        /// Sent frames are written in red under the same visible-and-monitoring condition as
        /// received ones.
        /// </summary>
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
                    LoggingService.Error(ex.Message);
                }
            }
        }
        #endregion

        #region button click
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }


        /// <summary>
        /// When called from the worker it re-invokes itself on the UI thread and returns, so the
        /// enable changes below only ever run on the UI thread. Read, Set and Exit are toggled
        /// together, which stops the form from being closed mid-sequence through its own Exit
        /// button.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if(this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate {
                        setComponentEnable(isEnable);
                    }

                    ));
                return;
            }

            btnSetParameters.Enabled = isEnable;
            btnReadParameters.Enabled = isEnable;

            btn_Exit.Enabled = isEnable;
        }
        #region 
        /// <summary>
        /// Appends a timestamped, colour-coded line to the memo and mirrors the text to the status
        /// bar. Text colour follows status: normal is green, warning dark orange, error dark red
        /// and anything else black. Background follows iType: 0 is light yellow (used for
        /// failures), 1 is azure (used for successes) and anything else light gray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        showInformation(msg, status, iType);
                    }
                ));
                return;
            }
            int maxcnt = 10000;
            int minCnt = 100;

            // Keeps the memo bounded: once it holds more than 10000 lines, the oldest 100 are
            // dropped, so 10001 lines become 9901 before the new entry is added.
            if (txtMemo.Lines.Length > maxcnt)
            {
                string[] lines = this.txtMemo.Lines;
                string[] tmpLines = new string[lines.Length - minCnt];
                Array.Copy(lines, minCnt, tmpLines, 0, tmpLines.Length);
                this.txtMemo.Lines = tmpLines;
            }
            this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
            // Timestamp format gives, for example, "2000-01-01 08:30:15.250  " followed by the
            // message.
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            this.txtMemo.AppendText("\r\n");
            this.txtMemo.ScrollToCaret();
            this.ShowStatusText(msg, status);
        }

        #endregion

        /// <summary>
        /// Turns a firmware-update state into its description with
        /// Global.GetActivateStatusDescription and shows it as status text.
        /// </summary>
        private void onFirmwareUpdateStateNotify(BLL.FirmwareUpdateState state)
        {
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        #region Set & Read Parameters
        /// <summary>
        /// Runs fully on the UI thread between Global.Start and Global.End. The finally block
        /// re-enables the buttons on every exit path, including the early return after a failed
        /// connect.
        /// </summary>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            setComponentEnable(false);
            try
            {
                #region Connecting
                // Connects only when the device is not already connected, so a link left open is
                // reused.
                if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    showInformation("Connecting....");
                    device.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState);
                    // Blocking call; the result is read back from device.connected rather than
                    // from a return value.
                    form.Connect(device);
                    if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                        showInformation("Connect OK", en_state.en_normal, 1);
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0); return;
                    }
                }
                #endregion

                // Each read returns 0 on failure and reports its own error, so the second read
                // still runs if the first fails.
                ReadDeviceAddress_HDLC();
                ReadDeviceAddress_RS485();
                // Closes the link after reading so the next Read or Set starts with a fresh
                // connect.
                Disonnectmeter(device);
                return;
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                setComponentEnable(true);
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads through the HDLC setup object and shows the address as four hex digits (16 shows
        /// as "0010"). It returns 0 when the read fails or the objects are missing, so callers
        /// cannot tell a failure from a real address of 0.
        /// </summary>
        private UInt16 ReadDeviceAddress_HDLC()
        {
            if (iecHdlcSetupClass_HDLC != null && Dlmsoper != null)
            {
                if (iecHdlcSetupClass_HDLC.ReadDeviceAddress(Dlmsoper))
                {
                    ShowDeviceAddress_HDLC(iecHdlcSetupClass_HDLC.DeviceAddress.ToString("X4"));
                    showInformation(Const.S_Read + "HDLC Device Address" + " (0x" + iecHdlcSetupClass_HDLC.DeviceAddress.ToString("X4") + ") " + Const.S_Succ, en_state.en_normal, 1);
                    return iecHdlcSetupClass_HDLC.DeviceAddress;
                }
                else showInformation(Const.S_Read + "HDLC Device Address" + " " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
            }
            return 0;
        }

        /// <summary>
        /// Same read as the HDLC variant but through the RS485 setup object, with the same
        /// 0-on-failure return.
        /// </summary>
        private UInt16 ReadDeviceAddress_RS485()
        {
            if (iecHdlcSetupClass_RS485 != null && Dlmsoper != null)
            {
                if (iecHdlcSetupClass_RS485.ReadDeviceAddress(Dlmsoper))
                {
                    ShowDeviceAddress_RS485(iecHdlcSetupClass_RS485.DeviceAddress.ToString("X4"));
                    showInformation(Const.S_Read + "RS485 Device Address" + " (0x" + iecHdlcSetupClass_RS485.DeviceAddress.ToString("X4") + ") " + Const.S_Succ, en_state.en_normal, 1);
                    return iecHdlcSetupClass_RS485.DeviceAddress;
                }
                else showInformation(Const.S_Read + "RS485 Device Address" + " " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
            }
            return 0;
        }

        /// <summary>
        /// Only acts when the meter reports ConnectOk, so calling it twice or on a never-connected
        /// meter is a no-op. A successful disconnect also resets Global._connected; exceptions are
        /// shown in the memo and not rethrown.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
                return;
            if (meter.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(Dlmsoper))
                    {
                        showInformation("Disconnect OK", en_state.en_normal, 1);
                        Global._connected = ConnectResult.NotConnected;
                    }
                }
                catch (Exception ex)
                {
                    showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Clears the three display boxes and starts the worker; this finally block leaves the
        /// buttons disabled because the worker's own paths call setComponentEnable(true) when it
        /// finishes or fails.
        /// </summary>
        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            setComponentEnable(false);
            try
            {
                txtMeterNo.Clear();
                tb_DeviceAddress_HDLC.Clear();
                tb_DeviceAddress_RS485.Clear();

                StartRead();

                return;
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        #endregion

        /// <summary>
        /// The worker body goes through Global.RunWhileOpen. Any exception escaping
        /// DoSetDeviceAddress is shown, the meter is disconnected and the buttons are re-enabled,
        /// since the normal end of the sequence is never reached.
        /// </summary>
        public void StartRead()
        {

            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || thread.IsAlive == false)
                {
                    thread = new Thread(() => Global.RunWhileOpen(this, () =>
                    {
                        try
                        {
                            DoSetDeviceAddress();
                        }
                        catch (Exception ex)
                        {
                            showInformation("Error." + ex.Message, en_state.en_error, 0);
                            Disonnectmeter(device);
                            setComponentEnable(true);
                        }
                    }));
                    // A background thread does not keep the process alive, so closing the
                    // application does not wait for a sequence in progress.
                    thread.IsBackground = true;//创建后台线程
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Runs form.Connect on the UI thread when called from the worker; Invoke blocks until the
        /// connect returns, so the caller can inspect device.connected right after.
        /// </summary>
        private void ConnectMeter()
        {
            if (form.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        ConnectMeter();
                    }
                ));
                return;
            }

            form.Connect(device);
        }

        /// <summary>
        /// Thread-safe setter for the meter number box, following the same self-reinvoke pattern as
        /// the address setters.
        /// </summary>
        private void ShowMeterNo(string meterNo)
        {
            if (txtMeterNo.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        ShowMeterNo(meterNo);
                    }
                ));
                return;
            }
            this.txtMeterNo.Text = meterNo;
        }
        private void ShowDeviceAddress_HDLC(string addr)
        {
            if (tb_DeviceAddress_HDLC.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        ShowDeviceAddress_HDLC(addr);
                    }
                ));
                return;
            }
            this.tb_DeviceAddress_HDLC.Text = addr;
        }
        private void ShowDeviceAddress_RS485(string addr)
        {
            if (tb_DeviceAddress_RS485.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate
                    {
                        ShowDeviceAddress_RS485(addr);
                    }
                ));
                return;
            }
            this.tb_DeviceAddress_RS485.Text = addr;
        }

        /// <summary>
        /// Full set sequence run on the worker thread. Every early return re-enables the buttons
        /// itself, because no finally block covers this method.
        /// </summary>
        private void DoSetDeviceAddress()
        {
            if (device.connected != Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Connecting" + "(Lower Address=16)....");
                device.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState);
                // Forces the first connection to lower address 16, the value the HDLC step writes.
                device.LowerAddr = "16";
                ConnectMeter();
                if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    showInformation("Connect OK", en_state.en_normal, 1);
                }
                else
                {
                    showInformation("Connect Failed.", en_state.en_error, 0);
                    setComponentEnable(true);
                    return;
                }
            }
            // The serial number read here is the key used to look up the RS485 address, so the
            // sequence stops if it cannot be read.
            if (device.ReadMeterNo(Dlmsoper, true))
            {
                showInformation("Read MeterNo success." + "(MeterNo=" + device.SerialInMeter + ")", en_state.en_normal, 1);
                ShowMeterNo(device.SerialInMeter);
            }
            else
            {
                showInformation("Read MeterNo Failed.", en_state.en_error, 0);
                setComponentEnable(true);
                return;
            }
            #region HDLC
            // The write's own result is only reported; success is judged by the read-back below,
            // which expects exactly 16. A failed read returns 0 and shows up as a mismatch.
            SetDeviceAddress_HDLC(device.SerialInMeter);

            UInt16 hdlcaddr = ReadDeviceAddress_HDLC();
            if (hdlcaddr != 16)
            {
                showInformation("(MeterNo=" + device.SerialInMeter + ") Set HDLC Device Address=16," + "Read HDLC Device Address=" + hdlcaddr, en_state.en_error, 0);
            }
            else
            {
                showInformation("(MeterNo=" + device.SerialInMeter + ") Set HDLC Device Address=" + "Read HDLC Device Address=16", en_state.en_normal, 1);
            }
            #endregion

            #region RS485
            // Returns the looked-up address even when the write itself failed; 0 means no entry
            // was found, the setup objects are missing, or the file listed 0, and in each case the
            // reconnect and check are skipped.
            UInt16 rs485addr = SetDeviceAddress_RS485(device.SerialInMeter);
            if (rs485addr > 0)
            {
                // The link is dropped and reopened at the new address, so the read-back proves the
                // meter now answers on it.
                Disonnectmeter(device);
                showInformation("Connecting" + "(Lower Address=" + rs485addr.ToString() + ")....");
                device.onDelegateRecState = new SmartSet.Common.Forms.DelegateRecvState(RecvSubFormMessageState);
                // LowerAddr takes the decimal text of the address: a file value of 1A becomes 26,
                // so the reconnect uses "26".
                device.LowerAddr = rs485addr.ToString();  //地址
                ConnectMeter();
                if (device.connected == Melsazo.DLMS.ConnectResult.ConnectOk)
                {
                    showInformation("Connect OK", en_state.en_normal, 1);
                }
                else
                {
                    showInformation("Connect Failed.", en_state.en_error, 0);
                    setComponentEnable(true);
                    return;
                }
                UInt16 rs485addr_r = ReadDeviceAddress_RS485();
                // A mismatch, including 0 from a failed read, is only reported; the sequence still
                // disconnects and re-enables below.
                if (rs485addr_r != rs485addr)
                {
                    showInformation("(MeterNo=" + device.SerialInMeter + ") Set RS485 Device Address=" + rs485addr.ToString() + ",Read RS485 Device Address=" + rs485addr_r.ToString(), en_state.en_error, 0);
                }
                else
                {
                    showInformation("(MeterNo=" + device.SerialInMeter + ") Set RS485 Device Address=" + "Read RS485 Device Address=" + rs485addr.ToString(), en_state.en_normal, 1);
                }
            }
            #endregion

            Disonnectmeter(device);
            setComponentEnable(true);
        }

        /// <summary>
        /// Rebuilds lstDeviceAddress from "MeterNoAddress.txt" in the application base directory,
        /// one "meterNo,hexAddress" pair per line. Tabs, spaces and line breaks are removed,
        /// surrounding commas are trimmed, and only lines with exactly two fields are kept. For
        /// example, " 12345678 , 1A " becomes MeterNo "12345678" with address 26. An empty line
        /// ends the import, and any parse error, such as a non-hex address or one above FFFF, stops
        /// reading after showing the error; the method still reports success and returns true with
        /// the rows read up to that point.
        /// </summary>
        private bool ImportDeviceAddress()
        {
            string filePath = AppDomain.CurrentDomain.BaseDirectory.ToString() + "MeterNoAddress.txt";
            if (!File.Exists(filePath))
            {
                showInformation("File is not exists." + "(" + filePath + ")", en_state.en_error, 0);
                return false;
            }
            // The reader is closed in the finally block below, whether the loop ends normally or
            // by an exception.
            StreamReader sr = new StreamReader(filePath);

            lstDeviceAddress = new List<Struct_OpalMeternoDeviceAddress>();
            try
            {
                do
                {
                    try
                    {
                        string lineStr = sr.ReadLine();
                        if (lineStr == null)
                            break;

                        lineStr = lineStr.Replace("\t", "").Replace(" ", "").Replace("\n", "").Replace("\r", "");
                        if (!string.IsNullOrEmpty(lineStr))
                        {
                            lineStr = lineStr.Trim(new char[] { ',' });
                            string[] lineItem = lineStr.Split(new char[] { ',' });
                            if (lineItem.Length == 2)
                            {
                                Struct_OpalMeternoDeviceAddress item = new Struct_OpalMeternoDeviceAddress();
                                item.MeterNo = lineItem[0].Replace(" ", "");
                                item.DeviceAddress = Convert.ToUInt16(lineItem[1].Replace(" ", ""), 16);
                                lstDeviceAddress.Add(item);
                            }
                        }
                        else
                            break;
                    }
                    catch (Exception ex)
                    {
                        this.ShowStatusText(ex.Message, en_state.en_error);
                        break;
                    }
                }
                while (true);
            }
            finally
            {
                sr.Close();
            }
            showInformation("Import MeterNo DeviceAddress success." + "(" + filePath + ")", en_state.en_normal, 1);
            return true;
        }

        /// <summary>
        /// Linear search with trimmed, case-sensitive comparison; with duplicate meter numbers the
        /// first row in the file wins. deviceAddress is left unchanged when nothing matches or the
        /// table is null or empty.
        /// </summary>
        private bool GetDeviceAddressByMeterNo(string meterno, ref UInt16 deviceAddress)
        {
            if (lstDeviceAddress == null || lstDeviceAddress.Count == 0)
                return false;
            foreach (Struct_OpalMeternoDeviceAddress item in lstDeviceAddress)
            {
                if (item.MeterNo.Trim().Equals(meterno.Trim()))
                {
                    deviceAddress = item.DeviceAddress;
                    return true;
                }
            }
            return false;
        }
        #endregion



        /// <summary>
        /// Attached only to the HDLC address box; key filtering is left to Global.CheckNumber.
        /// </summary>
        private void tb_DeviceAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Always writes 16, shown as "0010" in the HDLC box before the write, regardless of meter
        /// number; meterNo is used only in the messages.
        /// </summary>
        private void SetDeviceAddress_HDLC(string meterNo)
        {
            showInformation("Set (MeterNo=" + meterNo + ") HDLC Device Address (16 = 0x10)......", en_state.en_normal, 2);
            if (iecHdlcSetupClass_HDLC != null && Dlmsoper != null)
            {
                UInt16 deviceaddr = 16;
                ShowDeviceAddress_HDLC(deviceaddr.ToString("X4"));
                iecHdlcSetupClass_HDLC.DeviceAddress = deviceaddr;
                if (iecHdlcSetupClass_HDLC.SetDeviceAddress(Dlmsoper))
                {
                    showInformation("Set (MeterNo=" + meterNo + ") HDLC Device Address (16 = 0x10) " + Const.S_Succ, en_state.en_normal, 1);
                }
                else showInformation("Set (MeterNo=" + meterNo + ") HDLC Device Address (16 = 0x10) " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
            }
        }

        /// <summary>
        /// Looks up the meter's RS485 address, shows it, writes it and returns it, or returns 0
        /// when the lookup fails or the setup objects are missing.
        /// </summary>
        private UInt16 SetDeviceAddress_RS485(string meterNo)
        {
            showInformation("Set (MeterNo=" + meterNo + ") RS485 Device Address ......", en_state.en_normal, 2);
            if (iecHdlcSetupClass_RS485 != null && Dlmsoper != null)
            {
                UInt16 deviceaddr = 0;
                if (GetDeviceAddressByMeterNo(meterNo, ref deviceaddr))
                {
                    ShowDeviceAddress_RS485(deviceaddr.ToString("X4"));
                    iecHdlcSetupClass_RS485.DeviceAddress = deviceaddr;
                    if (iecHdlcSetupClass_RS485.SetDeviceAddress(Dlmsoper))
                    {
                        showInformation("Set (MeterNo=" + meterNo + ") RS485 Device Address" + "(0x" + deviceaddr.ToString("X4") + ") " + Const.S_Succ, en_state.en_normal, 1);
                    }
                    else showInformation("Set (MeterNo=" + meterNo + ") RS485 Device Address" + "(0x" + deviceaddr.ToString("X4") + ") " + Const.S_Fail + ":" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 0);
                    return deviceaddr;
                }
                else
                    showInformation("Not found (MeterNo=" + meterNo + ") RS485 Device Address.", en_state.en_error, 0);
            }
            return 0;
        }

        /// <summary>
        /// Syncs the Show log check mark with bShowLog, which MonitorLog may have changed before
        /// showing, applies panel visibility, then loads the address file so it is ready before Set
        /// can be clicked.
        /// </summary>
        private void MeterQuickSetDeviceAddressForm_Opal_Load(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = bShowLog;
            this.ShowLog();
            ImportDeviceAddress();
        }

        /// <summary>
        /// Created when the form is constructed, so both setup objects exist before any handler
        /// runs; the HDLC object serves the fixed-address step and the RS485 object the per-meter
        /// step.
        /// </summary>
        private IecHdlcSetupClass iecHdlcSetupClass_HDLC = new IecHdlcSetupClass("0000160000FF");
        private IecHdlcSetupClass iecHdlcSetupClass_RS485 = new IecHdlcSetupClass("0001160000FF");
    }
}
