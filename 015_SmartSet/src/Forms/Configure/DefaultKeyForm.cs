using System;
using System.Reflection;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The default keys used when the key table holds none for a meter: shown from Global, saved
    /// (encrypted, as Global.PopulateDefaultKey reads them) in the DefaultKey section of config.ini.
    /// A key is at most KeyLength characters.
    /// </summary>
    public class DefaultKeyForm : Form
    {
        protected static readonly string[] KeyNames = { "sKEK", "sLlsKey", "sHlsUnicastKey", "sHlsGlobalKey", "sEKey", "sAKey", "sBKey", "sUpgradeKey" };
        private static readonly string[] Labels = { "KEK", "LLS key", "HLS unicast key", "HLS global key", "Encryption key", "Authentication key", "Broadcast key", "Upgrade key" };
        protected readonly TextBox[] boxes = new TextBox[KeyNames.Length];

        public DefaultKeyForm() : this(16) { }

        protected DefaultKeyForm(int keyLength)
        {
            Text = "Default key";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(440, 40 + KeyNames.Length * 28 + 30);
            for (int i = 0; i < KeyNames.Length; i++)
            {
                Controls.Add(new Label { Text = Labels[i], Left = 10, Top = 13 + i * 28, Width = 130 });
                boxes[i] = new TextBox { Left = 145, Top = 10 + i * 28, Width = 285, MaxLength = keyLength };
                boxes[i].Text = Field(KeyNames[i]).GetValue(null) as string ?? "";
                Controls.Add(boxes[i]);
            }
            int top = 20 + KeyNames.Length * 28;
            Button ok = new Button { Text = "OK", Left = 260, Top = top, Width = 80 };
            Button cancel = new Button { Text = "Cancel", Left = 350, Top = top, Width = 80, DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { Save(new IniFile(Global.ConfigIniFilePath)); DialogResult = DialogResult.OK; };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { ok, cancel });
        }

        private static FieldInfo Field(string name)
        {
            return typeof(Global).GetField(name, BindingFlags.Public | BindingFlags.Static);
        }

        protected void Save(IniFile inifile)
        {
            for (int i = 0; i < KeyNames.Length; i++)
            {
                Field(KeyNames[i]).SetValue(null, boxes[i].Text);
                inifile.WriteString("DefaultKey", KeyNames[i], EncryDecryLib.EncryDecry.AES128Encrypt(boxes[i].Text));
            }
        }
    }
}
