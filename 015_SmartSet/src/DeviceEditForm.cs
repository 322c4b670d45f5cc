using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Names a device of the RF tree (a repeater): its name and serial number. OK needs both.
    /// </summary>
    public class DeviceEditForm : Form
    {
        protected readonly TextBox tb_Name = new TextBox();
        protected readonly TextBox tb_No = new TextBox();
        protected int rows;

        public DeviceEditForm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            AddRow("Name", tb_Name);
            AddRow("Serial number", tb_No);
            Button ok = new Button { Text = "OK", Width = 80 };
            Button cancel = new Button { Text = "Cancel", Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { if (CheckInput()) DialogResult = DialogResult.OK; };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { ok, cancel });
            Load += (s, e) =>
            {
                ClientSize = new System.Drawing.Size(330, 50 + rows * 30);
                ok.Location = new System.Drawing.Point(150, 15 + rows * 30);
                cancel.Location = new System.Drawing.Point(240, 15 + rows * 30);
            };
        }

        protected void AddRow(string label, Control field)
        {
            Controls.Add(new Label { Text = label, Left = 10, Top = 13 + rows * 30, Width = 110 });
            field.SetBounds(125, 10 + rows * 30, 190, 20);
            Controls.Add(field);
            rows++;
        }

        protected virtual bool CheckInput()
        {
            return devName != "" && devNo != "";
        }

        public string Title { get { return Text; } set { Text = value; } }
        public string devName { get { return tb_Name.Text.Trim(); } set { tb_Name.Text = value; } }
        public string devNo { get { return tb_No.Text.Trim(); } set { tb_No.Text = value; } }
    }
}
