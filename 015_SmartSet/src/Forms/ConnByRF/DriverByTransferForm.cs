using System;
using System.IO;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ConnByRF
{
    /// <summary>
    /// Sends a file to the RF driver (DriverByClass.DriverByTransfer) and shows its version before
    /// and after; the frames sent and received are logged below while the main form routes them
    /// here (OnSendData, OnReceiveData).
    /// </summary>
    public class DriverByTransferForm : Form
    {
        private readonly DLMSOperator dlmsOper;
        private readonly TextBox tb_File = new TextBox { Location = new System.Drawing.Point(12, 12), Width = 380 };
        private readonly Label lab_Version = new Label { Location = new System.Drawing.Point(12, 44), AutoSize = true };
        private readonly RichTextBox rtb_Log = new RichTextBox { Location = new System.Drawing.Point(12, 70), Size = new System.Drawing.Size(560, 280), ReadOnly = true };

        public DriverByTransferForm(DLMSOperator dlmsoper)
        {
            dlmsOper = dlmsoper;
            Text = "Driver By Transfer";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(584, 362);
            Button btn_Browse = new Button { Text = "...", Location = new System.Drawing.Point(398, 10), Width = 40 };
            Button btn_Transfer = new Button { Text = "Transfer", Location = new System.Drawing.Point(446, 10) };
            btn_Browse.Click += (s, e) =>
            {
                OpenFileDialog dlg = new OpenFileDialog();
                if (dlg.ShowDialog() == DialogResult.OK)
                    tb_File.Text = dlg.FileName;
            };
            btn_Transfer.Click += btn_Transfer_Click;
            Controls.AddRange(new Control[] { tb_File, btn_Browse, btn_Transfer, lab_Version, rtb_Log });
        }

        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            Button button = (Button)sender;
            button.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                string verBefore = "", verAfter = "";
                bool ok = DriverByClass.DriverByTransfer(dlmsOper, File.ReadAllBytes(tb_File.Text), ref verBefore, ref verAfter);
                lab_Version.Text = (ok ? Const.S_Succ : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage)
                    + "   version before: " + verBefore + "   after: " + verAfter;
            }
            catch (Exception ex)
            {
                lab_Version.Text = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
                button.Enabled = true;
            }
        }

        public void OnSendData(string cmd)
        {
            Log("Send: " + cmd);
        }

        public void OnReceiveData(string cmd)
        {
            Log("Recv: " + cmd);
        }

        private void Log(string line)
        {
            if (rtb_Log.InvokeRequired)
                rtb_Log.Invoke(new MethodInvoker(() => rtb_Log.AppendText(line + Environment.NewLine)));
            else
                rtb_Log.AppendText(line + Environment.NewLine);
        }
    }
}
