using System;
using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Tells why the program is not licensed (Content) and writes the licence request,
    /// SmartSet.Rawx beside the exe, for the user to send to the supplier.
    /// </summary>
    public class GenRawxFileForm : Form
    {
        private readonly Licence.LicenceClass licence;
        private readonly TextBox tb_Content = new TextBox { Multiline = true, ReadOnly = true };

        public GenRawxFileForm(Licence.LicenceClass _licence)
        {
            licence = _licence;
            Text = "Licence";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(420, 180);
            tb_Content.SetBounds(10, 10, 400, 120);
            Button generate = new Button { Text = "Generate SmartSet.Rawx", Left = 10, Top = 142, Width = 180 };
            Button close = new Button { Text = "Close", Left = 330, Top = 142, Width = 80, DialogResult = DialogResult.Cancel };
            generate.Click += btn_Generate_Click;
            CancelButton = close;
            Controls.AddRange(new Control[] { tb_Content, generate, close });
        }

        public string Content
        {
            get { return tb_Content.Text; }
            set { tb_Content.Text = value; }
        }

        private void btn_Generate_Click(object sender, EventArgs e)
        {
            string file = AppDomain.CurrentDomain.BaseDirectory + "SmartSet.Rawx";
            licence.GenRawFile(file);
            MessageBox.Show(file + " is generated.");
            DialogResult = DialogResult.OK;
        }
    }
}
