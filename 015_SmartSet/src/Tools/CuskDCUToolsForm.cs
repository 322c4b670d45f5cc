/*
 * Drives a form that keeps DCU communication settings (HES server, SIM/APN, FTP, NTP, LTE network
 * mode and upgrade priority) in the SmartCuskDcuXML singleton and moves them between that XML, the
 * form and a device over DLMS. On load the XML values fill the editable left-hand controls and the
 * form enters view mode. Modify requires a login and unlocks editing, and Save validates the input
 * and writes it back to the XML. Set To DCU connects, writes each ticked section in a fixed order
 * that stops at the first failure, marks per-section pass/fail icons, shows PASS or FAIL and
 * disconnects. Read fills the read-only right-hand panel from the device, and Restart runs a
 * script after a login. Steps that use the shared ClassData object on dlmsOper set its OBIS code
 * and attribute right before each request, because the previous step's values are still on it.
 */
using Melsazo.DLMS;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.XML;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace SmartSet.Tools
{
    public partial class CuskDCUToolsForm : SmartSet.Forms.Opal.OpalMainFormGPRS
    {
        /// <summary>
        /// Names the five sections that have a pass/fail icon; SetOctopusImage switches on it to
        /// choose which PictureBox to update. The values run from 0 to 4 in declaration order.
        /// </summary>
        private enum en_SetCuskDCUType
        {
            en_GPRSParameterSetting = 0,
            en_SIMParameterSetting,
            en_FTPParameterSetting,
            en_NTPParameterSetting,
            en_LowerUpgradePriority,
        }



        /// <summary>
        /// Hides the inherited toolbar and rebuilds the main menu with only the file, user and
        /// options items. opalMeterClass is created here if the base class has none, because
        /// SetGPRS_IpPort passes it to IPv4SetupClass.
        /// </summary>
        public CuskDCUToolsForm()
        {
            this.InitializeComponent();
            base.toolStrip1.Visible = false;
            base.Mainmenu.Items.Clear();
            base.Mainmenu.Items.Add(this.fileToolStripMenuItem);
            base.Mainmenu.Items.Add(this.MenuItem_UserMan);
            base.Mainmenu.Items.Add(this.MenuItem_Options);
            if (opalMeterClass == null)
            {
                opalMeterClass = new OpalMeterClass();
            }
        }

        /// <summary>
        /// Appends one timestamped line to txtMemo and repeats the message in label_msg. A call
        /// from another thread is re-posted to the UI thread with Invoke, which waits for it to
        /// finish. status picks the text colour (normal green, warning dark orange, error dark red,
        /// anything else black) and the label colour (error red, warning blue, otherwise black).
        /// iType picks the background: 0 light yellow, 1 azure, any other value light gray.
        /// </summary>
        private void showInformation(String msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                 {
                     showInformation(msg, status,iType);
                 }));
                return;
            }
            // Before the append, a memo with more than 10000 lines drops its oldest 100. For
            // example, 10001 lines become 9901, so the log stays bounded without being cleared.
            int byteLineLength = 10000;
            int clearLineNum = 100;
            if (this.txtMemo.Lines.Length > byteLineLength)
            {
                string[] str = this.txtMemo.Lines;
                string[] substr = new string[str.Length - clearLineNum];
                Array.Copy(str, clearLineNum, substr, 0, substr.Length);
                this.txtMemo.Lines = substr;
            }
            this.txtMemo.SelectionColor = en_state.en_normal == status ? Color.Green : en_state.en_warning == status ? Color.DarkOrange : en_state.en_error == status ? Color.DarkRed : Color.Black;
            this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
            this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + msg);
            this.txtMemo.AppendText("\r\n");
            this.txtMemo.ScrollToCaret();
            this.label_msg.Text = msg;
            if (status == en_state.en_error)
            {
                this.label_msg.ForeColor = System.Drawing.Color.Red;
            }
            else if (status == en_state.en_warning)
            {
                this.label_msg.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.label_msg.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Builds the placeholder list item used as CurrentItem. It holds a concentrator-type
        /// DeviceClass with empty identifiers and the name "New meter" in Tag. The connect, read,
        /// write and restart handlers cast Tag back to check its connected state. Sub-items are
        /// added as device number, account, address, area name, SAP id, lower address, IP and port.
        /// </summary>
        private ListViewItem CreateOctopusItem()
        {
            DeviceClass octopusMeter = new DeviceClass("", "", "", "New meter", 0, 0, EN_DeviceType.dt_Concentrator, 1, appconfig);
            ListViewItem item = new ListViewItem
            {
                Tag = octopusMeter
            };
            item.SubItems.Clear();
            item.Text = octopusMeter.Name;
            item.SubItems.Add(octopusMeter.DeviceNo);
            item.SubItems.Add(octopusMeter.AccountNo);
            item.SubItems.Add(octopusMeter.Address);
            item.SubItems.Add(GetAreaName(octopusMeter.areaID));
            item.SubItems.Add(octopusMeter.SapId.ToString());
            item.SubItems.Add(octopusMeter.LowerAddr);
            item.SubItems.Add(octopusMeter.ipAddr);
            item.SubItems.Add(octopusMeter.port);

            return item;
        }

        /// <summary>
        /// Does nothing in the designer. Order matters here: CurrentItem must exist before any
        /// connect, and the XML must be loaded before LoadParameters reads the singleton. The form
        /// finishes in view mode.
        /// </summary>
        private void OctopusCTToolsForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                CurrentItem = CreateOctopusItem();
                SmartCuskDcuXML.LoadXml(GetMeterClass());
                LoadParameters();
                InitComponent();
                EnableComponent(2);
                // InitComponent has just cleared the memo, so this leaves one empty timestamped
                // line and blanks label_msg.
                showInformation("", en_state.en_normal,1);
            }
        }

        /// <summary>
        /// After a user change, the whole load sequence reruns, so the form returns to view mode
        /// with its values reloaded from the XML. The base class's DealSimpleVersion is then
        /// applied.
        /// </summary>
        protected override void InitMainShow_ChangeUser()
        {
            OctopusCTToolsForm_Load(null, null);
            DealSimpleVersion();
        }

        /// <summary>
        /// Copies the XML singleton into the editable controls. Section checkboxes come from the b_
        /// flags, octet-string fields are turned into text with Global.OctetStringToString, and
        /// ports are shown as decimal text.
        /// </summary>
        private void LoadParameters()
        {
            SmartCuskDcuXML cuskDcuXml = SmartCuskDcuXML.GetInstant();
            ckSIM.Checked = cuskDcuXml.CuskDcuCfg.b_SIM_APN;
            ckGPRS.Checked = cuskDcuXml.CuskDcuCfg.b_GPRS_IpPort;
            ckFTP.Checked = cuskDcuXml.CuskDcuCfg.b_FTP_Setting;
            ckNTP.Checked = cuskDcuXml.CuskDcuCfg.b_NTP;
            ck_LowerUpgradePriority.Checked = cuskDcuXml.CuskDcuCfg.b_LowerUpgradePriority;

            this.tb_GPRSIP.Text = Global.OctetStringToString(cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_IP_address);
            this.tb_backupSeverIP.Text = cuskDcuXml.CuskDcuCfg.BakeupSeverAddress;
            this.tb_GPRSPort.Text = cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_port.ToString();
            // The stored channel is 1-based and the combo is 0-based: 1 selects "GPRS\3G", 2
            // selects "Ethernet", and 0 gives -1 (no selection). A stored value above 2 makes the
            // ComboBox setter throw ArgumentOutOfRangeException.
            this.cb_Channel.SelectedIndex = cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal - 1;
            this.tb_APN.Text = cuskDcuXml.CuskDcuCfg.gPRSModernSetupClass.APNName;
            this.tb_NTPSeverAddress.Text = cuskDcuXml.CuskDcuCfg.Ntp.ServerAddress;
            this.tb_FTPIP.Text = Global.OctetStringToString(cuskDcuXml.CuskDcuCfg.ftp.ServerAddress);
            this.tb_FTPPort.Text = cuskDcuXml.CuskDcuCfg.ftp.ServerPort.ToString();
            this.tb_UserName.Text = Global.OctetStringToString(cuskDcuXml.CuskDcuCfg.ftp.UserName);
            this.tb_Password.Text = Global.OctetStringToString(cuskDcuXml.CuskDcuCfg.ftp.Password);
            this.tb_path.Text = Global.OctetStringToString(cuskDcuXml.CuskDcuCfg.ftp.ServerDir);
            this.cb_SetLteNetworkMode.Checked = cuskDcuXml.CuskDcuCfg.b_LTE_Network_Mode;
            // The mode is matched against the four combo strings. SaveSetting stores
            // SelectedItem.ToString(), so the same strings make the round trip.
            this.cbb_SetLteNetworkMode.SelectedItem = cuskDcuXml.CuskDcuCfg.LteNetworkMode.Mode;
        }

        /// <summary>
        /// Returns true as soon as one capture object's OBIS equals the given dotted OBIS after
        /// conversion with OBISCode2Hex. An empty list gives false.
        /// </summary>
        private bool GetDisplayListViewChecked(String obis, List<CaptureObject> lstObjs)
        {
            bool b = false;
            foreach (CaptureObject item in lstObjs)
            {
                if (item.OBIS.Equals(Common.Common.OBISCode2Hex(obis)))
                {
                    b = true;
                    break;
                }
            }
            return b;
        }

        /// <summary>
        /// Switches the controls among three modes. Mode 0 locks the section checkboxes, inputs and
        /// bottom buttons while a write runs. Mode 1 is edit mode after a login: inputs are
        /// unlocked, Save and Exit are enabled, and Modify, Set To DCU and Read are disabled. Mode
        /// 2 is view mode: inputs are read-only, Modify, Set To DCU, Read and Exit are enabled, and
        /// Save is disabled. Any other value changes nothing.
        /// </summary>
        private void EnableComponent(int iType)
        {
            switch (iType)
            {
                case 0:
                    ckSIM.Enabled = false;
                    ckGPRS.Enabled = false;
                    ckFTP.Enabled = false;
                    ck_LowerUpgradePriority.Enabled = false;
                    ckNTP.Enabled = false;
                    tb_GPRSIP.ReadOnly = true;
                    tb_backupSeverIP.ReadOnly = true;
                    tb_GPRSPort.ReadOnly = true;
                    tb_APN.ReadOnly = true;
                    tb_FTPIP.ReadOnly = true;
                    tb_FTPPort.ReadOnly = true;
                    tb_UserName.ReadOnly = true;
                    tb_Password.ReadOnly = true;
                    tb_path.ReadOnly = true;
                    tb_NTPSeverAddress.ReadOnly = true;
                    cb_Channel.Enabled = false;
                    btnModify.Enabled = false;
                    btnSave.Enabled = false;
                    buttonSetToMeter.Enabled = false;
                    btnClose.Enabled = false;
                    cbb_SetLteNetworkMode.Enabled = false;
                    cb_SetLteNetworkMode.Enabled = false;
                    break;
                case 1:
                    ckSIM.Enabled = true;
                    tb_APN.ReadOnly = false;

                    ckGPRS.Enabled = true;
                    tb_GPRSIP.ReadOnly = false;
                    tb_backupSeverIP.ReadOnly = false;
                    tb_GPRSPort.ReadOnly = false;
                    
                    bt_Read.Enabled = false;

                    ckFTP.Enabled = true;
                    tb_FTPIP.ReadOnly = false;
                    tb_FTPPort.ReadOnly = false;
                    tb_UserName.ReadOnly = false;
                    tb_Password.ReadOnly = false;
                    tb_path.ReadOnly = false;

                    ckNTP.Enabled = true;
                    tb_NTPSeverAddress.ReadOnly = false;
                    ck_LowerUpgradePriority.Enabled = true;
                    cb_Channel.Enabled = true;

                    btnModify.Enabled = false;
                    btnSave.Enabled = true;
                    buttonSetToMeter.Enabled = false;
                    btnClose.Enabled = true;
                    cbb_SetLteNetworkMode.Enabled = true;
                    cb_SetLteNetworkMode.Enabled = true;
                    break;
                case 2:
                    ckSIM.Enabled = false;
                    ckFTP.Enabled = false;
                    ckGPRS.Enabled = false;
                    ck_LowerUpgradePriority.Enabled = false;
                    ckNTP.Enabled = false;

                    bt_Read.Enabled = true;

                    tb_APN.ReadOnly = true;
                    tb_UserName.ReadOnly = true;
                    tb_Password.ReadOnly = true;
                    tb_GPRSIP.ReadOnly = true;
                    tb_backupSeverIP.ReadOnly = true;
                    tb_GPRSPort.ReadOnly = true;
                    tb_FTPIP.ReadOnly = true;
                    tb_FTPPort.ReadOnly = true;
                    tb_path.ReadOnly = true;
                    tb_NTPSeverAddress.ReadOnly = true;

                    btnModify.Enabled = true;
                    btnSave.Enabled = false;
                    buttonSetToMeter.Enabled = true;
                    btnClose.Enabled = true;
                    cb_Channel.Enabled = false;
                    cbb_SetLteNetworkMode.Enabled = false;
                    cb_SetLteNetworkMode.Enabled = false;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Reads attribute 2 of a class-1 object through a DataItem and returns whatever text
        /// Result holds after the read.
        /// </summary>
        private string GetMeterType()
        {
            Forms.Read.DataItem data = new Forms.Read.DataItem("Meter type identifier", "1.0.94.98.41.255", 1, 2, (Melsazo.DLMS.RegisterType)((int)RegisterType.Undefined), "--");
            data.Read(dlmsOper, true);
            return data.Result;
        }

        /// <summary>
        /// Uses the same DataItem pattern for the serial-number object, read as an octet string.
        /// Every handler that connects shows the result in labelMeterNo.
        /// </summary>
        private string GetMeterSerialNO()
        {
            Forms.Read.DataItem data = new Forms.Read.DataItem("Meter type identifier", "0.0.96.1.0.255", 1, 2, (Melsazo.DLMS.RegisterType)((int)RegisterType.OctetString), "--");
            data.Read(dlmsOper, true);
            return data.Result;
        }

        private void SetTitleMeterNO(string s)
        {
            labelMeterNo.Text = s;
        }

        /// <summary>
        /// labelResult carries the PASS/FAIL verdict. Callers start an operation with FAIL set but
        /// hidden, so a PASS from an earlier run is not visible while work is in progress.
        /// </summary>
        private void SetResultTxt(string s, Color c, bool isVis)
        {
            labelResult.Text = s;
            labelResult.BackColor = c;
            labelResult.Visible = isVis;
        }

        /// <summary>
        /// Sets the icon for one section: imageList2 index 0 (pass.ico) when isOk is true, index 1
        /// (fail.ico) otherwise, then shows or hides it. InitComponent calls this with isVis false
        /// to hide all five icons before an operation.
        /// </summary>
        private void SetOctopusImage(en_SetCuskDCUType enType, bool isOk, bool isVis)
        {
            switch (enType)
            {
                case en_SetCuskDCUType.en_GPRSParameterSetting:
                    if (isOk)
                    {
                        this.picGPRS.Image = this.imageList2.Images[0];
                    }
                    else
                    {
                        this.picGPRS.Image = this.imageList2.Images[1];
                    }
                    this.picGPRS.Visible = isVis;
                    break;
                case en_SetCuskDCUType.en_SIMParameterSetting:
                    if (isOk)
                    {
                        this.picSIM.Image = this.imageList2.Images[0];
                    }
                    else
                    {
                        this.picSIM.Image = this.imageList2.Images[1];
                    }
                    this.picSIM.Visible = isVis;
                    break;
                case en_SetCuskDCUType.en_FTPParameterSetting:
                    if (isOk)
                    {
                        this.picFTP.Image = this.imageList2.Images[0];
                    }
                    else
                    {
                        this.picFTP.Image = this.imageList2.Images[1];
                    }
                    this.picFTP.Visible = isVis;
                    break;
                case en_SetCuskDCUType.en_LowerUpgradePriority:
                    if (isOk)
                    {
                        this.pic_LowerUpgradePriority.Image = this.imageList2.Images[0];
                    }
                    else
                    {
                        this.pic_LowerUpgradePriority.Image = this.imageList2.Images[1];
                    }
                    this.pic_LowerUpgradePriority.Visible = isVis;
                    break;
                case en_SetCuskDCUType.en_NTPParameterSetting:
                    if (isOk)
                    {
                        this.picntp.Image = this.imageList2.Images[0];
                    }
                    else
                    {
                        this.picntp.Image = this.imageList2.Images[1];
                    }
                    this.picntp.Visible = isVis;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Editing requires the login dialog to return OK. Only then is edit mode enabled and
        /// InitComponent clears the icons, title, memo and result. Cancelling leaves the form in
        /// view mode.
        /// </summary>
        private void btnModify_Click(object sender, EventArgs e)
        {
            showInformation("", en_state.en_normal,1);
            LoginForm loginForm = new LoginForm();
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                EnableComponent(1);
                InitComponent();
            }
        }



        /// <summary>
        /// Runs in this order: validate, confirm, write to the XML, return to view mode. A failed
        /// check or a No answer keeps edit mode so the input can still be corrected. CheckValid
        /// logs its own warning.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            showInformation("Start save...", en_state.en_normal, 1);
            if (!CheckValid()) { return; }
            if (DialogResult.Yes == MessageBox.Show("Are you sure to save parameters?", "Save Hint:", MessageBoxButtons.YesNo))
            {
                SaveSetting();
                EnableComponent(2);
            }
        }

        /// <summary>
        /// Only sections whose checkbox is ticked are validated. Text is trimmed first, so
        /// whitespace-only input counts as empty. The first empty field, or a port outside
        /// 0–65535, stops the check and is reported as a warning.
        /// </summary>
        private bool CheckValid()
        {
            // The HES checks run in this order: channel chosen, IP non-blank, port non-blank, port
            // parses, backup IP non-blank. Only the first failure is reported.
            if (this.ckGPRS.Checked)
            {
                if (this.cb_Channel.SelectedIndex == -1)
                {
                    showInformation("HES channel is null", en_state.en_warning, 0);
                    return false;
                }
                if (tb_GPRSIP.Text.Trim() == string.Empty)
                {
                    showInformation("HES ip is null", en_state.en_warning, 0);
                    return false;
                }
                if (tb_GPRSPort.Text.Trim() == string.Empty)
                {
                    showInformation("HES port is null", en_state.en_warning, 0);
                    return false;
                }
                UInt16 hesPort;
                // UInt16.TryParse with its default style rejects, for example, "65536", "-1" or
                // "80a", and accepts surrounding spaces such as " 80 ".
                if (!UInt16.TryParse(tb_GPRSPort.Text, out hesPort))
                {
                    showInformation("HES port is invalid", en_state.en_warning, 0);
                    return false;
                }
                if (tb_backupSeverIP.Text.Trim() == string.Empty)
                {
                    showInformation("Bakeup Sever IP is null", en_state.en_warning, 0);
                    return false;
                }
            }
            if (ckSIM.Checked)
            {
                if (tb_APN.Text.Trim() == string.Empty)
                {
                    showInformation("GPRS Parameter of APN is null", en_state.en_warning, 0);
                    return false;
                }
            }
            if (ckFTP.Checked)
            {
                if (tb_FTPIP.Text.Trim() == string.Empty)
                {
                    showInformation("FTP ip is null", en_state.en_warning, 0);
                    return false;
                }
                if (tb_FTPPort.Text.Trim() == string.Empty)
                {
                    showInformation("FTP port is null", en_state.en_warning, 0);
                    return false;
                }
                UInt16 ftpPort;
                // The same parse guards the FTP port, so the Convert.ToUInt16 in SaveSetting
                // cannot throw for it either.
                if (!UInt16.TryParse(tb_FTPPort.Text, out ftpPort))
                {
                    showInformation("FTP port is invalid", en_state.en_warning, 0);
                    return false;
                }
                if (tb_UserName.Text.Trim() == string.Empty)
                {
                    showInformation("User name ip is null", en_state.en_warning, 0);
                    return false;
                }
                if (tb_Password.Text.Trim() == string.Empty)
                {
                    showInformation("password is null", en_state.en_warning, 0);
                    return false;
                }
                if (tb_path.Text.Trim() == string.Empty)
                {
                    showInformation("path is null", en_state.en_warning, 0);
                    return false;
                }
            }
            if (ckNTP.Checked)
            {
                if (tb_NTPSeverAddress.Text.Trim() == string.Empty)
                {
                    showInformation("NTP server is null", en_state.en_warning, 0);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Copies the form into the XML singleton, then persists it. The six section flags are
        /// stored unconditionally, but a section's values are copied only when its box is ticked.
        /// An unticked section therefore keeps its previous values in the file.
        /// </summary>
        private void SaveSetting()
        {
            SmartCuskDcuXML cuskDcuXml = SmartCuskDcuXML.GetInstant();
            cuskDcuXml.CuskDcuCfg.b_GPRS_IpPort = ckGPRS.Checked;
            cuskDcuXml.CuskDcuCfg.b_SIM_APN = ckSIM.Checked;
            cuskDcuXml.CuskDcuCfg.b_FTP_Setting = ckFTP.Checked;
            cuskDcuXml.CuskDcuCfg.b_LowerUpgradePriority = ck_LowerUpgradePriority.Checked;
            cuskDcuXml.CuskDcuCfg.b_NTP = ckNTP.Checked;
            cuskDcuXml.CuskDcuCfg.b_LTE_Network_Mode = cb_SetLteNetworkMode.Checked;

            if (ckGPRS.Checked)
            {
                cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_IP_address = Global.StringToOctetString(tb_GPRSIP.Text);
                cuskDcuXml.CuskDcuCfg.BakeupSeverAddress = this.tb_backupSeverIP.Text;
                // CheckValid has already checked that the port parses as 0–65535.
                cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_port = Convert.ToUInt16(tb_GPRSPort.Text);
                // Turns the channel back into a 1-based value: index 0 gives 1 and index 1 gives
                // 2. CheckValid has already ruled out -1 while HES is ticked.
                cuskDcuXml.CuskDcuCfg.gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal = Convert.ToByte(this.cb_Channel.SelectedIndex+1);
            }
            if (ckSIM.Checked)
            {
                cuskDcuXml.CuskDcuCfg.gPRSModernSetupClass.APNName = tb_APN.Text;
            }
            if (ckFTP.Checked)
            {
                cuskDcuXml.CuskDcuCfg.ftp.ServerAddress = Global.StringToOctetString(tb_FTPIP.Text);
                cuskDcuXml.CuskDcuCfg.ftp.ServerPort = Convert.ToUInt16(tb_FTPPort.Text);
                cuskDcuXml.CuskDcuCfg.ftp.UserName = Global.StringToOctetString(tb_UserName.Text);
                cuskDcuXml.CuskDcuCfg.ftp.Password = Global.StringToOctetString(tb_Password.Text);
                cuskDcuXml.CuskDcuCfg.ftp.ServerDir = Global.StringToOctetString(tb_path.Text);
            }
            if (ckNTP.Checked)
            {
                cuskDcuXml.CuskDcuCfg.Ntp.ServerAddress = tb_NTPSeverAddress.Text;
            }
            if (cb_SetLteNetworkMode.Checked)
            {
                // The LTE mode is not checked by CheckValid. The combo text stored here is one of
                // the four strings that SetSwitchPrefMode maps to device codes.
                cuskDcuXml.CuskDcuCfg.LteNetworkMode.Mode = this.cbb_SetLteNetworkMode.SelectedItem.ToString();
            }
            SmartCuskDcuXML.Save();
            // The success message includes the file location taken from _xml_path.
            string result = "Save to Xml success!" + Environment.NewLine + "(Path:" + cuskDcuXml._xml_path + ")";
            showInformation(result);
        }

        /// <summary>
        /// Turns each row of a list view into a CaptureObject. Sub-items 1 to 4 are read as OBIS
        /// (converted to hex form), class id, attribute index and data index. A non-numeric cell
        /// makes Convert throw FormatException, and a row with fewer sub-items throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private List<CaptureObject> GetCaptureObjects(ListView lv)
        {
            List<CaptureObject> lstObjs = new List<CaptureObject>();
            foreach (ListViewItem item in lv.Items)
            {
                CaptureObject obj;
                obj = new CaptureObject();
                obj.OBIS = Common.Common.OBISCode2Hex(item.SubItems[1].Text.ToString());
                obj.ClassId = Convert.ToUInt16(item.SubItems[2].Text.ToString());
                obj.AttributeIndex = Convert.ToSByte(item.SubItems[3].Text.ToString());
                obj.DataIndex = Convert.ToUInt16(item.SubItems[4].Text.ToString());
                lstObjs.Add(obj);
            }
            return lstObjs;
        }

        /// <summary>
        /// Handler for Set To DCU. Global.Start and Global.End bracket the whole operation with the
        /// clicked button. Before anything is written, at least one section must be ticked and
        /// CheckValid must pass; either failure returns with the form left in its current mode. Any
        /// exception, including one rethrown from RunSetMeter, reaches the outer catch and is
        /// logged as an error.
        /// </summary>
        private void buttonSetToMeter_Click(object sender, EventArgs e)
        {
            showInformation("Start set to meter...", en_state.en_normal,1);
            SetResultTxt("FAIL", Color.Red, false);

            Global.Start((Button)sender, this);
            try
            {
                // Covers all six section checkboxes, LTE mode included. With none ticked, FAIL is
                // shown and nothing connects.
                if (!ckFTP.Checked && !ckGPRS.Checked && !ckSIM.Checked && !ck_LowerUpgradePriority.Checked && !ckNTP.Checked && !cb_SetLteNetworkMode.Checked)
                {
                    showInformation("Please check parameter", en_state.en_error, 0);
                    SetResultTxt("FAIL", Color.Red, true);
                    return;
                }
                // CheckValid reads the text boxes, which in view mode hold the last loaded or
                // saved values.
                if (!CheckValid()) { return; }
                // The controls are locked while writing and restored to view mode afterwards. If
                // RunSetMeter throws, the device is disconnected and view mode is still restored.
                EnableComponent(0);
                try
                {
                    RunSetMeter(sender, e);
                }
                catch
                {
                    // On an error the device is disconnected only if the placeholder item still
                    // reports a live connection. The exception is then rethrown to the outer
                    // handler. The finally block returns the form to view mode either way.
                    if (((DeviceClass)CurrentItem.Tag).connected == ConnectResult.ConnectOk)
                    {
                        Menu_Disconn_Click(sender, e);
                    }
                    throw;
                }
                finally
                {
                    EnableComponent(2);
                }
            }
            catch (Exception ex)
            {

                showInformation(ex.Message, en_state.en_error, 0);
            }
            finally
            {
                Global.End((Button)sender, this);
            }


        }

        /// <summary>
        /// Resets the per-run display: hides all five icons, blanks the meter number, clears
        /// label_msg and the memo, and hides the result label. The line written by
        /// showInformation("") is removed by the Clear that follows.
        /// </summary>
        private void InitComponent()
        {
            SetOctopusImage(en_SetCuskDCUType.en_FTPParameterSetting, true, false);
            SetOctopusImage(en_SetCuskDCUType.en_GPRSParameterSetting, true, false);
            SetOctopusImage(en_SetCuskDCUType.en_SIMParameterSetting, true, false);
            SetOctopusImage(en_SetCuskDCUType.en_NTPParameterSetting, true, false);
            SetOctopusImage(en_SetCuskDCUType.en_LowerUpgradePriority, true, false);

            SetTitleMeterNO("");
            showInformation("");
            txtMemo.Clear();
            SetResultTxt("", Color.White, false);
        }

        /// <summary>
        /// Performs the write. The config comes from SmartCuskDcuXML after ResetInstant, so the
        /// values sent are those held by the config object, not the text boxes. The form's
        /// checkboxes still choose which sections run. If the connection fails, FAIL is shown and
        /// the method returns without disconnecting.
        /// </summary>
        private void RunSetMeter(object sender, EventArgs e)
        {
            DeviceClass oMeter = (DeviceClass)CurrentItem.Tag;
            // bt_Read_Click stores device values into this same singleton, so the instance is
            // reset before this run takes its config.
            SmartCuskDcuXML.ResetInstant();
            SmartCuskDcuConfig cuskDcuConfig = SmartCuskDcuXML.GetInstant().CuskDcuCfg;

            bool bReslut = false;
            InitComponent();
            this.showInformation("Connect to meter....");
            Menu_Conn_Click(sender, e);
            if (oMeter.connected == ConnectResult.ConnectOk)
            {
                this.showInformation("Connected OK!", en_state.en_normal, 1);
                string meterNO = GetMeterSerialNO();
                SetTitleMeterNO("Meter NO: " + meterNO);
                // DoEvents lets the form repaint the meter number and log before the blocking
                // writes that follow.
                System.Windows.Forms.Application.DoEvents();

                // The && chain runs the sections in a fixed order (HES, SIM, FTP, NTP, LTE mode)
                // and stops at the first one that returns false. Unticked sections return true, so
                // they are skipped without breaking the chain.
                if (SetGPRS_IpPort(cuskDcuConfig.gPRSCommunicationParameterClass, cuskDcuConfig.BakeupSeverAddress) &&
                    SetSIM_APN(cuskDcuConfig.gPRSModernSetupClass) &&
                    SetFTP(DcuUploadParamsClassToDcuUploadParams(cuskDcuConfig.ftp)) &&
                    SetNTP(cuskDcuConfig.Ntp) &&
                    SetSwitchPrefMode(cuskDcuConfig.LteNetworkMode))
                {
                    // Lower upgrade priority is attempted only after every other section has
                    // succeeded. If it is unticked, or dlmsOper is null, the flag stays true and
                    // the run can still pass.
                    bool bLowerUpgradePriority = true;
                    if (ck_LowerUpgradePriority.Checked)
                    {
                        if (dlmsOper != null)
                        {
                            dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                            dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                            // 0.ToString("D4") gives "0000", the text passed as the enum value for
                            // the "update_fw_first" manufacturer entry.
                            string enValue = 0.ToString("D4");
                            bLowerUpgradePriority = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("update_fw_first", RegisterType.Enum, enValue);
                            if (bLowerUpgradePriority)
                            {
                                // Attribute 2 of this object is set to 90 as a
                                // double-long-unsigned only after the enum write succeeds. The
                                // pass icon appears only when both writes succeed; on failure no
                                // icon is shown, only the overall FAIL result.
                                Forms.Read.DataItem data = new Forms.Read.DataItem("Reading meter interval", "0.0.96.50.135.255", 1, 2, RegisterType.DoubleLongUnsigned, "--");
                                bLowerUpgradePriority = data.Set(dlmsOper, 90, false);
                            }
                            if (bLowerUpgradePriority)
                            {
                                SetOctopusImage(en_SetCuskDCUType.en_LowerUpgradePriority, true, true);
                            }
                        }
                    }
                    if (bLowerUpgradePriority)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        this.showInformation("Set All Parameter To Meter OK!", en_state.en_normal, 1);

                        bReslut = true;
                    }
                }
            }
            else
            {
                this.SetResultTxt("FAIL", System.Drawing.Color.Red, true);
                showInformation("");
                return;
            }
            // Every connected run ends with PASS or FAIL shown and a disconnect. The icons show
            // which section the chain stopped at.
            if (bReslut)
            {
                SetResultTxt("PASS", System.Drawing.Color.Green, true);
            }
            else
            {
                SetResultTxt("FAIL", System.Drawing.Color.Red, true);
            }
            Menu_Disconn_Click(sender, e);
            showInformation("");
        }

        /// <summary>
        /// Copies the XML-side FTP settings into the library's DcuUploadParams type field by field.
        /// This includes SpontTime, which the form never edits, so it keeps its XML value.
        /// </summary>
        private DcuUploadParams DcuUploadParamsClassToDcuUploadParams(DcuUploadParamsClass dcuUploadParamsclass)
        {
            return new DcuUploadParams
            {
                Password = dcuUploadParamsclass.Password,
                ServerAddress = dcuUploadParamsclass.ServerAddress,
                ServerDir = dcuUploadParamsclass.ServerDir,
                ServerPort = dcuUploadParamsclass.ServerPort,
                SpontTime = dcuUploadParamsclass.SpontTime,
                UserName = dcuUploadParamsclass.UserName
            };
        }

        /// <summary>
        /// Writes the NTP server as the "sntp_server" manufacturer entry on the shared ClassData.
        /// The address is converted to an octet string, TimeOut comes from the config, and the
        /// ServerCycle is serialised to XML and sent as a complex value. An unticked box returns
        /// true without contacting the device. A null config or a null dlmsOper falls through to
        /// the failure message and fail icon.
        /// </summary>
        private bool SetNTP(DcuNTPParamsClass dcuNTPParamsClass)
        {
            if (!ckNTP.Checked)
            {
                return true;
            }
            string str = string.Empty;
            showInformation("Set NTP Parameter of IP and Port....");
            if (dcuNTPParamsClass != null && dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                Melsazo.DLMS.ServerCycle info;
                info = new Melsazo.DLMS.ServerCycle();
                info.ServerAddress = Global.StringToOctetString(dcuNTPParamsClass.ServerAddress);
                info.TimeOut = Convert.ToUInt32(dcuNTPParamsClass.TimeOut);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("sntp_server", RegisterType.Complex, Melsazo.DLMS.ServerCycle.ToXmlString(info)))
                {
                    showInformation("Set NTP Parameter of IP and Port OK", en_state.en_normal, 1);
                    SetOctopusImage(en_SetCuskDCUType.en_NTPParameterSetting, true, true);
                    return true;
                }
            }
            showInformation("Set NTP Parameter of IP and Port Failed." + str, en_state.en_error,0);
            SetOctopusImage(en_SetCuskDCUType.en_NTPParameterSetting, false, true);
            return false;
        }

        /// <summary>
        /// Writes the LTE network mode. The mode string maps to a code: automatic 0x02, GSM only
        /// 0x0D, WCDMA only 0x0E, LTE only 0x26, and an unknown string leaves 0. No section icon is
        /// set here, only log lines. Any exception, including one from a null param, is logged and
        /// returns false.
        /// </summary>
        private bool SetSwitchPrefMode(DcuLteNetworkModeParamsClass param)
        {
            if (!cb_SetLteNetworkMode.Checked)
            {
                return true;
            }

            showInformation("Set LTE Netrowk Mode....");

            try
            {
                int val = 0;
                switch (param.Mode)
                {
                    case "automatic":
                        val = 0x02;
                        break;
                    case "GSM only":
                        val = 0x0D;
                        break;
                    case "WCDMA only":
                        val = 0x0E;
                        break;
                    case "LTE only":
                        val = 0x26;
                        break;
                    default:
                        break;
                }

                XmlDocument doc = new XmlDocument();

                XmlElement xmlStructure = doc.CreateElement("Structure");
                // Qty "0002" matches the two child elements appended below. Adding or removing an
                // element means changing this count.
                xmlStructure.SetAttribute("Qty", "0002");

                XmlElement xmlOctetString = doc.CreateElement("OctetString");
                xmlOctetString.SetAttribute("Value", "7377697463685F707265665F6D6F6465");

                xmlStructure.AppendChild(xmlOctetString);

                XmlElement xmlUnsigned = doc.CreateElement("Unsigned");
                // X2 formats the code as two uppercase hex digits: 0x0D becomes "0D", 0x26 becomes
                // "26", and 0 becomes "00".
                xmlUnsigned.SetAttribute("Value", val.ToString("X2"));

                xmlStructure.AppendChild(xmlUnsigned);

                // The structure goes to instance "0000603300FF", class 1, attribute 2 through
                // Global.Set_DirectlySendAndRecvXml, whose boolean result decides success.
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, "0000603300FF", 1, 2, xmlStructure))
                {
                    showInformation("Set LTE Netrowk Mode success");

                    return true;
                } else
                {
                    showInformation("Set LTE Netrowk Mode failed");

                    return false;
                }
            }
            catch (Exception ex)
            {
                showInformation("Set LTE Netrowk Mode error:" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads the LTE mode with a hand-built XML GetRequest that uses selective access: selector
        /// 01 with the same octet-string parameter that SetSwitchPrefMode writes. The result is
        /// shown in tb_ReadLteNetworkMode. Returns false on an empty response, when no Data node is
        /// reached, or on any exception, including a DataAccessError found in the response.
        /// </summary>
        private bool ReadSwitchPrefMode()
        {
            bool ret = true;

            try
            {
                string s = "<GetRequest>\n" +
                    "     <GetRequestNormal>\n" +
                    "           <InvokeIdAndPriority Value = \"C1\" />\n" +
                    "           <AttributeDescriptor> \n" +
                    "                <ClassId Value = \"0001\" /> \n" +
                    "                <InstanceId Value = \"" + Common.Common.OBISCode2Hex("0000603300FF") + "\" /> \n" +
                    "                <AttributeId Value = \"{0}\" /> \n" +
                    "           </AttributeDescriptor> \n" +
                    "           <AccessSelection> \n" +
                    "               <AccessSelector Value=\"01\" /> \n" +
                    "               <AccessParameters> \n" +
                    "                   <OctetString Value=\"7377697463685F707265665F6D6F6465\" /> \n" +
                    "                </AccessParameters> \n" +
                    "            </AccessSelection> \n" +
                    "      </GetRequestNormal> \n" +
                    "  </GetRequest> ";
                String strReq;
                int iCmdIndex = 2;
                String strResp;
                // String.Format fills the single {0} placeholder with iCmdIndex as two digits, so
                // 2 becomes "02". The template has no other braces, so Format accepts it.
                strReq = String.Format(s, iCmdIndex.ToString("00"));
                
                strResp = dlmsOper.DirectlySendAndRecvXml(strReq);

                XmlDocument doc = new XmlDocument();
                if (string.IsNullOrEmpty(strResp))
                {
                    return false;
                }
                doc.LoadXml(strResp);
                XmlNodeList nodelist = doc.DocumentElement.ChildNodes;
                XmlNode node = null;
                int icnt = 0;
                // Walks down the response tree one level per pass. In each pass, the first child
                // named GetResponse, GetResponseNormal, Result or Data becomes the new level, and
                // a DataAccessError child throws with its Value. The walk stops on reaching Data,
                // or returns false after 20 passes without it. If no child matches, node stays on
                // the last child visited and the same level is scanned again. An empty level
                // leaves node null, and the resulting exception is caught as a false result.
                while (true)
                {
                    foreach (XmlNode n in nodelist)
                    {
                        node = n;
                        if (n.Name.Equals("GetResponse") || n.Name.Equals("GetResponseNormal") || n.Name.Equals("Result") || n.Name.Equals("Data"))
                        {
                            nodelist = n.ChildNodes;
                            break;
                        }
                        if (n.Name.Equals("DataAccessError"))
                            throw new Exception("DataAccessError:" + n.Attributes["Value"].Value.ToString());
                    }
                    icnt++;
                    if (!node.Name.Equals("Data"))
                    {
                        if (icnt == 20)
                            return false;
                    }
                    else
                    {
                        break;
                    }
                }
                // The first child of Data carries the mode code as hex text. For example, Value
                // "0E" parses to 14 and shows "WCDMA only"; an unknown code blanks the box.
                switch (Convert.ToInt16(node.FirstChild.Attributes["Value"].Value, 16))
                {
                    case 0x02:
                        this.tb_ReadLteNetworkMode.Text = "automatic";
                        break;
                    case 0x0D:
                        this.tb_ReadLteNetworkMode.Text = "GSM only";
                        break;
                    case 0x0E:
                        this.tb_ReadLteNetworkMode.Text = "WCDMA only";
                        break;
                    case 0x26:
                        this.tb_ReadLteNetworkMode.Text = "LTE only";
                        break;
                    default:
                        this.tb_ReadLteNetworkMode.Text = "";
                        break;
                }
            }
            catch (Exception)
            {
                ret = false;
            }


            return ret;
        }

        /// <summary>
        /// Writes the FTP structure to attribute 2 of the FTP object with the DcuUploadParams data type. A
        /// null dlmsOper goes straight to the failure path.
        /// </summary>
        private bool SetFTP(DcuUploadParams ftp)
        {
            if (!ckFTP.Checked)
            {
                return true;
            }
            string str = string.Empty;
            showInformation("Set FTP Parameter....");
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.50.142.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DcuUploadParams;
                // SetRequest sends this object with the DataType set just above, to the OBIS code
                // and attribute set before it. Its return value alone decides pass or fail.
                DcuUploadParams info = ftp;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.Value = info;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    showInformation("Set FTP Parameter OK", en_state.en_normal, 1);
                    SetOctopusImage(en_SetCuskDCUType.en_FTPParameterSetting, true, true);
                    return true;
                }
            }
            showInformation("Set FTP Parameter Failed." + str, en_state.en_error, 0);
            SetOctopusImage(en_SetCuskDCUType.en_FTPParameterSetting, false, true);
            return false;
        }

        /// <summary>
        /// Writes the SIM settings. An unticked box, or a blank APN text box, returns true without
        /// touching the device. The APN sent comes from the config, while the blank check looks at
        /// the text box. First the PPP setup object 0.3.25.3.0.255 attribute 5 gets a fixed PAP
        /// user name and password. Then the APN and the PIN code are set through
        /// GPRSModernSetupClass in that order, each only if the step before succeeded.
        /// </summary>
        private bool SetSIM_APN(GPRSModernSetupClass gPRSModernSetupClass)
        {
            if (!ckSIM.Checked)
            {
                return true;
            }
            if (string.IsNullOrEmpty(tb_APN.Text.Trim()))
            {
                return true;
            }
            string str = string.Empty;
            this.showInformation("Set SIM Parameter ....");
            bool bPppSetup = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPppSetup.OBISCode = Common.Common.OBISCode2Hex("0.3.25.3.0.255");
                dlmsOper.GetClassDLMS.classPppSetup.AttributeID = 0x05;
                dlmsOper.GetClassDLMS.classPppSetup.UserName = "cmnet";
                dlmsOper.GetClassDLMS.classPppSetup.PapPassword = "cmnet";
                dlmsOper.GetClassDLMS.classPppSetup.AuthenticationType = PppAuthenticationType.PapLogin;
                bPppSetup = dlmsOper.GetClassDLMS.classPppSetup.Set();
            }
            if (bPppSetup && gPRSModernSetupClass != null && gPRSModernSetupClass.SetAPN(dlmsOper, false) && gPRSModernSetupClass.SetPinCode(dlmsOper, false))
            {
                showInformation("Set SIM Parameter OK", en_state.en_normal, 1);
                SetOctopusImage(en_SetCuskDCUType.en_SIMParameterSetting, true, true);
                return true;
            }
            showInformation("Set SIM Parameter Failed." + str, en_state.en_error, 0);
            SetOctopusImage(en_SetCuskDCUType.en_SIMParameterSetting, false, true);
            return false;
        }

        /// <summary>
        /// Writes the HES settings in three steps. First come the communication parameters through
        /// the class's own Set, then the DHCP flag on IPv4 setup object "0004190100FF", then the
        /// backup server as the "ping_server" manufacturer entry with a timeout of 6. The pass icon
        /// is set after the first step, so a later failure returns false with only an error log
        /// line.
        /// </summary>
        private bool SetGPRS_IpPort(GPRSCommunicationParameterClass gPRSCommunicationParameterClass, string BackUpSeverIP)
        {
            if (!ckGPRS.Checked)
            {
                return true;
            }
            string str = string.Empty;
            this.showInformation("Set GPRS Parameter of IP and Port....");
            if (gPRSCommunicationParameterClass != null && gPRSCommunicationParameterClass.Set(dlmsOper))
            {
                showInformation("Set GPRS Parameter of IP and Port OK", en_state.en_normal, 1);
                SetOctopusImage(en_SetCuskDCUType.en_GPRSParameterSetting, true, true);
                SmartSet.Forms.Configure.IPv4SetupClass ip = new SmartSet.Forms.Configure.IPv4SetupClass(opalMeterClass, "0004190100FF");
                // Channel index 0 clears the DHCP flag and index 1 sets it. Any other index leaves
                // whatever IPv4SetupClass starts with.
                if (cb_Channel.SelectedIndex == 0)
                {
                    ip.UseDhcpFlag = false;
                }
                else if (cb_Channel.SelectedIndex == 1)
                {
                    ip.UseDhcpFlag = true;
                }
                if (ip.SetUseDHCPFlag(dlmsOper, false))
                {
                    showInformation(Const.S_Set + "Use DHCP flag Success", en_state.en_normal, 1);
                }
                else
                {
                    showInformation(Const.S_Set + "Use DHCP flag Fail:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error, 2);
                    return false;
                }
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                Melsazo.DLMS.ServerCycle info;
                info = new Melsazo.DLMS.ServerCycle();
                info.ServerAddress = Global.StringToOctetString(BackUpSeverIP);
                info.TimeOut = 6;
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("ping_server", RegisterType.Complex, Melsazo.DLMS.ServerCycle.ToXmlString(info)))
                {
                    showInformation(Const.S_Set + "Set BakeupSeverIP Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error, 2);
                    return false;
                }
                return true;
            }
            showInformation("Set GPRS Parameter of IP and Port Failed." + str, en_state.en_error, 0);
            SetOctopusImage(en_SetCuskDCUType.en_GPRSParameterSetting, false, true);
            return false;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
            return;
        }

        /// <summary>
        /// Ticks or unticks every item in the given list view.
        /// </summary>
        private void SelectOrNot_ListView(ListView lv, bool isSel)
        {
            foreach (ListViewItem item in lv.Items)
            {
                item.Checked = isSel;
            }
        }

        /// <summary>
        /// Read handler. It clears most read-only boxes, connects, then reads the HES parameters,
        /// backup server, APN, FTP, NTP, upgrade priority, PAN id and LTE mode in that order into
        /// the right-hand panel. Reads guarded by a success check leave their boxes untouched on
        /// failure, and the remaining reads still run. InitComponent clears the memo after the
        /// first log line. On a failed connection FAIL is shown and the handler returns without
        /// disconnecting.
        /// </summary>
        private void bt_Read_Click(object sender, EventArgs e)
        {
            this.showInformation("Start read...", en_state.en_normal, 1);
            this.tb_ReadAPN.Text = "";
            this.tb_ReadFTPIP.Text = "";
            this.tb_ReadFTPPort.Text = "";
            this.tb_ReadGPRSIP.Text = "";
            this.tb_ReadbackupSeverIP.Text = "";
            this.tb_ReadGPRSPort.Text = "";
            this.tb_ReadPath.Text = "";
            this.tb_ReadUserName.Text = "";
            this.rbupdate_fw_first0.Checked = false;
            this.rbupdate_fw_first1.Checked = false;
            
            DeviceClass oMeter = (DeviceClass)CurrentItem.Tag;
            SmartCuskDcuConfig cuskDcuConfig = SmartCuskDcuXML.GetInstant().CuskDcuCfg;
            InitComponent();
            this.showInformation("Connect to meter....");
            Menu_Conn_Click(sender, e);
            if (oMeter.connected == ConnectResult.ConnectOk)
            {
                this.showInformation("Connected OK!", en_state.en_normal, 1);
                string meterNO = GetMeterSerialNO();
                SetTitleMeterNO("Meter NO: " + meterNO);
                System.Windows.Forms.Application.DoEvents();
                //GPRS

                if (cuskDcuConfig.gPRSCommunicationParameterClass.Read(dlmsOper))
                {
                    this.showInformation("Read GPRS Parameter of IP and Port OK", en_state.en_normal, 1);
                    this.tb_ReadGPRSIP.Text = Global.OctetStringToString(cuskDcuConfig.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_IP_address);
                    this.tb_ReadGPRSPort.Text = cuskDcuConfig.gPRSCommunicationParameterClass.gprsCommunicationParameter.Mast_station_port.ToString();
                    byte bCh = cuskDcuConfig.gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal;
                    // Channels 1 and 2 select the matching combo entry. Any other value is shown
                    // as its raw number in the combo's text.
                    if (bCh == 1 || bCh == 2)
                    {
                        this.cb_ReadChannel.SelectedIndex = cuskDcuConfig.gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal - 1;
                    }
                    else
                    {
                        this.cb_ReadChannel.Text = cuskDcuConfig.gPRSCommunicationParameterClass.gprsCommunicationParameter.Chinnal.ToString();
                    }
                }

                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                string strpingserver = "";
                // The ping_server entry comes back as ServerCycle XML. Only its server address is
                // converted and shown.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("ping_server", ref strpingserver);
                Melsazo.DLMS.ServerCycle ta = Melsazo.DLMS.ServerCycle.LoadFromXml(strpingserver);
                this.tb_ReadbackupSeverIP.Text = Global.OctetStringToString(ta.ServerAddress);
                //GPRSModern APN
                dlmsOper.GetClassDLMS.classGPRSModemSetup.AttributeID = 0x02;
                if (cuskDcuConfig.gPRSModernSetupClass.Read(dlmsOper))
                {
                    this.showInformation("Read APN OK", en_state.en_normal, 1);
                    this.tb_ReadAPN.Text = cuskDcuConfig.gPRSModernSetupClass.APNName;
                }
                //FTP
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.50.142.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.DataType = RegisterType.DcuUploadParams;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.GetRequest())
                {
                    this.showInformation("Read FTP Parameter OK", en_state.en_normal, 1);
                    DcuUploadParams a2 = (DcuUploadParams)dlmsOper.GetClassDLMS._classDLMS.ClassData.Value;
                    this.tb_ReadFTPIP.Text = Global.OctetStringToString(a2.ServerAddress);
                    this.tb_ReadFTPPort.Text = a2.ServerPort.ToString();
                    this.tb_ReadUserName.Text = Global.OctetStringToString(a2.UserName);
                    this.tb_GPRSPassword.Text = Global.OctetStringToString(a2.Password);
                    this.tb_ReadPath.Text = Global.OctetStringToString(a2.ServerDir);
                }
                //ntp
                if (dlmsOper != null)
                {
                    this.showInformation("Read NTP Parameter OK", en_state.en_normal, 1);
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                    string strntpserver = "";
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("sntp_server", ref strntpserver);
                    Melsazo.DLMS.ServerCycle ser = Melsazo.DLMS.ServerCycle.LoadFromXml(strntpserver);
                    this.tb_ReadNTPSeverAddress.Text = Global.OctetStringToString(ser.ServerAddress);
                }
                //update_fw_first
                if (dlmsOper != null)
                {
                    this.showInformation("Read Lower Upgrade Priority OK", en_state.en_normal, 1);
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                    string strupdate_fw_first = "";
                    // The value is parsed as decimal: "1" checks "update firmware first", and any
                    // other number checks "read meter first". A failed read or an empty value
                    // leaves both unchecked, as they were cleared at the start.
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("update_fw_first", ref strupdate_fw_first) && !string.IsNullOrEmpty(strupdate_fw_first))
                    {
                        if (Convert.ToUInt16(strupdate_fw_first) == 1)
                        {
                            this.rbupdate_fw_first1.Checked = true;
                        }
                        else
                        {
                            this.rbupdate_fw_first0.Checked = true;
                        }
                    }
                }
                if (dlmsOper != null)
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                    string str_g3_pan_id = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("g3_pan_id", ref str_g3_pan_id))
                    {
                        if (!string.IsNullOrEmpty(str_g3_pan_id))
                        {
                            // The PAN id arrives as hex text and is shown in decimal; for example,
                            // "1A2B" becomes 6699. More than four hex digits make Convert.ToUInt16
                            // throw OverflowException.
                            this.tb_PanID.Text = Convert.ToUInt16(str_g3_pan_id, 16).ToString();
                            this.showInformation("Read g3_pan_id OK", en_state.en_normal, 1);
                        }
                    }
                }
                if (!ReadSwitchPrefMode())
                {
                    this.showInformation("Read LTE Netrowk Mode failed", en_state.en_error, 0);
                } else
                {
                    this.showInformation("Read LTE Netrowk Mode success", en_state.en_normal, 1);
                }
                System.Windows.Forms.Application.DoEvents();
                this.showInformation("Read All Parameter OK!", en_state.en_normal, 1);
            }
            else
            {
                this.SetResultTxt("FAIL", System.Drawing.Color.Red, true);
                showInformation("");
                return;
            }
            // Reached only on the connected path, so every successful connect is paired with a
            // disconnect.
            Menu_Disconn_Click(sender, e);
            showInformation("");
        }

        /// <summary>
        /// Restart requires the login dialog to return OK, and the Restart button stays disabled
        /// while it runs. After a connect, script 1 of script table "00000A0000FF" is executed and
        /// the outcome is logged. Disconnect is called whether or not the connect succeeded.
        /// Cancelling the login only resets the log label and hides the result.
        /// </summary>
        private void bt_Reset_Click(object sender, EventArgs e)
        {
            this.showInformation("Start restart...", en_state.en_normal, 1);
            this.SetResultTxt("FAIL", Color.Red, false);

            LoginForm loginForm = new LoginForm();
            if (loginForm.ShowDialog() == DialogResult.OK)
            {
                bt_Reset.Enabled = false;
                Menu_Conn_Click(sender, e);
                DeviceClass oMeter = (DeviceClass)CurrentItem.Tag;
                if (oMeter.connected == ConnectResult.ConnectOk)
                {
                    this.showInformation("Connected OK!", en_state.en_normal, 1);
                    string meterNO = GetMeterSerialNO();
                    SetTitleMeterNO("Meter NO: " + meterNO);

                    dlmsOper.GetClassDLMS.classScriptTable.OBISCode = "00000A0000FF";
                    if (dlmsOper.GetClassDLMS.classScriptTable.ExcuteScript(1))
                    {
                        this.showInformation("Restart  OK!", en_state.en_normal, 1);
                    }
                    else
                    {
                        this.showInformation("Restart  Fail!", en_state.en_error,0);
                    }
                }
                else
                {
                    this.SetResultTxt("FAIL", Color.Red, true);
                }

                Menu_Disconn_Click(sender, e);
                bt_Reset.Enabled = true;
                showInformation("");
            }
            else
            {
                showInformation("",en_state.en_normal, 1);
                SetResultTxt("FAIL", Color.Red, false);
            }
        }

    }
}
