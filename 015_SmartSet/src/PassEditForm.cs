using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Changes the password of UserRec: the old one must match, the new one be typed twice. OK
    /// stores it through Global.userman.
    /// </summary>
    public class PassEditForm : Form
    {
        public UserRecord UserRec;
        private readonly TextBox tb_Old = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox tb_New = new TextBox { UseSystemPasswordChar = true };
        private readonly TextBox tb_Confirm = new TextBox { UseSystemPasswordChar = true };

        public PassEditForm()
        {
            Text = "Change password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(330, 150);
            string[] labels = { "Old password", "New password", "Confirm" };
            TextBox[] boxes = { tb_Old, tb_New, tb_Confirm };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = labels[i], Left = 10, Top = 13 + i * 30, Width = 110 });
                boxes[i].SetBounds(125, 10 + i * 30, 190, 20);
                Controls.Add(boxes[i]);
            }
            Button ok = new Button { Text = "OK", Left = 145, Top = 110, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 235, Top = 110, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                string message = Change();
                if (message == null)
                    DialogResult = DialogResult.OK;
                else
                    SmartSet.Common.Forms.DialogForm.Msg(message);
            };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { ok, cancel });
        }

        /// <summary>
        /// Null when the password was changed, else why not.
        /// </summary>
        private string Change()
        {
            if ((UserRec.UserPass ?? "") != tb_Old.Text)
                return "The old password is wrong";
            if (tb_New.Text != tb_Confirm.Text)
                return "The new passwords differ";
            UserRecord changed = UserRec;
            changed.UserPass = tb_New.Text;
            if (Global.userman == null || !Global.userman.EditPassword(changed))
                return "Change password " + Const.S_Fail;
            UserRec = changed;
            Global.userman.UserPass = tb_New.Text;
            return null;
        }
    }
}
