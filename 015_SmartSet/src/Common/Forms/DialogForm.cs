using System.Windows.Forms;

namespace SmartSet.Common.Forms
{
    /// <summary>
    /// Modal message with one or two buttons: the first closes with DialogResult.Yes, the second,
    /// shown unless its caption is null, with DialogResult.No; an empty caption keeps the button's
    /// usual text (Yes, No).
    /// </summary>
    public class DialogForm : Form
    {
        public DialogForm(string title, string content, string captionYes, string captionNo)
        {
            Label lab_Content = new Label();
            Button btn_Yes = new Button();
            Button btn_No = new Button();
            FlowLayoutPanel panel = new FlowLayoutPanel();

            lab_Content.Text = content;
            lab_Content.Dock = DockStyle.Fill;
            lab_Content.Padding = new Padding(12);
            lab_Content.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            btn_Yes.Text = captionYes == "" ? "Yes" : captionYes;
            btn_Yes.DialogResult = DialogResult.Yes;
            btn_No.Text = captionNo == "" ? "No" : captionNo;
            btn_No.DialogResult = DialogResult.No;
            btn_No.Visible = captionNo != null;

            panel.Dock = DockStyle.Bottom;
            panel.FlowDirection = FlowDirection.RightToLeft;
            panel.Height = 36;
            panel.Controls.Add(btn_No);
            panel.Controls.Add(btn_Yes);

            this.Text = title;
            this.Controls.Add(lab_Content);
            this.Controls.Add(panel);
            this.AcceptButton = btn_Yes;
            this.CancelButton = btn_No.Visible ? btn_No : btn_Yes;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new System.Drawing.Size(360, 140);
        }

        public static void Msg(string message)
        {
            using (DialogForm df = new DialogForm(Application.ProductName, message, "OK", null))
            {
                df.ShowDialog();
            }
        }
    }
}
