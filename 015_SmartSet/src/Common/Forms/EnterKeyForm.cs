using System;
using System.Windows.Forms;

namespace SmartSet.Common.Forms
{
    /// <summary>
    /// Asks for the access key before a connection (or, built with false, for a password). OK
    /// leaves the text in acskey; a key is at most Length characters.
    /// </summary>
    public class EnterKeyForm : Form
    {
        public string acskey = "";
        protected TextBox tb_Key = new TextBox();
        protected Label lb_Title = new Label();
        protected Button btn_OK = new Button();
        protected Button btn_Cancel = new Button();

        public EnterKeyForm() : this(true) { }

        /// <param name="isKey">true asks for the connection key, false for a password (masked).</param>
        public EnterKeyForm(bool isKey)
        {
            Text = isKey ? "Key" : "Password";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 100);
            lb_Title.SetBounds(10, 10, 310, 20);
            lb_Title.Text = isKey ? "Please enter the key" : "Please enter the password";
            tb_Key.SetBounds(10, 35, 310, 20);
            tb_Key.UseSystemPasswordChar = !isKey;
            Length = 16;
            btn_OK.SetBounds(150, 65, 80, 25);
            btn_OK.Text = "OK";
            btn_OK.Click += (s, e) => { acskey = tb_Key.Text; DialogResult = DialogResult.OK; };
            btn_Cancel.SetBounds(240, 65, 80, 25);
            btn_Cancel.Text = "Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            Controls.AddRange(new Control[] { lb_Title, tb_Key, btn_OK, btn_Cancel });
        }

        public string Title
        {
            get { return lb_Title.Text; }
            set { lb_Title.Text = value; }
        }

        public int Length
        {
            get { return tb_Key.MaxLength; }
            set { tb_Key.MaxLength = value; }
        }
    }
}
