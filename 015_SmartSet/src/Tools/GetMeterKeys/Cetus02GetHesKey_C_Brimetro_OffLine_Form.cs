/*
 * Fetches device keys for a list of meters from a remote HTTP interface and stores them in the
 * local database. On load the form reads key types and channels from the ini file, builds a lookup
 * from key type and role to key kind, and fills environment presets from EnvironmentInfo.txt.
 * Picking an environment copies its server, user, password and key label into the inputs. The
 * fetch button validates input and saves the chosen environment back to both files. For each
 * device ID it then sends one JSON POST per ticked key, unwraps the returned key with the selected
 * label's transport key, checks its SHA-1 fingerprint, and saves passing keys plus an expiry row
 * per serial and client address; all progress and errors go to the colored log box.
 */
using Melsazo.DLMS;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RestSharp;
using SmartSet.Common;
using static SmartSet.Forms.DolphinGetMeterKeys;
using DAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace SmartSet.Tools.GetMeterKeys
{
    public partial class Cetus02GetHesKey_C_Brimetro_OffLine_Form : Form
    {
        /// <summary>
        /// Environment presets keyed by the first field of each EnvironmentInfo.txt line; a name
        /// that appears twice in the file makes Dictionary.Add throw during Load.
        /// </summary>
        private Dictionary<string, EnvironmentInfo> EnvironmentInfoList;
        /// <summary>
        /// Raw lines of EnvironmentInfo.txt; read on load and read again, with empty lines filtered
        /// out, before each save so the save works on the current file contents.
        /// </summary>
        private string[] EnvironmentInfoContent;
        /// <summary>
        /// Credentials captured from the text boxes when a fetch starts; GetHesResponse builds its
        /// Basic authorization header from these fields, not from the boxes directly.
        /// </summary>
        private string username = "";
        private string password = "";
        /// <summary>
        /// Maps "&lt;keyType&gt;_&lt;role&gt;" to the key kind a response fills; with the default
        /// ini values "12_IC" gives "HLSKey", "4_MA" gives "EKey" and "6_CC" gives "AKey".
        /// </summary>
        private Dictionary<string, string> KeyTypeInfo;

        /// <summary>
        /// Ini file at the global config path; holds the key types, channels and last used
        /// environment under the GetMeterKeys section.
        /// </summary>
        private BLL.IniFile inifile = new BLL.IniFile(Global.ConfigIniFilePath);
        public Cetus02GetHesKey_C_Brimetro_OffLine_Form()
        {
            InitializeComponent();
        }

        private void Cetus02GetHesKey_C_Brimetro_OffLine_Form_Load(object sender, EventArgs e)
        {
            // Replaces the designer default of "14" with the validity days kept in Global, so a
            // value chosen earlier in the same process is shown again.
            cb_ValidityDay.Text = Global.GetMeterkeys_ExpiryTime.ToString();
            EnvironmentInfoList = new Dictionary<string, EnvironmentInfo>();
            // Each non-blank line has the form environment;server/port;key label;user
            // name;encrypted password and is split on ';' further down.
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt");

            cb_Environment.Items.Clear();

            #region Load Config File
            // Each label shows a key type or channel from the ini file, falling back to 12, 4 and
            // 6 for the HLS, GUEK and GAK types and to 1 for every channel; these label texts are
            // exactly what the requests send.
            lb_HLS_SM_IC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_IC_KeyType", "12");
            lb_GUEK_SM_IC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_IC_KeyType", "4");
            lb_GAK_SM_IC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_IC_KeyType", "6");
            lb_HLS_SM_MA_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_MA_KeyType", "12");
            lb_GUEK_SM_MA_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_MA_KeyType", "4");
            lb_GAK_SM_MA_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_MA_KeyType", "6");
            lb_HLS_SM_CC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_CC_KeyType", "12");
            lb_GUEK_SM_CC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_CC_KeyType", "4");
            lb_GAK_SM_CC_KeyType.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_CC_KeyType", "6");
            lb_HLS_SM_IC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_IC_Channel", "1");
            lb_GUEK_SM_IC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_IC_Channel", "1");
            lb_GAK_SM_IC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_IC_Channel", "1");
            lb_HLS_SM_MA_Channel.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_MA_Channel", "1");
            lb_GUEK_SM_MA_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_MA_Channel", "1");
            lb_GAK_SM_MA_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_MA_Channel", "1");
            lb_HLS_SM_CC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_HLS_SM_CC_Channel", "1");
            lb_GUEK_SM_CC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GUEK_SM_CC_Channel", "1");
            lb_GAK_SM_CC_Channel.Text = inifile.ReadString("GetMeterKeys", "C_GAK_SM_CC_Channel", "1");
            #endregion
            #region Key Type
            // Type and role are combined so the same type number can appear under IC, MA and CC.
            // If two entries within one role share a type, Add throws, the message is shown, and
            // the entries after the duplicate are never added, so DealRequest's lookup for one of
            // them then throws.
            try
            {
                KeyTypeInfo = new Dictionary<string, string>();
                KeyTypeInfo.Add(lb_HLS_SM_IC_KeyType.Text + "_IC", "HLSKey");
                KeyTypeInfo.Add(lb_GUEK_SM_IC_KeyType.Text + "_IC", "EKey");
                KeyTypeInfo.Add(lb_GAK_SM_IC_KeyType.Text + "_IC", "AKey");
                KeyTypeInfo.Add(lb_HLS_SM_MA_KeyType.Text + "_MA", "HLSKey");
                KeyTypeInfo.Add(lb_GUEK_SM_MA_KeyType.Text + "_MA", "EKey");
                KeyTypeInfo.Add(lb_GAK_SM_MA_KeyType.Text + "_MA", "AKey");
                KeyTypeInfo.Add(lb_HLS_SM_CC_KeyType.Text + "_CC", "HLSKey");
                KeyTypeInfo.Add(lb_GUEK_SM_CC_KeyType.Text + "_CC", "EKey");
                KeyTypeInfo.Add(lb_GAK_SM_CC_KeyType.Text + "_CC", "AKey");
            }
            catch
            {
                MessageBox.Show("KeyType Cannot be repeatted");
            }
            #endregion

            foreach (var eachRow in EnvironmentInfoContent)
            {
                // Blank and whitespace-only lines are skipped; every other line needs at least
                // five fields, or the indexing below throws.
                if (string.IsNullOrEmpty(eachRow.Trim())) continue;
                string[] EachRowAr = eachRow.Split(';');
                // The stored password is AES-decrypted here, so the preset holds the decrypted
                // form that the selection handler copies into tb_Password.
                EnvironmentInfo Info = new EnvironmentInfo()
                {
                    Environment = EachRowAr[0],
                    SeverPort = EachRowAr[1],
                    KeyLabel = EachRowAr[2],
                    UserName = EachRowAr[3],
                    Password = EncryDecryLib.EncryDecry.AES128Decrypt(EachRowAr[4])
                };
                EnvironmentInfoList.Add(Info.Environment, Info);
                // Environments are listed in file order; the combo box is still editable, so a
                // typed name not in the file passes validation and is appended to the file on
                // save.
                cb_Environment.Items.Add(Info.Environment);
            }
            // Key labels come from the global label-to-transport-key map; DealRequest later uses
            // the selected label to pick the unwrap key from that same map.
            foreach (var item in Global.Keylable_TransportKey_dic)
            {
                cb_KeyLabel.Items.Add(item.Key);
            }

            // When the stored name is in the list, setting SelectedItem raises
            // SelectedIndexChanged, which fills server, user, password and key label from that
            // preset.
            var Environment = inifile.ReadString("GetMeterKeys", "Environment", "");
            cb_Environment.SelectedItem = Environment;
        }

        /// <summary>
        /// Runs the whole fetch synchronously on the UI thread: validation, saving the preset, then
        /// the request, unwrap and database steps for each device ID in turn.
        /// </summary>
        private void bt_GetMeterKey_Click(object sender, EventArgs e)
        {
            // The log shows only the output of the current run.
            rtb_log.Clear();


            // Each required input is checked after trimming; the first empty one shows a message,
            // and nothing is sent or saved.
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
            if (string.IsNullOrEmpty(rtb_DeviceID.Text.Trim()))
            {
                MessageBox.Show("Please fill in DeviceID");
                return;
            }
            if (string.IsNullOrEmpty(cb_ValidityDay.Text.Trim()))
            {
                MessageBox.Show("Please fill in Validity day");
                return;
            }
            #region Select Key In Shipment File
            // At least one key checkbox inside panel1 must be ticked; the exact type test picks
            // out the CheckBox controls and skips the labels and separator panels.
            bool KeyInShipmentFile_Flag = false;
            foreach (Control item in this.panel1.Controls)
            {
                if (item.GetType() == typeof(CheckBox))
                {
                    if (((CheckBox)item).Checked)
                    {
                        KeyInShipmentFile_Flag = true;
                    }
                }
            }

            if (!KeyInShipmentFile_Flag)
            {
                MessageBox.Show("Please select key in shipment File");
                return;
            }
            #endregion
            // Trimmed credentials are kept in fields because GetHesResponse reads them there
            // rather than from the text boxes.
            username = tb_UserName.Text.Trim();
            password = tb_Password.Text.Trim();
            // The validity text must parse as an integer; for example "7" sets the global to 7,
            // which is written as ExpiryDay below and shown again by Load.
            Global.GetMeterkeys_ExpiryTime = Convert.ToInt32(cb_ValidityDay.Text);
            string KeyPath = "GetMeterKeys";
            // A failure writing the ini file stops the run before any file or network work.
            try
            {
                //Save To Config.ini
                inifile.WriteString(KeyPath, "Environment", cb_Environment.Text.Trim());
            }
            catch (Exception ex)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Save to config.ini fail:" + ex.Message + "\r\n");
                return;
            }
            //Save To EnvironmentInfo.txt
            bool environmentFound = false;
            // Empty lines are dropped here, which also removes the blank line that WriteAllLines
            // leaves after a row replaced on an earlier save.
            EnvironmentInfoContent = File.ReadAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt").Where(s => !string.IsNullOrEmpty(s)).ToArray();
            // The row ends in \r\n because AppendAllText adds no newline of its own; the password
            // is AES-encrypted so the file keeps the form that Load decrypts.
            string NewRow = cb_Environment.Text.Trim() + ";" + tb_serverport.Text.Trim() + ";" + cb_KeyLabel.Text.Trim() + ";" + tb_UserName.Text.Trim() + ";" + EncryDecryLib.EncryDecry.AES128Encrypt(tb_Password.Text.Trim()) + "\r\n";
            for (int row = 0; row < EnvironmentInfoContent.Count(); row++)
            {
                // The first line whose first field is the environment name is replaced. When no line
                // matches, the new row is appended instead.
                if (EnvironmentInfoContent[row].StartsWith(cb_Environment.Text.Trim() + ";"))
                {
                    environmentFound = true;
                    EnvironmentInfoContent[row] = NewRow;
                    break;
                }
            }
            // A matched environment rewrites the whole file with its row replaced; a new name is
            // appended as one extra line.
            if (environmentFound)
            {
                File.WriteAllLines(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", EnvironmentInfoContent);
            }
            else
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "EnvironmentInfo.txt", NewRow);
            }
            try
            {
                // Disabling panel3 blocks further clicks and edits while the loop runs; the
                // finally block re-enables it on every exit, including the early returns inside
                // the loop.
                panel3.Enabled = false;
                // Device IDs are read one per line; empty entries are removed, but each remaining
                // entry is sent as it stands, without trimming.
                string[] snAry = rtb_DeviceID.Text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var item in snAry)
                {
                    // Collects one result per ticked key for this device; a result may carry no
                    // key if its response failed conversion or the fingerprint check.
                    List<MeterKeysFromInterface> mckList = new List<MeterKeysFromInterface> { };
                    #region Gerenate Request
                    // The nine blocks below differ only in role and in which key type and channel
                    // labels they read; requests go out in the order IC, MA, CC, with HLS, GUEK
                    // and GAK inside each role.
                    Cetus02RequestDetail_C requestDetail;
                    //HLS_SM_IC
                    if (cb_HLS_SM_IC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "IC";
                        requestDetail.keyType = lb_HLS_SM_IC_KeyType.Text;
                        requestDetail.keyChannel = lb_HLS_SM_IC_Channel.Text;
                        // Every request for this device uses the same selected export key label,
                        // which is also the label whose transport key unwraps the reply.
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GUEK_SM_IC
                    if (cb_GUEK_SM_IC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "IC";
                        requestDetail.keyType = lb_GUEK_SM_IC_KeyType.Text;
                        requestDetail.keyChannel = lb_GUEK_SM_IC_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GAK_SM_IC
                    if (cb_GAK_SM_IC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "IC";
                        requestDetail.keyType = lb_GAK_SM_IC_KeyType.Text;
                        requestDetail.keyChannel = lb_GAK_SM_IC_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }


                    //HLS_SM_MA
                    if (cb_HLS_SM_MA.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        // DealRequest maps the MA role to client address 6, so these keys and
                        // their expiry row are stored apart from the IC and CC ones.
                        requestDetail.keyRole = "MA";
                        requestDetail.keyType = lb_HLS_SM_MA_KeyType.Text;
                        requestDetail.keyChannel = lb_HLS_SM_MA_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GUEK_SM_MA
                    if (cb_GUEK_SM_MA.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "MA";
                        requestDetail.keyType = lb_GUEK_SM_MA_KeyType.Text;
                        requestDetail.keyChannel = lb_GUEK_SM_MA_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GAK_SM_MA
                    if (cb_GAK_SM_MA.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "MA";
                        requestDetail.keyType = lb_GAK_SM_MA_KeyType.Text;
                        requestDetail.keyChannel = lb_GAK_SM_MA_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }

                    //HLS_SM_CC
                    if (cb_HLS_SM_CC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "CC";
                        requestDetail.keyType = lb_HLS_SM_CC_KeyType.Text;
                        requestDetail.keyChannel = lb_HLS_SM_CC_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GUEK_SM_CC
                    if (cb_GUEK_SM_CC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "CC";
                        requestDetail.keyType = lb_GUEK_SM_CC_KeyType.Text;
                        requestDetail.keyChannel = lb_GUEK_SM_CC_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    //GAK_SM_CC
                    if (cb_GAK_SM_CC.Checked)
                    {
                        requestDetail = new Cetus02RequestDetail_C();
                        requestDetail.deviceSerialNumber = item;
                        requestDetail.keyRole = "CC";
                        requestDetail.keyType = lb_GAK_SM_CC_KeyType.Text;
                        requestDetail.keyChannel = lb_GAK_SM_CC_Channel.Text;
                        requestDetail.exportKeyLabel = cb_KeyLabel.Text;
                        mckList.Add(DealRequest(requestDetail));
                    }
                    #endregion

                    #region 将数据保存到数据库中
                    try
                    {
                        // One database instance serves the expiry queries and writes for every
                        // result of this device.
                        AccessDB cs = AccessDB.GetInstance();

                        foreach (var E in mckList)
                        {
                            // Each non-empty key kind is saved under the serial and client address
                            // with the global wrap key; a failed save is only logged, and the loop
                            // goes on.
                            if (!string.IsNullOrEmpty(E.AKey))
                            {
                                if (!SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(E.SN, E.AKey, EN_KeyType.kt_AKey, E.ClientMacAddress, Global.A_SaveTransfer_WrapKey1))
                                {
                                    rtb_log.AppendText("SaveKeyToDB fail:" + E.SN + "  Akey  ClientMacAddress:" + E.ClientMacAddress + "\r\n");
                                }
                            }
                            // DealRequest assigns neither BKey nor MasterKey, so these two checks
                            // act only if those members are filled some other way.
                            if (!string.IsNullOrEmpty(E.BKey))
                            {
                                if (!SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(E.SN, E.BKey, EN_KeyType.kt_BKey, E.ClientMacAddress, Global.A_SaveTransfer_WrapKey1))
                                {
                                    rtb_log.AppendText("SaveKeyToDB fail:" + E.SN + "  Bkey  ClientMacAddress:" + E.ClientMacAddress + "\r\n");
                                }
                            }
                            if (!string.IsNullOrEmpty(E.EKey))
                            {
                                if (!SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(E.SN, E.EKey, EN_KeyType.kt_EKey, E.ClientMacAddress, Global.A_SaveTransfer_WrapKey1))
                                {
                                    rtb_log.AppendText("SaveKeyToDB fail:" + E.SN + "  Ekey  ClientMacAddress:" + E.ClientMacAddress + "\r\n");
                                }
                            }
                            if (!string.IsNullOrEmpty(E.HLSKey))
                            {
                                if (!SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(E.SN, E.HLSKey, EN_KeyType.kt_HLSKey_Unicast, E.ClientMacAddress, Global.A_SaveTransfer_WrapKey1))
                                {
                                    rtb_log.AppendText("SaveKeyToDB fail:" + E.SN + "  HLSkey  ClientMacAddress:" + E.ClientMacAddress + "\r\n");
                                }
                            }
                            if (!string.IsNullOrEmpty(E.MasterKey))
                            {
                                if (!SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(E.SN, E.MasterKey, EN_KeyType.kt_KEK, E.ClientMacAddress, Global.A_SaveTransfer_WrapKey1))
                                {
                                    rtb_log.AppendText("SaveKeyToDB fail:" + E.SN + "  KEK  ClientMacAddress:" + E.ClientMacAddress + "\r\n");
                                }
                            }

                            // The expiry table is touched only for results that carry at least one
                            // key, so a failed response leaves existing expiry rows as they were.
                            if (!string.IsNullOrEmpty(E.AKey) || !string.IsNullOrEmpty(E.EKey) || !string.IsNullOrEmpty(E.HLSKey) || !string.IsNullOrEmpty(E.MasterKey))
                            {
                                // Apostrophes in the serial are doubled before it goes into the
                                // SQL text; the query returns every row for this meter, across all
                                // client addresses.
                                string sql = "select MeterNo,ClientMacAddress from tb_MeterKeyExpiryTime where MeterNo='" + E.SN.Replace("'", "''") + "'";
                                DataSet ds = cs.GetDataSetBySQL(sql, "tb_MeterKeyExpiryTime");
                                DataTable dt = new DataTable();
                                int existcount = 0;//return row count
                                // A null result or one without tables counts as zero rows, which
                                // leads to an insert below.
                                if (ds != null && ds.Tables.Count > 0)
                                {
                                    dt = ds.Tables[0];
                                    existcount = dt.Rows.Count;
                                    Global.SaveExceptionLog("existcount:" + existcount + "\r\n");
                                }
                                else
                                {
                                    Global.SaveExceptionLog("existcount:" + existcount + "\r\n");
                                }

                                #region 更新tb_MeterKeyExpiryTime
                                List<MeterKeyExpiryTime> UpdateList = new List<MeterKeyExpiryTime>();
                                List<MeterKeyExpiryTime> AddList = new List<MeterKeyExpiryTime>();
                                bool UpdateFlag = false;
                                // The row matching both serial and client address is updated,
                                // otherwise one new row is inserted. Ticking HLS_SM_IC and
                                // GUEK_SM_IC for a new meter inserts a row for address 5 with the
                                // first result and then updates that same row with the second.
                                for (int i = 0; i < existcount; i++)
                                {
                                    string sn = dt.Rows[i][0].ToString();
                                    string ClientMacAddress = dt.Rows[i][1].ToString();
                                    if (sn == E.SN && E.ClientMacAddress == ClientMacAddress)
                                    {
                                        UpdateFlag = true;
                                        Global.SaveExceptionLog("Update SN:" + E.SN + " clientMacAddress:" + E.ClientMacAddress + "\r\n");
                                        // ExpiryTime is the current time plus the validity days,
                                        // so 14 gives an expiry about two weeks after ImportTime.
                                        UpdateList.Add(new MeterKeyExpiryTime()
                                        {
                                            MeterNo = E.SN,
                                            ImportTime = DateTime.Now,
                                            ExpiryDay = Global.GetMeterkeys_ExpiryTime.ToString(),
                                            ExpiryTime = DateTime.Now.AddDays(Convert.ToInt32(cb_ValidityDay.Text)),
                                            ClientMacAddress = E.ClientMacAddress
                                        });
                                        break;
                                    }
                                }
                                if (!UpdateFlag)
                                {
                                    Global.SaveExceptionLog("Add SN:" + E.SN + " clientMacAddress:" + E.ClientMacAddress + "\r\n");
                                    AddList.Add(new MeterKeyExpiryTime()
                                    {
                                        MeterNo = E.SN,
                                        ImportTime = DateTime.Now,
                                        ExpiryDay = Global.GetMeterkeys_ExpiryTime.ToString(),
                                        ExpiryTime = DateTime.Now.AddDays(Convert.ToInt32(cb_ValidityDay.Text)),
                                        ClientMacAddress = E.ClientMacAddress
                                    });
                                }
                                foreach (var meter in UpdateList)
                                {
                                    // Dates are written as yyyy/MM/dd HH:mm:ss text; exactly one
                                    // affected row is expected, and any other count logs in red
                                    // and ends the whole run, leaving the later devices
                                    // unprocessed.
                                    sql = string.Format("update tb_MeterKeyExpiryTime set ImportTime='{0}',ExpiryDay='{1}',ExpiryTime='{2}',ClientMacAddress='{3}' where MeterNo='{4}'and ClientMacAddress='{5}'", meter.ImportTime.ToString("yyyy/MM/dd HH:mm:ss"), meter.ExpiryDay, meter.ExpiryTime.ToString("yyyy/MM/dd HH:mm:ss"), meter.ClientMacAddress, meter.MeterNo.Replace("'", "''"), meter.ClientMacAddress);
                                    int rowcount = cs.ExecuteSQL(sql);//updated count
                                    if (rowcount != 1)
                                    {
                                        rtb_log.SelectionColor = Color.Red;
                                        rtb_log.AppendText("Update tb_MeterKeyExpiryTime fail:" + meter.MeterNo + "  Count:" + rowcount.ToString() + " ClientMacAddress:" + meter.ClientMacAddress + "\r\n");
                                        return;
                                    }
                                }
                                foreach (var meter in AddList)
                                {
                                    // An insert must also affect exactly one row, or the run stops
                                    // here for all remaining devices.
                                    sql = string.Format("insert into tb_MeterKeyExpiryTime(MeterNo,ImportTime,ExpiryDay,ExpiryTime,ClientMacAddress) values ('{0}','{1}','{2}','{3}','{4}')", meter.MeterNo.Replace("'", "''"), meter.ImportTime.ToString("yyyy/MM/dd HH:mm:ss"), meter.ExpiryDay, meter.ExpiryTime.ToString("yyyy/MM/dd HH:mm:ss"), meter.ClientMacAddress);
                                    int rowcount = cs.ExecuteSQL(sql);//updated count
                                    if (rowcount != 1)
                                    {
                                        rtb_log.SelectionColor = Color.Red;
                                        rtb_log.AppendText("Add to tb_MeterKeyExpiryTime fail:" + meter.MeterNo + "  Count:" + rowcount.ToString() + " ClientMacAddress:" + meter.ClientMacAddress + "\r\n");
                                        return;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A database exception ends the run as well; keys that SaveKeyToDB stored
                        // before the failure stay stored.
                        rtb_log.SelectionColor = Color.Red;
                        rtb_log.AppendText("Save meterkeys fail:" + ex.Message + "\r\n");
                        return;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the requests, such as a non-JSON reply raised in GetHesResponse
                // or a failed lookup in DealRequest, land here and stop the loop at the current
                // device.
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText(ex.ToString() + "\r\n");
            }
            finally
            {
                panel3.Enabled = true;
            }
        }

        /// <summary>
        /// Sends one key request and turns the reply into a result holding at most one unwrapped
        /// key. Conversion or fingerprint failures return early without a key, while network and
        /// parse errors from GetHesResponse pass up to the caller.
        /// </summary>
        private MeterKeysFromInterface DealRequest(Cetus02RequestDetail_C requestdetail)
        {
            MeterKeysFromInterface keys = new MeterKeysFromInterface();
            // Null properties are left out of the JSON, and the same indented text is logged in
            // blue before it is sent.
            string requestjson = JsonConvert.SerializeObject(requestdetail, Formatting.Indented, new JsonSerializerSettings()
            {
                NullValueHandling = NullValueHandling.Ignore
            });
            rtb_log.SelectionColor = Color.Blue;
            rtb_log.AppendText(requestjson + "\r\n");
            JObject jrequest = JObject.Parse(requestjson);
            JObject jresponse = GetHesResponse(jrequest);
            // The reply is logged in green before any conversion, so a reply that fails a later
            // check is still visible.
            rtb_log.SelectionColor = Color.Green;
            rtb_log.AppendText(jresponse.ToString() + "\r\n");
            JavaScriptSerializer js = new JavaScriptSerializer();

            ResponseDetail_C responseDetail;
            try
            {
                // The reply is serialized back to text and read into ResponseDetail_C; a failure
                // logs the serial and returns a result with neither serial nor key.
                responseDetail = js.Deserialize<ResponseDetail_C>(jresponse.ToString());
            }
            catch (Exception ex)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Convert response Fail(" + requestdetail.deviceSerialNumber + "): " + ex.ToString() + "\r\n");
                return keys;
            }
            keys.SN = requestdetail.deviceSerialNumber;
            // The role decides the client address stored with the key: IC gives 5, MA gives 6 and
            // CC gives 7; any other role leaves it unset.
            if (requestdetail.keyRole == "IC")
            {
                keys.ClientMacAddress = "5";
            }
            else if (requestdetail.keyRole == "MA")
            {
                keys.ClientMacAddress = "6";
            }
            else if (requestdetail.keyRole == "CC")
            {
                keys.ClientMacAddress = "7";
            }
            //Decrypt
            string UnwrappedKey = EncryptAlgorithm.RFC3394_UnwrapKey(Global.ByteArrayToOctetString(Convert.FromBase64String(responseDetail.encryptedDeviceKeyValue)), Global.Keylable_TransportKey_dic[cb_KeyLabel.Text]);
            // The base64 key value was turned into an octet string and RFC 3394 unwrapped with the
            // selected label's transport key; an empty result is only logged here, and the
            // fingerprint check that follows decides whether the key is kept.
            if (string.IsNullOrEmpty(UnwrappedKey))
            {
                rtb_log.AppendText("RFC3394_UnwrapKey fail(null):" + responseDetail.encryptedDeviceKeyValue + "\r\n");
            }
            //Check SHA1
            string clearKeyFingerprint = Convert.ToBase64String(Global.OctetStringToByteArray(new EncryptAlgorithm().SHA1Compute(Global.OctetStringToByteArray(UnwrappedKey))));
            // The fingerprint is the base64 of the SHA-1 of the unwrapped key bytes and must equal
            // the reply's clearDeviceKeyFingerprint exactly, or the key is discarded.
            if (clearKeyFingerprint != responseDetail.clearDeviceKeyFingerprint)
            {
                rtb_log.SelectionColor = Color.Red;
                rtb_log.AppendText("Check key Fingerprint fail:" + clearKeyFingerprint + "!=" + responseDetail.clearDeviceKeyFingerprint + "\r\n");
                return keys;
            }
            // The kind comes from the sent type and role, e.g. type "4" with role "MA" gives
            // "4_MA" and so EKey.
            string type = KeyTypeInfo[requestdetail.keyType + "_" + requestdetail.keyRole];
            switch (type)
            {
                case "HLSKey": keys.HLSKey = UnwrappedKey; break;
                case "EKey": keys.EKey = UnwrappedKey; break;
                case "AKey": keys.AKey = UnwrappedKey; break;
            }
            // The result carries the serial and client address even when none of the key members
            // was set.
            return keys;
        }
        /// <summary>
        /// Posts the request JSON to the URL in tb_serverport with Basic authentication from the
        /// stored credentials, and returns the reply parsed as JSON.
        /// </summary>
        private JObject GetHesResponse(JObject jrequest)
        {
            JObject _JObject_ = null;
            // ServicePointManager is static, so this callback applies to every later HTTPS call in
            // the process that goes through it, not only this request.
            ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(CheckValidationResult);
            var client = new RestClient(tb_serverport.Text.Trim());
            var request = new RestRequest(Method.POST);
            request.AddHeader("Accept-Encoding", "gzip,deflate");
            request.AddHeader("Content-Type", "application/json");
            // The header value is the base64 of "user:password" in ASCII, prefixed with " Basic ".
            request.AddHeader("Authorization", " Basic " + Convert.ToBase64String(new ASCIIEncoding().GetBytes(username + ":" + password)));
            request.AddHeader("User-Agent", "Apache-HttpClient/4.1.1 (java 1.5)");
            request.AddParameter("application/json", jrequest, ParameterType.RequestBody);
            // A reply that is not JSON, including an empty one, becomes an exception carrying
            // RestSharp's error message and the raw content.
            IRestResponse response = client.Execute(request);
            var content = response.Content;
            try
            {
                _JObject_ = JObject.Parse(content);
            }
            catch
            {
                throw new Exception(response.ErrorMessage + ":" + content);
            }
            return _JObject_;
        }


        /// <summary>
        /// Accepts a server certificate only when the TLS policy check reports no errors.
        /// </summary>
        public static bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        private void bt_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Copies the chosen preset into the inputs; the null check skips the event raised when the
        /// selection is cleared, and the items are only the names loaded into EnvironmentInfoList.
        /// </summary>
        private void cb_Environment_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_Environment.SelectedItem != null)
            {
                string env = (sender as ComboBox).SelectedItem.ToString();
                EnvironmentInfo Info = EnvironmentInfoList[env];
                tb_serverport.Text = Info.SeverPort;
                tb_UserName.Text = Info.UserName;
                tb_Password.Text = Info.Password;
                cb_KeyLabel.Text = Info.KeyLabel;
            }
        }

        /// <summary>
        /// Moves the caret to the end after every append, so the newest log line stays in view.
        /// </summary>
        private void rtb_log_TextChanged(object sender, EventArgs e)
        {
            (sender as RichTextBox).SelectionStart = (sender as RichTextBox).Text.Length;
            (sender as RichTextBox).ScrollToCaret();
        }


    }
}
