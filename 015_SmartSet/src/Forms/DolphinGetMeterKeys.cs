/*
 * Settings dialog for getting meter keys. The constructor copies shared Global settings into the
 * controls, and Save And Exit copies them back and writes them to the ini file. In offline mode,
 * Save Key to DB takes the meter numbers imported from a CSV file and works through them in order:
 * log in once with LoginGetToken, fetch each meter's keys with GetMeterKeys, store every non-empty
 * key with SaveKeyToDB, then update or insert rows in tb_MeterKeyExpiryTime. ShowHint reports each
 * step in the status bar, and the checkbox and radio buttons enable or disable the input areas.
 */
using System;
using DAL;
using System.Collections.Generic;
using System.Data;
using OleDbSqlite;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SmartSet.Forms
{
   public partial class DolphinGetMeterKeys : Form
   {
        /// <summary>
        /// Days until imported keys expire; bt_SaveToDB_Click parses it from tb_expirydate before
        /// building any expiry rows, and it stays 0 until then.
        /// </summary>
        int expirydate = 0;
        public DolphinGetMeterKeys()
        {
            InitializeComponent();
            // Default path shown in the DB Path box, under the application base directory;
            // bt_SelectDBPath_Click can replace it.
            tb_DBPath.Text = AppDomain.CurrentDomain.BaseDirectory + "DB\\SmartSet.mdb";
            // Loads the last saved Global values into the controls; bt_test_Click writes the same
            // fields back in the same form.
            if (Global.IsGetMeterKeysFromHes)
            {
                cb_GetMeterKey.Checked = true;
            }
            else
            {
                cb_GetMeterKey.Checked = false;
            }

            // Any mode other than Online selects the Offline button.
            if (Global.GetMeterKeysMode == EN_GetMeterKeysMode.Online)
            {
                rb_online.Checked = true;
            }
            else
            {
                rb_offline.Checked = true;
            }
            tb_HESAddress.Text = Global.GetMeterkeys_HESAddress;
            tb_user.Text = Global.GetMeterkeys_UserName;
            tb_psw.Text = Global.GetMeterkeys_UserPassword;          

        }

        /// <summary>
        /// Handler for Save And Exit. Control state is copied into Global before the ini write, so
        /// if the write throws, Global already holds the new values while the form stays open with
        /// a red hint.
        /// </summary>
        private void bt_test_Click(object sender, EventArgs e)
        {
            if (cb_GetMeterKey.Checked)
            {
                Global.IsGetMeterKeysFromHes = true;
            }
            else
            {
                Global.IsGetMeterKeysFromHes = false;
            }
            if (rb_offline.Checked)
            {
                Global.GetMeterKeysMode = EN_GetMeterKeysMode.Offline;
            }
            else
            {
                Global.GetMeterKeysMode = EN_GetMeterKeysMode.Online;
            }

            // Values are trimmed here, so leading and trailing spaces never reach Global or the
            // ini file.
            Global.GetMeterkeys_HESAddress = tb_HESAddress.Text.Trim();
            Global.GetMeterkeys_UserName = tb_user.Text.Trim();
            Global.GetMeterkeys_UserPassword = tb_psw.Text.Trim();

            //save into ini
            BLL.IniFile ini = new BLL.IniFile(Global.ConfigIniFilePath);
            string section = "GetMeterKeys";
            try
            {
                // The mode is stored as the enum's integer value.
                ini.WriteInteger(section, "GetMeterKeysMode", Convert.ToInt32(Global.GetMeterKeysMode));
                ini.WriteBool(section, "IsGetMeterKeysFromHes", Global.IsGetMeterKeysFromHes);
                ini.WriteString(section, "GetMeterkeys_HESAddress", Global.GetMeterkeys_HESAddress);
                ini.WriteString(section, "GetMeterkeys_UserName", Global.GetMeterkeys_UserName);
                // Only the ini copy of the password is AES128-encrypted; Global keeps the plain
                // text entered in tb_psw.
                ini.WriteString(section, "GetMeterkeys_UserPassword", EncryDecryLib.EncryDecry.AES128Encrypt(Global.GetMeterkeys_UserPassword));
            }
            catch(System.Exception ex)
            {
                ShowHint("Save to config.ini fail:" + ex.Message, -1);
                return;
            }
            finally
            {
                ini = null;
            }
            // Reached only when every ini write succeeds, because the catch returns first.
            this.Close();

        }


        /// <summary>
        /// login HES,get accesstoken
        /// </summary>
        public string LoginGetToken(string addressandPort,string userName,string userPsw)
        {
            // POSTs a JSON body built from Body to the tokens path and returns data.access_token
            // when desc equals "OK", otherwise an empty string; parse errors and missing fields
            // throw to the caller, which bt_SaveToDB_Click catches.
            RestSharp.RestClient client = new RestSharp.RestClient(addressandPort);
            RestSharp.RestRequest request = new RestSharp.RestRequest("/api/gateway-service/tokens.json", RestSharp.Method.POST);
            request.AddHeader("Content-Type", "application/json");

            Body body = new Body();
            body.username = userName;
            body.password = userPsw;
            string param_body = new RestSharp.Serialization.Json.JsonSerializer().Serialize(body);

            request.AddParameter("application/json; charset=utf-8", param_body, RestSharp.ParameterType.RequestBody);
            // Only the response body is read and the HTTP status is not checked, so success
            // depends on the desc field alone.
            string str_return = client.Execute(request).Content;
            Newtonsoft.Json.Linq.JObject functionJson = Newtonsoft.Json.Linq.JObject.Parse(str_return);
            if (functionJson["desc"].ToString() == "OK")
            {
                string access_token = functionJson["data"]["access_token"].ToString();
                ShowHint("Get accesstoken success", -1);
                return access_token;
            }
            else
            {
                return "";
            }

        }

        /// <summary>
        /// get meterkeys from HES
        /// </summary>
        /// <param name="addressandPort">host:port,eg:"http://203.0.113.10:9505"</param>
        public SmartSet.Common.MeterKeysFromInterface GetMeterKeys(string addressandPort, string meterNo,string accesstoken)
        {
            // Sends a GET with the meter number in the query string and the token in the
            // Access-Token header; only the first entry of data.pageData is read.
            RestSharp.RestClient client = new RestSharp.RestClient(addressandPort);
            RestSharp.RestRequest request = new RestSharp.RestRequest("/api/archive/meter/key?meterNo=" + meterNo, RestSharp.Method.GET);
            request.AddHeader("Content-Type", "application/json");
            request.AddHeader("Access-Token", accesstoken);

            string str_return = client.Execute(request).Content;
            Newtonsoft.Json.Linq.JObject functionJson = Newtonsoft.Json.Linq.JObject.Parse(str_return);
            // The decryption key comes from the appSettings entry MeterKeysFromHesKey and is used
            // for every field: bkey goes to BKey, devAk to AKey, devEk to EKey, masterKey to
            // MasterKey and passwordH to HLSKey.
            string aac = System.Configuration.ConfigurationManager.AppSettings["MeterKeysFromHesKey"];
            SmartSet.Common.MeterKeysFromInterface paramList = new SmartSet.Common.MeterKeysFromInterface();
            // An empty field leaves its property at its default, and bt_SaveToDB_Click skips any
            // key that is null or empty.
            if (!string.IsNullOrEmpty(functionJson["data"]["pageData"][0]["bkey"].ToString()))
            {
                paramList.BKey = EncryDecryLib.EncryDecry.Decrypt(functionJson["data"]["pageData"][0]["bkey"].ToString(), aac);
            }
            if (!string.IsNullOrEmpty(functionJson["data"]["pageData"][0]["devAk"].ToString()))
            {
                paramList.AKey = EncryDecryLib.EncryDecry.Decrypt(functionJson["data"]["pageData"][0]["devAk"].ToString(), aac);
            }
            if (!string.IsNullOrEmpty(functionJson["data"]["pageData"][0]["devEk"].ToString()))
            {
                paramList.EKey = EncryDecryLib.EncryDecry.Decrypt(functionJson["data"]["pageData"][0]["devEk"].ToString(), aac);
            }
            if (!string.IsNullOrEmpty(functionJson["data"]["pageData"][0]["masterKey"].ToString()))
            {
                paramList.MasterKey = EncryDecryLib.EncryDecry.Decrypt(functionJson["data"]["pageData"][0]["masterKey"].ToString(), aac);
            }
            if (!string.IsNullOrEmpty(functionJson["data"]["pageData"][0]["passwordH"].ToString()))
            {
                paramList.HLSKey = EncryDecryLib.EncryDecry.Decrypt(functionJson["data"]["pageData"][0]["passwordH"].ToString(), aac);
            }

            // SN is not set here; the caller fills it in after the call.
            return paramList;
        }



        /// <summary>
        /// Each non-blank line of the chosen file, trimmed, becomes one list row, and the whole
        /// line is taken as the meter number with no splitting on commas; for example "  123 "
        /// becomes "123". Rows are appended to existing ones and duplicates are kept.
        /// </summary>
        private void bt_Import_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "CSV File(*.csv)|*.csv";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    using (System.IO.StreamReader r = new System.IO.StreamReader(ofd.FileName))
                    {
                        string line;
                        while ((line = r.ReadLine()) != null)
                        {
                            line = line.Trim();
                            if (line.Length == 0)
                                continue;
                            ListViewItem lvi = new ListViewItem(line);
                            // SubItems[0] is the item's own text, which bt_SaveToDB_Click reads;
                            // this call adds a second sub-item with the same text.
                            lvi.SubItems.Add(line);
                            listView1.Items.Add(lvi);
                        }
                    }
                }
            }

        }


        private void bt_SelectDBPath_Click(object sender, EventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                tb_DBPath.Text = openFileDialog1.FileName;
            }
        }
        /// <summary>
        /// A positive type shows the message in green, zero in black, and a negative type in red.
        /// </summary>
        private void ShowHint(string message, int type)
        {
            if (type > 0)
            {
                lb_hint.ForeColor = System.Drawing.Color.Green;
            }
            else if (type == 0)
            {
                lb_hint.ForeColor = System.Drawing.Color.Black;
            }
            else
            { lb_hint.ForeColor = System.Drawing.Color.Red; }
            lb_hint.Text = message;
        }

        /// <summary>
        /// Runs the offline import in stages and stops at the first failure with a red hint; keys
        /// already written by SaveKeyToDB stay written if a later stage fails.
        /// </summary>
        private void bt_SaveToDB_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_HESAddress.Text.Trim()))
            {
                ShowHint("Please fill in HES address first", -1);
                return;
            }
            if (string.IsNullOrEmpty(tb_DBPath.Text.Trim()))
            {
                ShowHint("Please select DB path first", -1);
                return;
            }
            if (string.IsNullOrEmpty(tb_user.Text.Trim()))
            {
                ShowHint("Please fill in user name first", -1);
                return;
            }
            if (string.IsNullOrEmpty(tb_psw.Text.Trim()))
            {
                ShowHint("Please fill in password first", -1);
                return;
            }

            try
            {
                // Convert.ToInt32 throws on non-numeric or out-of-range text. Negative numbers
                // pass and give an expiry time in the past; "14" gives an expiry 14 days from the
                // import.
                expirydate = Convert.ToInt32(tb_expirydate.Text.Trim());
            }
            catch
            {
                ShowHint("Expiry date illegal", -1);
                return;
            }
            
            // Meter numbers are taken in list order, which sets the order of the API calls and
            // database writes.
            List<string> list_meters = new List<string>();
            foreach (ListViewItem lvi in listView1.Items)
            {
                list_meters.Add(lvi.SubItems[0].Text);
            }
            if (list_meters.Count <= 0)
            {
                ShowHint("Please import Meter Number", -1);
                return;
            }
            string accesstoken = "";
            try
            {
                // One token is used for the whole batch of meters.
                accesstoken = LoginGetToken(tb_HESAddress.Text.Trim(), tb_user.Text.Trim(), tb_psw.Text.Trim());
                if (string.IsNullOrEmpty(accesstoken))
                {
                    ShowHint("Get accesstoken fail", -1);
                    return;
                }
            }
            catch (System.Exception ex)
            {
                ShowHint("Get accesstoken exception:" + ex.ToString(), -1);
                return;
            }
            List<SmartSet.Common.MeterKeysFromInterface> list_meterkeys = new List<SmartSet.Common.MeterKeysFromInterface>();
            // All keys are collected before any database write, so one failing meter aborts the
            // run with nothing saved.
            try
            {
                
                foreach (string strsn in list_meters)
                {
                    SmartSet.Common.MeterKeysFromInterface par = GetMeterKeys(tb_HESAddress.Text, strsn, accesstoken);
                    par.SN = strsn;
                    list_meterkeys.Add(par);
                }
            }
            catch (System.Exception ex)
            {
                ShowHint("Get meter keys from API exception:" + ex.ToString(), -1);
                return;
            }
            
            try
            {
                // Each non-empty key is saved under its own key type; MasterKey is stored as
                // kt_KEK and HLSKey as kt_HLSKey_Unicast.
                foreach (SmartSet.Common.MeterKeysFromInterface par in list_meterkeys)
                {

                    if (!string.IsNullOrEmpty(par.AKey))
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(par.SN, par.AKey, EN_KeyType.kt_AKey);
                    }
                    if (!string.IsNullOrEmpty(par.BKey))
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(par.SN, par.BKey, EN_KeyType.kt_BKey);
                    }
                    if (!string.IsNullOrEmpty(par.EKey))
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(par.SN, par.EKey, EN_KeyType.kt_EKey);
                    }
                    if (!string.IsNullOrEmpty(par.HLSKey))
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(par.SN, par.HLSKey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                    if (!string.IsNullOrEmpty(par.MasterKey))
                    {
                        SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(par.SN, par.MasterKey, EN_KeyType.kt_KEK);
                    }
                }
                //save into tb_MeterKeyExpiryTime
                AccessDB access = AccessDB.GetInstance();
                // Existing meter numbers are loaded once, and each fetched meter is matched
                // against them by exact string comparison to choose between update and insert.
                string sql = "select MeterNo from tb_MeterKeyExpiryTime";
                DataSet ds = access.GetDataSetBySQL(sql, "tb_MeterKeyExpiryTime");
                DataTable dt = new DataTable();
                int len = 0;
                // With no dataset or no table, len stays 0 and every meter goes to the insert
                // list.
                if (ds != null && ds.Tables.Count > 0)
                {
                    dt = ds.Tables[0];
                    len = dt.Rows.Count;
                }
                //save to update list and add list
                List <MeterKeyExpiryTime> updatelist = new List<MeterKeyExpiryTime>();
                List<MeterKeyExpiryTime> addlist = new List<MeterKeyExpiryTime>();
                foreach (SmartSet.Common.MeterKeysFromInterface par in list_meterkeys)
                {
                    bool isfind = false;
                    for(int i=0;i<len;i++)
                    {
                        if (dt.Rows[i][0].ToString() == par.SN)
                        {
                            isfind = true;
                            // The expiry time is the current time plus expirydate days: with 14,
                            // an import at time T expires at T plus 14 days and ExpiryDay stores
                            // "14".
                            updatelist.Add(new MeterKeyExpiryTime {  MeterNo= par.SN ,ImportTime=DateTime.Now,ExpiryDay= expirydate.ToString() ,ExpiryTime= DateTime.Now.AddDays(expirydate) });
                            break;
                        }
                    }
                    if(!isfind)
                    {
                        addlist.Add(new MeterKeyExpiryTime { MeterNo = par.SN, ImportTime = DateTime.Now, ExpiryDay = expirydate.ToString(), ExpiryTime = DateTime.Now.AddDays(expirydate) });
                    }
                }
                //update
                foreach(MeterKeyExpiryTime para in updatelist)
                {
                    // The parameter array lists ImportTime before ExpiryTime, the same order as
                    // the two ? placeholders. MeterNo is embedded in the SQL with single quotes
                    // doubled.
                    sql = string.Format("update tb_MeterKeyExpiryTime set ImportTime=?,ExpiryDay='{0}',ExpiryTime=? where MeterNo='{1}'",
                        para.ExpiryDay, para.MeterNo.Replace("'", "''"));
                    // Any affected-row count other than 1 stops the run, skipping the remaining
                    // updates and all inserts.
                    if(access.ExecuteSQL(sql, new IDataParameter[] { new OleDbParameter("@ImportTime", OleDbType.Date) { Value = para.ImportTime }, new OleDbParameter("@ExpiryTime", OleDbType.Date) { Value = para.ExpiryTime } })!=1)
                    {
                        ShowHint("Update tb_tb_MeterKeyExpiryTime fail:" + para.MeterNo, -1);
                        return;
                    }
                }
                //add
                foreach (MeterKeyExpiryTime para in addlist)
                {
                    sql = string.Format("insert into tb_MeterKeyExpiryTime(MeterNo,ImportTime,ExpiryDay,ExpiryTime) values ('{0}',?,'{1}',?)",
                        para.MeterNo.Replace("'", "''"), para.ExpiryDay);
                    // The same one-row check applies to each insert, with ImportTime and
                    // ExpiryTime again in placeholder order.
                    if (access.ExecuteSQL(sql, new IDataParameter[] { new OleDbParameter("@ImportTime", OleDbType.Date) { Value = para.ImportTime }, new OleDbParameter("@ExpiryTime", OleDbType.Date) { Value = para.ExpiryTime } }) != 1)
                    {
                        ShowHint("Add to tb_tb_MeterKeyExpiryTime fail:" + para.MeterNo, -1);
                        return;
                    }
                }
            }
            catch(System.Exception ex)
            {
                ShowHint("Save meterkeys fail:" + ex.Message, -1);
                return;
            }

            // The green hint is shown only after every stage has completed.
            ShowHint("Save meterkeys success.", 1);
        }

        /// <summary>
        /// When unchecked, the login panel and the offline group are both disabled, whatever the
        /// mode.
        /// </summary>
        private void cb_GetMeterKey_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_GetMeterKey.Checked)
            {
                panel1.Enabled = true;
                groupBox1.Enabled = true;
            }
            else
            {
                panel1.Enabled = false;
                groupBox1.Enabled = false;
            }
        }


        /// <summary>
        /// Runs whenever this button's checked state changes, including when it is unchecked.
        /// </summary>
        private void rb_online_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Enabled = false;
        }

        /// <summary>
        /// Runs whenever this button's checked state changes, including when it is unchecked.
        /// </summary>
        private void rb_offline_CheckedChanged(object sender, EventArgs e)
        {
            groupBox1.Enabled = true;
        }


        /// <summary>
        /// Serialized as the login request body, so the field names become the JSON keys.
        /// </summary>
        public class Body
        {
            public string username;
            public string password;
        }

        /// <summary>
        /// One row of tb_MeterKeyExpiryTime as built in bt_SaveToDB_Click, where ExpiryDay holds
        /// the day count as text.
        /// </summary>
        public class MeterKeyExpiryTime
        {
            public string MeterNo;
            public DateTime ImportTime;
            public DateTime ExpiryTime;
            public string ExpiryDay;
            public string ClientMacAddress = "";
        }
    }
}
