using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Asks for the one value that a batch edit writes into a column of the checked meter-table
    /// rows; vAlue holds it after DialogResult.OK. A number column takes digits only.
    /// </summary>
    public class InputDcuMeterTableParamForm : Form
    {
        public string vAlue = "";
        private readonly EN_EditType editType;
        private readonly TextBox txt_Value = new TextBox { Name = "txt_Value", Location = new System.Drawing.Point(12, 36), Width = 360 };

        public InputDcuMeterTableParamForm(string columnName, EN_EditType type, string defaultValue)
        {
            editType = type;
            Text = columnName;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            txt_Value.Text = defaultValue;
            Button btn_OK = new Button { Text = "OK", Name = "btn_OK", Location = new System.Drawing.Point(216, 72) };
            Button btn_Cancel = new Button { Text = "Cancel", Name = "btn_Cancel", Location = new System.Drawing.Point(297, 72), DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            Controls.Add(new Label { Text = columnName, Location = new System.Drawing.Point(12, 12), AutoSize = true });
            Controls.Add(txt_Value);
            Controls.Add(btn_OK);
            Controls.Add(btn_Cancel);
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new System.Drawing.Size(384, 108);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            string value = txt_Value.Text.Trim();
            if (editType == EN_EditType.et_Number && !ulong.TryParse(value, out ulong number))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please input a number");
                return;
            }
            vAlue = value;
            DialogResult = DialogResult.OK;
        }
    }
}
