using System;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Melsazo.DLMS;
using Melsazo.DLMS.Algorithm;
using RestSharp;
using SmartSet.Common;

namespace SmartSet.Tools.GetMeterKeys
{
    /// <summary>
    /// Fetches the crypto sets of many meters at once from customer A's key server and stores
    /// their keys in the database: for each device id (one a line) and the role picked, the set
    /// (config.ini's GetMeterkeys_RequestpathA) is read, each key's signature checked with the
    /// server's public key (a certificate file, or "Test_" and the key), the key unwrapped with
    /// the transport key the set names and saved with the role's client address.
    /// </summary>
    public class Cetus02GetHesKey_A_Meldatia_OffLine_Form : Form
    {
        private readonly TextBox tb_serverport = new TextBox { Name = "tb_serverport", Width = 260 };
        private readonly TextBox tb_UserName = new TextBox { Name = "tb_UserName", Width = 260 };
        private readonly TextBox tb_Password = new TextBox { Name = "tb_Password", Width = 260, UseSystemPasswordChar = true };
        private readonly TextBox tb_publicKeyPEM = new TextBox { Name = "tb_publicKeyPEM", Width = 260 };
        private readonly ComboBox cb_Role = new ComboBox { Name = "cb_Role", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly RichTextBox rtb_DeviceID = new RichTextBox { Name = "rtb_DeviceID", Width = 260, Height = 120 };
        private readonly RichTextBox rtb_log = new RichTextBox { Name = "rtb_log", Dock = DockStyle.Fill, ReadOnly = true };
        private readonly BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);

        public Cetus02GetHesKey_A_Meldatia_OffLine_Form()
        {
            Text = "Get meter keys from HES";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 400);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Left, Width = 390, ColumnCount = 2, AutoScroll = true };
            string[] labels = { "Server/port", "User name", "Password", "Public key", "Role", "Device IDs" };
            Control[] boxes = { tb_serverport, tb_UserName, tb_Password, tb_publicKeyPEM, cb_Role, rtb_DeviceID };
            for (int i = 0; i < labels.Length; i++)
            {
                table.Controls.Add(new Label { Text = labels[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                table.Controls.Add(boxes[i], 1, i);
            }
            Button bt_GetMeterKey = new Button { Name = "bt_GetMeterKey", Text = "Get keys", AutoSize = true };
            bt_GetMeterKey.Click += bt_GetMeterKey_Click;
            table.Controls.Add(bt_GetMeterKey, 1, labels.Length);
            Controls.Add(rtb_log);
            Controls.Add(table);
            cb_Role.Items.AddRange(new object[] { "mi", "mm", "cf" });
            cb_Role.SelectedIndex = 1;
            tb_publicKeyPEM.Text = inifile.ReadString("GetMeterKeys", "A_PublicPEM_Path", "");
            Load += (s, e) => FillEnvironment();
        }

        /// <summary>
        /// Fills server, user and password from the EnvironmentInfo.txt line (name;server/port;key
        /// label;user;AES128-encrypted password) that config.ini's Environment names, if there is one.
        /// </summary>
        private void FillEnvironment()
        {
            string env = inifile.ReadString("GetMeterKeys", "Environment", "");
            string file = AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt";
            foreach (string[] f in (System.IO.File.Exists(file) ? System.IO.File.ReadAllLines(file) : new string[0]).Select(l => l.Split(';')).Where(f => f.Length >= 5 && f[0] == env))
            {
                tb_serverport.Text = f[1];
                tb_UserName.Text = f[3];
                tb_Password.Text = EncryDecryLib.EncryDecry.AES128Decrypt(f[4]);
            }
        }

        /// <summary>
        /// "Test_" and two characters before the key (the 04 of an uncompressed point) give the key
        /// itself; otherwise it is read from the certificate file, as the single-meter form does.
        /// </summary>
        private string PublicKey()
        {
            string text = tb_publicKeyPEM.Text.Trim();
            if (text.StartsWith("Test_"))
                return text.Replace("Test_", "").Substring(2);
            return Global.ByteArrayToOctetString(new X509Certificate2(text).PublicKey.EncodedKeyValue.RawData).Substring(2);
        }

        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            rtb_log.Clear();
            if (string.IsNullOrEmpty(tb_serverport.Text.Trim()) || string.IsNullOrEmpty(tb_publicKeyPEM.Text.Trim()))
            {
                MessageBox.Show("Please fill in server/port and public key");
                return;
            }
            string role = cb_Role.Text;
            string clientMacAddress = role == "mi" ? "5" : role == "mm" ? "6" : "7";
            foreach (string device in rtb_DeviceID.Text.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                try
                {
                    CryptoSetDetailModel_A model = new JavaScriptSerializer().Deserialize<CryptoSetDetailModel_A>(Get(device, role));
                    string transportKey = Global.Keylable_TransportKey_dic[model.keyEncryptionKeyLabel];
                    AlgEcdsaP256WithSha256 ecdsa256 = new AlgEcdsaP256WithSha256();
                    ecdsa256.SetPublicKey(PublicKey());
                    int saved = 0;
                    foreach (KeyListModel_A keyModel in model.cryptoSet.keys)
                    {
                        byte[] wrapped = Convert.FromBase64String(keyModel.key);
                        if (!ecdsa256.VerifySignature(wrapped, Cetus02GetHesKey_A_Meldatia_OnLine_Form.Handlingdifferences(Convert.FromBase64String(keyModel.signature))))
                        {
                            rtb_log.AppendText(device + " " + keyModel.type + ": verify fail\r\n");
                            continue;
                        }
                        string key = EncryptAlgorithm.RFC3394_UnwrapKey(Global.ByteArrayToOctetString(wrapped), transportKey);
                        EN_KeyType? keyType = keyModel.type == "GUEK" ? EN_KeyType.kt_EKey : keyModel.type == "HLSSECRET" ? EN_KeyType.kt_HLSKey_Unicast : keyModel.type == "AK" ? EN_KeyType.kt_AKey : (EN_KeyType?)null;
                        if (keyType != null && !string.IsNullOrEmpty(key) && SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(device, key, keyType.Value, clientMacAddress, Global.A_SaveTransfer_WrapKey1))
                            saved++;
                    }
                    rtb_log.AppendText(string.Format("{0}: {1} key(s) saved\r\n", device, saved));
                }
                catch (Exception ex)
                {
                    rtb_log.AppendText(device + ": " + ex.Message + "\r\n");
                }
            }
        }

        /// <summary>
        /// Reads one crypto set with basic authentication; a reply that is not JSON throws with the
        /// content.
        /// </summary>
        private string Get(string device, string role)
        {
            RestClient client = new RestClient(tb_serverport.Text.Trim());
            RestRequest request = new RestRequest(Global.GetMeterkeys_RequestpathA.Replace("{device}", device).Replace("{cryptoSet}", role), Method.GET);
            request.AddHeader("Authorization", " Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(tb_UserName.Text + ":" + tb_Password.Text)));
            IRestResponse response = client.Execute(request);
            if (string.IsNullOrEmpty(response.Content) || !response.Content.TrimStart().StartsWith("{"))
                throw new Exception(response.ErrorMessage + ":" + response.Content);
            return response.Content;
        }
    }
}
