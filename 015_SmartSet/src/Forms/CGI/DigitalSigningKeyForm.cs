using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Edits the ECDSA digital signing keys in config.ini's shared [ECDSA_DigitalSigningKey]
    /// section (this program's private and public key, the meter's public key), where
    /// Global.LoadECDSA_DigitalSigningKeyByUser reads them when no per-client value is set; OK
    /// saves them and hands them on to the operator at once.
    /// </summary>
    public class DigitalSigningKeyForm : Form
    {
        private const string Section = "ECDSA_DigitalSigningKey";
        private static readonly string[] Idents = { "Digital_Signing_Private_Key_Smartset", "Digital_Signing_Public_Key_Smartset", "Digital_Signing_Public_Key_Meter" };
        private static readonly string[] Names = { "Private key (SmartSet)", "Public key (SmartSet)", "Public key (meter)" };
        private readonly TextBox[] tb_Keys = new TextBox[Idents.Length];
        private DLMSOperator dlmsoper;

        public DigitalSigningKeyForm(DLMSOperator dlmsoper)
        {
            this.dlmsoper = dlmsoper;
            IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            for (int i = 0; i < Idents.Length; i++)
            {
                Controls.Add(new Label() { Text = Names[i], Location = new System.Drawing.Point(12, 18 + i * 32), AutoSize = true });
                tb_Keys[i] = new TextBox() { Location = new System.Drawing.Point(170, 15 + i * 32), Width = 420, Text = inifile.ReadString(Section, Idents[i], "") };
                Controls.Add(tb_Keys[i]);
            }
            Button ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(430, 115) };
            ok.Click += delegate
            {
                IniFile ini = new IniFile(Global.ConfigIniFilePath);
                for (int i = 0; i < Idents.Length; i++)
                    ini.WriteString(Section, Idents[i], tb_Keys[i].Text.Trim());
                if (this.dlmsoper != null)
                    this.dlmsoper.GetClassDLMS.KeyPair_Signing = Global.LoadECDSA_DigitalSigningKeyByUser();
            };
            Button cancel = new Button() { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new System.Drawing.Point(515, 115) };
            Controls.AddRange(new Control[] { ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(605, 150);
            Text = "Digital signing key";
        }
    }
}
