/*
 * A form that changes the unicast HLS secret of one association on a meter. The constructor shows
 * the default master key, finds the client MAC address for this association's OBIS in the INI
 * file, and may take a master key from the key store instead. The button handler checks that a new
 * key was entered and sends it with the master key through AssociationLNClass.ChangeHLSSecret.
 * Only when the meter accepts the new key is it saved to the database, and on the Cetus02 variant
 * the save includes the client address.
 */
using BLL;
using SmartSet.Common.Forms;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class ChangeHlsKeyForm :SmartSet.Common.Forms.BasicForm
    {
        private AssociationLNClass associationLNClass = null;
        private DLMSOperator dlmsOpeator = null;
        /// <summary>
        /// Stays empty unless an INI entry matches the association's OBIS; it is passed to the key
        /// lookup and to the Cetus02 database save.
        /// </summary>
        string clientmacaddress = "";//系统管理器地址
        #region  构造函数

        public ChangeHlsKeyForm()
        {
            InitializeComponent();
        }

        public ChangeHlsKeyForm(DLMSOperator dlmsOper, AssociationLNClass _associationLNClass)
        {
            InitializeComponent();

            dlmsOpeator = dlmsOper;
            associationLNClass = _associationLNClass;
            // The master key is masked unless keys are set to be shown in plain text.
            if (!Global.IsKeyPlaintext)
            {
                this.txtMasterKey.PasswordChar = '*';
            }
            this.txtMasterKey.Text = dlmsOper.GetClassDLMS.DefaultMasterKey;
            // Any exception in this block is discarded, and the master key stays at whatever was
            // last set.
            try
            {
                IniFile inifile = new IniFile(Global.ConfigIniFilePath);
                // The value is a comma-separated list of obis:address pairs. With the entry "X:16"
                // and oBis "X", clientmacaddress becomes "16". The loop does not stop at a match,
                // so the last matching pair wins.
                string clientmac = inifile.ReadString("SecuritySetup", "SaveClientMacAddressByObis", "");//读取系统管理器地址
                if (!string.IsNullOrEmpty(clientmac))
                {
                    string[] srrClientMac = clientmac.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (string item in srrClientMac)
                    {
                        string[] tmaparray = item.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (tmaparray[0] == associationLNClass.oBis)//根据对象方法获得地址
                        {
                            clientmacaddress = tmaparray[1].Trim();
                        }
                    }

    }

                DBObjectLists dbList = DBObjectLists.GetInstance();
                string kekvalue = "";
                // The stored key replaces the default in both the text box and the operator, and
                // so is used for the change. This happens only when GetMeterKek returns false and
                // still outputs a non-empty value.
                if (!dbList.GetMeterKek(dlmsOper.GetClassDLMS.SerialNumberInMeter, out kekvalue,clientmacaddress))//根据系统管理器地址也获得masterkey
                {
                    if (!string.IsNullOrEmpty(kekvalue))
                    {
                        this.txtMasterKey.Text = kekvalue;
                        dlmsOper.GetClassDLMS.DefaultMasterKey = kekvalue;
                    }
                }

            }
            catch
            { }
        }

        #endregion

        #region  修改HLS秘钥
        private void btn_ChangeHLSSecret_Click(object sender, EventArgs e)
        {
            // Start and End bracket the operation on the clicked button. The finally block makes
            // End run even if the change throws, and the error message is shown in the status
            // text.
            Global.Start((Button)sender, this);

            try
            {
                if (CheckValidAssociationLN())
                {
                    ChangeHLSSecret();
                }
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 修改HLS秘钥
        /// </summary>
        private void ChangeHLSSecret()
        {
            if (dlmsOpeator != null && associationLNClass != null)
            {
                string newkey = this.tb_HLSNewKey.Text;
                string strmaster = this.txtMasterKey.Text;
                // The database save runs only after the meter accepts the new key. A failed save
                // is therefore reported as an error even though the meter already holds the new
                // key.
                if (associationLNClass.ChangeHLSSecret(dlmsOpeator, newkey, strmaster))
                {

                    if (Global.IsCetus02Version)
                    {
                        if (SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(dlmsOpeator.GetClassDLMS.SerialNumberInMeter, newkey, EN_KeyType.kt_HLSKey_Unicast, clientmacaddress))
                        {
                            ShowStatusText("Change HLS secret Ok.");
                        }
                        else
                        {
                            ShowStatusText("Change HLS secret " + Const.S_Fail + ":Save To DB Fail", en_state.en_error);
                        }
                    }
                    else if (SmartSet.Forms.DbAcs.DbAcsClass.SaveKeyToDB(dlmsOpeator.GetClassDLMS.SerialNumberInMeter, newkey, EN_KeyType.kt_HLSKey_Unicast))
                    {
                        ShowStatusText("Change HLS secret Ok.");
                    }
                    else
                    {
                        ShowStatusText("Change HLS secret " + Const.S_Fail + ":Save To DB Fail", en_state.en_error);
                    }
                }
                else
                {
                    ShowStatusText("Change HLS secret failed. ", en_state.en_error);
                }
            }
        }

        /// <summary>
        /// 检查HLS合法性
        /// </summary>
        /// <returns></returns>
        private bool CheckValidAssociationLN()
        {
            // Only emptiness is checked here; the text box already limits input to 64 characters.
            if (string.IsNullOrEmpty(this.tb_HLSNewKey.Text))
            {
                DialogForm.Msg("Please fill the new key");
                return false;
            }
            return true;
        }
        #endregion



        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing goes through the delegate; if none is set, the button does nothing.
            if (this.onDelagateClose != null)
            {
                this.onDelagateClose();
            }
        }
    }
}
