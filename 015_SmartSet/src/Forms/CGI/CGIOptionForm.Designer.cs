using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.CGI
{
    public class CGIOptionForm : SmartSet.Forms.Configure.Crot.CrotOptionForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Label lab_Ethernet_ClientMaxReceivePDUSize;
        public TextBox tb_Ethernet_ClientMaxReceivePDUSize;
        protected GroupBox gbAutoGetIP;
        protected CheckBox ckIP_AutoGetIp;
        protected Label label35;
        protected Label label36;
        protected Label label37;
        protected Label label38;
        protected CheckBox ckIP_UseBackup;
        protected TextBox txIP_Hostname_levaBak;
        protected TextBox txIP_Hostname_deviceidBak;
        protected TextBox txIP_Port;
        protected Label label39;
        protected TextBox txIP_Hostname_leva;
        protected Label label40;
        protected TextBox txIP_Hostname_deviceid;
        protected Label label41;
        protected GroupBox gb_ByIECmanyFEPs;
        protected Label lab_ByIECmanyFEPs_IP;
        protected RichTextBox richTextBox1;
        protected TextBox tx_ByIECmanyFEPs_Port;
        protected Label lab_ByIECmanyFEPs_Port;
        protected TextBox tx_ByIECmanyFEPs_IP;
        private CheckBox ckb_ModemActived;

        public CGIOptionForm()
        {
            InitializeComponent();
        }

        public CGIOptionForm(DLMSOperator dlms)
            : base(dlms)
        {
            InitializeComponent();
        }

        private void CGIOptionForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                if (!tabControl1.TabPages.Contains(tab_Security))
                {
                    tabControl1.TabPages.Add(tab_Security);
                }
                if (Global.IsBeryl06Version)
                {
                    tabControl1.TabPages.Remove(tab_Security);
                }
                if (Global.GetIsPublicHideOther())
                {
                    tabControl1.TabPages.Remove(tab_Security);
                }

                if (Global.metertype == EN_MeterType.Mt_DoryHK)
                {
                    rb_IEC.Text = "HDLC with IEC 62056-21 Mode E";
                    rb_IEC.Location = new Point(63, 25);
                    rb_DirectHDLC.Text = "Direct HDLC";
                    rb_DirectHDLC.Location = new Point(320, 25);
                    rb_TcpIp.Text = "TCP/IP";
                    rb_TcpIp.Location = new Point(453, 24);
                    rb_Ethernet.Visible = false;
                }

                if (Global.IsRoseVersion)
                {
                    rb_IEC.Visible = false;
                    rb_DirectHDLC.Text = "RS485 and Optical Port";
                    rb_DirectHDLC.Location = new Point(25, 25);
                    cb_EnableDeviceAddress.Visible = true;
                    if (Global.IsRoseVersion_UTEModem)
                    {
                        rb_TcpIp.Visible = false;
                        rb_Ethernet.Visible = false;
                        rb_ByIECmanyFEPs.Visible = false;
                    }
                }

                label34.Visible = false;

                lab_RespTimeOut.Visible = true;
                tb_RespTimeOut.Visible = true;
                lab_Ethernet_ClientMaxReceivePDUSize.Visible = true;
                tb_Ethernet_ClientMaxReceivePDUSize.Visible = true;

                if (Global.IsDolphinFCCVersion)
                {
                    rb_IEC.Visible = false;
                    rb_Ethernet.Visible = false;
                }

                if (Global.AutoGetIpParam_IsShow)
                {
                    gbAutoGetIP.Visible = true;
                    ckIP_AutoGetIp.Checked = Global.AutoGetIpParam_IsDo;
                    GetAutoGetIpParameter();
                    ckIP_AutoGetIp_CheckedChanged(sender, e);
                }
                else
                {
                    gbAutoGetIP.Visible = false;
                }

                InitComponentShow();
            }
        }


        private void InitComponentShow()
        {
            string sec = "OptionSettingParam";
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                bool isShow = inifile.ReadBool(sec, "IsVisible_ModemActived", false);
                ckb_ModemActived.Visible = isShow;

            }
            catch (Exception)
            {
            }
            finally
            {
                inifile = null;
            }
        }

        protected override void ShowSeletedTab()
        {
            if (rb_TcpIp.Checked)
            {
                tc_ProfileType.SelectedTab = tab_TCPIP;
            }
            else if (rb_DirectHDLC.Checked)
            {
                tc_ProfileType.SelectedTab = tab_DirectHDLC;
            }
            else if (rb_IEC.Checked)
            {
                tc_ProfileType.SelectedTab = tab_HDLCwithIEC;
            }
            else if (rb_Ethernet.Checked)
            {
                tc_ProfileType.SelectedTab = tab_Ethernet;
            }
            else if (rb_ByIECmanyFEPs.Checked)
            {
                tc_ProfileType.SelectedTab = tab_ByIECmanyFEPs;
            }
        }


        protected override void ShowEthernetParam(int index, IniFile inifile)
        {
            rb_Ethernet.Checked = index == 3;
            rb_ByIECmanyFEPs.Checked = index == 4;

            if (inifile != null)
            {
                tb_RespTimeOut.Text = inifile.ReadString(Global.EthernetSec, "ResponseTimeout", "40000");
                tb_Ethernet_ClientMaxReceivePDUSize.Text = inifile.ReadString(Global.EthernetSec,
                                                                              "ClientMaxReceivePDUSize", "65533");
                tx_ByIECmanyFEPs_IP.Text = inifile.ReadString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_IP", "");
                tx_ByIECmanyFEPs_Port.Text = inifile.ReadString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_Port", "");

                Global.gModemActived = inifile.ReadInteger(Global.ModemSec, "ModemActived", 0);
                if (Global.gModemActived != 0)
                {
                    ckb_ModemActived.Checked = true;
                }
                else
                {
                    ckb_ModemActived.Checked = false;
                }
            }
        }


        protected override void WriteOtherTab(IniFile inifile, DLMSOperator dlmsoper)
        {
            int respTimeout;
            ushort pduSize;
            bool respValid = int.TryParse(tb_RespTimeOut.Text, out respTimeout);
            bool pduValid = ushort.TryParse(tb_Ethernet_ClientMaxReceivePDUSize.Text, out pduSize);

            if (inifile != null)
            {
                if (respValid)
                {
                    inifile.WriteString(Global.EthernetSec, "ResponseTimeout", tb_RespTimeOut.Text);
                }
                if (pduValid)
                {
                    inifile.WriteString(Global.EthernetSec, "ClientMaxReceivePDUSize",
                                        tb_Ethernet_ClientMaxReceivePDUSize.Text);
                }
                inifile.WriteString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_IP", tx_ByIECmanyFEPs_IP.Text);
                inifile.WriteString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_Port", tx_ByIECmanyFEPs_Port.Text);

                Global.gModemActived = ckb_ModemActived.Checked ? 1 : 0;
                inifile.WriteInteger(Global.ModemSec, "ModemActived", Global.gModemActived);
            }

            if (rb_TcpIp.Checked)
            {
                Global.commType = EN_CommType.ct_GPRS;
            }
            else if (rb_DirectHDLC.Checked)
            {
                Global.commType = EN_CommType.ct_Comport;
            }
            else if (rb_IEC.Checked)
            {
                Global.commType = EN_CommType.ct_Comport;
            }
            else if (rb_Ethernet.Checked)
            {
                Global.commType = EN_CommType.ct_Ethernet;
                if (dlmsoper != null)
                {
                    if (respValid)
                    {
                        dlmsoper.GetClassDLMS.communicationParameters.GprsParam.ResponseTimeout = respTimeout;
                    }
                    if (pduValid)
                    {
                        dlmsoper.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize =
                            pduSize;
                    }
                }
            }
            else if (rb_ByIECmanyFEPs.Checked)
            {
                Global.commType = EN_CommType.ct_ByIECmanyFEPs;
            }

            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.ModemActived = ckb_ModemActived.Checked ? 1 : 0;
            }

            SaveAutoGetIpParameter(inifile);
        }


        private void ckIP_UseBackup_CheckedChanged(object sender, EventArgs e)
        {
            txIP_Hostname_deviceidBak.ReadOnly = !ckIP_UseBackup.Checked;
            txIP_Hostname_levaBak.ReadOnly = !ckIP_UseBackup.Checked;

        }

        private void SaveAutoGetIpParameter()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                SaveAutoGetIpParameter(inifile);

            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("SaveAutoGetIpParameter Exception - " + ex.Message);
            }
            finally
            {
                inifile = null;
            }
        }

        private void SaveAutoGetIpParameter(IniFile inifile)
        {
            Global.AutoGetIpParam_IsDo = ckIP_AutoGetIp.Checked;
            inifile.WriteBool("AutoGetIpParam", "AutoGetIpParam_IsDo", Global.AutoGetIpParam_IsDo);

            string hostname1 = txIP_Hostname_deviceid.Text.Trim();
            string hostname2 = txIP_Hostname_leva.Text.Trim();
            Global.AutoGetIpParam_DefaultPort = txIP_Port.Text.Trim();

            inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_1", hostname1);
            inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_2", hostname2);
            inifile.WriteString(Global.AutoGetIpParam_Section, "DefaultPort", Global.AutoGetIpParam_DefaultPort);

            Global.AutoGetIpParam_bUseBackup = ckIP_UseBackup.Checked;
            inifile.WriteBool(Global.AutoGetIpParam_Section, "IPv6HostName_bUseBackup",
                              Global.AutoGetIpParam_bUseBackup);

            if (ckIP_UseBackup.Checked)
            {
                inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_1bak",
                                    txIP_Hostname_deviceidBak.Text);
                inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_2bak",
                                    txIP_Hostname_levaBak.Text);
            }
            else
            {
                inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_1bak", "");
                inifile.WriteString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_2bak", "");
            }
        }


        private void GetAutoGetIpParameter()
        {
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.AutoGetIpParam_IsDo = inifile.ReadBool("AutoGetIpParam", "AutoGetIpParam_IsDo", false);
                ckIP_AutoGetIp.Checked = Global.AutoGetIpParam_IsDo;

                string hostname1 = inifile.ReadString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_1", "deviceid");
                string hostname2 = inifile.ReadString(Global.AutoGetIpParam_Section, "IPv6HostNameSuffix_2", "leva");
                Global.AutoGetIpParam_DefaultPort = inifile.ReadString(Global.AutoGetIpParam_Section, "DefaultPort",
                                                                       "4059");
                txIP_Hostname_deviceid.Text = hostname1;
                txIP_Hostname_leva.Text = hostname2;
                txIP_Port.Text = Global.AutoGetIpParam_DefaultPort;

                Global.AutoGetIpParam_bUseBackup = inifile.ReadBool(Global.AutoGetIpParam_Section,
                                                                    "IPv6HostName_bUseBackup", false);
                ckIP_UseBackup.Checked = Global.AutoGetIpParam_bUseBackup;

                if (ckIP_UseBackup.Checked)
                {
                    txIP_Hostname_deviceidBak.Text = inifile.ReadString(Global.AutoGetIpParam_Section,
                                                                        "IPv6HostNameSuffix_1bak", "");
                    txIP_Hostname_levaBak.Text = inifile.ReadString(Global.AutoGetIpParam_Section,
                                                                    "IPv6HostNameSuffix_2bak", "");
                }
                else
                {
                    txIP_Hostname_deviceidBak.Clear();
                    txIP_Hostname_levaBak.Clear();
                }
            }
            catch (Exception ex)
            {
                Global.SaveExceptionLog("GetAutoGetIpParameter Exception - " + ex.Message);
            }
            finally
            {
                inifile = null;
            }
        }

        private void ckIP_AutoGetIp_CheckedChanged(object sender, EventArgs e)
        {
            txIP_Hostname_deviceid.ReadOnly = !ckIP_AutoGetIp.Checked;
            txIP_Hostname_leva.ReadOnly = !ckIP_AutoGetIp.Checked;
            txIP_Port.ReadOnly = !ckIP_AutoGetIp.Checked;

            ckIP_UseBackup.Enabled = ckIP_AutoGetIp.Checked;
            if (ckIP_UseBackup.Enabled)
            {
                txIP_Hostname_deviceidBak.ReadOnly = !ckIP_UseBackup.Checked;
                txIP_Hostname_levaBak.ReadOnly = !ckIP_UseBackup.Checked;
            }
            else
            {
                txIP_Hostname_deviceidBak.ReadOnly = true;
                txIP_Hostname_levaBak.ReadOnly = true;
            }
        }

        private void rb_ByIECmanyFEPs_CheckedChanged(object sender, EventArgs e)
        {
            ShowSeletedTab();

            if (!bInit)
            {
                bReLoad = true;
            }
        }

        private void ckb_ModemActived_CheckedChanged(object sender, EventArgs e)
        {
            if (!bInit)
            {
                bReLoad = true;
            }
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CGIOptionForm));
            this.tb_Ethernet_ClientMaxReceivePDUSize = new System.Windows.Forms.TextBox();
            this.lab_Ethernet_ClientMaxReceivePDUSize = new System.Windows.Forms.Label();
            this.gbAutoGetIP = new System.Windows.Forms.GroupBox();
            this.ckIP_AutoGetIp = new System.Windows.Forms.CheckBox();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.ckIP_UseBackup = new System.Windows.Forms.CheckBox();
            this.txIP_Hostname_levaBak = new System.Windows.Forms.TextBox();
            this.txIP_Hostname_deviceidBak = new System.Windows.Forms.TextBox();
            this.txIP_Port = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.txIP_Hostname_leva = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.txIP_Hostname_deviceid = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.gb_ByIECmanyFEPs = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.tx_ByIECmanyFEPs_Port = new System.Windows.Forms.TextBox();
            this.lab_ByIECmanyFEPs_Port = new System.Windows.Forms.Label();
            this.tx_ByIECmanyFEPs_IP = new System.Windows.Forms.TextBox();
            this.lab_ByIECmanyFEPs_IP = new System.Windows.Forms.Label();
            this.ckb_ModemActived = new System.Windows.Forms.CheckBox();
            this.tab_Ethernet.SuspendLayout();
            this.gbConnectObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tab_TCPIP.SuspendLayout();
            this.pnl_RefreshInterval.SuspendLayout();
            this.gb_calendar.SuspendLayout();
            this.pnl_DeviceToConn.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_ProfileType.SuspendLayout();
            this.pnl_SystemTitle.SuspendLayout();
            this.gb_AlgorithmType.SuspendLayout();
            this.tab_Security.SuspendLayout();
            this.gbApplicationcontextname.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.up_MasterAddr)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbCommunicationProfileType.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.gbFEP_Info.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.tab_HDLCwithIEC.SuspendLayout();
            this.tab_DirectHDLC.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gbAutoGetIP.SuspendLayout();
            this.tab_ByIECmanyFEPs.SuspendLayout();
            this.gb_ByIECmanyFEPs.SuspendLayout();
            this.SuspendLayout();
            this.tab_Ethernet.Controls.Add(this.gbAutoGetIP);
            this.tab_Ethernet.Controls.Add(this.lab_Ethernet_ClientMaxReceivePDUSize);
            this.tab_Ethernet.Controls.Add(this.tb_Ethernet_ClientMaxReceivePDUSize);
            this.tab_Ethernet.Size = new System.Drawing.Size(543, 206);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_RespTimeOut, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_RespTimeOut, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.label34, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.tb_Ethernet_ClientMaxReceivePDUSize, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.lab_Ethernet_ClientMaxReceivePDUSize, 0);
            this.tab_Ethernet.Controls.SetChildIndex(this.gbAutoGetIP, 0);
            // 
            // rb_Ethernet
            // 
            this.rb_Ethernet.Location = new System.Drawing.Point(359, 24);
            this.rb_Ethernet.Size = new System.Drawing.Size(52, 19);
            this.rb_Ethernet.Text = "By IP";
            // 
            // gbConnectObject
            // 
            this.gbConnectObject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbConnectObject.Controls.Add(this.ckb_ModemActived);
            this.gbConnectObject.Location = new System.Drawing.Point(0, -1);
            this.gbConnectObject.Size = new System.Drawing.Size(552, 54);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 420);
            this.panel1.Size = new System.Drawing.Size(563, 46);
            // 
            // btn_Close
            // 
            this.btn_Close.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(143)))), ((int)(((byte)(250)))));
            // 
            // btn_Set
            // 
            this.btn_Set.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(46)))), ((int)(((byte)(143)))), ((int)(((byte)(250)))));
            // 
            // tab_TCPIP
            // 
            this.tab_TCPIP.Size = new System.Drawing.Size(543, 206);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(77, 45);
            // 
            // tb_MasterAddr
            // 
            this.tb_MasterAddr.Location = new System.Drawing.Point(382, 18);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(77, 17);
            // 
            // tb_MasterPass
            // 
            this.tb_MasterPass.Location = new System.Drawing.Point(244, 15);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(77, 18);
            // 
            // tb_ServerIPPort
            // 
            this.tb_ServerIPPort.Location = new System.Drawing.Point(243, 72);
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(77, 75);
            // 
            // tb_ServerIPAddr
            // 
            this.tb_ServerIPAddr.Location = new System.Drawing.Point(243, 42);
            // 
            // tb_Timeout
            // 
            this.tb_Timeout.Location = new System.Drawing.Point(244, 98);
            this.tb_Timeout.Visible = true;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(77, 101);
            this.label16.Visible = true;
            // 
            // ck_RefreshDevice
            // 
            this.ck_RefreshDevice.Location = new System.Drawing.Point(77, 156);
            this.ck_RefreshDevice.Visible = true;
            // 
            // pnl_RefreshInterval
            // 
            this.pnl_RefreshInterval.Location = new System.Drawing.Point(77, 176);
            // 
            // tcpip_aarqMaxSize
            // 
            this.tcpip_aarqMaxSize.Location = new System.Drawing.Point(244, 130);
            this.tcpip_aarqMaxSize.Visible = true;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(77, 133);
            this.label20.Visible = true;
            // 
            // gb_calendar
            // 
            this.gb_calendar.Size = new System.Drawing.Size(549, 57);
            // 
            // pnl_DeviceToConn
            // 
            this.pnl_DeviceToConn.Location = new System.Drawing.Point(3, 328);
            this.pnl_DeviceToConn.Size = new System.Drawing.Size(549, 59);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(555, 392);
            // 
            // tc_ProfileType
            // 
            this.tc_ProfileType.Controls.Add(this.tab_ByIECmanyFEPs);
            this.tc_ProfileType.Size = new System.Drawing.Size(551, 237);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_ByIECmanyFEPs, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_Ethernet, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_TCPIP, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_DirectHDLC, 0);
            this.tc_ProfileType.Controls.SetChildIndex(this.tab_HDLCwithIEC, 0);
            // 
            // pnl_SystemTitle
            // 
            this.pnl_SystemTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_SystemTitle.Location = new System.Drawing.Point(94, 142);
            this.pnl_SystemTitle.Size = new System.Drawing.Size(427, 51);
            // 
            // gb_AlgorithmType
            // 
            this.gb_AlgorithmType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gb_AlgorithmType.Location = new System.Drawing.Point(97, 89);
            this.gb_AlgorithmType.Size = new System.Drawing.Size(424, 48);
            // 
            // tab_Security
            // 
            this.tab_Security.Size = new System.Drawing.Size(496, 256);
            // 
            // rb_GMAC
            // 
            this.rb_GMAC.Location = new System.Drawing.Point(234, 20);
            // 
            // rb_SHA1
            // 
            this.rb_SHA1.Location = new System.Drawing.Point(159, 20);
            // 
            // rb_MD5
            // 
            this.rb_MD5.Location = new System.Drawing.Point(83, 20);
            // 
            // rb_Default
            // 
            this.rb_Default.Location = new System.Drawing.Point(13, 20);
            // 
            // gbApplicationcontextname
            // 
            this.gbApplicationcontextname.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbApplicationcontextname.Location = new System.Drawing.Point(97, 4);
            this.gbApplicationcontextname.Size = new System.Drawing.Size(424, 83);
            // 
            // up_MasterAddr
            // 
            this.up_MasterAddr.Location = new System.Drawing.Point(243, 1);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(496, 256);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(6, 58);
            this.groupBox1.Size = new System.Drawing.Size(524, 135);
            this.groupBox1.Visible = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Location = new System.Drawing.Point(6, 10);
            this.groupBox2.Size = new System.Drawing.Size(524, 48);
            // 
            // gbCommunicationProfileType
            // 
            this.gbCommunicationProfileType.Controls.Add(this.rb_ByIECmanyFEPs);
            this.gbCommunicationProfileType.Size = new System.Drawing.Size(549, 55);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_TcpIp, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_Ethernet, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_IEC, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_DirectHDLC, 0);
            this.gbCommunicationProfileType.Controls.SetChildIndex(this.rb_ByIECmanyFEPs, 0);
            // 
            // groupBox4
            // 
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Size = new System.Drawing.Size(537, 200);
            // 
            // rb_GPRS
            // 
            this.rb_GPRS.Location = new System.Drawing.Point(377, 24);
            // 
            // rb_PLC
            // 
            this.rb_PLC.Location = new System.Drawing.Point(218, 24);
            // 
            // rb_Meter
            // 
            this.rb_Meter.Location = new System.Drawing.Point(14, 24);
            // 
            // rb_IEC
            // 
            this.rb_IEC.Location = new System.Drawing.Point(14, 24);
            this.rb_IEC.Size = new System.Drawing.Size(113, 19);
            this.rb_IEC.Text = "Infrared(ModeE)";
            // 
            // rb_DirectHDLC
            // 
            this.rb_DirectHDLC.Location = new System.Drawing.Point(132, 24);
            this.rb_DirectHDLC.Size = new System.Drawing.Size(107, 19);
            this.rb_DirectHDLC.Text = "Infrared(Direct)";
            // 
            // rb_TcpIp
            // 
            this.rb_TcpIp.Location = new System.Drawing.Point(244, 24);
            // 
            // hdlcBaudrate
            // 
            this.hdlcBaudrate.Location = new System.Drawing.Point(322, 16);
            this.hdlcBaudrate.Visible = true;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(232, 19);
            this.label2.Visible = true;
            // 
            // cb_com
            // 
            this.cb_com.Location = new System.Drawing.Point(139, 16);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(35, 19);
            // 
            // groupBox7
            // 
            this.groupBox7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox7.Location = new System.Drawing.Point(6, 58);
            this.groupBox7.Size = new System.Drawing.Size(524, 135);
            this.groupBox7.Visible = true;
            // 
            // groupBox8
            // 
            this.groupBox8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox8.Location = new System.Drawing.Point(6, 10);
            this.groupBox8.Size = new System.Drawing.Size(524, 48);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(35, 19);
            // 
            // tb_DHBaudRate
            // 
            this.tb_DHBaudRate.Location = new System.Drawing.Point(322, 16);
            this.tb_DHBaudRate.Visible = true;
            // 
            // cb_DHCom
            // 
            this.cb_DHCom.Location = new System.Drawing.Point(139, 16);
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(232, 19);
            this.label32.Visible = true;
            // 
            // gbFEP_Info
            // 
            this.gbFEP_Info.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFEP_Info.Location = new System.Drawing.Point(5, 3);
            this.gbFEP_Info.Size = new System.Drawing.Size(527, 200);
            // 
            // groupBox6
            // 
            this.groupBox6.Size = new System.Drawing.Size(537, 200);
            // 
            // tab_HDLCwithIEC
            // 
            this.tab_HDLCwithIEC.Size = new System.Drawing.Size(543, 206);
            // 
            // tab_DirectHDLC
            // 
            this.tab_DirectHDLC.Size = new System.Drawing.Size(543, 206);
            // 
            // ck_Echoing
            // 
            this.ck_Echoing.Location = new System.Drawing.Point(414, 19);
            // 
            // ck_Echoing_DH
            // 
            this.ck_Echoing_DH.Location = new System.Drawing.Point(414, 19);
            // 
            // hdlcServerAddrSize
            // 
            this.hdlcServerAddrSize.Location = new System.Drawing.Point(174, 28);
            // 
            // hdlcResponseTimeout
            // 
            this.hdlcResponseTimeout.Location = new System.Drawing.Point(435, 69);
            // 
            // hdlcInterFrameTimeout
            // 
            this.hdlcInterFrameTimeout.Location = new System.Drawing.Point(174, 69);
            // 
            // hdlcInactivityTimeout
            // 
            this.hdlcInactivityTimeout.Location = new System.Drawing.Point(435, 28);
            // 
            // ir_aarqMaxSize
            // 
            this.ir_aarqMaxSize.Location = new System.Drawing.Point(174, 109);
            // 
            // ir_aarqMaxSize_DH
            // 
            this.ir_aarqMaxSize_DH.Location = new System.Drawing.Point(174, 109);
            // 
            // hdlcServerAddrSize_DH
            // 
            this.hdlcServerAddrSize_DH.Location = new System.Drawing.Point(174, 28);
            // 
            // hdlcResponseTimeout_DH
            // 
            this.hdlcResponseTimeout_DH.Location = new System.Drawing.Point(435, 69);
            // 
            // hdlcInterFrameTimeout_DH
            // 
            this.hdlcInterFrameTimeout_DH.Location = new System.Drawing.Point(174, 69);
            // 
            // hdlcInactivityTimeout_DH
            // 
            this.hdlcInactivityTimeout_DH.Location = new System.Drawing.Point(435, 28);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(563, 420);
            // 
            // cb_EnableDeviceAddress
            // 
            this.cb_EnableDeviceAddress.Location = new System.Drawing.Point(299, 156);
            // 
            // tb_Ethernet_ClientMaxReceivePDUSize
            // 
            this.tb_Ethernet_ClientMaxReceivePDUSize.Location = new System.Drawing.Point(247, 65);
            this.tb_Ethernet_ClientMaxReceivePDUSize.Name = "tb_Ethernet_ClientMaxReceivePDUSize";
            this.tb_Ethernet_ClientMaxReceivePDUSize.Size = new System.Drawing.Size(100, 21);
            this.tb_Ethernet_ClientMaxReceivePDUSize.TabIndex = 3;
            // 
            // lab_Ethernet_ClientMaxReceivePDUSize
            // 
            this.lab_Ethernet_ClientMaxReceivePDUSize.AutoSize = true;
            this.lab_Ethernet_ClientMaxReceivePDUSize.Location = new System.Drawing.Point(77, 68);
            this.lab_Ethernet_ClientMaxReceivePDUSize.Name = "lab_Ethernet_ClientMaxReceivePDUSize";
            this.lab_Ethernet_ClientMaxReceivePDUSize.Size = new System.Drawing.Size(153, 15);
            this.lab_Ethernet_ClientMaxReceivePDUSize.TabIndex = 4;
            this.lab_Ethernet_ClientMaxReceivePDUSize.Text = "ClientMaxReceivePDUSize";
            // 
            // gbAutoGetIP
            // 
            this.gbAutoGetIP.Controls.Add(this.ckIP_AutoGetIp);
            this.gbAutoGetIP.Controls.Add(this.label35);
            this.gbAutoGetIP.Controls.Add(this.label36);
            this.gbAutoGetIP.Controls.Add(this.label37);
            this.gbAutoGetIP.Controls.Add(this.label38);
            this.gbAutoGetIP.Controls.Add(this.ckIP_UseBackup);
            this.gbAutoGetIP.Controls.Add(this.txIP_Hostname_levaBak);
            this.gbAutoGetIP.Controls.Add(this.txIP_Hostname_deviceidBak);
            this.gbAutoGetIP.Controls.Add(this.txIP_Port);
            this.gbAutoGetIP.Controls.Add(this.label39);
            this.gbAutoGetIP.Controls.Add(this.txIP_Hostname_leva);
            this.gbAutoGetIP.Controls.Add(this.label40);
            this.gbAutoGetIP.Controls.Add(this.txIP_Hostname_deviceid);
            this.gbAutoGetIP.Controls.Add(this.label41);
            this.gbAutoGetIP.Location = new System.Drawing.Point(28, 102);
            this.gbAutoGetIP.Name = "gbAutoGetIP";
            this.gbAutoGetIP.Size = new System.Drawing.Size(474, 100);
            this.gbAutoGetIP.TabIndex = 5;
            this.gbAutoGetIP.TabStop = false;
            this.gbAutoGetIP.Visible = false; 
            // 
            // ckIP_AutoGetIp
            // 
            this.ckIP_AutoGetIp.AutoSize = true;
            this.ckIP_AutoGetIp.Location = new System.Drawing.Point(5, 1);
            this.ckIP_AutoGetIp.Name = "ckIP_AutoGetIp";
            this.ckIP_AutoGetIp.Size = new System.Drawing.Size(245, 19);
            this.ckIP_AutoGetIp.TabIndex = 65;
            this.ckIP_AutoGetIp.Text = "Auto Get IP by DeviceNo Before Connect";
            this.ckIP_AutoGetIp.UseVisualStyleBackColor = true;
            this.ckIP_AutoGetIp.CheckedChanged += new System.EventHandler(this.ckIP_AutoGetIp_CheckedChanged);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(359, 74);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(36, 15);
            this.label35.TabIndex = 64;
            this.label35.Text = "(Bak)";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(359, 50);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(36, 15);
            this.label36.TabIndex = 63;
            this.label36.Text = "(Bak)";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Location = new System.Drawing.Point(218, 74);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(41, 15);
            this.label37.TabIndex = 62;
            this.label37.Text = "(Main)";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(218, 50);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(41, 15);
            this.label38.TabIndex = 61;
            this.label38.Text = "(Main)";
            // 
            // ckIP_UseBackup
            // 
            this.ckIP_UseBackup.AutoSize = true;
            this.ckIP_UseBackup.Location = new System.Drawing.Point(269, 24);
            this.ckIP_UseBackup.Name = "ckIP_UseBackup";
            this.ckIP_UseBackup.Size = new System.Drawing.Size(90, 19);
            this.ckIP_UseBackup.TabIndex = 60;
            this.ckIP_UseBackup.Text = "UseBackup";
            this.ckIP_UseBackup.UseVisualStyleBackColor = true;
            this.ckIP_UseBackup.CheckedChanged += new System.EventHandler(this.ckIP_UseBackup_CheckedChanged);
            // 
            // txIP_Hostname_levaBak
            // 
            this.txIP_Hostname_levaBak.Location = new System.Drawing.Point(276, 71);
            this.txIP_Hostname_levaBak.Name = "txIP_Hostname_levaBak";
            this.txIP_Hostname_levaBak.ReadOnly = true;
            this.txIP_Hostname_levaBak.Size = new System.Drawing.Size(80, 21);
            this.txIP_Hostname_levaBak.TabIndex = 59;
            // 
            // txIP_Hostname_deviceidBak
            // 
            this.txIP_Hostname_deviceidBak.Location = new System.Drawing.Point(276, 47);
            this.txIP_Hostname_deviceidBak.Name = "txIP_Hostname_deviceidBak";
            this.txIP_Hostname_deviceidBak.ReadOnly = true;
            this.txIP_Hostname_deviceidBak.Size = new System.Drawing.Size(80, 21);
            this.txIP_Hostname_deviceidBak.TabIndex = 58;
            // 
            // txIP_Port
            // 
            this.txIP_Port.Location = new System.Drawing.Point(136, 23);
            this.txIP_Port.Name = "txIP_Port";
            this.txIP_Port.Size = new System.Drawing.Size(80, 21);
            this.txIP_Port.TabIndex = 57;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Location = new System.Drawing.Point(102, 26);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(32, 15);
            this.label39.TabIndex = 56;
            this.label39.Text = "Port:";
            // 
            // txIP_Hostname_leva
            // 
            this.txIP_Hostname_leva.Location = new System.Drawing.Point(135, 71);
            this.txIP_Hostname_leva.Name = "txIP_Hostname_leva";
            this.txIP_Hostname_leva.Size = new System.Drawing.Size(80, 21);
            this.txIP_Hostname_leva.TabIndex = 55;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(36, 74);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(97, 15);
            this.label40.TabIndex = 54;
            this.label40.Text = "Hostname_leva:";
            // 
            // txIP_Hostname_deviceid
            // 
            this.txIP_Hostname_deviceid.Location = new System.Drawing.Point(135, 47);
            this.txIP_Hostname_deviceid.Name = "txIP_Hostname_deviceid";
            this.txIP_Hostname_deviceid.Size = new System.Drawing.Size(80, 21);
            this.txIP_Hostname_deviceid.TabIndex = 53;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(13, 50);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(120, 15);
            this.label41.TabIndex = 52;
            this.label41.Text = "Hostname_deviceid:";
            // 
            // rb_ByIECmanyFEPs
            // 
            this.rb_ByIECmanyFEPs.AutoSize = true;
            this.rb_ByIECmanyFEPs.Location = new System.Drawing.Point(416, 24);
            this.rb_ByIECmanyFEPs.Name = "rb_ByIECmanyFEPs";
            this.rb_ByIECmanyFEPs.Size = new System.Drawing.Size(132, 19);
            this.rb_ByIECmanyFEPs.TabIndex = 6;
            this.rb_ByIECmanyFEPs.TabStop = true;
            this.rb_ByIECmanyFEPs.Text = "By IEC(many FEPs)";
            this.rb_ByIECmanyFEPs.UseVisualStyleBackColor = true;
            this.rb_ByIECmanyFEPs.CheckedChanged += new System.EventHandler(this.rb_ByIECmanyFEPs_CheckedChanged);
            // 
            // tab_ByIECmanyFEPs
            // 
            this.tab_ByIECmanyFEPs.Controls.Add(this.gb_ByIECmanyFEPs);
            this.tab_ByIECmanyFEPs.Location = new System.Drawing.Point(4, 27);
            this.tab_ByIECmanyFEPs.Name = "tab_ByIECmanyFEPs";
            this.tab_ByIECmanyFEPs.Size = new System.Drawing.Size(543, 206);
            this.tab_ByIECmanyFEPs.TabIndex = 4;
            this.tab_ByIECmanyFEPs.Text = "By IEC(many FEPs)";
            this.tab_ByIECmanyFEPs.UseVisualStyleBackColor = true;
            // 
            // gb_ByIECmanyFEPs
            // 
            this.gb_ByIECmanyFEPs.Controls.Add(this.richTextBox1);
            this.gb_ByIECmanyFEPs.Controls.Add(this.tx_ByIECmanyFEPs_Port);
            this.gb_ByIECmanyFEPs.Controls.Add(this.lab_ByIECmanyFEPs_Port);
            this.gb_ByIECmanyFEPs.Controls.Add(this.tx_ByIECmanyFEPs_IP);
            this.gb_ByIECmanyFEPs.Controls.Add(this.lab_ByIECmanyFEPs_IP);
            this.gb_ByIECmanyFEPs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ByIECmanyFEPs.Location = new System.Drawing.Point(0, 0);
            this.gb_ByIECmanyFEPs.Name = "gb_ByIECmanyFEPs";
            this.gb_ByIECmanyFEPs.Size = new System.Drawing.Size(543, 206);
            this.gb_ByIECmanyFEPs.TabIndex = 0;
            this.gb_ByIECmanyFEPs.TabStop = false;
            this.gb_ByIECmanyFEPs.Text = "By IEC(many FEPs) Parameters";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.richTextBox1.Location = new System.Drawing.Point(25, 93);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(491, 96);
            this.richTextBox1.TabIndex = 5;
            this.richTextBox1.Text = "**\n    1.DeviceNo of the connect meter must be really MeterNo.\n    2.IEC IP\\Port ";
            this.richTextBox1.Visible = false;
            // 
            // tx_ByIECmanyFEPs_Port
            // 
            this.tx_ByIECmanyFEPs_Port.Location = new System.Drawing.Point(130, 59);
            this.tx_ByIECmanyFEPs_Port.Name = "tx_ByIECmanyFEPs_Port";
            this.tx_ByIECmanyFEPs_Port.Size = new System.Drawing.Size(178, 21);
            this.tx_ByIECmanyFEPs_Port.TabIndex = 3;
            // 
            // lab_ByIECmanyFEPs_Port
            // 
            this.lab_ByIECmanyFEPs_Port.AutoSize = true;
            this.lab_ByIECmanyFEPs_Port.Location = new System.Drawing.Point(92, 62);
            this.lab_ByIECmanyFEPs_Port.Name = "lab_ByIECmanyFEPs_Port";
            this.lab_ByIECmanyFEPs_Port.Size = new System.Drawing.Size(32, 15);
            this.lab_ByIECmanyFEPs_Port.TabIndex = 2;
            this.lab_ByIECmanyFEPs_Port.Text = "Port:";
            // 
            // tx_ByIECmanyFEPs_IP
            // 
            this.tx_ByIECmanyFEPs_IP.Location = new System.Drawing.Point(130, 30);
            this.tx_ByIECmanyFEPs_IP.Name = "tx_ByIECmanyFEPs_IP";
            this.tx_ByIECmanyFEPs_IP.Size = new System.Drawing.Size(178, 21);
            this.tx_ByIECmanyFEPs_IP.TabIndex = 1;
            // 
            // lab_ByIECmanyFEPs_IP
            // 
            this.lab_ByIECmanyFEPs_IP.AutoSize = true;
            this.lab_ByIECmanyFEPs_IP.Location = new System.Drawing.Point(92, 33);
            this.lab_ByIECmanyFEPs_IP.Name = "lab_ByIECmanyFEPs_IP";
            this.lab_ByIECmanyFEPs_IP.Size = new System.Drawing.Size(21, 15);
            this.lab_ByIECmanyFEPs_IP.TabIndex = 0;
            this.lab_ByIECmanyFEPs_IP.Text = "IP:";
            // 
            // ckb_ModemActived
            // 
            this.ckb_ModemActived.AutoSize = true;
            this.ckb_ModemActived.Location = new System.Drawing.Point(106, 26);
            this.ckb_ModemActived.Name = "ckb_ModemActived";
            this.ckb_ModemActived.Size = new System.Drawing.Size(105, 19);
            this.ckb_ModemActived.TabIndex = 17;
            this.ckb_ModemActived.Text = "ModemActived";
            this.ckb_ModemActived.UseVisualStyleBackColor = true;
            this.ckb_ModemActived.Visible = false;
            this.ckb_ModemActived.CheckedChanged += new System.EventHandler(this.ckb_ModemActived_CheckedChanged);
            // 
            // CGIOptionForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(563, 466);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CGIOptionForm";
            this.Load += new System.EventHandler(this.CGIOptionForm_Load);
            this.tab_Ethernet.ResumeLayout(false);
            this.tab_Ethernet.PerformLayout();
            this.gbConnectObject.ResumeLayout(false);
            this.gbConnectObject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tab_TCPIP.ResumeLayout(false);
            this.pnl_RefreshInterval.ResumeLayout(false);
            this.pnl_RefreshInterval.PerformLayout();
            this.gb_calendar.ResumeLayout(false);
            this.gb_calendar.PerformLayout();
            this.pnl_DeviceToConn.ResumeLayout(false);
            this.pnl_DeviceToConn.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tc_ProfileType.ResumeLayout(false);
            this.pnl_SystemTitle.ResumeLayout(false);
            this.pnl_SystemTitle.PerformLayout();
            this.gb_AlgorithmType.ResumeLayout(false);
            this.gb_AlgorithmType.PerformLayout();
            this.tab_Security.ResumeLayout(false);
            this.gbApplicationcontextname.ResumeLayout(false);
            this.gbApplicationcontextname.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.up_MasterAddr)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbCommunicationProfileType.ResumeLayout(false);
            this.gbCommunicationProfileType.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gbFEP_Info.ResumeLayout(false);
            this.gbFEP_Info.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.tab_HDLCwithIEC.ResumeLayout(false);
            this.tab_DirectHDLC.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gbAutoGetIP.ResumeLayout(false);
            this.gbAutoGetIP.PerformLayout();
            this.tab_ByIECmanyFEPs.ResumeLayout(false);
            this.gb_ByIECmanyFEPs.ResumeLayout(false);
            this.gb_ByIECmanyFEPs.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
    }
}
