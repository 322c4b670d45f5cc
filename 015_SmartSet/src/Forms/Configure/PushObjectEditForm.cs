using System;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Edits one entry of a push object list: class id, OBIS code, attribute index and data
    /// index. OK keeps the entry in PushObjectItem; its restriction and columns stay as given.
    /// </summary>
    public class PushObjectEditForm : Form
    {
        public PushObject PushObjectItem;
        private TextBox tb_ClassId = new TextBox();
        private TextBox tb_Obis = new TextBox();
        private TextBox tb_Attribute = new TextBox();
        private TextBox tb_DataIndex = new TextBox();

        public PushObjectEditForm()
            : this(new PushObject { ClassId = 1, LogicalName = "0000000000FF", AttributeIndex = 2 })
        {
        }

        public PushObjectEditForm(PushObject item)
        {
            PushObjectItem = item;
            Text = "Push object";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 190);
            AddRow("Class ID", tb_ClassId, 10, item.ClassId.ToString());
            AddRow("OBIS", tb_Obis, 40, SmartSet.Common.Common.Hex2OBISCode(item.LogicalName ?? "0000000000FF"));
            AddRow("Attribute", tb_Attribute, 70, item.AttributeIndex.ToString());
            AddRow("Data index", tb_DataIndex, 100, item.DataIndex.ToString());
            Button ok = new Button { Text = "OK", Location = new Point(120, 145) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(205, 145), DialogResult = DialogResult.Cancel };
            ok.Click += btn_OK_Click;
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void AddRow(string text, TextBox tb, int y, string value)
        {
            Controls.Add(new Label { Text = text, Location = new Point(10, y + 3), AutoSize = true });
            tb.Location = new Point(100, y);
            tb.Width = 180;
            tb.Text = value;
            Controls.Add(tb);
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            try
            {
                PushObject item = PushObjectItem;
                item.ClassId = Convert.ToUInt16(tb_ClassId.Text.Trim());
                item.LogicalName = SmartSet.Common.Common.OBISCode2Hex(tb_Obis.Text.Trim());
                item.AttributeIndex = Convert.ToSByte(tb_Attribute.Text.Trim());
                item.DataIndex = Convert.ToUInt16(tb_DataIndex.Text.Trim());
                PushObjectItem = item;
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
    }
}
