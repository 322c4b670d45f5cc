using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// The connection options of the GPRS-family main forms: on top of the serial settings, the
    /// communication profile (HDLC with IEC, direct HDLC, TCP/IP through the front-end server) kept
    /// as CommProfileType/Value in config.ini, the server's address and the device refresh.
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
        protected TabControl tc_ProfileType = new TabControl();
        protected TabPage tab_HDLCwithIEC = new TabPage("HDLC with IEC");
        protected TabPage tab_DirectHDLC = new TabPage("Direct HDLC");
        protected TabPage tab_TCPIP = new TabPage("TCP/IP");
        protected TextBox tb_ServerIPAddr = new TextBox();
        protected TextBox tb_ServerIPPort = new TextBox();
        protected TextBox tb_Timeout = new TextBox();
        protected CheckBox ck_RefreshDevice = new CheckBox();
        protected Panel pnl_RefreshInterval = new Panel();
        protected NumericUpDown up_RefreshInterval = new NumericUpDown();

        public OptionGPRSForm()
        {
            gbCommunicationProfileType.Text = "Communication profile";
            gbCommunicationProfileType.SetBounds(3, 3, 475, 45);
            rb_IEC.Text = "HDLC with IEC";
            rb_DirectHDLC.Text = "Direct HDLC";
            rb_TcpIp.Text = "TCP/IP";
            RadioButton[] radios = { rb_IEC, rb_DirectHDLC, rb_TcpIp };
            for (int i = 0; i < radios.Length; i++)
            {
                radios[i].SetBounds(10 + i * 130, 17, 125, 20);
                radios[i].CheckedChanged += (s, e) => { ShowSeletedTab(); if (!bInit) bReLoad = true; };
            }
            gbCommunicationProfileType.Controls.AddRange(radios);
            tc_ProfileType.SetBounds(3, 52, 475, 180);
            tc_ProfileType.TabPages.AddRange(new[] { tab_HDLCwithIEC, tab_DirectHDLC, tab_TCPIP });
            tab_TCPIP.Controls.Add(new Label { Text = "Server IP", Left = 10, Top = 15, Width = 90 });
            tb_ServerIPAddr.SetBounds(105, 12, 150, 20);
            tab_TCPIP.Controls.Add(new Label { Text = "Server port", Left = 10, Top = 45, Width = 90 });
            tb_ServerIPPort.SetBounds(105, 42, 80, 20);
            tab_TCPIP.Controls.Add(new Label { Text = "Timeout (ms)", Left = 10, Top = 75, Width = 90 });
            tb_Timeout.SetBounds(105, 72, 80, 20);
            ck_RefreshDevice.SetBounds(10, 102, 150, 20);
            ck_RefreshDevice.Text = "Refresh devices";
            ck_RefreshDevice.CheckedChanged += (s, e) => pnl_RefreshInterval.Enabled = ck_RefreshDevice.Checked;
            pnl_RefreshInterval.SetBounds(165, 98, 250, 28);
            pnl_RefreshInterval.Controls.Add(new Label { Text = "every (s)", Left = 0, Top = 5, Width = 70 });
            up_RefreshInterval.SetBounds(75, 2, 80, 20);
            up_RefreshInterval.Minimum = 1;
            up_RefreshInterval.Maximum = 86400;
            pnl_RefreshInterval.Controls.Add(up_RefreshInterval);
            tab_TCPIP.Controls.AddRange(new Control[] { tb_ServerIPAddr, tb_ServerIPPort, tb_Timeout, ck_RefreshDevice, pnl_RefreshInterval });
            // The serial settings move to the two HDLC tabs' place: the profile picks which link is used.
            gb_comm.Top = 236;
            gb_comm.Height = 1;
            gb_comm.Visible = false;
            tab_HDLCwithIEC.Controls.Add(new Label { Text = "Serial port with IEC 62056-21 mode E opening", Left = 10, Top = 15, Width = 400 });
            tab_DirectHDLC.Controls.Add(new Label { Text = "Serial port, HDLC from the start", Left = 10, Top = 15, Width = 400 });
            tab_Comm.Controls.AddRange(new Control[] { gbCommunicationProfileType, tc_ProfileType });
            tab_Comm.Controls.Remove(gb_comm);
            tab_HDLCwithIEC.Controls.Add(gb_ComPort);
            gb_ComPort.Top = 40;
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
                tb_ServerIPAddr.Text = ini.ReadString(Global.TCPIPSec, "ServerIpAddress", "127.0.0.1");
                tb_ServerIPPort.Text = ini.ReadString(Global.TCPIPSec, "ServerIpPort", "4059");
                tb_Timeout.Text = ini.ReadString(Global.TCPIPSec, "ResponseTimeout", "20000");
                ck_RefreshDevice.Checked = ini.ReadBool(Global.TCPIPSec, "RefreshDevices", false);
                up_RefreshInterval.Value = Math.Max(1, Math.Min(86400, ini.ReadInteger(Global.TCPIPSec, "RefreshInterval", 30)));
                pnl_RefreshInterval.Enabled = ck_RefreshDevice.Checked;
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
        }

        /// <summary>
        /// The network profile's own settings; the forms that offer it override this.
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

        protected virtual int SelectedProfileType()
        {
            if (rb_IEC.Checked) return (int)ProfileType.IEC;
            if (rb_DirectHDLC.Checked) return (int)ProfileType.DirectHDLC;
            if (rb_TcpIp.Checked) return (int)ProfileType.TcpIp;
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
            WriteOtherTab(ini, dlmsoper);
        }

        protected override void btn_Set_Click(object sender, EventArgs e)
        {
            EN_CommType before = Global.commType;
            IniFile ini = new IniFile(IniPath);
            WriteValues(ini);
            if (dlmsoper != null)
                Global.PopulateParam(dlmsoper);
            bReLoad = bReLoad || Global.commType != before;
            bMeterReLoad = true;
            DialogResult = DialogResult.OK;
        }
    }
}
