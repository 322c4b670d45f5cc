using System;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms
{
    /// <summary>
    /// The meter dialog of the Amber main forms: beyond the HDLC addresses, the meter's wrapper
    /// (SAP) address, its IP address and port, and how it is reached (CommType).
    /// </summary>
    public class AmberMeterForm : MeterForm
    {
        protected Label lb_sap = new Label();
        protected TextBox tb_Sap = new TextBox();
        protected Label lb_ipAddress = new Label();
        protected TextBox tb_IpAddress = new TextBox();
        protected Label lb_port = new Label();
        protected TextBox tb_Port = new TextBox();
        protected Label lb_commType = new Label();
        protected ComboBox comboBox1 = new ComboBox();

        public AmberMeterForm()
        {
            ClientSize = new System.Drawing.Size(390, 350);
            Label[] labels = { lb_sap, lb_ipAddress, lb_port, lb_commType };
            string[] texts = { "SAP address", "IP Address:", "Port", "Communication" };
            Control[] fields = { tb_Sap, tb_IpAddress, tb_Port, comboBox1 };
            for (int i = 0; i < fields.Length; i++)
            {
                labels[i].SetBounds(20, 163 + i * 34, 130, 20);
                labels[i].Text = texts[i];
                fields[i].SetBounds(158, 160 + i * 34, 150, 20);
                Controls.AddRange(new Control[] { labels[i], fields[i] });
            }
            tb_Sap.Text = "1";
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.Items.AddRange(new object[] { "GPRS", "GSM" });
            comboBox1.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            foreach (Button button in new[] { btn_getserail, btnOK, btnExit })
                button.Top = 302;
        }

        public AmberMeterForm(XMLConfig _xmlconfig, XmlNode _node) : this()
        {
            xmlconfig = _xmlconfig;
            node = _node;
        }

        public string SapAddr { get { return tb_Sap.Text.Trim(); } set { tb_Sap.Text = value; } }
        public string IpAddr { get { return tb_IpAddress.Text.Trim(); } set { tb_IpAddress.Text = value; } }
        public string Port { get { return tb_Port.Text.Trim(); } set { tb_Port.Text = value; } }
        public string CommType
        {
            get { return comboBox1.SelectedItem == null ? "" : comboBox1.SelectedItem.ToString(); }
            set { if (comboBox1.Items.Contains(value ?? "")) comboBox1.SelectedItem = value; }
        }

        protected virtual void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool gprs = CommType != "GSM";
            lb_port.Visible = tb_Port.Visible = gprs;
        }

        protected override bool CheckInput()
        {
            int sap;
            if (!base.CheckInput())
                return false;
            if (SapAddr != "" && !int.TryParse(SapAddr, out sap))
            {
                tb_Sap.Focus();
                return false;
            }
            return true;
        }

        protected override void btn_getserail_Click(object sender, EventArgs e)
        {
            int sap;
            if (Meter != null)
            {
                Meter.ipAddr = IpAddr;
                Meter.port = Port;
                if (int.TryParse(SapAddr, out sap))
                    Meter.SapId = sap;
            }
            base.btn_getserail_Click(sender, e);
        }
    }
}
