/*
 * Moves DLMS client security, key and connection settings between the shared dlmsOper.GetClassDLMS
 * object and this form's controls, and encrypts a hand-entered APDU with the chosen parameters. On
 * load, an AES-encrypted flag string from the ini file decides which tab pages stay visible. The
 * modify-parameters, encrypt and decrypt pages are then filled in that order, and missing keys are
 * loaded into the shared object through Global.GetMeterKey. The Save button writes the controls
 * back in a fixed sequence and, if a device is attached, sends the result to it. The Encrypt
 * button checks the inputs, cleans the hex PDU, builds a security control byte and calls
 * dlmsOper.CipheringApdu, then logs the result.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using SmartSet.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Common.Forms;



using TorveLor;
using System.Resources;

using EncryDecryLib;

using Melsazo.DLMS;

namespace SmartSet.Tools
{
    public partial class MeterENCSForm : BasicForm
    {
        #region Security

        /// <summary>
        /// Maps the stored security control byte onto the policy combo and suite radios: the high
        /// nibble picks the combo index and the low nibble the suite, so 0x21 (33) gives policy
        /// index 2 and suite 1. Any other byte value leaves both controls as they were.
        /// </summary>
        protected void FillSecurity()
        {
            switch (dlmsOper.GetClassDLMS.SC_SecurityControl)
            {
                case 0:
                    cbSecurityPolicy.SelectedIndex = 0;
                    rbSecuritySuiteId0.Checked = true;
                    break;
                case 16:
                    cbSecurityPolicy.SelectedIndex = 1;
                    rbSecuritySuiteId0.Checked = true;
                    break;
                case 17:
                    cbSecurityPolicy.SelectedIndex = 1;
                    rbSecuritySuiteId1.Checked = true;
                    break;
                case 18:
                    cbSecurityPolicy.SelectedIndex = 1;
                    rbSecuritySuiteId2.Checked = true;
                    break;
                case 32:
                    cbSecurityPolicy.SelectedIndex = 2;
                    rbSecuritySuiteId0.Checked = true;
                    break;
                case 33:
                    cbSecurityPolicy.SelectedIndex = 2;
                    rbSecuritySuiteId1.Checked = true;
                    break;
                case 34:
                    cbSecurityPolicy.SelectedIndex = 2;
                    rbSecuritySuiteId2.Checked = true;
                    break;
                case 48:
                    cbSecurityPolicy.SelectedIndex = 3;
                    rbSecuritySuiteId0.Checked = true;
                    break;
                case 49:
                    cbSecurityPolicy.SelectedIndex = 3;
                    rbSecuritySuiteId1.Checked = true;
                    break;
                case 50:
                    cbSecurityPolicy.SelectedIndex = 3;
                    rbSecuritySuiteId2.Checked = true;
                    break;
            }

            // The combo item order must match this enum order, because SaveSecurity maps the
            // indices 0 to 5 back onto the enum in the same order.
            switch (dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType)
            {
                case AlgorithmTypeInHighSecurity.AT_Default:
                    cbAuthenticationMechanism.SelectedIndex = 0;
                    break;
                case AlgorithmTypeInHighSecurity.AT_MD5:
                    cbAuthenticationMechanism.SelectedIndex = 1;
                    break;
                case AlgorithmTypeInHighSecurity.AT_SHA1:
                    cbAuthenticationMechanism.SelectedIndex = 2;
                    break;
                case AlgorithmTypeInHighSecurity.AT_GMAC:
                    cbAuthenticationMechanism.SelectedIndex = 3;
                    break;
                case AlgorithmTypeInHighSecurity.AT_SHA256:
                    cbAuthenticationMechanism.SelectedIndex = 4;
                    break;
                case AlgorithmTypeInHighSecurity.AT_ECDSA:
                    cbAuthenticationMechanism.SelectedIndex = 5;
                    break;
            }

            //AARQ_fill2
            txClientSystemTitle.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle;
            // Shows the responding title as stored. SaveSecurity keeps the stored value when this
            // box is left empty.
            txServerSystemTitle.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.RespondingApTitle;
            ckGBT.Checked = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsingGbtTrans;

            // A dedicated-key flag combined with General_None is how the dedicated (non-general)
            // ciphering choice is stored. The switch below needs both values to pick the right
            // radio.
            bool dedicated = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey;
            GeneralProtection protection = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType;

            //签名参数
            ckGeneralProtection_Signing.Checked = dlmsOper.GetClassDLMS.IsGeneralSigning;

            // General_None and any unrecognised protection value are handled the same way:
            // UsageDedicatedKey alone decides between the glo and ded radios.
            switch (protection)
            {
                case GeneralProtection.General_None:
                    if (dedicated)
                    {
                        rbGeneralProtection_GloCiphering.Checked = false;
                        rbGeneralProtection_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbGeneralProtection_GloCiphering.Checked = true;
                        rbGeneralProtection_DedCiphering.Checked = false;
                    }
                    break;
                case GeneralProtection.General_Glo_Ciphering:
                    rbGeneralProtection_GeneralGloCiphering.Checked = true;
                    break;
                case GeneralProtection.General_Ded_Ciphering:
                    rbGeneralProtection_GeneralDedCiphering.Checked = true;
                    break;
                case GeneralProtection.General_Ciphering:
                    rbGeneralProtection_GeneralCiphering.Checked = true;
                    break;
                default:
                    if (dedicated)
                    {
                        rbGeneralProtection_GloCiphering.Checked = false;
                        rbGeneralProtection_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbGeneralProtection_GloCiphering.Checked = true;
                        rbGeneralProtection_DedCiphering.Checked = false;
                    }
                    break;
            }
        }

        /// <summary>
        /// Reverses FillSecurity. It combines the policy combo and suite radio into the SC byte,
        /// picks the application context name, then stores the authentication mechanism, system
        /// titles, GBT flag, key usage, signing flag and protection type.
        /// </summary>
        protected void SaveSecurity()
        {
            // Suite defaults to 0 when neither suite 1 nor suite 2 is checked. This is also why
            // the inner default branches below fall back to the x0 byte.
            int SecuritySuiteID = 0;
            if (rbSecuritySuiteId1.Checked)
            {
                SecuritySuiteID = 1;
            }
            else if (rbSecuritySuiteId2.Checked)
            {
                SecuritySuiteID = 2;
            }

            // The policy index becomes the high nibble and the suite the low nibble. For example,
            // index 3 with suite 2 stores 0x32. A combo index outside 0 to 3, including -1, leaves
            // SC and the context name unchanged.
            switch (cbSecurityPolicy.SelectedIndex)
            {
                // With no security the suite radio is ignored and the plain context name is used.
                // Every other policy switches to the ciphered context name.
                case 0:
                    //安全控制SC
                    dlmsOper.GetClassDLMS.SC_SecurityControl = 0x00;
                    //应用上下文代码
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LN";
                    break;
                case 1:
                    //安全控制SC
                    switch (SecuritySuiteID)
                    {
                        case 0:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x10;
                            break;
                        case 1:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x11;
                            break;
                        case 2:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x12;
                            break;
                        default:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x10;
                            break;
                    }

                    //应用上下文代码
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";
                    break;
                case 2:
                    //安全控制SC
                    switch (SecuritySuiteID)
                    {
                        case 0:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x20;
                            break;
                        case 1:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x21;
                            break;
                        case 2:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x22;
                            break;
                        default:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x20;
                            break;
                    }

                    //应用上下文代码
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";
                    break;
                case 3:
                    //安全控制SC
                    switch (SecuritySuiteID)
                    {
                        case 0:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                            break;
                        case 1:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x31;
                            break;
                        case 2:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x32;
                            break;
                        default:
                            dlmsOper.GetClassDLMS.SC_SecurityControl = 0x30;
                            break;
                    }
                    //应用上下文代码
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ApplicationContextName = "LNC";
                    break;
            }

            // Set on every save, whichever policy was chosen, including policy 0.
            dlmsOper.GetClassDLMS.IsCipherBySC = true;

            // An index outside 0 to 5 leaves the stored AlgorithmType unchanged.
            switch (cbAuthenticationMechanism.SelectedIndex)
            {
                case 0:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_Default;
                    break;
                case 1:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_MD5;
                    break;
                case 2:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_SHA1;
                    break;
                case 3:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_GMAC;
                    break;
                case 4:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_SHA256;
                    break;
                case 5:
                    dlmsOper.GetClassDLMS.communicationParameters.AARQParam.AlgorithmType = AlgorithmTypeInHighSecurity.AT_ECDSA;
                    break;
            }

            // The calling title is always overwritten, even with an empty string, unlike the
            // responding title below.
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle = txClientSystemTitle.Text;
            
            // An empty box keeps the previously stored responding title, so a value cannot be
            // cleared from this form.
            if (!string.IsNullOrEmpty(txServerSystemTitle.Text))
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.RespondingApTitle = txServerSystemTitle.Text;
            }

            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsingGbtTrans = ckGBT.Checked;
            // Both dedicated radios set the dedicated-key flag. The protection type set below
            // tells the plain dedicated choice from the general one.
            dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey = rbGeneralProtection_DedCiphering.Checked || rbGeneralProtection_GeneralDedCiphering.Checked;

            dlmsOper.GetClassDLMS.IsGeneralSigning = ckGeneralProtection_Signing.Checked;

            // Glo and dedicated glo both store GeneralProtection.General_None. The difference lives only in
            // UsageDedicatedKey, set just above.
            if (rbGeneralProtection_GloCiphering.Checked || rbGeneralProtection_DedCiphering.Checked)
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = GeneralProtection.General_None;
            }
            else if (rbGeneralProtection_GeneralGloCiphering.Checked)
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = GeneralProtection.General_Glo_Ciphering;
            }
            else if (rbGeneralProtection_GeneralDedCiphering.Checked)
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = GeneralProtection.General_Ded_Ciphering;
            }
            else if (rbGeneralProtection_GeneralCiphering.Checked)
            {
                dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType = GeneralProtection.General_Ciphering;
            }
        }
        #endregion
        #region Keys
        /// <summary>
        /// Before showing each key, fills any empty key in the shared DLMS object from
        /// Global.GetMeterKey for the attached device. Keys already set, for example by an earlier
        /// save, are kept. The device is cast to MeterClass for every lookup.
        /// </summary>
        protected void FillKey()
        {
            // The current-use key is only filled when empty. SaveKey later replaces it based on
            // the mechanism name.
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.CurrentUsingKey))
            {
                dlmsOper.GetClassDLMS.CurrentUsingKey = Global.GetCurrentUsingKey((MeterClass)device);
            }

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey))
            {
                dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_AKey);
            }
            // From here each key is shown only after its lazy fill, so the box never shows a value
            // the DLMS object does not also hold.
            txKey_A.Text = dlmsOper.GetClassDLMS.DefaultAKey;

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultBKey))
            {
                dlmsOper.GetClassDLMS.DefaultBKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_BKey);
            }
            txKey_B.Text = dlmsOper.GetClassDLMS.DefaultBKey;

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultEKey))
            {
                dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_EKey);
            }
            txKey_E.Text = dlmsOper.GetClassDLMS.DefaultEKey;

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultHlsKey))
            {
                dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_HLSKey_Unicast);
            }
            txKey_HLS.Text = dlmsOper.GetClassDLMS.DefaultHlsKey;

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultLlsKey))
            {
                dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_LLSKey);
            }
            txKey_LLS.Text = dlmsOper.GetClassDLMS.DefaultLlsKey;

            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultMasterKey))
            {
                dlmsOper.GetClassDLMS.DefaultMasterKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_KEK);
            }
            txKey_KEK.Text = dlmsOper.GetClassDLMS.DefaultMasterKey;

            // The upgrade key is loaded into the object but has no text box here, so SaveKey does
            // not change it.
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultUKey))
            {
                dlmsOper.GetClassDLMS.DefaultUKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_UpgradeKey);
            }
        }

        /// <summary>
        /// Copies the six key boxes back into the DLMS object as typed, spaces included, with no
        /// format check. It then recomputes the current-use key from those boxes.
        /// </summary>
        private void SaveKey()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = txKey_A.Text;
            dlmsOper.GetClassDLMS.DefaultBKey = txKey_B.Text;
            dlmsOper.GetClassDLMS.DefaultEKey = txKey_E.Text;
            dlmsOper.GetClassDLMS.DefaultHlsKey = txKey_HLS.Text;
            dlmsOper.GetClassDLMS.DefaultLlsKey = txKey_LLS.Text;
            dlmsOper.GetClassDLMS.DefaultMasterKey = txKey_KEK.Text;

            // Must come after the assignments above only for consistency of naming.
            // GetCurrentUsingKey reads the text boxes directly, not the stored keys.
            dlmsOper.GetClassDLMS.CurrentUsingKey = GetCurrentUsingKey();
        }

        /// <summary>
        /// Picks the key matching the global mechanism name: the LLS box for the low-level name and
        /// the HLS box for the high-level name. Any other name returns an empty string. The
        /// comparison is an exact ordinal-style CompareTo equality check.
        /// </summary>
        private string GetCurrentUsingKey()
        {
            string mechanismName = Global.GetMechanismName();
            if (mechanismName.CompareTo(Const.S_LowLevel) == 0)
            { return txKey_LLS.Text; }
            else if (mechanismName.CompareTo(Const.S_HighLevel) == 0)
            { return txKey_HLS.Text; }
            else
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Fill order matters only in that FillKey runs last and can rely on the object already
        /// holding the security settings. Each step reads the shared DLMS object.
        /// </summary>
        private void Load_ModifyParameters()
        {
            FillUserLevelCombox();
            FillClientMacAddress();
            FillDeviceAddress();
            FillSecurity();
            FillKey();
        }

        /// <summary>
        /// Mirrors the load order. SaveKey runs after SaveSecurity, and every step writes into the
        /// same shared DLMS object that ModifyConnectParameter later sends to the device.
        /// </summary>
        private void Save_ModifyParameters()
        {
            SaveUserLevel();
            SaveClientMacAddress();
            SaveDeviceAddress();
            SaveSecurity();
            SaveKey();
        }

        #region MeterENCSForm
        /// <summary>
        /// Applies the log setting, caps the HLS key length, trims tab pages from the ini flags,
        /// then fills the three parameter pages. The pages are filled after the trimming, so
        /// removed pages are still populated.
        /// </summary>
        private void MeterENCSForm_Load(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = bShowLog;
            ShowLog();

            // The cap applies only to typing in the box, not to text set in code, so a longer
            // stored HLS key can still appear.
            txKey_HLS.MaxLength = Global.MaxLength_HlsKey;

            // An absent or empty ini value shows no optional page, because every flag defaults to
            // "0".
            string controlInfo = Global.GetStringFromIni("Other", "encsShowDetail", "");
            if (string.IsNullOrEmpty(controlInfo))
            {
                controlInfo = "00000000";
            }
            else
            {
                // Decryption failure of any kind falls back to hiding all optional pages rather
                // than stopping the form load.
                try
                {
                    controlInfo = EncryDecry.AES128Decrypt(controlInfo);
                    if (controlInfo.Length < 8)
                    {
                        // Short flag strings are padded so the Substring calls below stay in
                        // range. For example, a decrypted "11" becomes "11000000", keeping the
                        // first two pages and removing send PDU, encrypt and decrypt. A decrypted
                        // empty string becomes all zeros.
                        controlInfo = controlInfo.PadRight(8, '0');
                    }
                }
                catch
                {
                    controlInfo = "00000000";
                }
            }
            //show the pages
            if (controlInfo.Substring(0, 1) == "0" && tabControlMain.TabPages.Contains(pagModifyParameters))
            {
                // The first five characters map in order to modify parameters, connect/disconnect
                // step, send PDU, encrypt and decrypt. A page is removed only when its flag is
                // exactly "0" and the page is still present.
                tabControlMain.TabPages.Remove(pagModifyParameters);
            }
            if (controlInfo.Substring(1, 1) == "0" && tabControlMain.TabPages.Contains(pagConnDiscStep))
            {
                tabControlMain.TabPages.Remove(pagConnDiscStep);
            }
            if (controlInfo.Substring(2, 1) == "0" && tabControlMain.TabPages.Contains(pagSendPDU))
            {
                tabControlMain.TabPages.Remove(pagSendPDU);
            }
            if (controlInfo.Substring(3, 1) == "0" && tabControlMain.TabPages.Contains(pagEncrypt))
            {
                tabControlMain.TabPages.Remove(pagEncrypt);
            }
            if (controlInfo.Substring(4, 1) == "0" && tabControlMain.TabPages.Contains(pagDecrypt))
            {
                tabControlMain.TabPages.Remove(pagDecrypt);
            }

            // These run after page removal and fill hidden pages too. The encrypt and decrypt
            // loaders find the A and E keys already set by FillKey.
            Load_ModifyParameters();
            LoadEncryptParameters();
            LoadDecryptParameters();
        }

        /// <summary>
        /// Shared key-press handler for numeric-only boxes. It only forwards to Global.CheckNumber,
        /// which may mark the key as handled.
        /// </summary>
        private void CheckNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }
        #endregion

        #region Modify Parameters
        /// <summary>
        /// Global.Start and Global.End bracket the work for the clicked button. The finally block
        /// runs End even though the try returns early. The bool result of ModifyConnectParameter is
        /// not used here.
        /// </summary>
        private void btnSaveModifyParameters_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ModifyConnectParameter(device);
                return;
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Saves the controls into the DLMS object and, when a device is attached, pushes the
        /// connection parameters using the global communication type. Errors are shown here and not
        /// rethrown.
        /// </summary>
        private void Save_ModifyParametersToDlms()
        {
            try
            {
                Save_ModifyParameters();
                if (device != null)
                {
                    // iConnectType is set to 1 only for the duration of the device call and put
                    // back to 0 afterwards. This way later connections see the normal value.
                    dlmsOper.GetClassDLMS.iConnectType = 1;
                    device.ModifyConnectParameter(dlmsOper, Global.commType);
                    dlmsOper.GetClassDLMS.iConnectType = 0;
                }
            }
            catch (Exception exc)
            {
                showInformation(exc.Message, en_state.en_error, 0, true);
                // Resets the connect type on failure too, so an exception in the device call does
                // not leave the flag at 1.
                dlmsOper.GetClassDLMS.iConnectType = 0;
            }
        }

        /// <summary>
        /// Shows a progress message, saves the controls (pushing to the device when one is given),
        /// and reports success. It returns false only when an exception reaches the catch below.
        /// The cursor is restored in every case.
        /// </summary>
        public bool ModifyConnectParameter(DeviceClass device)
        {
            this.Cursor = Cursors.AppStarting;
            string strDescription = "Modifying......";
            showInformation(strDescription, en_state.en_normal, 2, true);

            try
            {
                if (device != null)
                {
                    // Marks the global state as set from this form before the save-and-send path
                    // runs. The flag is not cleared in this method.
                    Global.IsSetByENCS = true;
                    Save_ModifyParametersToDlms();
                }
                else
                {
                    // Without a device the settings are only written into the DLMS object and
                    // nothing is sent.
                    Save_ModifyParameters();
                }

                // Save_ModifyParametersToDlms catches its own exceptions and shows them itself, so
                // that path continues to this message.
                strDescription = "Parameters sets OK.";
                showInformation(strDescription, en_state.en_normal, 1, true);
            }
            catch (Exception exc)
            {
                showInformation(exc.Message, en_state.en_error, 0, true);
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return true;
        }
        #endregion

        #region Encrypt
        /// <summary>
        /// Fills the encrypt page from the same shared DLMS object, lazily loading the A and E
        /// keys. It also shows the global frame counter and the client's signing private key.
        /// </summary>
        private void LoadEncryptParameters()
        {
            //Encrypt Key
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey))
            {
                dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_AKey);
            }
            txEncrypt_AKey.Text = dlmsOper.GetClassDLMS.DefaultAKey;
            
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultEKey))
            {
                dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_EKey);
            }
            txEncrypt_EKey.Text = dlmsOper.GetClassDLMS.DefaultEKey;

            //Security
            switch (dlmsOper.GetClassDLMS.SC_SecurityControl)
            {
                // Same nibble mapping as FillSecurity, but only suites 0 and 1 have radios on this
                // page. Any other byte, including x2 suites, leaves the controls unchanged.
                case 0:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 0;
                    rbEncrypt_SecuritySuite0.Checked = true;
                    break;
                case 16:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 1;
                    rbEncrypt_SecuritySuite0.Checked = true;
                    break;
                case 17:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 1;
                    rbEncrypt_SecuritySuite1.Checked = true;
                    break;
                case 32:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 2;
                    rbEncrypt_SecuritySuite0.Checked = true;
                    break;
                case 33:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 2;
                    rbEncrypt_SecuritySuite1.Checked = true;
                    break;
                case 48:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 3;
                    rbEncrypt_SecuritySuite0.Checked = true;
                    break;
                case 49:
                    cbEncrypt_SecurityPolicy.SelectedIndex = 3;
                    rbEncrypt_SecuritySuite1.Checked = true;
                    break;
            }

            //AARQ_fill2
            txEncrypt_SystemTitleClient.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle;
            // Pre-filled from the association titles. The encrypt code reads these boxes, not the
            // stored titles, so edits here affect only this encryption.
            txEncrypt_SystemTitleServer.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.RespondingApTitle;

            //FrameCounter
            txEncrypt_FrameCounter.Text = Global.FrameCounter.ToString();

            // Same protection-to-radio rule as FillSecurity: General_None and unknown values fall
            // back to choosing between the glo and ded radios by the dedicated-key flag.
            bool dedicated = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.UsageDedicatedKey;
            GeneralProtection protection = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.GeneralProtectionType;

            //签名参数
            ckEncrypt_GeneralProtection_Signing.Checked = dlmsOper.GetClassDLMS.IsGeneralSigning;

            switch (protection)
            {
                case GeneralProtection.General_None:
                    if (dedicated)
                    {
                        rbEncrypt_Glo_Ciphering.Checked = false;
                        rbEncrypt_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbEncrypt_Glo_Ciphering.Checked = true;
                        rbEncrypt_DedCiphering.Checked = false;
                    }
                    break;
                case GeneralProtection.General_Glo_Ciphering:
                    rbEncrypt_GeneralGloCiphering.Checked = true;
                    break;
                case GeneralProtection.General_Ded_Ciphering:
                    rbEncrypt_GeneralDedCiphering.Checked = true;
                    break;
                case GeneralProtection.General_Ciphering:
                    rbEncrypt_GeneralCiphering.Checked = true;
                    break;
                default:
                    if (dedicated)
                    {
                        rbEncrypt_Glo_Ciphering.Checked = false;
                        rbEncrypt_DedCiphering.Checked = true;
                    }
                    else
                    {
                        rbEncrypt_Glo_Ciphering.Checked = true;
                        rbEncrypt_DedCiphering.Checked = false;
                    }
                    break;
            }

            // Reads KeyPair_Signing directly, so the signing key pair object must exist by the
            // time the form loads.
            txEncrypt_PrivateKey.Text = dlmsOper.GetClassDLMS.KeyPair_Signing.PrivateKeyClient;
        }

        /// <summary>
        /// Validates the inputs, builds the SC byte from this page's controls only, and asks
        /// dlmsOper.CipheringApdu for the ciphered bytes. The result or a failure is written to the
        /// log. Any exception, including a bad frame counter, ends up as an error message.
        /// </summary>
        private void btnEncrypt_Click(object sender, EventArgs e)
        {
            try
            {
                // The PDU box must hold more than whitespace. Non-hex characters are removed later
                // by CheckPDU.
                if (string.IsNullOrEmpty(rtxEncrypt.Text.Trim()))
                {
                    showInformation("PDU of Encrypt Parameters is null.", en_state.en_error, 0, true);
                    rtxEncrypt.Focus();
                    return;
                }

                // Stays General_None if no protection radio is checked, so the first validation
                // branch below then applies.
                GeneralProtection protection = GeneralProtection.General_None;
                // Both dedicated radios pass dedicated=true to the ciphering call, matching how
                // SaveSecurity sets UsageDedicatedKey.
                bool dedicated = rbEncrypt_DedCiphering.Checked || rbEncrypt_GeneralDedCiphering.Checked;

                bool signatting = ckEncrypt_GeneralProtection_Signing.Checked;

                if (rbEncrypt_Glo_Ciphering.Checked || rbEncrypt_DedCiphering.Checked)
                {
                    protection = GeneralProtection.General_None;
                }
                else if (rbEncrypt_GeneralGloCiphering.Checked)
                {
                    protection = GeneralProtection.General_Glo_Ciphering;
                }
                else if (rbEncrypt_GeneralDedCiphering.Checked)
                {
                    protection = GeneralProtection.General_Ded_Ciphering;
                }
                else if (rbEncrypt_GeneralCiphering.Checked)
                {
                    protection = GeneralProtection.General_Ciphering;
                }

                // Both branches require the frame counter, the A key, the E key and the client
                // system title. The first empty field stops the method and gets focus.
                switch (protection)
                {
                    case GeneralProtection.General_None:
                        if (string.IsNullOrEmpty(txEncrypt_FrameCounter.Text.Trim()))
                        {
                            showInformation("Frame Counter of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_FrameCounter.Focus();
                            return;
                        }

                        if (string.IsNullOrEmpty(txEncrypt_AKey.Text.Trim()))
                        {
                            showInformation("Authentication Key of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_AKey.Focus();
                            return;
                        }

                        if (string.IsNullOrEmpty(txEncrypt_EKey.Text.Trim()))
                        {
                            showInformation("Encryption Key of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_EKey.Focus();
                            return;
                        }


                        if (string.IsNullOrEmpty(txEncrypt_SystemTitleClient.Text.Trim()))
                        {
                            showInformation("Orgin SystemTitle of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_SystemTitleClient.Focus();
                            return;
                        }
                        break;
                    case GeneralProtection.General_Glo_Ciphering:
                    case GeneralProtection.General_Ded_Ciphering:
                    case GeneralProtection.General_Ciphering:
                        if (string.IsNullOrEmpty(txEncrypt_FrameCounter.Text.Trim()))
                        {
                            showInformation("Frame Counter of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_FrameCounter.Focus();
                            return;
                        }

                        if (string.IsNullOrEmpty(txEncrypt_AKey.Text.Trim()))
                        {
                            showInformation("Authentication Key of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_AKey.Focus();
                            return;
                        }

                        if (string.IsNullOrEmpty(txEncrypt_EKey.Text.Trim()))
                        {
                            showInformation("Encryption Key of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_EKey.Focus();
                            return;
                        }

                        if (string.IsNullOrEmpty(txEncrypt_SystemTitleClient.Text.Trim()))
                        {
                            showInformation("Orgin SystemTitle of Encrypt Parameters is null.", en_state.en_error, 0, true);
                            txEncrypt_SystemTitleClient.Focus();
                            return;
                        }
                        break;
                }

                // The server title is needed only for general ciphering or when signing. Both
                // operands are evaluated here, with the same result as a short-circuit test.
                if (((protection == GeneralProtection.General_Ciphering) | signatting) && string.IsNullOrEmpty(txEncrypt_SystemTitleServer.Text.Trim()))
                {
                    showInformation("Recipt SystemTitle of Encrypt Parameters is null.", en_state.en_error, 0, true);
                    txEncrypt_SystemTitleServer.Focus();
                    return;
                }

                // Signing additionally needs the client private key.
                if (signatting && string.IsNullOrEmpty(txEncrypt_PrivateKey.Text.Trim()))
                {
                    showInformation("Private of Encrypt Parameters is null.", en_state.en_error, 0, true);
                    txEncrypt_PrivateKey.Focus();
                    return;
                }

                showInformation("Starting Encrypt......", en_state.en_normal, 2, true);

                byte[] pduData = null;

                // CheckPDU also logs the original, head, end and content parts before returning
                // the cleaned hex.
                string strApdu = CheckPDU(rtxEncrypt.Text);
                string firstSysTitle = txEncrypt_SystemTitleClient.Text.Trim();
                string secondSysTitle = txEncrypt_SystemTitleServer.Text.Trim();

                string priKey = txEncrypt_PrivateKey.Text.Trim();

                // Spaces are removed from the keys but other characters are kept. The system
                // titles above are only trimmed.
                string encryptkey = txEncrypt_EKey.Text.Replace(" ", "");
                string authentationKey = txEncrypt_AKey.Text.Replace(" ", "");

                // Built like SaveSecurity: policy index in the high nibble, suite in the low
                // nibble, for example Encryption with suite 1 gives 0x21. If neither suite radio
                // is checked, or the index is not 0 to 3, SC stays 0x00.
                byte SC = 0x00;
                switch (cbEncrypt_SecurityPolicy.SelectedIndex)
                {
                    case 0://No Security
                        SC = 0x00;
                        break;
                    case 1://Authentication
                        if (rbEncrypt_SecuritySuite0.Checked)
                        {
                            SC = 0x10;
                        }
                        else if (rbEncrypt_SecuritySuite1.Checked)
                        {
                            SC = 0x11;
                        }
                        break;
                    case 2://Encryption
                        if (rbEncrypt_SecuritySuite0.Checked)
                        {
                            SC = 0x20;
                        }
                        else if (rbEncrypt_SecuritySuite1.Checked)
                        {
                            SC = 0x21;
                        }
                        break;
                    case 3://Authenticated Encryption
                        if (rbEncrypt_SecuritySuite0.Checked)
                        {
                            SC = 0x30;
                        }
                        else if (rbEncrypt_SecuritySuite1.Checked)
                        {
                            SC = 0x31;
                        }
                        break;
                }

                // Non-numeric text throws FormatException, and values above 4294967295 throw
                // OverflowException. Both are reported by the outer catch.
                uint frameCounter = System.Convert.ToUInt32(txEncrypt_FrameCounter.Text);

                // Every value comes from this page's controls. The frame counter is not written
                // back to Global.FrameCounter here.
                pduData = dlmsOper.CipheringApdu(encryptkey, authentationKey, firstSysTitle, secondSysTitle, priKey, strApdu, SC, frameCounter, dedicated, protection, signatting);

                // A null or empty result is reported as a failure without an exception.
                if ((pduData == null) || (pduData.Length == 0))
                {
                    showInformation("Encrypt PDU:  ".PadLeft(20) + "null", en_state.en_error,0,false);
                    showInformation("------------------------------------------------", en_state.en_normal,1,false);
                    showInformation("Encrypt failed.", en_state.en_error, 0, true);
                }
                else
                {
                    showInformation("Encrypt PDU:  ".PadLeft(20) + Global.GetFormatPduString(pduData), en_state.en_normal,1,false);
                    showInformation("------------------------------------------------", en_state.en_normal, 1, false);
                    showInformation("Encrypt success.", en_state.en_normal, 1, true);
                }
            }
            catch (Exception exc)
            {
                showInformation(exc.Message, en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// Turns user-entered hex into the bare APDU: removes spaces and upper-cases. It strips any
        /// text up to and including an E6E600 or E6E700 marker, then drops the last three bytes
        /// when the text ends in 7E. Each part is logged along the way.
        /// </summary>
        private string CheckPDU(string src)
        {
            showInformation("------------------------------------------------", en_state.en_normal, 1, false);
            // Upper-casing first means the regex only removes non-hex characters. Input with none
            // left returns an empty string.
            string strApdu = Regex.Replace(src.Replace(" ", "").ToUpper(), "[^0-9a-fA-F]", "");
            showInformation("Original PDU:  ".PadLeft(20) + Global.GetFormatPduString(strApdu), en_state.en_normal,1,false);

            // Everything up to the first occurrence of the marker is logged and removed. For
            // example, "AAE6E600C0" leaves "C0".
            if (strApdu.Contains("E6E600"))
            {
                showInformation("PDU Head:  ".PadLeft(20) + Global.GetFormatPduString(strApdu.Substring(0, strApdu.IndexOf("E6E600") + 6)), en_state.en_normal,1,false);
                strApdu = strApdu.Substring(strApdu.IndexOf("E6E600") + 6);
            }

            // Checked after the first strip, so when both markers appear in order the text ends up
            // after the second one.
            if (strApdu.Contains("E6E700"))
            {
                showInformation("PDU Head:  ".PadLeft(20) + Global.GetFormatPduString(strApdu.Substring(0, strApdu.IndexOf("E6E700") + 6)),en_state.en_normal,1,false);
                strApdu = strApdu.Substring(strApdu.IndexOf("E6E700") + 6);
            }

            // Drops six hex characters, the 7E and the two bytes before it. Input shorter than six
            // characters that ends in 7E makes Substring throw, which btnEncrypt_Click reports.
            if (strApdu.EndsWith("7E"))
            {
                showInformation("PDU End:  ".PadLeft(20) + Global.GetFormatPduString(strApdu.Substring(strApdu.Length - 6)),en_state.en_normal,1,false);
                strApdu = strApdu.Substring(0, strApdu.Length - 6);
            }

            showInformation("PDU Content:  ".PadLeft(20) + Global.GetFormatPduString(strApdu),en_state.en_normal,1,false);

            return strApdu;
        }
        #endregion

        #region Decrypt
        /// <summary>
        /// Fills the decrypt page's keys and system titles from the shared DLMS object, lazily
        /// loading the A and E keys as the other loaders do.
        /// </summary>
        private void LoadDecryptParameters()
        {
            //Encrypt Key
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultAKey))
            {
                dlmsOper.GetClassDLMS.DefaultAKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_AKey);
            }
            txDecrypt_AKey.Text = dlmsOper.GetClassDLMS.DefaultAKey;
            
            if (string.IsNullOrEmpty(dlmsOper.GetClassDLMS.DefaultEKey))
            {
                dlmsOper.GetClassDLMS.DefaultEKey = Global.GetMeterKey((MeterClass)device, EN_KeyType.kt_EKey);
            }
            txDecrypt_EKey.Text = dlmsOper.GetClassDLMS.DefaultEKey;

            //AARQ_fill2
            txDecrypt_SystemTitleClient.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.CallingApTitle;
            txDecrypt_SystemTitleServer.Text = dlmsOper.GetClassDLMS.communicationParameters.AARQParam.RespondingApTitle;

            // Uses the server's public key from the signing key pair, unlike the encrypt page,
            // which shows the client's private key.
            txDecrypt_PublicKey.Text = dlmsOper.GetClassDLMS.KeyPair_Signing.PublicKeyServer;
        }
        #endregion
    }
}
