/*
 * Fetches a meter's encrypted keys from an MDM web service, checks each key's ECDSA signature
 * against a certificate's public key, and unwraps the keys into a result object for the calling
 * code. Server entries are loaded from EnvironmentInfo.txt at form load, and the last-used
 * environment and certificate path come from the config INI. Pressing OK checks the inputs and
 * derives publickey, saves the settings, then runs DealRequest. DealRequest calls GetHesResponse
 * for the JSON and Handlingdifferences to reshape each signature. The outcome is left in
 * meterkeys, and the DialogResult tells the caller whether to fall back to a default key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using BLL;
using EncryDecryLib;
using Melsazo.DLMS;
using Melsazo.DLMS.Algorithm;
using Newtonsoft.Json.Linq;
using RestSharp;
using SmartSet.Common;
using Utils;

namespace SmartSet.Tools.GetMeterKeys
{
    public class Cetus02GetHesKey_A_Meldatia_OnLine_Form : Form
    {
        private string[] EnvironmentInfoContent;
        /// <summary>
        /// Environment name to server entry; filled from EnvironmentInfo.txt at load, updated on OK
        /// and written back to that file.
        /// </summary>
        private Dictionary<string, EnvironmentInfo> EnvironmentInfoList = new Dictionary<string, EnvironmentInfo>();
        public string KeyLabel = "";
        /// <summary>
        /// Set by the caller before a request; used as the {cryptoSet} part of the URL and to pick
        /// ClientMacAddress.
        /// </summary>
        public string RoleId = "";
        /// <summary>
        /// Set by the caller; becomes the {device} part of the URL and the SN of the result.
        /// </summary>
        public string MeterNo = "";
        /// <summary>
        /// Key string that the signature check uses; it must be set by the OK handler before
        /// DealRequest runs.
        /// </summary>
        private string publickey = "";
        private IniFile inifile = new IniFile(Global.ConfigIniFilePath);
        /// <summary>
        /// Keys from the most recent request, read by the caller after the form closes; missing
        /// keys stay null or empty.
        /// </summary>
        public MeterKeysFromInterface meterkeys;
        public Cetus02GetHesKey_A_Meldatia_OnLine_Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clearing the list drops the designer's preset names, so only environments listed in the
        /// file appear.
        /// </summary>
        private void Cetus02GetHesKey_A_Meldatia_OnLine_Form_Load(object sender, EventArgs e)
        {
            this.cb_Environment.Items.Clear();

            var EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt");
            // Each separator line is followed by two lines, the environment name and then the
            // server/port. A repeated name makes Dictionary.Add throw, and a separator among the
            // last two lines reads past the end of the array.
            for (int i = 0; i < EnvironmentInfoContent.Length; i++)
            {
                if (EnvironmentInfoContent[i] == "********************")
                {
                    EnvironmentInfo env_info = new EnvironmentInfo();
                    env_info.Environment = EnvironmentInfoContent[++i];
                    env_info.SeverPort = EnvironmentInfoContent[++i];
                    this.EnvironmentInfoList.Add(env_info.Environment, env_info);
                    this.cb_Environment.Items.Add(env_info.Environment);
                }
            }
            var defaultEnv = inifile.ReadString("GetMeterKeys", "Environment", "");
            // Selecting the saved name raises SelectedIndexChanged, which fills in the server and
            // credential boxes.
            cb_Environment.SelectedItem = defaultEnv;
            tb_publicKeyPEM.Text = inifile.ReadString("GetMeterKeys", "A_PublicPEM_Path", "");
        }

        private void cb_Environment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Environment.SelectedItem != null)
            {
                var evt = (sender as ComboBox).SelectedItem.ToString();
                // Indexer lookup; every item in the combo box was added together with a matching
                // dictionary entry.
                var env = this.EnvironmentInfoList[evt];
                this.tb_serverport.Text = env.SeverPort;
                this.tb_UserName.Text = env.UserName;
                this.tb_Password.Text = env.Password;
            }
        }

        private void bt_Exit_Click(object sender, EventArgs e)
        {
            // The default-key button is visible only after a failed fetch, so exiting then reports
            // No to the caller.
            if (bt_UseDefaultKey.Visible)
            {
                DialogResult = DialogResult.No;
            }
            this.Close();
        }

        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            // Hidden at the start of each attempt; a failure below shows it again.
            bt_UseDefaultKey.Visible = false;
            this.rtb_log.Clear();
            if (string.IsNullOrEmpty(cb_Environment.Text.Trim()))
            {
                MessageBox.Show("Please fill in environment");
                return;
            }
            // A "Test_" entry is taken as a key string and no file is read. Every "Test_" is
            // removed and then the first two characters are dropped, e.g. "Test_0411AA" becomes
            // "11AA".
            if (tb_publicKeyPEM.Text.Trim().StartsWith("Test_"))
            {
                this.publickey = tb_publicKeyPEM.Text.Trim().Replace("Test_", "").Substring(2);
            }
            else
            {
                if (string.IsNullOrEmpty(tb_publicKeyPEM.Text.Trim()))
                {
                    MessageBox.Show("Please select certificate");
                    return;
                }
                if (!File.Exists(tb_publicKeyPEM.Text.Trim()))
                {
                    MessageBox.Show("File not exist:" + tb_publicKeyPEM.Text.Trim());
                    return;
                }
                try
                {
                    // The certificate's encoded public key bytes are turned into a string; the
                    // original value is logged before its first two characters are removed.
                    var dea = new X509Certificate2(tb_publicKeyPEM.Text.Trim());
                    this.publickey = Global.ByteArrayToOctetString(dea.PublicKey.EncodedKeyValue.RawData);
                    LoggingService.Info("Load publickey,path=" + tb_publicKeyPEM.Text.Trim() + "\r\n");
                    LoggingService.Info("Source publickey,Value=" + this.publickey + "\r\n");
                    //bit string element to KOS element
                    this.publickey = this.publickey.Substring(2);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Load cetificate file fail:" + exc.Message);
                    return;
                }
            }
            if (string.IsNullOrEmpty(tb_serverport.Text.Trim()))
            {
                MessageBox.Show("Please fill in MDM server/port");
                return;
            }
            if (string.IsNullOrEmpty(tb_UserName.Text.Trim()))
            {
                MessageBox.Show("Please fill in UserName");
                return;
            }
            if (string.IsNullOrEmpty(tb_Password.Text.Trim()))
            {
                MessageBox.Show("Please fill in Password");
                return;
            }
            var section = "GetMeterKeys";
            try
            {
                // Settings are saved only after all inputs pass; if the save fails, no request is
                // made.
                inifile.WriteString(section, "Environment", cb_Environment.Text.Trim());
                inifile.WriteString(section, "A_PublicPEM_Path", tb_publicKeyPEM.Text.Trim());
            }
            catch (Exception exc)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Save to config.ini fail:" + exc.Message + "\r\n");
                return;
            }
            // A name typed in the combo box that is not in the list yet is added, so it is kept
            // for later runs.
            if (!EnvironmentInfoList.ContainsKey(cb_Environment.Text))
            {
                EnvironmentInfoList.Add(cb_Environment.Text, new EnvironmentInfo { Environment = cb_Environment.Text, SeverPort = tb_serverport.Text });
                cb_Environment.Items.Add(cb_Environment.Text);
            }
            else
            {
                EnvironmentInfoList[cb_Environment.Text].SeverPort = tb_serverport.Text;
            }
            var Content = "";
            // Rebuilds the whole file in the same separator/name/server layout that the load
            // handler reads; only those two values per entry are written.
            foreach (var vale in EnvironmentInfoList.Values)
            {
                Content += "********************\r\n" + vale.Environment + "\r\n" + vale.SeverPort + "\r\n";
            }
            File.WriteAllText(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", Content);
            try
            {
                // The input panel stays disabled while the request runs and is enabled again in
                // finally on every path.
                panel3.Enabled = false;
                this.meterkeys = this.DealRequest();
                // All three keys must be present; each missing one is logged separately and the
                // fallback button appears.
                if (string.IsNullOrEmpty(meterkeys.EKey) || string.IsNullOrEmpty(meterkeys.HLSKey) || string.IsNullOrEmpty(meterkeys.AKey))
                {
                    bt_UseDefaultKey.Visible = true;
                    if (string.IsNullOrEmpty(meterkeys.EKey))
                    {
                        rtb_log.SelectionColor = Color.Red;
                        // Refresh repaints the log box at once, because the request runs on the UI
                        // thread.
                        rtb_log.Refresh();
                        rtb_log.AppendText("Get Meter Key fail:(EKey is null)\r\n");
                    }
                    if (string.IsNullOrEmpty(meterkeys.HLSKey))
                    {
                        rtb_log.SelectionColor = Color.Red;
                        rtb_log.Refresh();
                        rtb_log.AppendText("Get Meter Key fail:(HLSKey is null)\r\n");
                    }
                    if (string.IsNullOrEmpty(meterkeys.AKey))
                    {
                        rtb_log.SelectionColor = Color.Red;
                        rtb_log.Refresh();
                        rtb_log.AppendText("Get Meter Key fail:(AKey is null)\r\n");
                    }
                    return;
                }
            }
            catch (Exception exc)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.Refresh();
                rtb_log.AppendText(exc.ToString() + "\r\n");
                bt_UseDefaultKey.Visible = true;
                return;
            }
            finally
            {
                panel3.Enabled = true;
            }
        }

        /// <summary>
        /// Blocks the calling thread for 10 s. Run on a worker thread, it leaves the form usable
        /// until it closes.
        /// </summary>
        public void WaitTimeAndCloseForm()
        {
            Thread.Sleep(10000);
            this.CloseForm();
        }

        public void CloseForm()
        {
            // When called from another thread, it re-enters itself on the UI thread through
            // Invoke, so Close always runs on the thread that owns the form.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() => 
                {
                    this.CloseForm();
                }));
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Always returns a key object; every failure is written to the log and causes an early
        /// return, leaving the remaining fields unset. Exceptions from GetHesResponse propagate to
        /// the OK handler.
        /// </summary>
        private MeterKeysFromInterface DealRequest()
        {
            var key = new MeterKeysFromInterface();
            key.SN = MeterNo;
            // A role other than these three leaves ClientMacAddress unset.
            if (RoleId == "mi")
            {
                key.ClientMacAddress = "5";
            }
            else if (RoleId == "mm")
            {
                key.ClientMacAddress = "6";
            }
            else if (RoleId == "cf")
            {
                key.ClientMacAddress = "7";
            }
            var response = GetHesResponse();
            this.rtb_log.SelectionColor = Color.Green;
            rtb_log.Refresh();
            rtb_log.AppendText(response.ToString() + "\r\n");
            JavaScriptSerializer jsonConvert = new JavaScriptSerializer();
            CryptoSetDetailModel_A model = null;
            try
            {
                model = jsonConvert.Deserialize<CryptoSetDetailModel_A>(response.ToString());
            }
            catch (Exception exc)
            {
                this.rtb_log.SelectionColor = Color.Red;
                rtb_log.Refresh();
                rtb_log.AppendText("Convert response Fail(" + MeterNo + "): " + exc.ToString() + "\r\n");
                return key;
            }

            String transportKeys = "";
            try
            {
                // The response's key-encryption label selects the transport key used below to
                // unwrap every device key; an unknown label stops processing.
                transportKeys = Global.Keylable_TransportKey_dic[model.keyEncryptionKeyLabel];
            }
            catch
            {
                this.rtb_log.SelectionColor = Color.Red;
                rtb_log.Refresh();
                rtb_log.AppendText("Can't find keylabel:" + model.keyEncryptionKeyLabel + "\r\n");
                return key;
            }

            // Keys are handled in response order. A failed check returns at once, so keys already
            // unwrapped stay set and the later ones stay empty.
            foreach (KeyListModel_A keyModel in model.cryptoSet.keys)
            {
                byte[] encryptedDeviceKeyValueByte = Convert.FromBase64String(keyModel.key);
                string encryptedDeviceKeyValue = Global.ByteArrayToOctetString(encryptedDeviceKeyValueByte);
                try
                {
                    AlgEcdsaP256WithSha256 ecdsa256 = new AlgEcdsaP256WithSha256();
                    // Uses the publickey field prepared by the OK handler.
                    ecdsa256.SetPublicKey(this.publickey);
                    var encryptedDeviceKeyValueBin = encryptedDeviceKeyValueByte;
                    var signature = Convert.FromBase64String(keyModel.signature);
                    signature = Handlingdifferences(signature);
                    // The signature covers the encrypted key bytes as received, before unwrapping.
                    if (!ecdsa256.VerifySignature(encryptedDeviceKeyValueBin, signature))
                    {
                        rtb_log.SelectionColor = Color.Red;
                        rtb_log.Refresh();
                        rtb_log.AppendText("verify fail!\r\n");
                        LoggingService.Info("ECDSA Verify fail,encryptedDeviceKeyValue=" + encryptedDeviceKeyValue + "\r\n");
                        LoggingService.Info("ECDSA Verify fail,content=" + EncryDecry.AES128Encrypt(EncryptAlgorithm.RFC3394_UnwrapKey(encryptedDeviceKeyValue, transportKeys)) + "\r\n");
                        LoggingService.Info("ECDSA Verify fail,signature=" + keyModel.signature + "\r\n");
                        LoggingService.Info("ECDSA Verify fail,publickeyname=" + tb_publicKeyPEM.Text + "\r\n");
                        LoggingService.Info("ECDSA Verify fail,publickey=" + this.publickey + "\r\n");
                        return key;
                    }
                }
                catch (Exception exc)
                {
                    rtb_log.SelectionColor = Color.Red;
                    rtb_log.Refresh();
                    rtb_log.AppendText("verify Exception:\r\n" + exc.Message);
                    return key;
                }
                // RFC 3394 key unwrap with the transport key, applied only after the signature has
                // passed.
                string encryptedDeviceKey = EncryptAlgorithm.RFC3394_UnwrapKey(encryptedDeviceKeyValue, transportKeys);
                // Unknown types are ignored; a repeated type overwrites the earlier value.
                switch (keyModel.type)
                {
                    case "GUEK":
                        key.EKey = encryptedDeviceKey;
                        break;
                    case "HLSSECRET":
                        key.HLSKey = encryptedDeviceKey;
                        break;
                    case "AK":
                        key.AKey = encryptedDeviceKey;
                        break;
                }
            }
            return key;
        }

        /// <summary>
        /// Http Signature 对象（具有r，s结构）通常是ASN.1 byte sequence,
        /// 这种Signature对象据需要进一步的进行代码转换，才能
        /// 进行验证
        /// 
        /// ******************************************************
        /// The root identifier canonicalization algorithm is as
        /// defined in X.690 DER encoding rules.
        /// 
        /// An ECDSA signature is represented as a DER formatted
        /// RFC 3279 Ecdsa-Sig-Value ASN.1 object which has the form
        /// 
        /// Ecdsa-Sig-Value ::= SEQUENCE {
        ///     r       INTEGER,
        ///     s       INTEGER }
        /// 
        /// If a signature is presented in the ASN.1 format,
        /// it must be converted to octets as per step #2 of
        /// signature verification. The revised r and s octet
        /// sequences are to be of length 32 octets, in
        /// unsigned raw integer form with possible preceding 0 octets.
        /// </summary>
        /// <param name="signature"></param>
        /// <returns></returns>
        internal static byte[] Handlingdifferences(byte[] signature)
        {
            // Reads the DER layout with a short-form SEQUENCE length: the tag sits at byte 0, the
            // length at 1, the INTEGER tag at 2 and r's length at 3. Each value is placed
            // right-aligned in 32 bytes. For example, an r length of 31 copies bytes 4..34 into
            // r[1..31] and moves index to 36, which is s's length byte.
            var r = new byte[32];
            var s = new byte[32];
            var index = 3;
            if (signature[index] == 32)
            {
                System.Array.Copy(signature, index + 1, r, 0, 32);
                index = index + 2 + 32;
            }
            else if (signature[index] == 33)
            {
                System.Array.Copy(signature, index + 2, r, 0, 32);
                index = index + 3 + 32;
            }
            else if (signature[index] < 32)
            {
                System.Array.Copy(signature, index + 1, r, 32 - signature[index], signature[index]);
                index = index + 2 + signature[index];
            }
            if (signature[index] == 32)
            {
                System.Array.Copy(signature, index + 1, s, 0, 32);
            }
            else if (signature[index] == 33)
            {
                System.Array.Copy(signature, index + 2, s, 0, 32);
            }
            else if (signature[index] < 32)
            {
                System.Array.Copy(signature, index + 1, s, 32 - signature[index], signature[index]);
            }
            // The output is the 64-byte r||s form that VerifySignature takes.
            signature = new byte[64];
            System.Array.Copy(r, signature, 32);
            System.Array.Copy(s, 0, signature, 32, 32);
            return signature;
        }

        private JObject GetHesResponse()
        {
            JObject retObject = null;

            // Both ServicePointManager settings are process-wide, so they also apply to other HTTP
            // calls in the application.
            ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;

            RestSharp.RestClient client = new RestSharp.RestClient(tb_serverport.Text.Trim());
            var getMeterKeys_Requestpath = Global.GetMeterkeys_RequestpathA;
            var content = tb_UserName.Text + ":" + tb_Password.Text;
            // Basic authentication value: user "a" with password "b" gives "a:b", which encodes to
            // "YTpi".
            var sAuthValue = Convert.ToBase64String(Encoding.ASCII.GetBytes(content));
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            var request = new RestRequest(getMeterKeys_Requestpath.Replace("{device}", MeterNo).Replace("{cryptoSet}", RoleId), Method.GET);
            request.AddHeader("Authorization", " Basic " + sAuthValue);
            request.AddHeader("Accept-Encoding", "gzip,deflate");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("User-Agent", "Apache-HttpClient/4.1.1 (java 1.5)");


            IRestResponse response;
            try
            {
                response = client.Execute(request);
            }
            catch
            {
                // Transport failures are rethrown with a plain message; the OK handler prints it
                // to the log.
                throw new Exception("Can't get response from Web");
            }
            var content1 = response.Content;
            try
            {
                retObject = JObject.Parse(content1);
            }
            catch
            {
                // An empty body fails to parse and is reported as "null".
                throw new Exception("Convert Json fail:" + (string.IsNullOrEmpty(content1) ? "null" : content1));
            }
            return retObject;
        }

        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors errors)
        {
            // Accepts the server certificate only when .NET reports no policy errors.
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Keeps the log scrolled to the newest text after every append.
        /// </summary>
        private void rtb_log_TextChanged(object sender, EventArgs e)
        {
            (sender as RichTextBox).SelectionStart = (sender as RichTextBox).Text.Length;
            (sender as RichTextBox).ScrollToCaret();
        }

        /// <summary>
        /// Yes tells the caller to use its default key, and No means no key. The form closes in
        /// both cases.
        /// </summary>
        private void bt_UseDefaultKey_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("If you need to use the default key, please click yes", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            this.Close();
        }

        private void Bt_select_Click(object sender, EventArgs e)
        {
            // Replaces the designer's dialog with a new one on each click; only the chosen path is
            // stored, and it is loaded when OK is pressed.
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "Cetificate|*.PEM;*.pem";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                this.tb_publicKeyPEM.Text = openFileDialog1.FileName;
            }
        }

        /// <summary>
        /// Frees the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: input panel docked at the top, log box filling the rest. The port and
        /// host combo boxes and their labels stay hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3 = new System.Windows.Forms.Panel();
            this.bt_select = new System.Windows.Forms.Button();
            this.tb_publicKeyPEM = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.bt_UseDefaultKey = new System.Windows.Forms.Button();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.tb_serverport = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Prot = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_Environment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_Host = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_GetMeterKey = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.bt_select);
            this.panel3.Controls.Add(this.tb_publicKeyPEM);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.bt_UseDefaultKey);
            this.panel3.Controls.Add(this.tb_UserName);
            this.panel3.Controls.Add(this.tb_Password);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.tb_serverport);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.cb_Prot);
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.cb_Environment);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.cb_Host);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.bt_Exit);
            this.panel3.Controls.Add(this.bt_GetMeterKey);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(524, 177);
            this.panel3.TabIndex = 14;
            // 
            // bt_select
            // 
            this.bt_select.Location = new System.Drawing.Point(446, 83);
            this.bt_select.Name = "bt_select";
            this.bt_select.Size = new System.Drawing.Size(51, 29);
            this.bt_select.TabIndex = 89;
            this.bt_select.Text = "Select";
            this.bt_select.UseVisualStyleBackColor = true;
            this.bt_select.Click += new System.EventHandler(this.Bt_select_Click);
            // 
            // tb_publicKeyPEM
            // 
            this.tb_publicKeyPEM.Location = new System.Drawing.Point(104, 88);
            this.tb_publicKeyPEM.Name = "tb_publicKeyPEM";
            this.tb_publicKeyPEM.Size = new System.Drawing.Size(338, 21);
            this.tb_publicKeyPEM.TabIndex = 88;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(15, 91);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 87;
            this.label3.Text = "Certificate:";
            // 
            // bt_UseDefaultKey
            // 
            this.bt_UseDefaultKey.Location = new System.Drawing.Point(386, 121);
            this.bt_UseDefaultKey.Name = "bt_UseDefaultKey";
            this.bt_UseDefaultKey.Size = new System.Drawing.Size(105, 33);
            this.bt_UseDefaultKey.TabIndex = 86;
            this.bt_UseDefaultKey.Text = "Use default key";
            this.bt_UseDefaultKey.UseVisualStyleBackColor = true;
            this.bt_UseDefaultKey.Visible = false;
            this.bt_UseDefaultKey.Click += new System.EventHandler(this.bt_UseDefaultKey_Click);
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(104, 57);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(201, 21);
            this.tb_UserName.TabIndex = 82;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(377, 57);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(120, 21);
            this.tb_Password.TabIndex = 83;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(314, 61);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 12);
            this.label40.TabIndex = 85;
            this.label40.Text = "Password:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(36, 61);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 84;
            this.label41.Text = "User Name:";
            // 
            // tb_serverport
            // 
            this.tb_serverport.Location = new System.Drawing.Point(104, 30);
            this.tb_serverport.Name = "tb_serverport";
            this.tb_serverport.Size = new System.Drawing.Size(393, 21);
            this.tb_serverport.TabIndex = 72;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(101, 12);
            this.label2.TabIndex = 73;
            this.label2.Text = "MDM server/port:";
            // 
            // cb_Prot
            // 
            this.cb_Prot.FormattingEnabled = true;
            this.cb_Prot.Location = new System.Drawing.Point(353, 57);
            this.cb_Prot.Name = "cb_Prot";
            this.cb_Prot.Size = new System.Drawing.Size(144, 20);
            this.cb_Prot.TabIndex = 2;
            this.cb_Prot.Visible = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(312, 61);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 71;
            this.label7.Text = "Port:";
            this.label7.Visible = false;
            // 
            // cb_Environment
            // 
            this.cb_Environment.FormattingEnabled = true;
            this.cb_Environment.Items.AddRange(new object[] {
            "Test",
            "Prod",
            "Qual"});
            this.cb_Environment.Location = new System.Drawing.Point(104, 4);
            this.cb_Environment.Name = "cb_Environment";
            this.cb_Environment.Size = new System.Drawing.Size(156, 20);
            this.cb_Environment.TabIndex = 0;
            this.cb_Environment.SelectedIndexChanged += new System.EventHandler(this.cb_Environment_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(15, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 69;
            this.label1.Text = "Environment:";
            // 
            // cb_Host
            // 
            this.cb_Host.FormattingEnabled = true;
            this.cb_Host.Location = new System.Drawing.Point(104, 57);
            this.cb_Host.Name = "cb_Host";
            this.cb_Host.Size = new System.Drawing.Size(156, 20);
            this.cb_Host.TabIndex = 1;
            this.cb_Host.Visible = false;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(33, 61);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(59, 12);
            this.label39.TabIndex = 67;
            this.label39.Text = "API Host:";
            this.label39.Visible = false;
            // 
            // bt_Exit
            // 
            this.bt_Exit.Location = new System.Drawing.Point(242, 122);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(105, 33);
            this.bt_Exit.TabIndex = 4;
            this.bt_Exit.Text = "Exit";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.bt_Exit_Click);
            // 
            // bt_GetMeterKey
            // 
            this.bt_GetMeterKey.Location = new System.Drawing.Point(131, 121);
            this.bt_GetMeterKey.Name = "bt_GetMeterKey";
            this.bt_GetMeterKey.Size = new System.Drawing.Size(105, 33);
            this.bt_GetMeterKey.TabIndex = 3;
            this.bt_GetMeterKey.Text = "OK";
            this.bt_GetMeterKey.UseVisualStyleBackColor = true;
            this.bt_GetMeterKey.Click += new System.EventHandler(this.bt_GetMeterKey_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtb_log);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 177);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(524, 179);
            this.groupBox1.TabIndex = 15;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Response message from UHES";
            // 
            // rtb_log
            // 
            this.rtb_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_log.Location = new System.Drawing.Point(3, 17);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.ReadOnly = true;
            this.rtb_log.Size = new System.Drawing.Size(518, 159);
            this.rtb_log.TabIndex = 5;
            this.rtb_log.Text = "";
            this.rtb_log.TextChanged += new System.EventHandler(this.rtb_log_TextChanged);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // Cetus02GetHesKey_A_Meldatia_OnLine_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 356);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Name = "Cetus02GetHesKey_A_Meldatia_OnLine_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get HES Key from Interface —— A(Meldatia)";
            this.Load += new System.EventHandler(this.Cetus02GetHesKey_A_Meldatia_OnLine_Form_Load);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Button bt_Exit;
        private System.Windows.Forms.Button bt_GetMeterKey;
        private System.Windows.Forms.ComboBox cb_Prot;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cb_Environment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cb_Host;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tb_serverport;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button bt_UseDefaultKey;
        private System.Windows.Forms.Button bt_select;
        private System.Windows.Forms.TextBox tb_publicKeyPEM;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
    }
}
