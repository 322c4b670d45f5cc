/*
 * Fetches a meter's keys from a remote key service over REST and hands them back to the calling
 * form. On load, environments are read from EnvironmentInfo.txt (one
 * `name;server;keyLabel;user;encryptedPassword` line each) and picking one fills the connection
 * fields. Clicking OK saves the chosen environment to config.ini and EnvironmentInfo.txt, then
 * builds three key requests for the logical meter number. DealRequest sends them through
 * GetHesResponse and unwraps each returned key with the transport key for the chosen label. The
 * result is left in `meterkeys`, and the dialog result tells the caller whether to fall back to a
 * default key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using System.Net;
using System.Web.Script.Serialization;
using Newtonsoft.Json.Linq;
using RestSharp;
using EncryDecryLib;

namespace SmartSet.Tools.GetMeterKeys
{
    /// <summary>
    /// One environment entry parsed from a line of EnvironmentInfo.txt; Password holds the
    /// decrypted text, while the file stores it encrypted.
    /// </summary>
    public class EnvironmentInfo
    {
        public string Environment;
        public string KeyLabel;
        public string SeverPort;
        public string UserName;
        public string Password;
        public string keylabel;
    }
    public partial class Cetus02GetHesKey_B_Lantano_OnLine_Form : Form
    {
        /// <summary>
        /// One entry per non-blank line of EnvironmentInfo.txt, in file order; the environment
        /// combo box lists the same names in the same order.
        /// </summary>
        List<EnvironmentInfo> EnvironmentInfoList;

        /// <summary>
        /// Raw lines of EnvironmentInfo.txt, loaded again on each OK click so the matching line can
        /// be replaced before the file is rewritten.
        /// </summary>
        string[] EnvironmentInfoContent;

        public string system = "Prod";
        public string KeyLabel = "";
        /// <summary>
        /// RoleId and MeterNo are set from outside the form and only read when OK is clicked;
        /// MeterNo first goes through ConvertMeterNoToLogicNo.
        /// </summary>
        public string RoleId = "";
        public string MeterNo = "";
        /// <summary>
        /// Copied from the text boxes on each OK click and used by GetHesResponse to build the
        /// Basic authorization header.
        /// </summary>
        string username = "";
        string password = "";
        /// <summary>
        /// Keys from the last request that did not throw; a caller reads this after the form
        /// closes.
        /// </summary>
        public Common.MeterKeysFromInterface meterkeys;

        /// <summary>
        /// read config ini file
        /// </summary>
        BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
        public Cetus02GetHesKey_B_Lantano_OnLine_Form()
        {
            InitializeComponent();
        }

        private void Cetus02GetHesKey_B_Lantano_Form_Load(object sender, EventArgs e)
        {

            InitParameters();
        }
        void InitParameters()
        {
            EnvironmentInfoList = new List<EnvironmentInfo>();
            // Each non-blank line must have at least five `;`-separated fields, or the indexing
            // below throws; the fifth field is decrypted before being stored.
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt");
            foreach (string EnvironmentInfo in EnvironmentInfoContent)
            {
                if (!string.IsNullOrEmpty(EnvironmentInfo.Trim()))
                {
                    string[] strs = EnvironmentInfo.Split(';');
                    EnvironmentInfo _EnvironmentInfo = new EnvironmentInfo()
                    {
                        Environment = strs[0],
                        SeverPort = strs[1],
                        KeyLabel = strs[2],
                        UserName = strs[3],
                        Password=EncryDecry.AES128Decrypt(strs[4])
                    };
                    EnvironmentInfoList.Add(_EnvironmentInfo);
                    cb_Environment.Items.Add(_EnvironmentInfo.Environment);
                }
            }

            // The key label list comes from the transport key dictionary, so any label chosen here
            // has a key for unwrapping in DealRequest.
            foreach (KeyValuePair<string, string> _kv in Global.Keylable_TransportKey_dic)
            {
                cb_KeyLabel.Items.Add(_kv.Key);
            }
            // Restores the environment used last. The handler is called directly so the fields are
            // filled from the stored entry without relying on the event firing; an unknown name
            // leaves the fields unchanged.
            string temp = inifile.ReadString("GetMeterKeys", "Environment", "");
            cb_Environment.SelectedItem = temp;
            cb_Environment_SelectedValueChanged(null, null);

        }
        /// <summary>
        /// get key from hes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            btnUseDefaulKey.Visible = false;
            if (string.IsNullOrEmpty(tb_UserName.Text.Trim()))
            {
                MessageBox.Show("Please fill in user name");
                return;
            }
            if (string.IsNullOrEmpty(tb_Password.Text.Trim()))
            {
                MessageBox.Show("Please fill in password");
                return;
            }
            if (string.IsNullOrEmpty(cb_KeyLabel.Text.Trim()))
            {
                MessageBox.Show("Please fill in keyLabel");
                return;
            }
            // Cached for GetHesResponse, which reads these fields rather than the text boxes.
            username = tb_UserName.Text.Trim();
            password = tb_Password.Text.Trim();

            string workbook = "GetMeterKeys";

            try
            {
                // A failed save to config.ini stops the request before anything is written to
                // EnvironmentInfo.txt or sent.
                inifile.WriteString(workbook, "Environment", cb_Environment.Text.Trim());
            }
            catch (Exception ex)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Save to config.ini fail:" + ex.Message + "\r\n");
                return;
            }

            bool isExists = false;
            // Blank lines are dropped here, so a rewrite also removes them from the file.
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt").Where(s => !string.IsNullOrEmpty(s)).ToArray();
            // The trailing line break suits AppendAllText; when WriteAllLines writes it instead,
            // an empty line follows it, which both readers of the file skip.
            string environmentInfo = cb_Environment.Text.Trim() + ";" + tb_serverport.Text.Trim() + ";" + cb_KeyLabel.Text.Trim() + ";" + tb_UserName.Text.Trim() + ";" + EncryDecry.AES128Encrypt(tb_Password.Text.Trim()) + "\r\n";
            for (int i = 0; i < EnvironmentInfoContent.Count(); i++)
            {
                // Only the first line whose name field equals the environment name is replaced. If
                // none matches, the new line is appended instead.
                if (EnvironmentInfoContent[i].StartsWith(cb_Environment.Text.Trim() + ";"))
                {
                    isExists = true;
                    EnvironmentInfoContent[i] = environmentInfo;
                    break;
                }
            }
            if (isExists)
            {
                File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", EnvironmentInfoContent);
            }
            else
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", environmentInfo);
            }

            // cb_KeyLabel is a drop-down list and its text was checked as non-empty, so a selected
            // item exists here.
            KeyLabel = cb_KeyLabel.SelectedItem.ToString();

            // All three records share the same device, label and role and differ only in the key
            // type string; the server answers each in its own result record.
            string logicNo = ConvertMeterNoToLogicNo(MeterNo);
            List<getKeyBlkRec> requestlist = new List<getKeyBlkRec>();
            getKeyBlkRec record = new getKeyBlkRec();
            record.deviceId = logicNo;
            record.keyLabel = KeyLabel;
            record.roleId = RoleId;
            record.keyType = "GAK";
            requestlist.Add(record);

            record = new getKeyBlkRec();
            record.deviceId = logicNo;
            record.keyLabel = KeyLabel;
            record.roleId = RoleId;
            record.keyType = "HLS_SECRET";
            requestlist.Add(record);

            record = new getKeyBlkRec();
            record.deviceId = logicNo;
            record.keyLabel = KeyLabel;
            record.roleId = RoleId;
            record.keyType = "GUEK";
            requestlist.Add(record);
            try
            {
                // Network, parsing, unwrapping or dictionary errors all end here: the full
                // exception is logged in red and the default-key option is offered.
                meterkeys = DealRequest(requestlist, logicNo);
            }
            catch (Exception ex)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.Refresh();
                rtb_log.AppendText(ex.ToString() + "\r\n");
                btnUseDefaulKey.Visible = true;
                return;
            }

            // DealRequest always returns a new object, so only the three requested keys are
            // checked; any one of them missing offers the default-key option.
            if (string.IsNullOrEmpty(meterkeys.AKey) || string.IsNullOrEmpty(meterkeys.EKey) || string.IsNullOrEmpty(meterkeys.HLSKey))
            {
                btnUseDefaulKey.Visible = true;
                return;
            }
            btnUseDefaulKey.Visible = false;
        }

        /// <summary>
        /// Blocks the calling thread for 10 seconds before closing, so it is meant to run off the
        /// UI thread; calling it on the UI thread freezes the form for that time.
        /// </summary>
        public void WaitTimeAndCloseForm()
        {
            Thread.Sleep(10000);
            CloseForm();
        }
        public void CloseForm()
        {
            // When called from a worker thread, the call is marshalled to the UI thread and the
            // method runs again there, where Close is allowed.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(
                    delegate()
                    {
                        CloseForm();
                    }
                    ));
                return;
            }
            this.Close();
        }

        /// <summary>
        /// Maps a printed meter number to the device id the server expects. For example,
        /// "1KFM0512345" has "05" at index 4, so it becomes "KFM110" + "0512345" = "KFM1100512345".
        /// Numbers with another prefix or code are returned unchanged, and a prefixed number
        /// shorter than six characters makes Substring throw.
        /// </summary>
        private string ConvertMeterNoToLogicNo(string meterNo)
        {
            if (meterNo.StartsWith("1KFM"))
            {
                switch (meterNo.Substring(4, 2))
                {
                    case "01":
                    case "05":
                        meterNo = "KFM110" + meterNo.Substring(4);
                        break;
                    case "02":
                    case "06":
                        meterNo = "KFM120" + meterNo.Substring(4);
                        break;
                    case "03":
                    case "07":
                        meterNo = "KFM140" + meterNo.Substring(4);
                        break;
                    case "04":
                    case "08":
                        meterNo = "KFM130" + meterNo.Substring(4);
                        break;
                }
            }
            if (meterNo.StartsWith("1ELS"))
            {
                switch (meterNo.Substring(4, 2))
                {
                    case "01":
                    case "05":
                        meterNo = "ELS110" + meterNo.Substring(4);
                        break;
                    case "02":
                    case "06":
                        meterNo = "ELS120" + meterNo.Substring(4);
                        break;
                    case "03":
                    case "07":
                        meterNo = "ELS140" + meterNo.Substring(4);
                        break;
                    case "04":
                    case "08":
                        meterNo = "ELS130" + meterNo.Substring(4);
                        break;
                }
            }
            return meterNo;
        }

        private void bt_Exit_Click(object sender, EventArgs e)
        {
            // No tells the caller that neither server keys nor the default key should be used.
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        private Common.MeterKeysFromInterface DealRequest(List<getKeyBlkRec> requestlist, string meterNo)
        {
            Common.MeterKeysFromInterface _meterkeys = new Common.MeterKeysFromInterface();
            Cetus02RequestDetail_B RequestDetail = new Cetus02RequestDetail_B();
            // Copies the list into an array because the request object holds its records as an
            // array.
            getKeyBlkRec[] _getKeyBlkRecList = new getKeyBlkRec[requestlist.Count];
            for (int i = 0; i < requestlist.Count; i++)
            {
                _getKeyBlkRecList[i] = requestlist[i];
            }
            RequestDetail.getKeyBlkRecList = _getKeyBlkRecList;

            // Null fields are left out of the JSON. The text is logged in blue and then parsed
            // back into a JObject, because GetHesResponse sends a JObject body.
            string jsonTxt = JsonConvert.SerializeObject(RequestDetail, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore });

            rtb_log.SelectionColor = Color.Blue;
            rtb_log.AppendText(jsonTxt + "\r\n");


            JObject jo = JObject.Parse(jsonTxt);
            JObject jresponse = GetHesResponse(jo);



            rtb_log.SelectionColor = Color.Green;
            rtb_log.AppendText(jresponse + "\r\n");

            JavaScriptSerializer js = new JavaScriptSerializer();

            // Every result record is assumed to be present in the response; a reply without the
            // list makes the loop below throw, and DealRequest's caller reports it.
            ResponseDetail_B ret = js.Deserialize<ResponseDetail_B>(jresponse + "");
            foreach (getKeyBlkRes record in ret.getKeyBlkResList)
            {
                // Only records with result "OK" are used. Each one overwrites SN and, for known
                // roles, the client address, so with several OK records the last one decides.
                if (record.resultCode == "OK")
                {
                    _meterkeys.SN = meterNo;

                    // Role ids "001", "002", "005", "006" and "007" become the client address
                    // without leading zeros; any other role leaves the address unset.
                    if (record.roleId == "005")
                        _meterkeys.ClientMacAddress = "5";
                    else if (record.roleId == "006")
                        _meterkeys.ClientMacAddress = "6";
                    else if (record.roleId == "007")
                        _meterkeys.ClientMacAddress = "7";
                    else if (record.roleId == "001")
                        _meterkeys.ClientMacAddress = "1";
                    else if (record.roleId == "002")
                        _meterkeys.ClientMacAddress = "2";

                    if (record.keyType == "GAK")
                    {
                        // Keys are unwrapped with RFC 3394 using the transport key for the label
                        // shown in the combo box. A label missing from the dictionary throws, and
                        // an empty result is only logged, leaving the caller's empty-key check to
                        // react.
                        _meterkeys.AKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(record.wrappedKey, Global.Keylable_TransportKey_dic[cb_KeyLabel.Text]);
                        if (string.IsNullOrEmpty(_meterkeys.AKey))
                        {
                            rtb_log.AppendText("RFC3394_UnwrapKey fail(null):" + record.wrappedKey + "\r\n");
                        }
                    }
                    else if (record.keyType == "GUEK")
                    {
                        _meterkeys.EKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(record.wrappedKey, Global.Keylable_TransportKey_dic[cb_KeyLabel.Text]);

                        if (string.IsNullOrEmpty(_meterkeys.EKey))
                        {
                            rtb_log.AppendText("RFC3394_UnwrapKey fail(null):" + record.wrappedKey + "\r\n");
                        }
                    }
                    else if (record.keyType == "GBEK")
                    {
                        // GBEK is never requested by the OK handler, but a returned one is still
                        // unwrapped into BKey.
                        _meterkeys.BKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(record.wrappedKey, Global.Keylable_TransportKey_dic[cb_KeyLabel.Text]);
                        
                        if (string.IsNullOrEmpty(_meterkeys.BKey))
                        {
                            rtb_log.AppendText("RFC3394_UnwrapKey fail(null):" + record.wrappedKey + "\r\n");
                        }
                    }
                    else if (record.keyType == "HLS_SECRET")
                    {
                        _meterkeys.HLSKey = Melsazo.DLMS.EncryptAlgorithm.RFC3394_UnwrapKey(record.wrappedKey, Global.Keylable_TransportKey_dic[cb_KeyLabel.Text]);

                        if (string.IsNullOrEmpty(_meterkeys.HLSKey))
                        {
                            rtb_log.AppendText("RFC3394_UnwrapKey fail(null):" + record.wrappedKey + "\r\n");
                        }
                    }
                }
                else
                {
                    // A failed key record is logged and skipped, so the other keys are still
                    // filled.
                    rtb_log.AppendText(string.Format("Get {0} fail: {1}\r\n", record.keyType, record.resultCode));
                }
            }

            return _meterkeys;
        }


        private JObject GetHesResponse(JObject jrequest)
        {
            JObject jresponse = null;
            // The server/port text box holds the full endpoint address, and the request is posted
            // to it unchanged.
            RestClient client = new RestClient(tb_serverport.Text.Trim());
            // Sets the certificate check for the whole process through ServicePointManager, not
            // just for this client.
            ServicePointManager.ServerCertificateValidationCallback = new System.Net.Security.RemoteCertificateValidationCallback(CheckValidationResult);

            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Content-Type", "application/json");
            // Basic credentials are the ASCII bytes of "user:password", Base64-encoded.
            request.AddHeader("Authorization", " Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(username + ":" + password)));

            request.AddParameter("application/json", jrequest, ParameterType.RequestBody);
            IRestResponse response = client.Execute(request);

            string content = response.Content;
            // A body that is not a JSON object, including an empty one from a failed connection,
            // becomes an exception that carries the raw content, or "null" when empty.
            try
            {
                jresponse = JObject.Parse(content);
            }
            catch
            {
                throw new Exception("Convert to Json fail,response content:" + (string.IsNullOrEmpty(content) ? "null" : content));
            }

            return jresponse;
        }

        /// <summary>
        /// Accepts a server certificate only when there are no TLS policy errors.
        /// </summary>
        public static bool CheckValidationResult(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain,
        System.Net.Security.SslPolicyErrors errors)
        {
            return errors == System.Net.Security.SslPolicyErrors.None;
        }

        private void cb_Environment_SelectedValueChanged(object sender, EventArgs e)
        {
            if (cb_Environment.SelectedItem != null)
            {
                // The first entry with a matching name fills the connection fields. Choosing an
                // environment overwrites anything typed in these boxes.
                foreach (EnvironmentInfo Environment in EnvironmentInfoList)
                {
                    if (Environment.Environment == cb_Environment.SelectedItem.ToString())
                    {
                        cb_KeyLabel.SelectedItem = Environment.KeyLabel;
                        tb_serverport.Text = Environment.SeverPort;
                        tb_UserName.Text = Environment.UserName;
                        tb_Password.Text = Environment.Password;
                        break;
                    }
                }
            }
        }

        private void btnUseDefaulKey_Click(object sender, EventArgs e)
        {
            // Yes tells the caller to use the default key; No means no key is used. The form
            // closes in both cases.
            if (MessageBox.Show("If you need to use the default key, please click yes", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                this.DialogResult = DialogResult.Yes;
            }
            else
            {
                this.DialogResult = DialogResult.No;
            }
            this.Close();
        }
    }
}
