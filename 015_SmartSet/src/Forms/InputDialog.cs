using System;
using System.Windows.Forms;

namespace SmartSet.Forms
{
    /// <summary>
    /// The one-value dialogs of the main forms' menus: a label, a text box and OK/Cancel. OK
    /// closes only when Accept takes the text.
    /// </summary>
    public class InputDialog : Form
    {
        protected Label lb_Prompt = new Label();
        protected TextBox tb_Value = new TextBox();
        protected Button btn_OK = new Button();
        protected Button btn_Cancel = new Button();

        public InputDialog(string title, string prompt, string value)
        {
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            ClientSize = new System.Drawing.Size(330, 100);
            lb_Prompt.SetBounds(10, 12, 120, 20);
            lb_Prompt.Text = prompt;
            tb_Value.SetBounds(135, 10, 185, 20);
            tb_Value.Text = value;
            btn_OK.SetBounds(150, 60, 80, 25);
            btn_OK.Text = "OK";
            btn_OK.Click += (s, e) =>
            {
                if (Accept(tb_Value.Text.Trim()))
                    DialogResult = DialogResult.OK;
                else
                {
                    tb_Value.Focus();
                    SmartSet.Common.Forms.DialogForm.Msg(Const.S_InvalidValue);
                }
            };
            btn_Cancel.SetBounds(240, 60, 80, 25);
            btn_Cancel.Text = "Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            Controls.AddRange(new Control[] { lb_Prompt, tb_Value, btn_OK, btn_Cancel });
        }

        protected virtual bool Accept(string value)
        {
            return value != "";
        }
    }
}
