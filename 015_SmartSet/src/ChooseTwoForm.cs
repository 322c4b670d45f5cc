using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Asks the user to pick one of two choices; after OK, ChooseIndex is 1 for the first and 2 for
    /// the second.
    /// </summary>
    public class ChooseTwoForm : Form
    {
        private readonly RadioButton rb_First = new RadioButton();
        private readonly RadioButton rb_Second = new RadioButton();

        public int ChooseIndex
        {
            get { return rb_First.Checked ? 1 : 2; }
        }

        public ChooseTwoForm(string first, string second)
        {
            rb_First.Text = first;
            rb_First.Checked = true;
            rb_First.SetBounds(20, 15, 200, 22);
            rb_Second.Text = second;
            rb_Second.SetBounds(20, 42, 200, 22);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(60, 78, 75, 26);
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(145, 78, 75, 26);
            Controls.AddRange(new Control[] { rb_First, rb_Second, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(240, 115);
            Text = "Choose";
        }
    }
}
