using System;
using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Asks which Tiger meter the connection is to (05 single phase, 05 poly phase, 07 single
    /// phase); OK stores it in Global.TigerMeterType, which picks the function list.
    /// </summary>
    public class ChooseSpPPForm : Form
    {
        private readonly ComboBox cb_Type = new ComboBox() { DropDownStyle = ComboBoxStyle.DropDownList };

        public ChooseSpPPForm()
        {
            foreach (EN_TigerMeterType type in Enum.GetValues(typeof(EN_TigerMeterType)))
                cb_Type.Items.Add(type);
            cb_Type.SelectedItem = Global.TigerMeterType;
            cb_Type.SetBounds(20, 20, 200, 24);
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(60, 60, 75, 26);
            ok.Click += delegate { Global.TigerMeterType = (EN_TigerMeterType)cb_Type.SelectedItem; };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel };
            cancel.SetBounds(145, 60, 75, 26);
            Controls.AddRange(new Control[] { cb_Type, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(240, 100);
            Text = "Meter type";
        }
    }
}
