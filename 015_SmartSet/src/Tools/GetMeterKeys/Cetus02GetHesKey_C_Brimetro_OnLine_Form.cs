/*
 * Fetches a meter's HLS, encryption and authentication keys for one key role from a remote HTTP
 * interface, logging each request and response in the form. On load, environments come from
 * EnvironmentInfo.txt, one per line as semicolon-separated name, server/port, key label, user name
 * and AES-encrypted password, and the ini file reselects the last one used. The OK click checks
 * the inputs, saves the environment, builds three requests from the public MeterNo and RoleId
 * fields and passes them to DealRequest. DealRequest posts each request through GetHesResponse,
 * unwraps the returned key, checks its SHA-1 fingerprint and stores it in meterkeys. If any key is
 * missing, the "Use default key" button appears, and the DialogResult set on closing tells the
 * caller whether to fall back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common;
using System.Net;
using RestSharp;
using System.Net.Security;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.IO;
using Melsazo.DLMS;
using BLL;

namespace SmartSet.Tools.GetMeterKeys
{
    public partial class Cetus02GetHesKey_C_Brimetro_OnLine_Form : Form
    {
        /// <summary>
        /// Keyed by environment name and filled once on load; Add throws on a repeated name, so
        /// every non-blank line of EnvironmentInfo.txt needs a distinct first field.
        /// </summary>
        Dictionary<string, EnvironmentInfo> EnvironmentInfoList = new Dictionary<string, EnvironmentInfo>();
        /// <summary>
        /// Raw lines of EnvironmentInfo.txt; the OK click reads them again before saving, so it
        /// edits the file's current content rather than what was loaded.
        /// </summary>
        string[] EnvironmentInfoContent;
        /// <summary>
        /// Copied from the text boxes on each OK click; GetHesResponse builds the Basic
        /// Authorization header from these, not from the boxes.
        /// </summary>
        string username = "";
        string password = "";
        public string KeyLabel = "";

        public string RoleId = "";//当前开户表的Rold_ID
        public string MeterNo = "";//要获取Key的表号
        /// <summary>
        /// Stays null until OK is clicked; afterwards it holds the keys that passed checking, or an
        /// empty instance if the attempt threw.
        /// </summary>
        public MeterKeysFromInterface meterkeys = null;//存储当前开户表获取到的当前角色的相关Key
        /// <summary>
        /// Maps "keyType_keyRole" to "HLSKey", "EKey" or "AKey" so DealRequest can tell which
        /// property an unwrapped key belongs to; it is rebuilt on every click.
        /// </summary>
        Dictionary<string, string> KeyTypeInfo;

        IniFile inifile = new IniFile(Global.ConfigIniFilePath);

        public Cetus02GetHesKey_C_Brimetro_OnLine_Form()
        {
            InitializeComponent();
        }

        private void Cetus02GetHesKey_C_Brimetro_OnLine_Form_Load(object sender, EventArgs e)
        {
            // A missing file throws here, and every non-blank line needs at least five fields or
            // the indexing below throws, e.g. "Test;server;label;user;cipher".
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt");
            cb_Environment.Items.Clear();
            foreach (var item in EnvironmentInfoContent)
            {
                if (!string.IsNullOrEmpty(item.Trim()))
                {
                    var ary = item.Split(';');
                    var t = ary[1].Split(new string[] { ":" }, StringSplitOptions.RemoveEmptyEntries);
                    // The password is stored encrypted in the file and decrypted here, so the
                    // password box receives the plain value.
                    EnvironmentInfo model = new EnvironmentInfo()
                    {
                        Environment = ary[0],
                        SeverPort = ary[1],
                        KeyLabel = ary[2],
                        UserName = ary[3],
                        Password = EncryDecryLib.EncryDecry.AES128Decrypt(ary[4]),
                    };
                    this.EnvironmentInfoList.Add(model.Environment, model);
                    cb_Environment.Items.Add(model.Environment);
                }
            }
            // The key labels offered are the keys of the transport-key dictionary that DealRequest
            // indexes with the selected label when unwrapping.
            foreach (KeyValuePair<string, string> item in Global.Keylable_TransportKey_dic)
            {
                cb_KeyLabel.Items.Add(item.Key);
            }

            // Setting SelectedItem raises SelectedIndexChanged, which fills the connection fields;
            // a saved name not in the list leaves nothing selected and the fields empty.
            string env = inifile.ReadString("GetMeterKeys", "Environment", "");
            cb_Environment.SelectedItem = env;            
        }

        private void cb_Environment_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared, as in the load path when no
            // saved environment matches.
            if (cb_Environment.SelectedItem != null)
            {
                string Environment = (sender as ComboBox).SelectedItem.ToString();
                EnvironmentInfo model = EnvironmentInfoList[Environment];
                tb_serverport.Text = model.SeverPort.Trim();
                tb_UserName.Text = model.UserName;
                tb_Password.Text = model.Password;
                cb_KeyLabel.Text = model.KeyLabel;
            }
        }

        //退出
        private void bt_Exit_Click(object sender, EventArgs e)
        {
            // The fallback button is visible only after a failed fetch, so leaving then reports
            // No; after a success DialogResult is left unchanged.
            if (btn_UseDefaultKey.Visible)
            {
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
            Close();
        }

        //获取秘钥
        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            // Each attempt starts with the fallback hidden and an empty log, so earlier failures
            // don't carry over.
            btn_UseDefaultKey.Visible = false;
            rtb_log.Clear();
            #region 参数校验
            // Validation stops at the first empty field and shows one message; nothing is saved or
            // sent until all five are filled.
            if (string.IsNullOrEmpty(cb_Environment.Text.Trim()))
            {
                MessageBox.Show("Please fill in environment");
                return;
            }
            if (string.IsNullOrEmpty(tb_serverport.Text.Trim()))
            {
                MessageBox.Show("Please fill in MDM server/port");
                return;
            }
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
            #endregion

            #region Save Config to file
            username = tb_UserName.Text.Trim();
            password = tb_Password.Text.Trim();
            string keyType = "GetMeterKeys";
            try
            {
                // A failure to write the ini aborts the whole click before the environment file is
                // touched or any request is sent.
                inifile.WriteString(keyType, "Environment", cb_Environment.Text.Trim());                
            }
            catch (Exception ex)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Save to config.ini fail:" + ex.Message + "\r\n");
                return;
            }
            bool ishave = false;
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt");
            // Ends with "\r\n" because AppendAllText adds no line break; WriteAllLines adds its
            // own, and the blank lines this leaves are skipped by the load loop.
            string content = cb_Environment.Text.Trim() + ";" + tb_serverport.Text.Trim() + ";" + cb_KeyLabel.Text.Trim() + ";" + tb_UserName.Text.Trim() + ";" + EncryDecryLib.EncryDecry.AES128Encrypt(tb_Password.Text.Trim()) + "\r\n";
            for (int i = 0; i < EnvironmentInfoContent.Count(); i++)
            {
                // Only the first line whose first field is the environment name is replaced. If none
                // does, the new line is appended.
                if (EnvironmentInfoContent[i].StartsWith(cb_Environment.Text.Trim() + ";"))
                {
                    ishave = true;
                    EnvironmentInfoContent[i] = content;
                    break;
                }
            }
            if (ishave)
            {
                File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", EnvironmentInfoContent);
            }
            else
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", content);
            }
            #endregion

            // Every exception from the requests, parsing or unwrapping lands in the catch below,
            // which shows it in the log and offers the fallback.
            try
            {
                KeyTypeInfo = new Dictionary<string, string>();
                // Disabled while the synchronous requests run so inputs can't change mid-fetch;
                // finally re-enables it on every path.
                this.panel3.Enabled = false;
                List<Cetus02RequestDetail_C> requestdetailList = new List<Cetus02RequestDetail_C>();
                //<HLSKEY>
                Cetus02RequestDetail_C requestdetail = new Cetus02RequestDetail_C();
                requestdetail.deviceSerialNumber = MeterNo;
                requestdetail.keyRole = RoleId;
                requestdetail.exportKeyLabel = cb_KeyLabel.Text;
                // Channel and key type come from ini entries named per role, defaulting to "1" and
                // "12"; e.g. RoleId "MA" reads C_HLS_SM_MA_Channel and C_HLS_SM_MA_KeyType.
                requestdetail.keyChannel = inifile.ReadString("GetMeterKeys", "C_HLS_SM_" + RoleId + "_Channel", "1");
                requestdetail.keyType = inifile.ReadString("GetMeterKeys", "C_HLS_SM_" + RoleId + "_KeyType", "12");
                // E.g. type "12" and role "MA" give "12_MA". If ini settings give two requests the
                // same type, the second Add throws and the catch handles it.
                KeyTypeInfo.Add(requestdetail.keyType + "_" + requestdetail.keyRole, "HLSKey");
                requestdetailList.Add(requestdetail);
                //<EKEY>
                requestdetail = new Cetus02RequestDetail_C();
                requestdetail.deviceSerialNumber = MeterNo;
                requestdetail.keyRole = RoleId;
                requestdetail.exportKeyLabel = cb_KeyLabel.Text;
                requestdetail.keyChannel = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_" + RoleId + "_Channel", "1");
                requestdetail.keyType = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_" + RoleId + "_KeyType", "4");
                KeyTypeInfo.Add(requestdetail.keyType + "_" + requestdetail.keyRole, "EKey");
                requestdetailList.Add(requestdetail);
                //<AKEY>
                requestdetail = new Cetus02RequestDetail_C();
                requestdetail.deviceSerialNumber = MeterNo;
                requestdetail.keyRole = RoleId;
                requestdetail.exportKeyLabel = cb_KeyLabel.Text;
                requestdetail.keyChannel = inifile.ReadString("GetMeterKeys", "C_GAK_SM_" + RoleId + "_Channel", "1");
                requestdetail.keyType = inifile.ReadString("GetMeterKeys", "C_GAK_SM_" + RoleId + "_KeyType", "6");
                KeyTypeInfo.Add(requestdetail.keyType + "_" + requestdetail.keyRole, "AKey");
                requestdetailList.Add(requestdetail);

                // DealRequest can return early with only some keys filled, which is why all three
                // are checked next.
                meterkeys = DealRequest(requestdetailList);
                #region 检查获取当前表的角色对应的Key信息是否全
                // Any empty key shows the fallback button and logs one red line per missing key.
                if (string.IsNullOrEmpty(meterkeys.EKey) || string.IsNullOrEmpty(meterkeys.HLSKey) || string.IsNullOrEmpty(meterkeys.AKey))
                {
                    btn_UseDefaultKey.Visible = true;
                    if (string.IsNullOrEmpty(meterkeys.EKey))
                    {
                        this.rtb_log.SelectionColor = Color.Red;
                        this.rtb_log.Refresh();
                        this.rtb_log.AppendText("Get Meter Key fail:(EKey is null)\r\n");
                    }
                    if (string.IsNullOrEmpty(meterkeys.HLSKey))
                    {
                        this.rtb_log.SelectionColor = Color.Red;
                        this.rtb_log.Refresh();
                        this.rtb_log.AppendText("Get Meter Key fail:(HLSKey is null)\r\n");
                    }
                    if (string.IsNullOrEmpty(meterkeys.AKey))
                    {
                        this.rtb_log.SelectionColor = Color.Red;
                        this.rtb_log.Refresh();
                        this.rtb_log.AppendText("Get Meter Key fail:(AKey is null)\r\n");
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                // Replaced with an empty instance so keys from an earlier attempt aren't left in
                // the public field after a failure.
                meterkeys = new MeterKeysFromInterface();
                this.rtb_log.SelectionColor = Color.Red;
                this.rtb_log.AppendText(ex.ToString() + "\r\n");
                btn_UseDefaultKey.Visible = true;
            }
            finally
            {
                this.panel3.Enabled = true;
            }
        }

        /// <summary>
        /// 倒计时关闭
        /// </summary>
        public void WaitTimeAndCloseForm()
        {
            // Blocks the calling thread for 10 seconds before closing; from the UI thread this
            // freezes the form for that time.
            Thread.Sleep(10000);
            this.CloseForm();
        }

        /// <summary>
        /// 倒计时关闭
        /// </summary>
        public void CloseForm()
        {
            // Off the UI thread InvokeRequired is true, so the call is re-run on the UI thread,
            // where it is false and Close runs.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    CloseForm();
                }));
                return;
            }
            Close();
        }

        /// <summary>
        /// 访问HES接口，获取Meter Key
        /// </summary>
        /// <param name="requestdetailList"></param>
        /// <returns></returns>
        private MeterKeysFromInterface DealRequest(List<Cetus02RequestDetail_C> requestdetailList)
        {
            // All three requests share the same serial number and role, so the first entry
            // describes the whole batch.
            MeterKeysFromInterface keymodel = new MeterKeysFromInterface();
            keymodel.SN = requestdetailList[0].deviceSerialNumber;
            // Role "IC" gives "5", "MA" gives "6", "CC" gives "7"; any other role leaves
            // ClientMacAddress unset.
            if (requestdetailList[0].keyRole == "IC")
            {
                keymodel.ClientMacAddress = "5";
            }
            else if (requestdetailList[0].keyRole == "MA")
            {
                keymodel.ClientMacAddress = "6";
            }
            else if (requestdetailList[0].keyRole == "CC")
            {
                keymodel.ClientMacAddress = "7";
            }
            foreach (Cetus02RequestDetail_C detail in requestdetailList)
            {
                // Null properties are omitted from the JSON body; the text is logged in blue, then
                // parsed into the JObject that becomes the request body.
                string resultJson = JsonConvert.SerializeObject(detail, Newtonsoft.Json.Formatting.Indented, new JsonSerializerSettings
                {
                    NullValueHandling = NullValueHandling.Ignore
                });
                this.rtb_log.SelectionColor = Color.Blue;
                this.rtb_log.AppendText(resultJson + "\r\n"+"\r\n");
                JObject jrequest = JObject.Parse(resultJson);
                // Throws when the reply isn't JSON, which ends the loop and goes to the click
                // handler's catch.
                JObject jres = GetHesResponse(jrequest);
                this.rtb_log.SelectionColor = Color.Green;
                this.rtb_log.AppendText(jres + "\r\n");
                #region 解析Response并且校验hash值是否相同 
                System.Web.Script.Serialization.JavaScriptSerializer jsonAnalysis = new System.Web.Script.Serialization.JavaScriptSerializer();
                ResponseDetail_C responsedetail = null;
                try
                {
                    // A reply that doesn't fit ResponseDetail_C is logged and returns the keys
                    // gathered so far, skipping later requests.
                    responsedetail = jsonAnalysis.Deserialize<ResponseDetail_C>(jres.ToString());
                }
                catch (Exception ex)
                {
                    this.rtb_log.SelectionColor = Color.Red;
                    this.rtb_log.AppendText("Convert response Fail(" + detail.deviceSerialNumber + "): " + ex.ToString() + "\r\n");
                    return keymodel;
                }
                #region 解析Response并且校验hash值是否相同 
                // The Base64 key is decoded, turned into an octet string and RFC 3394-unwrapped
                // with the transport key of the selected label; a label missing from the
                // dictionary throws.
                string resultKey2 = EncryptAlgorithm.RFC3394_UnwrapKey(Global.ByteArrayToOctetString(Convert.FromBase64String(responsedetail.encryptedDeviceKeyValue)), Global.Keylable_TransportKey_dic[this.cb_KeyLabel.Text]);
                string keytype = KeyTypeInfo[detail.keyType + "_" + detail.keyRole];
                //校验两把Key的Hash值是否相同
                string HashValue = Convert.ToBase64String(Global.OctetStringToByteArray(new EncryptAlgorithm().SHA1Compute(Global.OctetStringToByteArray(resultKey2))));
                // A mismatch stops processing, so this key and any later ones stay empty and the
                // caller's check reports them.
                if (HashValue != responsedetail.clearDeviceKeyFingerprint)
                {
                    this.rtb_log.SelectionColor = Color.Red;
                    this.rtb_log.AppendText("Check " + keytype + " key Fingerprint fail:" + HashValue + "!=" + responsedetail.clearDeviceKeyFingerprint + "\r\n");
                    return keymodel;
                }
                switch (keytype)
                {
                    case "HLSKey":
                        keymodel.HLSKey = resultKey2;
                        break;
                    case "EKey":
                        keymodel.EKey = resultKey2;
                        break;
                    case "AKey":
                        keymodel.AKey = resultKey2;
                        break;
                    default:
                        break;
                }
                #endregion
                #endregion
            }
            return keymodel;
        }
        private JObject GetHesResponse(JObject jrequest)
        {
            JObject jresult = null;
            // ServicePointManager's callback is process-wide, so it applies to every later HTTPS
            // connection in the application; it accepts a certificate only when no policy errors
            // are reported.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            // The server/port text is used as the base URL as typed; each call creates a new
            // client and sends one POST.
            RestClient client = new RestClient(tb_serverport.Text.Trim());
            RestRequest request = new RestRequest(Method.POST);
            request.AddHeader("Accept-Encoding", "gzip,deflate");
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Authorization", " Basic " + Convert.ToBase64String(new System.Text.ASCIIEncoding().GetBytes(username + ":" + password)));
            request.AddHeader("User-Agent", "Apache-HttpClient/4.1.1 (java 1.5)");
            request.AddParameter("application/json", jrequest, ParameterType.RequestBody);
            // RestSharp's Execute reports transport failures through the response instead of
            // throwing, so an empty or non-JSON body is turned into an exception carrying
            // ErrorMessage.
            IRestResponse strResult = client.Execute(request);
            string content = strResult.Content;
            try
            {
                jresult = JObject.Parse(content);
            }
            catch
            {
                throw new Exception(strResult.ErrorMessage);
            }
            return jresult;
        }
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        /// <summary>
        /// Moves the caret to the end after each append so the log always scrolls to the newest
        /// line.
        /// </summary>
        private void rtb_log_TextChanged(object sender, EventArgs e)
        {
            (sender as RichTextBox).SelectionStart = (sender as RichTextBox).Text.Length;
            (sender as RichTextBox).ScrollToCaret();
        }

        private void btn_UseDefaultKey_Click(object sender, EventArgs e)
        {
            // Yes tells the caller to use the default key and No tells it not to; the form closes
            // either way.
            if (MessageBox.Show("If you need to use the default key, please click yes", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                DialogResult = System.Windows.Forms.DialogResult.No;
            }
            Close();
        }

    }
}
