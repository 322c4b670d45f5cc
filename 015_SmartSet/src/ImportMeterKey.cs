/*
 * Pulls meter keys from a remote key service and stores them in the local key database through
 * MeterKey. On load the form fills the address box from the INI file and, for Opal meters of
 * sub-type DoryHK, hides the credential fields and fills them with fixed values. The button
 * handler checks the credentials, fetches the response over HTTP, parses it into a DataSet and
 * walks its MT and CON tables, decrypting and saving each serial's keys while advancing the
 * progress bar. Afterwards it shows success and failure counts and writes the address back to the
 * INI file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

using System.Collections.Generic;

using BLL;
using System.Data;
using System.Data.SqlClient;
using Melsazo.DLMS;
using System.Xml.XPath;
using System.IO.Compression;
using System.Windows.Forms.DataVisualization.Charting;
using Newtonsoft.Json;
using ICSharpCode.SharpZipLib.Zip.Compression;
using System.Management;
using System.Web.Handlers;
using System.Web;
using SmartSet.Util;

namespace SmartSet
{
    public class ImportMeterKey : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private Label label2;
        private Button btnGenKey;
        private TextBox txtGenKeyUser;
        private TextBox txtGenKeyPsw;
        private ProgressBar progressBar1;
        private Label label3;
        private TextBox txtEispAdd;
        private Label label4;

        public ImportMeterKey()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the appSettings value for key, or an empty string when the key is missing or
        /// empty or the read throws, so callers never get null.
        /// </summary>
        public static string GetAppConfig(string key)
        {
            string file = "";

            try
            {
                file = ConfigurationManager.AppSettings[key];
                if (string.IsNullOrEmpty(file))
                    file = "";
            }
            catch (System.Exception ex)
            {
            }

            return file;
        }

        /// <summary>
        /// Runs the whole import on the UI thread, with Application.DoEvents in the loops keeping
        /// the form responsive. index counts rows whose main key was saved, and list collects rows
        /// whose main key failed to decrypt or save.
        /// </summary>
        private void btnGenKey_Click(object sender, EventArgs e)
        {
            int index = 0;
            bool imported = false;
            List<SnKeyModel> list = new List<SnKeyModel>();

            if ((txtGenKeyUser.Text == null) || (txtGenKeyUser.Text.Length == 0))
            {
                MessageBox.Show("please input user!", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if ((txtGenKeyPsw.Text == null) || (txtGenKeyPsw.Text.Length == 0))
            {
                MessageBox.Show("please input password!", "Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                // The button is disabled first because DoEvents pumps messages during the loops,
                // and a second click would otherwise start another import inside this one.
                btnGenKey.Enabled = false;
                progressBar1.Visible = true;
                progressBar1.Step = 1;

                try
                {
                    string username = txtGenKeyUser.Text.Trim();
                    string password = txtGenKeyPsw.Text.Trim();
                    string strPara = XmlUtil.generateUserPswXml(username, password);
                    string resultValue = "";

                    // When the fetch fails, inputEispAddressEx has already shown its own message;
                    // imported stays false, so no summary is shown.
                    if (inputEispAddressEx(strPara, out resultValue))
                    {
                        DataSet dsGenKey = XmlUtil.CXmlToData(resultValue);
                        DataTable dtResult = dsGenKey.Tables["OUT"];

                        if (dtResult != null)
                        {
                            // Only a Result of "0" in the first OUT row lets the import go on; any
                            // other value is reported as a wrong user or password.
                            if (!dtResult.Rows[0]["Result"].ToString().Equals("0"))
                            {
                                MessageBox.Show("The user or password is wrong!", "Information",
                                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            }
                            else
                            {
                                // A missing MT or CON table becomes an empty table, so its loop
                                // runs zero times.
                                DataTable dtMT = dsGenKey.Tables["MT"] ?? new DataTable();
                                DataTable dtCON = dsGenKey.Tables["CON"] ?? new DataTable();

                                // The main key is saved as a unicast HLS key, except for Opal
                                // meters of sub-type DoryHK, where it is saved as an LLS key;
                                // AKEY, EKEY and KEK always use their own fixed types.
                                EN_KeyType uKeyType = EN_KeyType.kt_HLSKey_Unicast;
                                if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
                                {
                                    uKeyType = EN_KeyType.kt_LLSKey;
                                }

                                EN_KeyType keyKeyType = EN_KeyType.kt_AKey;
                                EN_KeyType eKeyKeyType = EN_KeyType.kt_EKey;
                                EN_KeyType kEKeyType = EN_KeyType.kt_KEK;

                                MeterKey meterKey = MeterKey.GetInstance(Global.dbaccess);
                                // The rows of both tables form the progress denominator, while
                                // index counts only successful main-key saves, so the bar can stop
                                // short of 100 when rows are skipped or fail.
                                int allImportNum = dtMT.Rows.Count + dtCON.Rows.Count;

                                #region 相同Sn不同密钥类型的密钥导入
                                // MT rows need both SN and KEY to be non-empty; other rows are
                                // skipped and are not counted as failures.
                                for (int i = 0; i < dtMT.Rows.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(Convert.ToString(dtMT.Rows[i]["SN"])) && !string.IsNullOrEmpty(Convert.ToString(dtMT.Rows[i]["KEY"])))
                                    {
                                        string Sn = dtMT.Rows[i]["SN"].ToString();
                                        if (Global.metertype == EN_MeterType.Mt_TuNa)
                                        {
                                            // TuNa serials are left-padded with zeros to 12
                                            // characters, so "12345" becomes "000000012345".
                                            Sn = getFixLenString(Sn, 12, "0");
                                        }
                                        string eKeyvalue = dtMT.Rows[i]["KEY"].ToString();

                                        // An exception thrown while decrypting here is not caught
                                        // inside the loop, so it ends the import through the outer
                                        // catch.
                                        eKeyvalue = EncryDecryLib.EncryDecry.Decrypt(eKeyvalue, "<AES_KEY>");
                                        eKeyvalue = Global.OctetStringToString(eKeyvalue);

                                        // A false return from SaveKeyToDB adds the serial and key
                                        // to list for the failure count; true increments index.
                                        if (!meterKey.SaveKeyToDB(Sn, eKeyvalue, uKeyType))
                                        {
                                            SnKeyModel model = new SnKeyModel();
                                            model.Sn = Sn;
                                            model.Value = eKeyvalue;
                                            list.Add(model);
                                        }
                                        else
                                        {
                                            index++;
                                        }

                                        string sAuthValue = "";
                                        // AKEY, EKEY and KEK are saved as received, without
                                        // decryption, and their save results do not change any
                                        // count.
                                        if (dtMT.Rows[i]["AKEY"] != null)
                                        {
                                            sAuthValue = dtMT.Rows[i]["AKEY"].ToString();
                                           meterKey.SaveKeyToDB(Sn, sAuthValue, keyKeyType);
                                        }


                                        string sEKeyValue = "";
                                        if (dtMT.Rows[i]["EKEY"] != null)
                                        {
                                            sEKeyValue = dtMT.Rows[i]["EKEY"].ToString();
                                            meterKey.SaveKeyToDB(Sn, sEKeyValue, eKeyKeyType);
                                        }

                                        string str_KEK_Value = "";
                                        if (dtMT.Rows[i]["KEK"] != null)
                                        {
                                            str_KEK_Value = dtMT.Rows[i]["KEK"].ToString();
                                             meterKey.SaveKeyToDB(Sn, str_KEK_Value, kEKeyType);
                                        }

                                        progressBar1.Value = getProgressValue(allImportNum, index);

                                        Application.DoEvents();
                                    }
                                }
                                // CON rows only need a non-empty SN; an empty KEY is saved as an
                                // empty string under the main key type.
                                for (int i = 0; i < dtCON.Rows.Count; i++)
                                {
                                    if (!string.IsNullOrEmpty(Convert.ToString(dtCON.Rows[i]["SN"])) && dtCON.Rows[i]["KEY"] != null)
                                    {
                                        string Sn = dtCON.Rows[i]["SN"].ToString();
                                        string eKeyvalue = dtCON.Rows[i]["KEY"].ToString();
                                        // When decryption fails here, the row is recorded as
                                        // failed and continue skips its other keys and the
                                        // progress update at the end of the loop body.
                                        try
                                        {
                                            if (!string.IsNullOrEmpty(eKeyvalue))
                                            {
                                                eKeyvalue = EncryDecryLib.EncryDecry.Decrypt(eKeyvalue, "<AES_KEY>");
                                            }
                                            else
                                            {
                                                eKeyvalue = "";
                                            }
                                        }
                                        catch
                                        {
                                            SnKeyModel failedModel = new SnKeyModel();
                                            failedModel.Sn = Sn;
                                            failedModel.Value = eKeyvalue;
                                            list.Add(failedModel);
                                            continue;
                                        }
                                        // CON main keys are decrypted but, unlike MT keys, are not
                                        // passed through Global.OctetStringToString.
                                        if (!meterKey.SaveKeyToDB(Sn, eKeyvalue, uKeyType))
                                        {
                                            SnKeyModel model = new SnKeyModel();
                                            model.Sn = Sn;
                                            model.Value = eKeyvalue;
                                            list.Add(model);
                                        }
                                        else
                                        {
                                            index++;
                                        }

                                        string sAuthValue = "";
                                        if (dtCON.Rows[i]["AKEY"] != null)
                                        {
                                            sAuthValue = dtCON.Rows[i]["AKEY"].ToString();
                                             meterKey.SaveKeyToDB(Sn, sAuthValue, keyKeyType);
                                        }


                                        string sEKeyValue = "";
                                        if (dtCON.Rows[i]["EKEY"] != null)
                                        {
                                            sEKeyValue = dtCON.Rows[i]["EKEY"].ToString();
                                             meterKey.SaveKeyToDB(Sn, sEKeyValue, eKeyKeyType);
                                        }

                                        string sKEKValue = "";
                                        if (dtCON.Rows[i]["KEK"] != null)
                                        {
                                            sKEKValue = dtCON.Rows[i]["KEK"].ToString();
                                             meterKey.SaveKeyToDB(Sn, sKEKValue, kEKeyType);
                                        }
                                    }

                                    // In this loop the progress update runs for every row,
                                    // including rows skipped for an empty SN.
                                    progressBar1.Value = getProgressValue(allImportNum, index);

                                    Application.DoEvents();
                                }
                                // imported is set only after both loops finish, which happens only
                                // when the service returned Result "0".
                                imported = true;
                                #endregion 相同Sn不同密钥类型的密钥导入
                            }
                        }
                        else
                        {
                            MessageBox.Show("invalid result data!", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the message, stack trace and failing method, and restores the bar and
                    // button before rethrowing, since the lines after the catch are not reached.
                    MessageBox.Show(ex.Message + "--" + ex.StackTrace + "--" + ex.TargetSite, "Error");
                    progressBar1.Visible = false;
                    btnGenKey.Enabled = true;

                    throw ex;
                }

                progressBar1.Visible = false;
                btnGenKey.Enabled = true;
            }

            // If any row failed, both counts are shown; if none failed, only the success count is
            // shown.
            if (imported && list.Count > 0)
            {
                MessageBox.Show("import " + index + " Meters success\r\n" +
                        "," + list.Count + " import fialed!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else if (imported)
            {
                MessageBox.Show("import " + index + " Meters success!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            // The address is saved to the Address entry of the WebService section on every click
            // that does not throw, even when the credential checks stopped the import; write
            // errors are ignored.
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString("WebService", "Address", txtEispAdd.Text.Trim());
            }
            catch
            { }
            finally
            {
                ini = null;
            }

        }

        /// <summary>
        /// Integer percentage truncated toward zero; for example, 7 saved out of 20 gives 35.
        /// </summary>
        private int getProgressValue(int allNum, int currentNum)
        {
            return (currentNum * 100 / allNum);
        }

        private void ImportMeterKey_Load(object sender, EventArgs e)
        {
            string sAddress = "";

            if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK)
            {
                this.label3.Text = "EISP IP:";
                this.label1.Visible = false;
                this.label2.Visible = false;
                // These fixed credentials pass the empty checks in btnGenKey_Click while the
                // credential fields are hidden.
                this.txtGenKeyPsw.Text = "123";
                this.txtGenKeyUser.Text = "Admin";
                this.txtGenKeyPsw.Visible = false;
                this.txtGenKeyUser.Visible = false;
            }

            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Reads the last saved address, with an empty default; a read error leaves the box
                // empty.
                sAddress = ini.ReadString("WebService", "Address", "");
            }
            catch
            { }
            finally
            {
                ini = null;
            }

            txtEispAdd.Text = sAddress;
        }

        /// <summary>
        /// Sends a GET through Global.GetKpayApiData to the GetKeysFromKPayVending path at the
        /// typed IP:port and returns true with the raw response. On any exception it shows the
        /// message, sets resultValue to null and returns false.
        /// </summary>
        private bool inputEispAddressEx(string param, out string resultValue)
        {
            try
            {
                resultValue = string.Empty;
                string address = txtEispAdd.Text.Trim();
                string value = Global.GetKpayApiData($"http://{address}/KPTariffApi/GetKeysFromKPayVending", address);
                resultValue = value;
                return true;
            }
            catch (Exception ex)
            {
                resultValue = null;
                MessageBox.Show(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Calls Get_Keys_From_KPayVending on Service1Client through WebServiceHelper, with param
        /// as the only argument; a null reply becomes an empty string. An empty address shows a
        /// prompt and returns false.
        /// </summary>
        private bool inputEispAddress(string param, out string resultValue)
        {
            if (!string.IsNullOrEmpty(txtEispAdd.Text))
            {
                string address = txtEispAdd.Text.Trim();

                string[] args = new string[1];
                args[0] = param;

                object ret = SmartSet.Util.WebService.WebServiceHelper.InvokeWebService(address, "Service1Client", "Get_Keys_From_KPayVending", args);

                resultValue = ret == null ? "" : ret.ToString();
                return true;
            }
            else
            {
                MessageBox.Show("please input EISP address", "Information",
                                            MessageBoxButtons.OK, MessageBoxIcon.Information);
                resultValue = "";
                return false;
            }
        }

        /// <summary>
        /// Left-pads oldString with addChar up to len characters, so ("7", 3, "0") gives "007"; a
        /// string already len or longer comes back unchanged.
        /// </summary>
        private string getFixLenString(string oldString, int len, string addChar)
        {
            string returnString = "";
            for (int i = 0; i < len - oldString.Length; i++)
            {
                returnString += addChar;
            }

            returnString = returnString + oldString;
            return returnString;
        }

        /// <summary>
        /// Disposes the designer container's components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportMeterKey));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGenKey = new System.Windows.Forms.Button();
            this.txtGenKeyUser = new System.Windows.Forms.TextBox();
            this.txtGenKeyPsw = new System.Windows.Forms.TextBox();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label3 = new System.Windows.Forms.Label();
            this.txtEispAdd = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(59, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "User Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(305, 95);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Password";
            // 
            // btnGenKey
            // 
            this.btnGenKey.Location = new System.Drawing.Point(174, 172);
            this.btnGenKey.Name = "btnGenKey";
            this.btnGenKey.Size = new System.Drawing.Size(174, 45);
            this.btnGenKey.TabIndex = 2;
            this.btnGenKey.Text = "Generate";
            this.btnGenKey.UseVisualStyleBackColor = true;
            this.btnGenKey.Click += new System.EventHandler(this.btnGenKey_Click);
            // 
            // txtGenKeyUser
            // 
            this.txtGenKeyUser.Location = new System.Drawing.Point(143, 92);
            this.txtGenKeyUser.Name = "txtGenKeyUser";
            this.txtGenKeyUser.Size = new System.Drawing.Size(90, 21);
            this.txtGenKeyUser.TabIndex = 3;
            // 
            // txtGenKeyPsw
            // 
            this.txtGenKeyPsw.Location = new System.Drawing.Point(364, 92);
            this.txtGenKeyPsw.Name = "txtGenKeyPsw";
            this.txtGenKeyPsw.PasswordChar = '*';
            this.txtGenKeyPsw.Size = new System.Drawing.Size(80, 21);
            this.txtGenKeyPsw.TabIndex = 4;
            this.txtGenKeyPsw.UseSystemPasswordChar = true;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(146, 133);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(250, 23);
            this.progressBar1.TabIndex = 5;
            this.progressBar1.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(59, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 6;
            this.label3.Text = "Eisp Address";
            // 
            // txtEispAdd
            // 
            this.txtEispAdd.Location = new System.Drawing.Point(143, 29);
            this.txtEispAdd.Name = "txtEispAdd";
            this.txtEispAdd.Size = new System.Drawing.Size(301, 21);
            this.txtEispAdd.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(141, 64);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(287, 12);
            this.label4.TabIndex = 8;
            this.label4.Text = "Format- IP:Port (Example:192.168.100.100:8080) ";
            // 
            // ImportMeterKey
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(514, 261);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtEispAdd);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.txtGenKeyPsw);
            this.Controls.Add(this.txtGenKeyUser);
            this.Controls.Add(this.btnGenKey);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ImportMeterKey";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Import Meters Key";
            this.Load += new System.EventHandler(this.ImportMeterKey_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
