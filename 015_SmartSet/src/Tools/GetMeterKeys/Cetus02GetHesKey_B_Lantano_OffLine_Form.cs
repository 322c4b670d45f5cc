using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Newtonsoft.Json;
using RestSharp;
using SmartSet.Common;

namespace SmartSet.Tools.GetMeterKeys
{
    /// <summary>
    /// Fetches the keys of many meters at once from customer B's key server and stores them in the
    /// database: for each device id (one a line) and the role picked, the GAK, HLS_SECRET and GUEK
    /// keys are asked for in one request, unwrapped with the transport key of the key label and
    /// saved with the role's client address. The server comes from EnvironmentInfo.txt, the line
    /// config.ini's Environment names.
    /// </summary>
    public class Cetus02GetHesKey_B_Lantano_OffLine_Form : Form
    {
        private readonly Dictionary<string, EnvironmentInfo> EnvironmentInfoList = new Dictionary<string, EnvironmentInfo>();
        private readonly BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
        private readonly ComboBox cb_Environment = new ComboBox { Name = "cb_Environment", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly TextBox tb_serverport = new TextBox { Name = "tb_serverport", Width = 260 };
        private readonly TextBox tb_UserName = new TextBox { Name = "tb_UserName", Width = 260 };
        private readonly TextBox tb_Password = new TextBox { Name = "tb_Password", Width = 260, UseSystemPasswordChar = true };
        private readonly ComboBox cb_KeyLabel = new ComboBox { Name = "cb_KeyLabel", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly ComboBox cb_Role = new ComboBox { Name = "cb_Role", DropDownStyle = ComboBoxStyle.DropDownList, Width = 260 };
        private readonly RichTextBox rtb_DeviceID = new RichTextBox { Name = "rtb_DeviceID", Width = 260, Height = 120 };
        private readonly RichTextBox rtb_log = new RichTextBox { Name = "rtb_log", Dock = DockStyle.Fill, ReadOnly = true };

        public Cetus02GetHesKey_B_Lantano_OffLine_Form()
        {
            Text = "Get meter keys from HES";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(760, 420);
            TableLayoutPanel table = new TableLayoutPanel { Dock = DockStyle.Left, Width = 390, ColumnCount = 2, AutoScroll = true };
            string[] labels = { "Environment", "Server/port", "User name", "Password", "Key label", "Role", "Device IDs" };
            Control[] boxes = { cb_Environment, tb_serverport, tb_UserName, tb_Password, cb_KeyLabel, cb_Role, rtb_DeviceID };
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
            cb_Role.Items.AddRange(new object[] { "001", "002", "005", "006", "007" });
            cb_Role.SelectedIndex = 2;
            cb_Environment.SelectedIndexChanged += cb_Environment_SelectedIndexChanged;
            Load += Cetus02GetHesKey_B_Lantano_OffLine_Form_Load;
        }

        /// <summary>
        /// EnvironmentInfo.txt holds one environment a line: name;server/port;key label;user
        /// name;AES128-encrypted password.
        /// </summary>
        private void Cetus02GetHesKey_B_Lantano_OffLine_Form_Load(object sender, EventArgs e)
        {
            foreach (string line in File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt"))
            {
                if (string.IsNullOrEmpty(line.Trim()))
                    continue;
                string[] f = line.Split(';');
                EnvironmentInfoList[f[0]] = new EnvironmentInfo { Environment = f[0], SeverPort = f[1], KeyLabel = f[2], UserName = f[3], Password = EncryDecryLib.EncryDecry.AES128Decrypt(f[4]) };
                cb_Environment.Items.Add(f[0]);
            }
            foreach (KeyValuePair<string, string> kv in Global.Keylable_TransportKey_dic)
                cb_KeyLabel.Items.Add(kv.Key);
            cb_Environment.SelectedItem = inifile.ReadString("GetMeterKeys", "Environment", "");
        }

        private void cb_Environment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Environment.SelectedItem == null)
                return;
            EnvironmentInfo env = EnvironmentInfoList[cb_Environment.SelectedItem.ToString()];
            tb_serverport.Text = env.SeverPort;
            tb_UserName.Text = env.UserName;
            tb_Password.Text = env.Password;
            cb_KeyLabel.SelectedItem = env.KeyLabel;
        }

        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            rtb_log.Clear();
            if (string.IsNullOrEmpty(tb_serverport.Text.Trim()) || string.IsNullOrEmpty(tb_UserName.Text.Trim()) || string.IsNullOrEmpty(tb_Password.Text.Trim()) || cb_KeyLabel.SelectedItem == null)
            {
                MessageBox.Show("Please fill in server/port, user name, password and key label");
                return;
            }
            string role = cb_Role.Text;
            string clientMacAddress = role.TrimStart('0');
            string transportKey = Global.Keylable_TransportKey_dic[cb_KeyLabel.Text];
            foreach (string device in rtb_DeviceID.Text.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()).Where(s => s.Length > 0))
            {
                try
                {
                    Cetus02RequestDetail_B request = new Cetus02RequestDetail_B();
                    request.getKeyBlkRecList = new[] { "GAK", "HLS_SECRET", "GUEK" }
                        .Select(type => new getKeyBlkRec { deviceId = device, keyType = type, roleId = role, keyLabel = cb_KeyLabel.Text }).ToArray();
                    ResponseDetail_B response = new JavaScriptSerializer().Deserialize<ResponseDetail_B>(Post(JsonConvert.SerializeObject(request)));
                    int saved = 0;
                    foreach (getKeyBlkRes rec in response.getKeyBlkResList)
                    {
                        EN_KeyType keyType = rec.keyType == "GAK" ? EN_KeyType.kt_AKey : rec.keyType == "GUEK" ? EN_KeyType.kt_EKey : EN_KeyType.kt_HLSKey_Unicast;
                        string key = rec.resultCode == "OK" ? Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(rec.wrappedKey, transportKey) : "";
                        if (string.IsNullOrEmpty(key))
                            rtb_log.AppendText(string.Format("Get {0} of {1} fail: {2}\r\n", rec.keyType, device, rec.resultCode));
                        else if (SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(device, key, keyType, clientMacAddress, Global.A_SaveTransfer_WrapKey1))
                            saved++;
                        else
                            rtb_log.AppendText("SaveKeyToDB fail:" + device + "  " + rec.keyType + "\r\n");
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
        /// Posts the request with basic authentication and returns the reply; a reply that is not
        /// JSON throws with the content.
        /// </summary>
        private string Post(string json)
        {
            RestClient client = new RestClient(tb_serverport.Text.Trim());
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", " Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(tb_UserName.Text.Trim() + ":" + tb_Password.Text.Trim())));
            request.AddParameter("application/json", json, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);
            if (string.IsNullOrEmpty(response.Content) || !response.Content.TrimStart().StartsWith("{"))
                throw new Exception(response.ErrorMessage + ":" + response.Content);
            return response.Content;
        }
    }
}
