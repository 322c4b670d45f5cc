using System;
using System.Reflection;
using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Dialog that edits the public fields of one table entry: the caller sets meterParamEntry
    /// before showing it to edit an entry (or leaves it empty for a new one) and reads it back after
    /// DialogResult.OK. Numbers are typed in, enum fields are picked from their names or typed as numbers
    /// (an enum that no file gives members has no names).
    /// </summary>
    public class StructFieldsForm<T> : Form where T : struct
    {
        public T meterParamEntry;

        private readonly FieldInfo[] fields = typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance);
        private readonly Control[] editors;

        public StructFieldsForm()
        {
            Text = typeof(T).Name;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            editors = new Control[fields.Length];
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
            for (int i = 0; i < fields.Length; i++)
            {
                table.Controls.Add(new Label { Text = fields[i].Name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                if (fields[i].FieldType.IsEnum)
                {
                    ComboBox cb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, Width = 240 };
                    cb.Items.AddRange(Enum.GetNames(fields[i].FieldType));
                    editors[i] = cb;
                }
                else
                {
                    editors[i] = new TextBox { Width = 240 };
                }
                editors[i].Name = "txt_" + fields[i].Name;
                table.Controls.Add(editors[i], 1, i);
            }
            Button btn_OK = new Button { Text = "OK", Name = "btn_OK" };
            Button btn_Cancel = new Button { Text = "Cancel", Name = "btn_Cancel", DialogResult = DialogResult.Cancel };
            btn_OK.Click += btn_OK_Click;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btn_Cancel);
            buttons.Controls.Add(btn_OK);
            Controls.Add(table);
            Controls.Add(buttons);
            AcceptButton = btn_OK;
            CancelButton = btn_Cancel;
            ClientSize = new System.Drawing.Size(440, 36 + 30 * fields.Length);
            Load += (s, e) => ShowEntry();
        }

        private void ShowEntry()
        {
            object boxed = meterParamEntry;
            for (int i = 0; i < fields.Length; i++)
                editors[i].Text = Convert.ToString(fields[i].GetValue(boxed)) ?? "";
        }

        /// <summary>
        /// A value that does not convert keeps the dialog open and names the field.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            object boxed = new T();
            for (int i = 0; i < fields.Length; i++)
            {
                Type t = fields[i].FieldType;
                try
                {
                    fields[i].SetValue(boxed, t.IsEnum ? Enum.Parse(t, editors[i].Text) : Convert.ChangeType(editors[i].Text, t));
                }
                catch (Exception ex)
                {
                    SmartSet.Common.Forms.DialogForm.Msg(fields[i].Name + ": " + ex.Message);
                    return;
                }
            }
            meterParamEntry = (T)boxed;
            DialogResult = DialogResult.OK;
        }
    }
}
