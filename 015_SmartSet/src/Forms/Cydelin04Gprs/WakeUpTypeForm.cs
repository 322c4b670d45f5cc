using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Cydelin04Gprs
{
    /// <summary>
    /// Chooses how the meters are woken up before a read: by a ring or by an SMS. OK sets it as
    /// the operator's remote action type (EN_WakeUpType's value), which every later wake-up uses.
    /// </summary>
    public class WakeUpTypeForm : Form
    {
        private readonly RadioButton rb_Ring = new RadioButton() { Text = "Ring" };
        private readonly RadioButton rb_SMS = new RadioButton() { Text = "SMS" };

        public WakeUpTypeForm(DLMSOperator dlmsOperator)
        {
            var gprs = dlmsOperator.GetClassDLMS.communicationParameters.GprsParam;
            rb_SMS.Checked = gprs.RemoteActionType == (byte)EN_WakeUpType.en_SMS;
            rb_Ring.Checked = !rb_SMS.Checked;
            rb_Ring.SetBounds(30, 20, 120, 22);
            rb_SMS.SetBounds(30, 48, 120, 22);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(60, 85, 75, 26);
            ok.Click += delegate { gprs.RemoteActionType = (byte)(rb_SMS.Checked ? EN_WakeUpType.en_SMS : EN_WakeUpType.en_Ring); };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(145, 85, 75, 26);
            Controls.AddRange(new Control[] { rb_Ring, rb_SMS, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(240, 125);
            Text = "Wake up type";
        }
    }
}
