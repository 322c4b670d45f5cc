/*
 * Lets an operator pick a city from an INI file to prefill a GPRS IP and port, then read that
 * destination from a meter or write it to the meter. Read and Set follow one path: disable the
 * controls, connect the shared device through form.Connect if it is not already connected, call
 * autoConnectClass through Dlmsoper, optionally disconnect, then re-enable everything in finally.
 * Status and progress from background work reach the status strip through Invoke-marshalled
 * handlers that the constructors register. Sent traffic goes to rtb_Log in red and received
 * traffic in green. Every outcome is also written to txtMemo with a timestamp and colours by
 * showInformation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using Utils;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Tools
{
    public partial class IvyMeterGprsQuickSetForm : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Main form used only for its Connect method when the device is not yet connected; only
        /// the MainFormGPRS constructor sets it.
        /// </summary>
        private MainFormGPRS form;
        /// <summary>
        /// Protocol channel passed to every read, write and disconnect call on the meter.
        /// </summary>
        private DLMSOperator Dlmsoper;
        /// <summary>
        /// Meter being configured; its connected field decides whether Read and Set must connect
        /// first.
        /// </summary>
        private DeviceClass device;

        private GPRSCommunicationParameterClass gPRSCommunicationParameterClass = new GPRSCommunicationParameterClass("0.0.96.50.8.255");
        /// <summary>
        /// Object that holds the destination list; Common.OBISCode2Hex converts its dotted OBIS
        /// code to hex form. Both Read and Set go through this single instance, so a Set overwrites
        /// whatever a previous Read loaded into DestinationList.
        /// </summary>
        AutoConnectClass autoConnectClass = new AutoConnectClass(null, Common.Common.OBISCode2Hex("0.0.2.1.0.255"));
        /// <summary>
        /// City names in INI order; index i holds key City(i+1), matching cbCity item i.
        /// </summary>
        string[] arrCityInfo;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Count of calls to RecvShowPrgress since the last progress step.
        /// </summary>
        public int RecvCount;

        /// <summary>
        /// Only builds the controls; Dlmsoper, device and form stay unset.
        /// </summary>
        public IvyMeterGprsQuickSetForm()
            : base()
        {
            InitializeComponent();
        }



        public IvyMeterGprsQuickSetForm(DLMSOperator _dlmsOper, DeviceClass _device)
            : base()
        {
            InitializeComponent();
            Dlmsoper = _dlmsOper;
            device = _device;
            // Registers this form's status, progress and firmware-update handlers with the base
            // form so that operations started from here report back into this status strip.
            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }

        public IvyMeterGprsQuickSetForm(DLMSOperator _dlmsOper, MainFormGPRS _form)
            : base()
        {
            InitializeComponent();
            Dlmsoper = _dlmsOper;
            // No device is supplied here, so a placeholder meter is built; it starts disconnected
            // and is connected through _form on first use.
            device = CreateDeviceClass();
            form = _form;
            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        /// Builds a placeholder meter used when none is passed in. It is marked ConnectFailed so that the
        /// first Read or Set always goes through form.Connect.
        /// </summary>
        private DeviceClass CreateDeviceClass()
        {
            System.Windows.Forms.ListViewItem li = new ListViewItem();

            // The placeholder's fields are filled in explicitly after construction, and connected
            // is set to ConnectFailed last so that the device is never treated as already
            // connected.
            DeviceClass dc = new DeviceClass("", "", "", "New meter",
                                             0, 0, EN_DeviceType.dt_Meter, 1, null);
            dc.Name = "New Meter";
            dc.DeviceNo = "0000000000";
            dc.AccountNo = "";
            dc.Address = "";
            dc.areaID = 0;
            dc.concentratorID = 0;
            dc.Parent = null;
            dc.SapId = 1;
            dc.LowerAddr = "16";
            dc.ipAddr = "";
            dc.port = "";
            dc.remoteConnType = 7;

            dc.connected = Melsazo.DLMS.ConnectResult.ConnectFailed;
            return dc;
        }

        /// <summary>
        /// Adds a Log drop-down to the status strip at run time with Clear, Show log and Monitor
        /// items. Show log and Monitor start checked, matching the true defaults of bShowLog and
        /// bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            this.statusbar.Items.Add(sbtn_Log);
            sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] { clearToolStripMenuItem, showLogToolStripMenuItem, monitorToolStripMenuItem });
            // The button image is read from the resources of DcuUpgradeAndSetForm, not from this
            // form's resources.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";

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
        /// Gates traffic logging: when false, OnSendData and OnReceiveData still run but write
        /// nothing.
        /// </summary>
        bool bMonitor = true;
        /// <summary>
        /// Visibility of the log panel; applied by ShowLog and copied to the menu check state on
        /// Load.
        /// </summary>
        bool bShowLog = true;
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Toggles the check mark first and then reads it back, so the flag and the menu item
            // cannot disagree.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }
        /// <summary>
        /// Write-only; sets bShowLog, which takes effect when ShowLog next runs, for example in the
        /// Load handler.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }
        /// <summary>
        /// Throttles progress while Global.IsReadProfile is set: RecvCount rises by one per call,
        /// and on the 41st call (41 &gt; 40) the bar advances by 5 and the count resets to 0. Calls
        /// made while the flag is off are not counted.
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
        /// When called off the UI thread it marshals synchronously with Invoke and returns. On the
        /// UI thread it also pumps messages with DoEvents so that the label repaints while a long
        /// blocking operation runs.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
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
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Errors are shown bold in red and warnings bold in blue; every other state is shown
        /// regular in black.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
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
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 9);
                    this.sl_text.ForeColor = Color.Black;
                    break;
            }
            this.sl_text.Text = message;
        }

        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() =>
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
        /// A value of 0 hides the bar and parks it at Maximum. The next nonzero call sees Value ==
        /// Maximum, restarts from Minimum and then increments. For example, with a 0..100 range,
        /// after 0 a call with 5 gives 0 and then 5. Because Increment stops at Maximum, a full bar
        /// wraps back to the start on the following call.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.sb_rgbar != null)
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
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Expects a percentage inside the bar's range. The bar stays visible below 100 and hides
        /// at 100, and the same value is shown as text such as "42%".
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            this.sb_rgbar.Visible = (val < 100);
            this.sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", SmartSet.en_state.en_normal);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// Marshals to rtb_Log's thread so that protocol callbacks from any thread can log safely;
        /// sent data is written in red.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.rtb_Log.InvokeRequired)
            {
                this.rtb_Log.Invoke(new MethodInvoker(() =>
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
        /// Same marshalling as OnSendData; received data is written in green.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.rtb_Log.InvokeRequired)
            {
                this.rtb_Log.Invoke(new MethodInvoker(() =>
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
        /// Logs only while the form is visible and monitoring is on. A failure inside WriteLog is
        /// sent to the logging service so that it never breaks the communication callback.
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

                    Global.WriteLog(this.rtb_Log, cmd, Color.Red);
                }
                catch (Exception ex)
                {
                    Utils.LoggingService.Error(ex.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Re-invokes itself on the UI thread when needed. It disables city choice, Read, Set and
        /// Exit while an operation runs, so a second operation or closing the form cannot start
        /// mid-exchange.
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

            cbCity.Enabled = isEnable;
            btnSetParameters.Enabled = isEnable;
            btnReadParameters.Enabled = isEnable;
            btn_Exit.Enabled = isEnable;
        }

        /// <summary>
        /// status picks the text colour (normal green, warning dark orange, error dark red,
        /// anything else black). iType picks the background: 0 light yellow for failures, 1 azure
        /// for successes, any other value light gray for progress.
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

            // Caps memory use: once the memo has more than 10000 lines, the oldest 100 are
            // dropped, so 10001 lines become 9901.
            int spaceSize = 10000, moveNo = 100;
            if (txtMemo.Lines.Length > spaceSize)
            {
                string[] newArrs = txtMemo.Lines;
                string[] tmpArrs = new string[newArrs.Length - moveNo];
                Array.Copy(newArrs, moveNo, tmpArrs, 0, tmpArrs.Length);
                txtMemo.Lines = tmpArrs;
            }

            txtMemo.SelectionColor = (status == en_state.en_normal ? Color.Green : (status == en_state.en_warning ? Color.DarkOrange : (status == en_state.en_error ? Color.DarkRed : Color.Black)));
            txtMemo.SelectionBackColor = (iType == 0 ? Color.LightYellow : (iType == 1 ? Color.Azure : Color.LightGray));

            // Each entry gets a millisecond timestamp, the view scrolls to it, and the same text
            // is mirrored to the status bar.
            txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();
            ShowStatusText(msg, status);
        }

        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        private void DcuUpgradeAndSetForm_Load(object sender, EventArgs e)
        {
            // Syncs the menu check to bShowLog, which MonitorLog may have changed before the form
            // loaded.
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();
            LoadParameters_FromIni();

        }



        /// <summary>
        /// Reads CityCount from section CityInformation in QuickUpgradeSet.ini in the application
        /// directory, then keys City1..CityN; for example, CityCount=3 reads City1, City2 and
        /// City3. If the count is 0 or missing, the combo keeps its designed, empty item list, and
        /// a missing City key adds a blank item.
        /// </summary>
        private void LoadParameters_FromIni()
        {
            IniFile ini = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "QuickUpgradeSet.ini");
            try
            {
                int iCityCount = ini.ReadInteger("CityInformation", "CityCount", 0);
                if (iCityCount > 0)
                {
                    arrCityInfo = new string[iCityCount];
                    cbCity.Items.Clear();
                    for (int i = 0; i < iCityCount; i++)
                    {
                        arrCityInfo[i] = ini.ReadString("CityInformation", ("City" + (i + 1).ToString()), "");
                        cbCity.Items.Add(arrCityInfo[i]);
                    }
                }
            }
            finally
            {
                ini = null;
            }
        }



        /// <summary>
        /// Maps combo index i to keys IP_(i+1) and Port_(i+1) in section Meter_GprsIpPort, so index
        /// 0 reads IP_1 and Port_1. A missing key clears the matching text box.
        /// </summary>
        private void cbCity_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbCity.SelectedIndex >= 0)
            {
                IniFile ini = new IniFile(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "QuickUpgradeSet.ini");
                int CityNo = cbCity.SelectedIndex;
                try
                {
                    this.tb_MasterIPAddress.Text = ini.ReadString("Meter_GprsIpPort", ("IP_" + (CityNo + 1).ToString()), "");
                    this.tb_MasterPort.Text = ini.ReadString("Meter_GprsIpPort", ("Port_" + (CityNo + 1).ToString()), "");
                }
                finally
                {
                    ini = null;
                }
            }

        }

        /// <summary>
        /// Connects on demand, reads the destination list, and disconnects when Auto Disconnect is
        /// checked. An early return after a failed connect still runs finally, so the controls are
        /// always re-enabled and Global.End is always called.
        /// </summary>
        private void btnReadParameters_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            setComponentEnable(false);
            try
            {
                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting....", en_state.en_normal, 2);
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    form.Connect(device);
                    if (device.connected == ConnectResult.ConnectOk)
                    { showInformation("Connect OK", en_state.en_normal, 1); }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }
                ReadDestinationList();

                if (ckAutoDisconn.Checked)
                    Disonnectmeter(device);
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
        /// Does nothing for a null meter or one not marked ConnectOk. On a successful disconnect it
        /// also resets Global._connected. Exceptions are logged to the memo rather than thrown.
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
                    if (meter.DisConnect(Dlmsoper))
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

        /// <summary>
        /// Returns true only when the read succeeds. On failure the error text comes from the DLMS
        /// class behind Dlmsoper.
        /// </summary>
        private bool ReadDestinationList()
        {
            if (autoConnectClass != null)
            {
                showInformation("Read GPRS Parameter of IP and Port....", en_state.en_normal, 2);
                if (autoConnectClass.ReadDestinationList(Dlmsoper))
                {
                    ShowDestinationList();
                    return true;
                }
                else
                {
                    showInformation("Read GPRS Parameter of IP and Port failed:" + Dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error, 2);
                }
            }
            return false;
        }

        /// <summary>
        /// Takes only the first destination, decodes it from octet-string form to text, and splits
        /// it at the colon into the IP and port boxes.
        /// </summary>
        private void ShowDestinationList()
        {
            if (autoConnectClass != null && autoConnectClass.DestinationList.Count > 0)
            {
                string str = Global.OctetStringToString(autoConnectClass.DestinationList[0]);
                this.tb_MasterIPAddress.Text = str.Split(':')[0];
                this.tb_MasterPort.Text = str.Split(':')[1];
                showInformation("Read GPRS Parameter of IP and Port OK:" + str, en_state.en_normal, 1);

            }
        }

        /// <summary>
        /// Writes whatever autoConnectClass.DestinationList currently holds, so the caller must
        /// fill the list first.
        /// </summary>
        private bool SetGPRS_IpPort()
        {
            string strError = string.Empty;
            if (autoConnectClass != null)
            {
                if (autoConnectClass.SetDestinationList(Dlmsoper, false))
                {
                    showInformation("Set GPRS Parameter of IP and Port OK", en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    showInformation("Set GPRS Parameter of IP and Port Failed." + strError, en_state.en_error, 0);
                }
                return false;
            }
            return false;
        }


        /// <summary>
        /// Validation runs in order: empty IP, empty port, then IP format; the first failure
        /// focuses its box and returns before any connection is made.
        /// </summary>
        private void btnSetParameters_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            setComponentEnable(false);
            try
            {
                if (tb_MasterIPAddress.Text.Trim() == string.Empty)
                {
                    showInformation("GPRS Parameter of IP is null", en_state.en_warning, 0);
                    tb_MasterIPAddress.Focus();
                    return;
                }
                if (tb_MasterPort.Text.Trim() == string.Empty)
                {
                    showInformation("GPRS Parameter of Port is null", en_state.en_warning, 0);
                    tb_MasterPort.Focus();
                    return;
                }
                string strError = string.Empty;
                if (!Global.CheckIpValid(tb_MasterIPAddress.Text.Trim(), out strError))
                {
                    showInformation("GPRS Parameter of IP is error:" + strError, en_state.en_warning, 0);
                    tb_MasterIPAddress.Focus();
                    return;
                }


                // Builds a single-entry list such as "<ip>:4059", encoded to octet-string form,
                // and replaces the whole destination list before connecting, so any other stored
                // destinations are dropped by the write.
                List<string> _DestionList = new List<string>();
                string str = tb_MasterIPAddress.Text.Trim() + ":" + tb_MasterPort.Text.Trim();
                _DestionList.Add(Global.StringToOctetString(str));
                autoConnectClass.DestinationList = _DestionList;


                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting....", en_state.en_normal, 2);
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    form.Connect(device);
                    if (device.connected == ConnectResult.ConnectOk)
                    { showInformation("Connect OK", en_state.en_normal, 1); }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }

                showInformation("Set GPRS Parameter of IP and Port:" + str + "  ....", en_state.en_normal, 2);
                SetGPRS_IpPort();

                if (ckAutoDisconn.Checked)
                    Disonnectmeter(device);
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
        /// Passes each keystroke and its event args to Global.CheckIPNumber, which can suppress
        /// unwanted keys through those args.
        /// </summary>
        private void tb_MasterIPAddress_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckIPNumber(sender, e);
        }

        /// <summary>
        /// Same filtering for the port box, using Global.CheckNumber.
        /// </summary>
        private void tb_MasterPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

    }
}
