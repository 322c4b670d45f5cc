using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ConnByRF
{
    /// <summary>
    /// The communication parameters of the RF driver (config.ini [DriverBy]): the serial port and
    /// its timeouts, and the radio settings DriverByClass connects with. OK writes them back.
    /// </summary>
    public class DriverByOptionForm : Form
    {
        /// <summary>Key, default, label of each parameter, in the order shown.</summary>
        private static readonly string[][] Params =
        {
            new[] { Global.ComPortIdent, "1", "COM port" },
            new[] { "Baudrate", "115200", "Baud rate" },
            new[] { "InterFrameTimeout", "100", "Inter-frame timeout (ms)" },
            new[] { "ResponseTimeout", "12000", "Response timeout (ms)" },
            new[] { "DriverByTimeout", "15000", "Driver-by timeout (ms)" },
            new[] { "DefaultChannel", "0", "Default channel" },
            new[] { "SF", "7", "SF" },
            new[] { "BW", "2", "BW" },
            new[] { "TH", "60", "TH" },
            new[] { "TL", "3", "TL" },
            new[] { "Frequency", "915400000", "Frequency (Hz)" },
        };

        private readonly TextBox[] boxes = new TextBox[Params.Length];

        public DriverByOptionForm()
        {
            Text = "Communication Parameters";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            for (int i = 0; i < Params.Length; i++)
            {
                Controls.Add(new Label { Text = Params[i][2], Location = new System.Drawing.Point(12, 15 + i * 28), AutoSize = true });
                boxes[i] = new TextBox { Name = "tx" + Params[i][0], Location = new System.Drawing.Point(180, 12 + i * 28), Width = 120 };
                boxes[i].Text = iniFile.ReadString(Global.DriverBySec, Params[i][0], Params[i][1]);
                Controls.Add(boxes[i]);
            }
            Button btn_Set = new Button { Text = "OK", Location = new System.Drawing.Point(100, 20 + Params.Length * 28) };
            Button btn_Close = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(190, 20 + Params.Length * 28) };
            btn_Set.Click += btn_Set_Click;
            Controls.Add(btn_Set);
            Controls.Add(btn_Close);
            CancelButton = btn_Close;
            ClientSize = new System.Drawing.Size(320, 60 + Params.Length * 28);
        }

        /// <summary>
        /// Every value must be a number; the first that is not is pointed out and nothing is written.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            long n;
            foreach (TextBox box in boxes)
            {
                if (!long.TryParse(box.Text.Trim(), out n))
                {
                    MessageBox.Show(box.Name.Substring(2) + " is not a number", "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    box.Focus();
                    return;
                }
            }
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            for (int i = 0; i < Params.Length; i++)
                iniFile.WriteString(Global.DriverBySec, Params[i][0], boxes[i].Text.Trim());
            DialogResult = DialogResult.OK;
        }
    }
}
