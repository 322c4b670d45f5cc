using System;
using System.Linq;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms
{
    /// <summary>
    /// The connection options of the GPRS-family main forms: on top of the serial settings, the
    /// communication profile (HDLC with IEC, direct HDLC, TCP/IP through the front-end server, the
    /// network to the device's own address, IEC through several FEPs) kept as CommProfileType/Value
    /// in config.ini, the server's address and the device refresh, and the
    /// association's security (application context in AARQParams as ParamsGet reads it, system
    /// title; the authentication algorithm goes to the connection only).
    /// </summary>
    public class OptionGPRSForm : OptionNewForm
    {
        /// <summary>
        /// The values of CommProfileType/Value.
        /// </summary>
        protected enum ProfileType
        {
            IEC,
            DirectHDLC,
            TcpIp,
            Ethernet,
            ByIECmanyFEPs
        }

        /// <summary>
        /// True while the form loads its values, so the change handlers don't count them as edits.
        /// </summary>
        protected bool bInit;

        protected GroupBox gbCommunicationProfileType = new GroupBox();
        protected RadioButton rb_IEC = new RadioButton();
        protected RadioButton rb_DirectHDLC = new RadioButton();
        protected RadioButton rb_TcpIp = new RadioButton();
        protected RadioButton rb_Ethernet = new RadioButton();
        protected RadioButton rb_ByIECmanyFEPs = new RadioButton();
        protected TabControl tc_ProfileType = new TabControl();
        protected TabPage tab_HDLCwithIEC = new TabPage("HDLC with IEC");
        protected TabPage tab_DirectHDLC = new TabPage("Direct HDLC");
        protected TabPage tab_TCPIP = new TabPage("TCP/IP");
        protected TabPage tab_Ethernet = new TabPage("Ethernet");
        protected TabPage tab_ByIECmanyFEPs = new TabPage("By IEC(many FEPs)");
        protected TextBox tb_ServerIPAddr = new TextBox();
        protected TextBox tb_ServerIPPort = new TextBox();
        protected TextBox tb_Timeout = new TextBox();
        protected CheckBox ck_RefreshDevice = new CheckBox();
        protected Panel pnl_RefreshInterval = new Panel();
        protected NumericUpDown up_RefreshInterval = new NumericUpDown();
        protected CheckBox cb_EnableDeviceAddress = new CheckBox();
        protected TextBox tcpip_aarqMaxSize = new TextBox();
        protected GroupBox gbFEP_Info = new GroupBox();
        protected TextBox tb_MasterAddr = new TextBox();
        protected NumericUpDown up_MasterAddr = new NumericUpDown();
        protected TextBox tb_MasterPass = new TextBox();
        protected LinkLabel linkLabel1 = new LinkLabel();
        // HDLC with IEC opening, on the serial port of OptionNewForm.
        protected TextBox hdlcInactivityTimeout = new TextBox();
        protected TextBox hdlcInterFrameTimeout = new TextBox();
        protected TextBox hdlcResponseTimeout = new TextBox();
        protected TextBox hdlcServerAddrSize = new TextBox();
        protected TextBox ir_aarqMaxSize = new TextBox();
        // Direct HDLC: the same link settings, edited on their own tab.
        protected ComboBox cb_DHCom = new ComboBox();
        protected TextBox tb_DHBaudRate = new TextBox();
        protected CheckBox ck_Echoing_DH = new CheckBox();
        protected TextBox hdlcInactivityTimeout_DH = new TextBox();
        protected TextBox hdlcInterFrameTimeout_DH = new TextBox();
        protected TextBox hdlcResponseTimeout_DH = new TextBox();
        protected TextBox hdlcServerAddrSize_DH = new TextBox();
        protected TextBox ir_aarqMaxSize_DH = new TextBox();
        // The device the link reaches (EN_ConnectType).
        protected Panel pnl_DeviceToConn = new Panel();
        protected RadioButton rb_Meter = new RadioButton();
        protected RadioButton rb_PLC = new RadioButton();
        protected RadioButton rb_GPRS = new RadioButton();
        // Security: application context, authentication algorithm and system title.
        protected TabPage tab_Security = new TabPage("Security");
        public TabPage tabPage1 = new TabPage("Key");
        protected TabPage tabPage2 = new TabPage("Other");
        protected GroupBox gbApplicationcontextname = new GroupBox();
        protected RadioButton rb_LN = new RadioButton();
        protected RadioButton rb_LNC = new RadioButton();
        protected GroupBox gb_AlgorithmType = new GroupBox();
        protected RadioButton rb_Default = new RadioButton();
        protected RadioButton rb_MD5 = new RadioButton();
        protected RadioButton rb_SHA1 = new RadioButton();
        protected RadioButton rb_GMAC = new RadioButton();
        protected Panel pnl_SystemTitle = new Panel();
        protected TextBox tb_sysytemTitle = new TextBox();
        protected Panel panel1 = new Panel();
        protected GroupBox groupBox1 = new GroupBox(), groupBox2 = new GroupBox(), groupBox4 = new GroupBox(),
            groupBox6 = new GroupBox(), groupBox7 = new GroupBox(), groupBox8 = new GroupBox();
        protected Label label3 = new Label(), label12 = new Label(), label14 = new Label(), label16 = new Label(),
            label18 = new Label(), label20 = new Label(), label22 = new Label(), label25 = new Label(),
            label27 = new Label(), label28 = new Label(), label29 = new Label(), label31 = new Label(),
            label32 = new Label(), label33 = new Label();

        public OptionGPRSForm()
        {
            gbCommunicationProfileType.Text = "Communication profile";
            gbCommunicationProfileType.SetBounds(3, 3, 475, 45);
            rb_IEC.Text = "HDLC with IEC";
            rb_DirectHDLC.Text = "Direct HDLC";
            rb_TcpIp.Text = "TCP/IP";
            rb_Ethernet.Text = "Ethernet";
            rb_ByIECmanyFEPs.Text = "By IEC(many FEPs)";
            RadioButton[] radios = { rb_IEC, rb_DirectHDLC, rb_TcpIp, rb_Ethernet, rb_ByIECmanyFEPs };
            for (int i = 0, x = 4; i < radios.Length; i++, x = radios[i - 1].Right)
            {
                radios[i].SetBounds(x, 17, TextRenderer.MeasureText(radios[i].Text, radios[i].Font).Width + 18, 20);
                radios[i].CheckedChanged += (s, e) => { ShowSeletedTab(); if (!bInit) bReLoad = true; };
            }
            gbCommunicationProfileType.Controls.AddRange(radios);
            tc_ProfileType.SetBounds(3, 52, 475, 180);
            tc_ProfileType.TabPages.AddRange(new[] { tab_HDLCwithIEC, tab_DirectHDLC, tab_TCPIP, tab_Ethernet, tab_ByIECmanyFEPs });
            // The network link takes each device's own address; the forms that have settings for
            // it or for the FEPs put them on these two tabs.
            ck_RefreshDevice.SetBounds(10, 152, 150, 20);
            ck_RefreshDevice.Text = "Refresh devices";
            ck_RefreshDevice.CheckedChanged += (s, e) => pnl_RefreshInterval.Enabled = ck_RefreshDevice.Checked;
            pnl_RefreshInterval.SetBounds(165, 148, 250, 28);
            pnl_RefreshInterval.Controls.Add(new Label { Text = "every (s)", Left = 0, Top = 5, Width = 70 });
            up_RefreshInterval.SetBounds(75, 2, 80, 20);
            up_RefreshInterval.Minimum = 1;
            up_RefreshInterval.Maximum = 86400;
            pnl_RefreshInterval.Controls.Add(up_RefreshInterval);
            // The serial settings move to the two HDLC tabs' place: the profile picks which link is used.
            gb_comm.Top = 236;
            gb_comm.Height = 1;
            gb_comm.Visible = false;
            tab_HDLCwithIEC.Controls.Add(new Label { Text = "Serial port with IEC 62056-21 mode E opening", Left = 10, Top = 15, Width = 400 });
            tab_Comm.Controls.AddRange(new Control[] { gbCommunicationProfileType, tc_ProfileType });
            tab_Comm.Controls.Remove(gb_comm);
            tab_HDLCwithIEC.Controls.Add(gb_ComPort);
            gb_ComPort.Top = 40;
            BuildLinkTab(tab_HDLCwithIEC, 120, new[] { label3, label12, label14, label16, label18 },
                new[] { hdlcInactivityTimeout, hdlcInterFrameTimeout, hdlcResponseTimeout, hdlcServerAddrSize, ir_aarqMaxSize });
            Label[] dh = { label20, label22, label25, label27, label28 };
            BuildLinkTab(tab_DirectHDLC, 40, dh,
                new[] { hdlcInactivityTimeout_DH, hdlcInterFrameTimeout_DH, hdlcResponseTimeout_DH, hdlcServerAddrSize_DH, ir_aarqMaxSize_DH });
            label29.SetBounds(10, 13, 60, 20);
            label29.Text = "COM port";
            cb_DHCom.SetBounds(75, 10, 90, 20);
            cb_DHCom.Items.AddRange(cb_com.Items.Cast<object>().ToArray());
            label31.SetBounds(175, 13, 60, 20);
            label31.Text = "Baud rate";
            tb_DHBaudRate.SetBounds(240, 10, 70, 20);
            ck_Echoing_DH.SetBounds(320, 10, 100, 20);
            ck_Echoing_DH.Text = "Echoing";
            tab_DirectHDLC.Controls.AddRange(new Control[] { label29, cb_DHCom, label31, tb_DHBaudRate, ck_Echoing_DH });
            // The front-end server: its address and the master station's address and password.
            gbFEP_Info.Text = "Front-end server";
            gbFEP_Info.SetBounds(3, 3, 460, 145);
            Label[] fep = { new Label { Text = "Server IP" }, new Label { Text = "Server port" }, new Label { Text = "Timeout (ms)" },
                            label32, label33 };
            label32.Text = "Master address";
            label33.Text = "Master password";
            Control[] fepFields = { tb_ServerIPAddr, tb_ServerIPPort, tb_Timeout, up_MasterAddr, tb_MasterPass };
            for (int i = 0; i < fep.Length; i++)
            {
                fep[i].SetBounds(10, 20 + i * 24, 100, 20);
                fepFields[i].SetBounds(115, 17 + i * 24, 130, 20);
                gbFEP_Info.Controls.AddRange(new Control[] { fep[i], fepFields[i] });
            }
            up_MasterAddr.Maximum = 0xFFFF;
            tb_MasterAddr.Visible = false;
            tb_MasterPass.UseSystemPasswordChar = true;
            cb_EnableDeviceAddress.SetBounds(270, 45, 180, 20);
            cb_EnableDeviceAddress.Text = "Enable device address";
            tcpip_aarqMaxSize.SetBounds(355, 17, 80, 20);
            gbFEP_Info.Controls.AddRange(new Control[] { new Label { Text = "Max PDU", Left = 270, Top = 20, Width = 80 }, tcpip_aarqMaxSize, cb_EnableDeviceAddress });
            tab_TCPIP.Controls.AddRange(new Control[] { gbFEP_Info, ck_RefreshDevice, pnl_RefreshInterval });
            pnl_DeviceToConn.SetBounds(3, 236, 475, 30);
            rb_Meter.Text = "Meter";
            rb_PLC.Text = "PLC module";
            rb_GPRS.Text = "GPRS module";
            RadioButton[] devices = { rb_Meter, rb_PLC, rb_GPRS };
            for (int i = 0; i < devices.Length; i++)
                devices[i].SetBounds(10 + i * 130, 5, 120, 20);
            rb_Meter.Checked = true;
            pnl_DeviceToConn.Controls.AddRange(devices);
            // The derived option forms' designers place linkLabel1 in this panel.
            pnl_DeviceToConn.Controls.Add(linkLabel1);
            tab_Comm.Controls.Add(pnl_DeviceToConn);
            // Security.
            gbApplicationcontextname.Text = "Application context name";
            gbApplicationcontextname.SetBounds(3, 3, 475, 45);
            rb_LN.Text = "LN";
            rb_LN.SetBounds(10, 17, 120, 20);
            rb_LN.Checked = true;
            rb_LNC.Text = "LN with ciphering";
            rb_LNC.SetBounds(140, 17, 150, 20);
            rb_LNC.CheckedChanged += (s, e) => { LNC_CheckedChanged(); SystemTitleVisible(); };
            gbApplicationcontextname.Controls.AddRange(new Control[] { rb_LN, rb_LNC });
            gb_AlgorithmType.Text = "High level authentication";
            gb_AlgorithmType.SetBounds(3, 52, 475, 45);
            RadioButton[] algorithms = { rb_Default, rb_MD5, rb_SHA1, rb_GMAC };
            string[] names = { "Default", "MD5", "SHA-1", "GMAC" };
            for (int i = 0; i < algorithms.Length; i++)
            {
                algorithms[i].Text = names[i];
                algorithms[i].SetBounds(10 + i * 110, 17, 100, 20);
                algorithms[i].CheckedChanged += (s, e) => SystemTitleVisible();
            }
            rb_Default.Checked = true;
            gb_AlgorithmType.Controls.AddRange(algorithms);
            pnl_SystemTitle.SetBounds(3, 101, 475, 30);
            pnl_SystemTitle.Controls.Add(new Label { Text = "System title", Left = 7, Top = 6, Width = 100 });
            tb_sysytemTitle.SetBounds(112, 3, 200, 20);
            tb_sysytemTitle.MaxLength = 16;
            pnl_SystemTitle.Controls.Add(tb_sysytemTitle);
            tab_Security.Controls.AddRange(new Control[] { gbApplicationcontextname, gb_AlgorithmType, pnl_SystemTitle });
            tabControl1.TabPages.Add(tab_Security);
        }

        private static void BuildLinkTab(TabPage tab, int top, Label[] labels, TextBox[] boxes)
        {
            string[] texts = { "Inactivity timeout", "Inter-frame timeout", "Response timeout", "Server address size", "Max receive PDU" };
            for (int i = 0; i < boxes.Length; i++)
            {
                labels[i].SetBounds(10 + (i % 2) * 230, top + (i / 2) * 26 + 3, 120, 20);
                labels[i].Text = texts[i];
                boxes[i].SetBounds(135 + (i % 2) * 230, top + (i / 2) * 26, 80, 20);
                tab.Controls.AddRange(new Control[] { labels[i], boxes[i] });
            }
        }

        public OptionGPRSForm(DLMSOperator _dlmsoper) : this()
        {
            dlmsoper = _dlmsoper;
        }

        protected override void ReadValues(IniFile ini)
        {
            bInit = true;
            try
            {
                base.ReadValues(ini);
                int index = ini.ReadInteger(Global.CommProfileType, "Value", (int)ProfileType.TcpIp);
                rb_IEC.Checked = index == (int)ProfileType.IEC;
                rb_DirectHDLC.Checked = index == (int)ProfileType.DirectHDLC;
                rb_TcpIp.Checked = index == (int)ProfileType.TcpIp;
                rb_Ethernet.Checked = index == (int)ProfileType.Ethernet;
                rb_ByIECmanyFEPs.Checked = index == (int)ProfileType.ByIECmanyFEPs;
                tb_ServerIPAddr.Text = ini.ReadString(Global.TCPIPSec, "ServerIpAddress", "127.0.0.1");
                tb_ServerIPPort.Text = ini.ReadString(Global.TCPIPSec, "ServerIpPort", "4059");
                tb_Timeout.Text = ini.ReadString(Global.TCPIPSec, "ResponseTimeout", "20000");
                ck_RefreshDevice.Checked = ini.ReadBool(Global.TCPIPSec, "RefreshDevices", false);
                up_RefreshInterval.Value = Math.Max(1, Math.Min(86400, ini.ReadInteger(Global.TCPIPSec, "RefreshInterval", 30)));
                pnl_RefreshInterval.Enabled = ck_RefreshDevice.Checked;
                TextBox[][] links = { new[] { hdlcInactivityTimeout, hdlcInterFrameTimeout, hdlcResponseTimeout, hdlcServerAddrSize, ir_aarqMaxSize },
                                      new[] { hdlcInactivityTimeout_DH, hdlcInterFrameTimeout_DH, hdlcResponseTimeout_DH, hdlcServerAddrSize_DH, ir_aarqMaxSize_DH } };
                foreach (TextBox[] link in links)
                {
                    link[0].Text = ini.ReadString(HDLCSection, "InactivityTimeout", "20000");
                    link[1].Text = ini.ReadString(HDLCSection, "InterFrameTimeout", "40");
                    link[2].Text = ini.ReadString(HDLCSection, "ResponseTimeout", "3000");
                    link[3].Text = ini.ReadString(HDLCSection, "ServerAddressSize", "2");
                    link[4].Text = ini.ReadString("AARQParams", "ClientMaxReceivePDUSize", "65535");
                }
                cb_DHCom.Text = cb_com.Text;
                tb_DHBaudRate.Text = hdlcBaudrate.Text;
                ck_Echoing_DH.Checked = ck_Echoing.Checked;
                tcpip_aarqMaxSize.Text = ini.ReadString(Global.TCPIPSec, "ClientMaxReceivePDUSize", "65535");
                cb_EnableDeviceAddress.Checked = ini.ReadBool(Global.TCPIPSec, "EnableDeviceAddress", false);
                up_MasterAddr.Value = Math.Max(0, Math.Min(0xFFFF, ini.ReadInteger(Global.TCPIPSec, "MasterAddress", 1)));
                tb_MasterPass.Text = ini.ReadString(Global.TCPIPSec, "MasterPassword", "111111");
                int device = ini.ReadInteger(ComPortSection, "ConnectType", 0);
                rb_PLC.Checked = device == (int)EN_ConnectType.ct_PLCModule;
                rb_GPRS.Checked = device == (int)EN_ConnectType.ct_GPRSModule;
                rb_Meter.Checked = !rb_PLC.Checked && !rb_GPRS.Checked;
                rb_LNC.Checked = ini.ReadString("AARQParams", "ApplicationContextName", "") == "LNC";
                rb_LN.Checked = !rb_LNC.Checked;
                AlgorithmTypeInHighSecurity algorithm = dlmsoper != null ? dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType : AlgorithmTypeInHighSecurity.AT_Default;
                rb_MD5.Checked = algorithm == AlgorithmTypeInHighSecurity.AT_MD5;
                rb_SHA1.Checked = algorithm == AlgorithmTypeInHighSecurity.AT_SHA1;
                rb_GMAC.Checked = algorithm == AlgorithmTypeInHighSecurity.AT_GMAC;
                rb_Default.Checked = !rb_MD5.Checked && !rb_SHA1.Checked && !rb_GMAC.Checked;
                tb_sysytemTitle.Text = ini.ReadString(Global.SecuritySetupSec, "SystemTitle", "0000000000000000");
                GetSecuritySuiteId_FromInifile(ini);
                SystemTitleVisible();
                ShowEthernetParam(index, ini);
                ShowSeletedTab();
            }
            finally
            {
                bInit = false;
            }
        }

        protected virtual void ShowSeletedTab()
        {
            if (rb_TcpIp.Checked)
                tc_ProfileType.SelectedTab = tab_TCPIP;
            else if (rb_DirectHDLC.Checked)
                tc_ProfileType.SelectedTab = tab_DirectHDLC;
            else if (rb_IEC.Checked)
                tc_ProfileType.SelectedTab = tab_HDLCwithIEC;
            else if (rb_Ethernet.Checked)
                tc_ProfileType.SelectedTab = tab_Ethernet;
            else if (rb_ByIECmanyFEPs.Checked)
                tc_ProfileType.SelectedTab = tab_ByIECmanyFEPs;
        }

        /// <summary>
        /// The network profile's own settings; the forms that have any override this.
        /// </summary>
        protected virtual void ShowEthernetParam(int index, IniFile inifile)
        {
        }

        /// <summary>
        /// The settings of the tabs that subclasses add.
        /// </summary>
        protected virtual void WriteOtherTab(IniFile inifile, DLMSOperator dlmsoper)
        {
        }

        protected virtual void SystemTitleVisible()
        {
            pnl_SystemTitle.Visible = rb_GMAC.Checked || rb_LNC.Checked;
        }

        protected virtual void LNC_CheckedChanged()
        {
            if (!bInit)
                bMeterReLoad = true;
        }

        /// <summary>
        /// The security suite is 0 here; the forms that offer the others override these.
        /// </summary>
        protected virtual void GetSecuritySuiteId_FromInifile(IniFile inifile)
        {
        }

        protected virtual void SetSecuritySuiteId_SaveToInifile(IniFile inifile)
        {
            Global.SecuritySuiteId = 0;
            inifile.WriteInteger(Global.SecuritySetupSec, "SecuritySuiteId", 0);
        }

        protected virtual void SetSecuritySuiteId_SaveTodlmsOper(DLMSOperator dlmsoper)
        {
            dlmsoper.GetClassDLMS.SC_SecurityControl = (byte)(rb_LNC.Checked ? 0x30 : 0x00);
        }

        protected virtual void SetAlgorithmType_SaveTodlmsOper(DLMSOperator dlmsoper)
        {
            dlmsoper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = SelectedAlgorithm();
        }

        /// <summary>
        /// The dedicated key settings; the forms that offer them override this.
        /// </summary>
        protected virtual void SaveDedicatedKey()
        {
        }

        private AlgorithmTypeInHighSecurity SelectedAlgorithm()
        {
            if (rb_MD5.Checked) return AlgorithmTypeInHighSecurity.AT_MD5;
            if (rb_SHA1.Checked) return AlgorithmTypeInHighSecurity.AT_SHA1;
            if (rb_GMAC.Checked) return AlgorithmTypeInHighSecurity.AT_GMAC;
            return AlgorithmTypeInHighSecurity.AT_Default;
        }

        protected virtual int SelectedProfileType()
        {
            if (rb_IEC.Checked) return (int)ProfileType.IEC;
            if (rb_DirectHDLC.Checked) return (int)ProfileType.DirectHDLC;
            if (rb_TcpIp.Checked) return (int)ProfileType.TcpIp;
            if (rb_ByIECmanyFEPs.Checked) return (int)ProfileType.ByIECmanyFEPs;
            return (int)ProfileType.Ethernet;
        }

        protected virtual void SaveCommProfileType()
        {
            new IniFile(IniPath).WriteInteger(Global.CommProfileType, "Value", SelectedProfileType());
        }

        protected override void WriteValues(IniFile ini)
        {
            cb_useIEC.Checked = rb_IEC.Checked;
            base.WriteValues(ini);
            SaveCommProfileType();
            ini.WriteString(Global.TCPIPSec, "ServerIpAddress", tb_ServerIPAddr.Text.Trim());
            ini.WriteString(Global.TCPIPSec, "ServerIpPort", tb_ServerIPPort.Text.Trim());
            ini.WriteString(Global.TCPIPSec, "ResponseTimeout", tb_Timeout.Text.Trim());
            ini.WriteBool(Global.TCPIPSec, "RefreshDevices", ck_RefreshDevice.Checked);
            ini.WriteInteger(Global.TCPIPSec, "RefreshInterval", (int)up_RefreshInterval.Value);
            ini.WriteString(Global.TCPIPSec, "ClientMaxReceivePDUSize", tcpip_aarqMaxSize.Text.Trim());
            ini.WriteBool(Global.TCPIPSec, "EnableDeviceAddress", cb_EnableDeviceAddress.Checked);
            ini.WriteInteger(Global.TCPIPSec, "MasterAddress", (int)up_MasterAddr.Value);
            ini.WriteString(Global.TCPIPSec, "MasterPassword", tb_MasterPass.Text);
            if (rb_DirectHDLC.Checked)
            {
                cb_com.Text = cb_DHCom.Text;
                hdlcBaudrate.Text = tb_DHBaudRate.Text;
                ck_Echoing.Checked = ck_Echoing_DH.Checked;
            }
            TextBox[] link = rb_DirectHDLC.Checked
                ? new[] { hdlcInactivityTimeout_DH, hdlcInterFrameTimeout_DH, hdlcResponseTimeout_DH, hdlcServerAddrSize_DH, ir_aarqMaxSize_DH }
                : new[] { hdlcInactivityTimeout, hdlcInterFrameTimeout, hdlcResponseTimeout, hdlcServerAddrSize, ir_aarqMaxSize };
            string[] keys = { "InactivityTimeout", "InterFrameTimeout", "ResponseTimeout", "ServerAddressSize" };
            for (int i = 0; i < keys.Length; i++)
                ini.WriteString(HDLCSection, keys[i], link[i].Text.Trim());
            ini.WriteString("AARQParams", "ClientMaxReceivePDUSize", (rb_TcpIp.Checked ? tcpip_aarqMaxSize : link[4]).Text.Trim());
            int device = rb_PLC.Checked ? (int)EN_ConnectType.ct_PLCModule : rb_GPRS.Checked ? (int)EN_ConnectType.ct_GPRSModule : (int)EN_ConnectType.ct_Meter;
            ini.WriteInteger(ComPortSection, "ConnectType", device);
            Global.connectType = (EN_ConnectType)device;
            ini.WriteString("AARQParams", "ApplicationContextName", rb_LNC.Checked ? "LNC" : "LN");
            ini.WriteString(Global.SecuritySetupSec, "SystemTitle", tb_sysytemTitle.Text.Trim());
            SetSecuritySuiteId_SaveToInifile(ini);
            SaveDedicatedKey();
            WriteOtherTab(ini, dlmsoper);
        }

        protected override void btn_Set_Click(object sender, EventArgs e)
        {
            EN_CommType before = Global.commType;
            IniFile ini = new IniFile(IniPath);
            WriteValues(ini);
            if (dlmsoper != null)
            {
                Global.PopulateParam(dlmsoper);
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = rb_LNC.Checked ? "LNC" : "LN";
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle = tb_sysytemTitle.Text.Trim();
                SetAlgorithmType_SaveTodlmsOper(dlmsoper);
                SetSecuritySuiteId_SaveTodlmsOper(dlmsoper);
            }
            bReLoad = bReLoad || Global.commType != before;
            bMeterReLoad = true;
            DialogResult = DialogResult.OK;
        }
    }
}
