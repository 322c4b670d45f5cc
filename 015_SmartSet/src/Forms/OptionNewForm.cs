using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// The connection options of the local main forms: the COM port, HDLC and IEC settings and the
    /// calendar, kept in config.ini beside the exe. Set writes them, hands them to the operator
    /// (while no meter is connected) and closes with OK; bReLoad then tells the caller to drop its
    /// connections.
    /// </summary>
    public class OptionNewForm : Form
    {
        protected DLMSOperator dlmsoper;
        protected string filename = "config.ini";
        protected string HDLCSection = "HDLCParams";
        protected string ComPortSection = "ComPortParams";
        public bool bReLoad;
        public bool bMeterReLoad;

        public TabControl tabControl1 = new TabControl();
        protected TabPage tab_Comm = new TabPage("Communication");
        protected TabPage tab_Files = new TabPage("Files");
        protected GroupBox gb_comm = new GroupBox();
        protected GroupBox gb_CommType = new GroupBox();
        protected RadioButton rb_MeterComm = new RadioButton();
        protected RadioButton rb_ModuleComm = new RadioButton();
        protected GroupBox gb_ComPort = new GroupBox();
        protected Label label1 = new Label();
        protected ComboBox cb_com = new ComboBox();
        protected Label label2 = new Label();
        protected ComboBox hdlcBaudrate = new ComboBox();
        protected CheckBox ck_Echoing = new CheckBox();
        protected GroupBox gb_HDLCParam = new GroupBox();
        protected NumericUpDown up_ClientAddr = new NumericUpDown();
        protected NumericUpDown up_ServerLower = new NumericUpDown();
        protected NumericUpDown up_ServerUpper = new NumericUpDown();
        protected CheckBox cb_useIEC = new CheckBox();
        protected GroupBox gb_calendar = new GroupBox();
        protected RadioButton rb_greg = new RadioButton();
        protected RadioButton rb_pers = new RadioButton();
        protected Button btn_Set = new Button();
        protected Button btn_Close = new Button();

        public OptionNewForm()
        {
            Text = "Option";
            ClientSize = new System.Drawing.Size(500, 380);
            StartPosition = FormStartPosition.CenterParent;
            tabControl1.SetBounds(5, 5, 490, 330);
            tabControl1.TabPages.Add(tab_Comm);
            tabControl1.TabPages.Add(tab_Files);
            gb_comm.SetBounds(3, 3, 475, 230);
            gb_comm.Text = "Communication";
            gb_CommType.SetBounds(10, 15, 455, 40);
            gb_CommType.Text = "Connect to";
            rb_MeterComm.SetBounds(10, 14, 120, 20);
            rb_MeterComm.Text = "Meter";
            rb_MeterComm.Checked = true;
            rb_ModuleComm.SetBounds(150, 14, 120, 20);
            rb_ModuleComm.Text = "Module";
            gb_CommType.Controls.AddRange(new Control[] { rb_MeterComm, rb_ModuleComm });
            gb_ComPort.SetBounds(10, 60, 455, 75);
            gb_ComPort.Text = "Serial port";
            label1.SetBounds(10, 20, 70, 20);
            label1.Text = "COM port";
            cb_com.SetBounds(85, 17, 100, 20);
            for (int i = 1; i <= 16; i++)
                cb_com.Items.Add("COM" + i);
            label2.SetBounds(200, 20, 70, 20);
            label2.Text = "Baud rate";
            hdlcBaudrate.SetBounds(275, 17, 100, 20);
            hdlcBaudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            hdlcBaudrate.Items.AddRange(new object[] { "300", "600", "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            ck_Echoing.SetBounds(10, 47, 150, 20);
            ck_Echoing.Text = "Echoing";
            gb_ComPort.Controls.AddRange(new Control[] { label1, cb_com, label2, hdlcBaudrate, ck_Echoing });
            gb_HDLCParam.SetBounds(10, 140, 455, 50);
            gb_HDLCParam.Text = "HDLC address (client / server lower / server upper)";
            up_ClientAddr.SetBounds(10, 20, 80, 20);
            up_ServerLower.SetBounds(110, 20, 80, 20);
            up_ServerUpper.SetBounds(210, 20, 80, 20);
            foreach (NumericUpDown up in new[] { up_ClientAddr, up_ServerLower, up_ServerUpper })
                up.Maximum = 0x3FFF;
            gb_HDLCParam.Controls.AddRange(new Control[] { up_ClientAddr, up_ServerLower, up_ServerUpper });
            cb_useIEC.SetBounds(10, 198, 250, 20);
            cb_useIEC.Text = "HDLC with IEC 62056-21 Mode E";
            gb_comm.Controls.AddRange(new Control[] { gb_CommType, gb_ComPort, gb_HDLCParam, cb_useIEC });
            gb_calendar.SetBounds(3, 238, 475, 50);
            gb_calendar.Text = "Calendar";
            rb_greg.SetBounds(10, 20, 120, 20);
            rb_greg.Text = "Gregorian";
            rb_greg.Checked = true;
            rb_pers.SetBounds(150, 20, 120, 20);
            rb_pers.Text = "Persian";
            gb_calendar.Controls.AddRange(new Control[] { rb_greg, rb_pers });
            tab_Comm.Controls.AddRange(new Control[] { gb_comm, gb_calendar });
            btn_Set.SetBounds(310, 345, 85, 25);
            btn_Set.Text = "OK";
            btn_Set.Click += btn_Set_Click;
            btn_Close.SetBounds(405, 345, 85, 25);
            btn_Close.Text = "Cancel";
            btn_Close.DialogResult = DialogResult.Cancel;
            CancelButton = btn_Close;
            Controls.AddRange(new Control[] { tabControl1, btn_Set, btn_Close });
            Load += OptionNewForm_Load;
        }

        public OptionNewForm(DLMSOperator _dlmsoper) : this()
        {
            dlmsoper = _dlmsoper;
        }

        protected string IniPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + filename; }
        }

        private void OptionNewForm_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            IniFile ini = new IniFile(IniPath);
            ReadValues(ini);
        }

        protected virtual void ReadValues(IniFile ini)
        {
            cb_com.Text = "COM" + ini.ReadInteger(ComPortSection, "ComPortNumber", 1);
            ck_Echoing.Checked = ini.ReadBool(ComPortSection, "Echoing", false);
            rb_ModuleComm.Checked = ini.ReadInteger(ComPortSection, "ConnectType", 0) != 0;
            rb_MeterComm.Checked = !rb_ModuleComm.Checked;
            hdlcBaudrate.Text = ini.ReadInteger(HDLCSection, "Baudrate", 9600).ToString();
            up_ClientAddr.Value = Clamp(up_ClientAddr, ini.ReadInteger(HDLCSection, "ClientMACAddress", 16));
            up_ServerLower.Value = Clamp(up_ServerLower, ini.ReadInteger(HDLCSection, "ServerLowerMACAddressValue", 0));
            up_ServerUpper.Value = Clamp(up_ServerUpper, ini.ReadInteger(HDLCSection, "ServerUpperMACAddressValue", 1));
            cb_useIEC.Checked = ini.ReadBool(HDLCSection, "OpeningUsesIEC", false);
            rb_pers.Checked = ini.ReadInteger("Calendar", "Current", 0) == 1;
            rb_greg.Checked = !rb_pers.Checked;
        }

        private static decimal Clamp(NumericUpDown up, int value)
        {
            return Math.Max(up.Minimum, Math.Min(up.Maximum, value));
        }

        protected virtual void WriteValues(IniFile ini)
        {
            int port;
            if (!int.TryParse(cb_com.Text.ToUpper().Replace("COM", ""), out port))
                port = 1;
            ini.WriteInteger(ComPortSection, "ComPortNumber", port);
            ini.WriteBool(ComPortSection, "Echoing", ck_Echoing.Checked);
            ini.WriteInteger(ComPortSection, "ConnectType", rb_ModuleComm.Checked ? 1 : 0);
            if (hdlcBaudrate.Text != "")
                ini.WriteString(HDLCSection, "Baudrate", hdlcBaudrate.Text);
            ini.WriteInteger(HDLCSection, "ClientMACAddress", (int)up_ClientAddr.Value);
            ini.WriteInteger(HDLCSection, "ServerLowerMACAddressValue", (int)up_ServerLower.Value);
            ini.WriteInteger(HDLCSection, "ServerUpperMACAddressValue", (int)up_ServerUpper.Value);
            ini.WriteBool(HDLCSection, "OpeningUsesIEC", cb_useIEC.Checked);
            ini.WriteInteger("Calendar", "Current", rb_pers.Checked ? 1 : 0);
            Global.calendar = rb_pers.Checked ? 1 : 0;
            Global.connectType = rb_ModuleComm.Checked ? EN_ConnectType.ct_PLCModule : EN_ConnectType.ct_Meter;
        }

        protected virtual void btn_Set_Click(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(IniPath);
            WriteValues(ini);
            if (dlmsoper != null)
                Global.PopulateParam(dlmsoper);
            bReLoad = true;
            bMeterReLoad = true;
            DialogResult = DialogResult.OK;
        }
    }
}
