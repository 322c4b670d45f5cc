using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace SmartSet.Tools
{
    /// <summary>
    /// Tests a meter's P1 (consumer) port: listens on a serial port (115200 baud, 8N1 by default)
    /// and shows the telegrams the meter pushes, each from its "/" header to its "!" and check
    /// line, with a count of the telegrams received.
    /// </summary>
    public class SMR5P1PortTestForm : Form
    {
        private readonly SerialPort port = new SerialPort();
        private readonly ComboBox cb_Port = new ComboBox { Name = "cb_Port", Location = new System.Drawing.Point(60, 12), Width = 100 };
        private readonly TextBox tb_Baud = new TextBox { Name = "tb_Baud", Location = new System.Drawing.Point(210, 12), Width = 70, Text = "115200" };
        private readonly Button btn_Open = new Button { Name = "btn_Open", Text = "Open", Location = new System.Drawing.Point(290, 10) };
        private readonly Label lb_Count = new Label { Name = "lb_Count", Location = new System.Drawing.Point(380, 15), AutoSize = true, Text = "Telegrams: 0" };
        private readonly RichTextBox rtb_Telegram = new RichTextBox { Name = "rtb_Telegram", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(600, 380), ReadOnly = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
        private int telegrams;

        public SMR5P1PortTestForm()
        {
            Text = "P1 port test";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(624, 436);
            cb_Port.Items.AddRange(SerialPort.GetPortNames());
            if (cb_Port.Items.Count > 0)
                cb_Port.SelectedIndex = 0;
            Controls.Add(new Label { Text = "Port", Location = new System.Drawing.Point(12, 15), AutoSize = true });
            Controls.Add(cb_Port);
            Controls.Add(new Label { Text = "Baud", Location = new System.Drawing.Point(170, 15), AutoSize = true });
            Controls.Add(tb_Baud);
            Controls.Add(btn_Open);
            Controls.Add(lb_Count);
            Controls.Add(rtb_Telegram);
            btn_Open.Click += btn_Open_Click;
            port.DataReceived += port_DataReceived;
            FormClosing += (s, e) => { if (port.IsOpen) port.Close(); };
        }

        private void btn_Open_Click(object sender, EventArgs e)
        {
            try
            {
                if (port.IsOpen)
                {
                    port.Close();
                    btn_Open.Text = "Open";
                    return;
                }
                port.PortName = cb_Port.Text;
                port.BaudRate = Convert.ToInt32(tb_Baud.Text);
                port.NewLine = "\r\n";
                port.Open();
                btn_Open.Text = "Close";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Each line is shown as it comes; a line starting with "!" ends a telegram.
        /// </summary>
        private void port_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            while (port.IsOpen && port.BytesToRead > 0)
            {
                string line;
                try { line = port.ReadLine(); }
                catch (Exception) { return; }
                BeginInvoke(new MethodInvoker(() =>
                {
                    rtb_Telegram.AppendText(line + "\r\n");
                    if (line.StartsWith("!"))
                        lb_Count.Text = "Telegrams: " + (++telegrams);
                }));
            }
        }
    }
}
