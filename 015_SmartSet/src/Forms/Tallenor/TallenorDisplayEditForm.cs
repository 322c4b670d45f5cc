using System.Windows.Forms;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Asks for the display code (decimal places) of one display list entry; OK keeps it.
    /// </summary>
    public class TallenorDisplayEditForm : Form
    {
        public TextBox tb_DisplayCode;

        public TallenorDisplayEditForm()
        {
            Label label = new Label() { Text = "Display code:", Location = new System.Drawing.Point(12, 18), AutoSize = true };
            tb_DisplayCode = new TextBox() { Location = new System.Drawing.Point(110, 15), Width = 160 };
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(110, 50) };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(195, 50) };
            Controls.AddRange(new Control[] { label, tb_DisplayCode, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(290, 90);
            Text = "Edit display code";
        }
    }
}
