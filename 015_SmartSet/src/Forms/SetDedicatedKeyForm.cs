using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// The DedicatedKey options: ciphering with a dedicated key, general block transfer and the
    /// pre-established association, kept in Global and in config.ini as Global reads them at start.
    /// </summary>
    public class SetDedicatedKeyForm : Form
    {
        private readonly CheckBox ck_DedicatedKey = new CheckBox { Text = "Dedicated key", Left = 15, Top = 15, Width = 250 };
        private readonly CheckBox ck_GBT = new CheckBox { Text = "General block transfer", Left = 15, Top = 45, Width = 250 };
        private readonly CheckBox ck_PreEstablished = new CheckBox { Text = "Pre-established association", Left = 15, Top = 75, Width = 250 };

        public SetDedicatedKeyForm()
        {
            Text = "Dedicated Key";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(300, 150);
            ck_DedicatedKey.Checked = Global.bDedicatedKey;
            ck_GBT.Checked = Global.bGeneral_block_transfer;
            ck_PreEstablished.Checked = Global.bPreEstablished;
            Button ok = new Button { Text = "OK", Left = 115, Top = 112, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 205, Top = 112, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) =>
            {
                Global.bDedicatedKey = ck_DedicatedKey.Checked;
                Global.bGeneral_block_transfer = ck_GBT.Checked;
                Global.bPreEstablished = ck_PreEstablished.Checked;
                IniFile ini = new IniFile(Global.ConfigIniFilePath);
                ini.WriteBool("DedicatedKey", "isDedicatedKey", Global.bDedicatedKey);
                ini.WriteBool("DedicatedKey", "bGeneral_block_transfer", Global.bGeneral_block_transfer);
                ini.WriteBool("DedicatedKey", "bPreEstablished", Global.bPreEstablished);
                DialogResult = DialogResult.OK;
            };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { ck_DedicatedKey, ck_GBT, ck_PreEstablished, ok, cancel });
        }
    }
}
