/*
 * Event handlers for one page of the meter tool form. They decrypt a pasted PDU with keys and
 * system titles typed by the user, send raw PDUs without security, open and close HDLC or Ethernet
 * links, and build and send DLMS connect and identification requests as XML or hex PDU. Most
 * button handlers wrap their work in Global.Start/Global.End and turn exceptions into
 * showInformation error lines. Two text boxes carry state between clicks. rtxRecvPdu_HdlcConnect
 * holds the last link status, which HdlcConnectByCheck reads. rtxDlmsSend holds the request built
 * by a Create button, which the matching send button then transmits, so Create must come before
 * send.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SmartSet.Tools
{
    public partial class MeterENCSForm : SmartSet.Common.Forms.BasicForm
    {
        #region User Code

        #region Page_SendAndRecvPdu Code

        /// <summary>
        /// Checks that a PDU was entered and reads its first byte as a tag. The tag decides which
        /// key and title boxes must be filled. It then calls one of two decipher routines and logs
        /// the result in hex.
        /// </summary>
        private void btnDecrypt_Click(object sender, EventArgs e)
        {
            try
            {
                if (String.IsNullOrEmpty(rtxDecrypt.Text.Trim()))
                {
                    showInformation("PDU of Decrypt Parameters is null.", en_state.en_error, 0, true);
                    rtxDecrypt.Focus();
                    return;
                }

                showInformation("Starting Decrypt......", en_state.en_normal, 2, true);

                //对Pdu进行整理校验
                string pduDecrypt = CheckPDU(rtxDecrypt.Text);
                // The first two characters are parsed as base-16, so a PDU starting "DB" gives
                // 219. If the checked PDU is shorter than two characters, Substring throws.
                // Non-hex characters make Convert throw. Both land in the catch below.
                byte apduDecrypt = Convert.ToByte(pduDecrypt.Substring(0, 2), 16);

                // Tags not listed here skip every field check and still go to DecipheringApdu with
                // whatever the boxes hold.
                switch (apduDecrypt)
                {
                    // These five tags need the authentication key, the encryption key and the
                    // server system title, but not the client system title.
                    case 212:
                    case 213:
                    case 215:
                    case 219:
                    case 220:
                        if (String.IsNullOrEmpty(txDecrypt_AKey.Text.Trim()))
                        {
                            showInformation("Authentication Key of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_AKey.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_EKey.Text.Trim()))
                        {
                            showInformation("Encryption Key of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_EKey.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_SystemTitleServer.Text.Trim()))
                        {
                            showInformation("System Title Server of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_SystemTitleServer.Focus();
                            return;
                        }
                        break;
                    // Tag 221 needs both keys and both system titles.
                    case 221:
                        if (String.IsNullOrEmpty(txDecrypt_AKey.Text.Trim()))
                        {
                            showInformation("Authentication Key of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_AKey.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_EKey.Text.Trim()))
                        {
                            showInformation("Encryption Key of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_EKey.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_SystemTitleClient.Text.Trim()))
                        {
                            showInformation("System Title Client of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_SystemTitleClient.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_SystemTitleServer.Text.Trim()))
                        {
                            showInformation("System Title Server of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_SystemTitleServer.Focus();
                            return;
                        }
                        break;
                    // Tag 223 needs both system titles and the public key, but no symmetric keys,
                    // which matches the separate signing call below.
                    case 223:
                        if (String.IsNullOrEmpty(txDecrypt_SystemTitleClient.Text.Trim()))
                        {
                            showInformation("System Title Client of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_SystemTitleClient.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_SystemTitleServer.Text.Trim()))
                        {
                            showInformation("System Title Server of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_SystemTitleServer.Focus();
                            return;
                        }

                        if (String.IsNullOrEmpty(txDecrypt_PublicKey.Text.Trim()))
                        {
                            showInformation("Public Key of Decrypt Parameters is null.", en_state.en_error, 0, true);
                            txDecrypt_PublicKey.Focus();
                            return;
                        }
                        break;
                }

                // Only ordinary spaces are removed from the box values, and they are read even
                // when their box was left blank for this tag.
                byte[] apduDecryptResult = null;

                string systemTitleClient = txDecrypt_SystemTitleClient.Text.Replace(" ", "");
                string systemTitleServer = txDecrypt_SystemTitleServer.Text.Replace(" ", "");
                string publicKey = txDecrypt_PublicKey.Text.Replace(" ", "");
                // Only tag 223 uses the general-signing decipher. Every other tag, including
                // unvalidated ones, goes to DecipheringApdu with both keys.
                if (apduDecrypt == 223)
                {
                    apduDecryptResult = dlmsOper.DecipheringApdu_GereralSigning(systemTitleClient, systemTitleServer, publicKey, pduDecrypt);
                }
                else
                {
                    string eKey = txDecrypt_EKey.Text.Replace(" ", "");
                    string aKey = txDecrypt_AKey.Text.Replace(" ", "");
                    apduDecryptResult = dlmsOper.DecipheringApdu(eKey, aKey, systemTitleClient, systemTitleServer, publicKey, pduDecrypt);
                }

                // A null result and an empty array are both reported as a failed decrypt.
                if (apduDecryptResult == null || apduDecryptResult.Length == 0)
                {
                    showInformation("Decrypt PDU:  ".PadLeft(20) + "null", en_state.en_error, 0, false);
                    showInformation("------------------------------------------------", en_state.en_normal, 1, false);
                    showInformation("Decrypt failed.", en_state.en_error, 0, true);
                }
                else
                {
                    showInformation("Decrypt PDU:  ".PadLeft(20) + Global.GetFormatPduString(apduDecryptResult), en_state.en_normal, 1, false);
                    showInformation("------------------------------------------------", en_state.en_normal, 1, false);
                    showInformation("Decrypt success.", en_state.en_normal, 1, true);
                }
            }
            catch (Exception ex)
            {
                // Any exception from parsing or deciphering is shown as an error line instead of
                // escaping the click handler.
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// 发送PDU
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendPdu_Click(object sender, EventArgs e)
        {
            // Unlike decrypt, there is no empty-input check here and no Global.Start/End wrapping.
            // The text returned by CheckPDU is sent as is.
            try
            {
                showInformation("Starting Send......", en_state.en_normal, 2, true);

                //对Pdu进行整理校验
                string pduSend = CheckPDU(rtxSendPdu.Text);

                showInformation("Send:  ".PadLeft(20) + Global.GetFormatPduString(pduSend), en_state.en_normal, 1, false);
                // The exchange runs without security, and the response comes back as a hex string.
                string pduRecv = dlmsOper.DirectlySendAndRecvPdu_NonSecurity(pduSend);
                // An empty or null reply is logged as "null", but the summary below still reports
                // the exchange as finished.
                if (String.IsNullOrEmpty(pduRecv))
                {
                    showInformation("Recv:  ".PadLeft(20) + "null", en_state.en_error, 0, false);
                }
                else
                {
                    showInformation("Recv:  ".PadLeft(20) + Global.GetFormatPduString(pduRecv), en_state.en_normal, 1, false);
                }                

                showInformation("------------------------------------------------", en_state.en_normal, 1, false);
                showInformation("Send Recv finished.", en_state.en_normal, 1, true);
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// HDLC连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendPdu_HdlcConnect_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so End runs even when
            // HdlcConnect throws.
            Global.Start((Button)sender, this);
            try
            {                
                HdlcConnect();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally 
            { 
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Pushes the current form parameters into dlmsOper before connecting, so the link uses
        /// what is on screen. It writes the outcome into rtxRecvPdu_HdlcConnect, which later serves
        /// as the connected flag.
        /// </summary>
        private void HdlcConnect()
        {
            Save_ModifyParametersToDlms();

            if (dlmsOper.HdlcConnect() == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                // HdlcConnectByCheck looks for this exact wording. Changing the text would make
                // every later send reconnect.
                rtxRecvPdu_HdlcConnect.Text = "Hdlc Connect OK!";
                showInformation("Hdlc Connect OK!", en_state.en_normal, 1, true);
            }
            else
            {
                rtxRecvPdu_HdlcConnect.Text = "Hdlc Connect Failed!";
                showInformation("Hdlc Connect Failed!", en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// 发送HDLC-DisConnect
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSendPdu_HdlcDisConnect_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {                
                HdlcDisConnect();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Overwrites the status box with a text that lacks the connected marker, so the next
        /// HdlcConnectByCheck will reconnect.
        /// </summary>
        private void HdlcDisConnect()
        {
            showInformation("Hdlc DisConnecting......", en_state.en_normal, 2, true);

            // The disconnect call's outcome is not inspected. Success is reported whenever it
            // returns without throwing.
            dlmsOper.HdlcDisConnect();

            rtxRecvPdu_HdlcConnect.Text = "Hdlc DisConnect OK!";
            showInformation("Hdlc DisConnect OK!", en_state.en_normal, 1, true);
        }

        /// <summary>
        /// 执行HDLC-Connect检验 
        /// </summary>
        private void HdlcConnectByCheck()
        {
            //----如果已经成功执行过Hdlc-Connect，则不用再一次请求了。
            if (!rtxRecvPdu_HdlcConnect.Text.Replace(" ", "").ToLower().Contains("hdlcconnectok"))
            {
                // Spaces are removed and case is lowered before matching. "Hdlc Connect OK!"
                // becomes "hdlcconnectok!" and matches, so no request is sent. "Hdlc Connect
                // Failed!", "Hdlc DisConnect OK!" and "Link Layer Connect OK!" do not match, so
                // HdlcConnect runs.
                HdlcConnect();
            }
        }

        /// <summary>
        /// Builds the association request through the shared Start/End and error-reporting wrapper.
        /// </summary>
        private void btnDlms_CreateConnect_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {                
                DlmsConnect_GetXMLorPDU();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 创建Dlms连接
        /// </summary>
        private void DlmsConnect_GetXMLorPDU()
        {
            // Saving parameters first makes the generated request reflect the current settings
            // rather than the last ones applied.
            Save_ModifyParametersToDlms();
            
            // The two hex boxes are turned into byte arrays for the request. The third argument
            // selects XML or PDU output, and the same choice decides the formatting below.
            string result = dlmsOper.DlmsConnect_GetXMLorPDU(Global.GetArrayBytePdu(txDlms_CtoS.Text), Global.GetArrayBytePdu(txDlms_DediKey.Text), rbDlms_Xml.Checked);
            if (rbDlms_Xml.Checked)
            {
                rtxDlmsSend.Text = Global.ShowFormatXml(result);
            }
            else
            {
                rtxDlmsSend.Text = Global.GetFormatPduString(result);
            }
            showInformation("Create Dlms Connect Xml|Pdu finished.", en_state.en_normal, 1, true);

            // The formatted request is also echoed into the log so the user sees what will be
            // sent.
            showInformationOnly(rtxDlmsSend.Text, en_state.en_normal, 2, false);
        }
        /// <summary>
        /// Dlms发送连接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDlms_Connect_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The send button only works after a Create step has filled rtxDlmsSend. The early
                // return still passes through finally, so Global.End runs.
                if (String.IsNullOrEmpty(rtxDlmsSend.Text))
                {
                    showInformation("Send info is null.Please do [Create Dlms Connect Xml|Pdu] at first.", en_state.en_error, 0, true);
                    return;
                }

                DlmsConnect_SendXMLorPDU();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Sends the request held in rtxDlmsSend and shows the reply in the format chosen by the
        /// radio buttons.
        /// </summary>
        private void DlmsConnect_SendXMLorPDU()
        {
            //----HDLC-Connect 根据必要性请求一次
            if (Global.commType == EN_CommType.ct_Comport)
            {
                // Only serial-port communication needs an HDLC link first. Other communication
                // types send the request directly.
                HdlcConnectByCheck();
            }

            string recv = string.Empty;
            string apdu = rtxDlmsSend.Text;
            if (rbDlms_Pdu.Checked)
            {
                // In PDU mode, spaces and any non-hex characters are stripped. For example, "60 1d
                // A1-09" becomes "601DA109".
                apdu = Regex.Replace(apdu.Replace(" ", "").ToUpper(), @"[^0-9a-fA-F]", "");
            }
            // recv is filled through ref and displayed whatever the result, so a failed connect
            // can still show the meter's reply.
            Melsazo.DLMS.ConnectResult result = dlmsOper.DlmsConnect_SendXMLorPDU(apdu, rbDlms_Xml.Checked, ref recv);
             if (rbDlms_Xml.Checked)
            {
                rtxDlmsRecv.Text = Global.ShowFormatXml(recv);
            }
            else
            {
                rtxDlmsRecv.Text = Global.GetFormatPduString(recv);
            }
             if (result == Melsazo.DLMS.ConnectResult.ConnectOk)
            {
                showInformation("Dlms Connect OK", en_state.en_normal, 1, true);
            }
            else
            {
                showInformation("Dlms Connect failed", en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// Builds the identification request through the same wrapper as the other buttons.
        /// </summary>
        private void btnDlms_CreateIdentification_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {                
                Identification_GetXMLorPDU();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// 创建Dlms认证
        /// </summary>
        private void Identification_GetXMLorPDU()
        {
            // Applies the current form parameters to dlmsOper before the identification request is
            // generated.
            Save_ModifyParametersToDlms();

            string result = string.Empty;             
            // The generated text arrives through the ref argument, and the radio buttons decide
            // whether it is read as XML or PDU.
            dlmsOper.Identification_GetXMLorPDU(rbDlms_Xml.Checked, ref result);
             if (rbDlms_Xml.Checked)
            {
                rtxDlmsSend.Text = Global.ShowFormatXml(result);
            }
            else
            {
                rtxDlmsSend.Text = Global.GetFormatPduString(result);
            }
            showInformation("Create Identification Xml|Pdu finished.", en_state.en_normal, 1, true);
            // The formatted request is echoed into the log, as with the connect request.
            showInformationOnly(rtxDlmsSend.Text, en_state.en_normal, 2, false);
        }
        /// <summary>
        /// Requires a request in rtxDlmsSend before identification is sent, like the connect send
        /// button.
        /// </summary>
        private void btnDlms_Identification_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (String.IsNullOrEmpty(rtxDlmsSend.Text))
                {
                    showInformation("Send info is null.Please do [Create Identification Xml|Pdu] at first.", en_state.en_error, 0, true);
                    return;
                }

                Identification_SendXMLorPDU();
            }
            catch (Exception ex)
            {
                showInformation(ex.Message, en_state.en_error, 0, true);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        /// <summary>
        /// Same sequence as DlmsConnect_SendXMLorPDU, except the library reports success as a bool
        /// instead of a ConnectResult.
        /// </summary>
        private void Identification_SendXMLorPDU()
        {
            //----HDLC-Connect 根据必要性请求一次
            if (Global.commType == EN_CommType.ct_Comport)
            {
                // A serial link needs an HDLC connection before identification, and it is
                // requested only if the status text shows none.
                HdlcConnectByCheck();
            }
            
            string recv = string.Empty;
            string apdu = rtxDlmsSend.Text;
            if (rbDlms_Pdu.Checked)
            {
                // Applies the same hex cleanup as the connect send, so spacing or separators
                // pasted into the box do not reach the meter.
                apdu = Regex.Replace(apdu.Replace(" ", "").ToUpper(), @"[^0-9a-fA-F]", "");
            }
            bool result = dlmsOper.Identification_SendXMLorPDU(apdu, rbDlms_Xml.Checked, ref recv);
            if (rbDlms_Xml.Checked)
            {
                rtxDlmsRecv.Text = Global.ShowFormatXml(recv);
            }
            else
            {
                rtxDlmsRecv.Text = Global.GetFormatPduString(recv);
            }
            if (result)
            {
                showInformation("Identification OK", en_state.en_normal, 1, true);
            }
            else
            {
                showInformation("Identification failed", en_state.en_error, 0, true);
            }
        }

        /// <summary>
        /// Clears only the log memo. The send and receive boxes keep their contents.
        /// </summary>
        private void toolStripMenuMemoClear_Click(object sender, EventArgs e)
        {
            txtMemo.Clear();
        }
        #endregion

        #region Page_EncryptPdu Code

        /// <summary>
        /// Shared handler for the ciphering-mode radio buttons that enables the inputs each mode
        /// uses. If no listed radio is checked, nothing changes and the previous enable state
        /// stays.
        /// </summary>
        private void rbEncrypt_Glo_Ciphering_CheckedChanged(object sender, EventArgs e)
        {
            if (rbEncrypt_Glo_Ciphering.Checked || rbEncrypt_DedCiphering.Checked ||
                rbEncrypt_GeneralGloCiphering.Checked || rbEncrypt_GeneralDedCiphering.Checked)
            {
                cbEncrypt_SecurityPolicy.Enabled = true;
                pnlEncrypt_SecuritySuiteID.Enabled = true;
                txEncrypt_FrameCounter.Enabled = true;
                txEncrypt_EKey.Enabled = true;
                txEncrypt_AKey.Enabled = true;

                txEncrypt_SystemTitleClient.Enabled = true;

                // The four non-general modes leave the server system title and private key
                // unusable.
                txEncrypt_SystemTitleServer.Enabled = false;
                txEncrypt_PrivateKey.Enabled = false;
            }
            else if (rbEncrypt_GeneralCiphering.Checked)
            {
                cbEncrypt_SecurityPolicy.Enabled = true;
                pnlEncrypt_SecuritySuiteID.Enabled = true;
                txEncrypt_FrameCounter.Enabled = true;
                txEncrypt_EKey.Enabled = true;
                txEncrypt_AKey.Enabled = true;

                txEncrypt_SystemTitleClient.Enabled = true;
                // Only general ciphering also takes the server system title.
                txEncrypt_SystemTitleServer.Enabled = true;

                // The private key is turned off here even if signing is checked. It comes back
                // only when the signing checkbox changes again.
                txEncrypt_PrivateKey.Enabled = false;
            }
        }
        private void ckEncrypt_GeneralProtection_Signing_CheckedChanged(object sender, EventArgs e)
        {
            // The private key box follows the signing checkbox, enabled only while it is checked.
            txEncrypt_PrivateKey.Enabled = ckEncrypt_GeneralProtection_Signing.Checked;
        }

        /// <summary>
        /// On Ethernet, this opens only the physical link. For other communication types the click
        /// only saves parameters.
        /// </summary>
        private void bt_Connect_Click(object sender, EventArgs e)
        {
            Save_ModifyParametersToDlms();
            if (Global.commType == EN_CommType.ct_Ethernet)
            {
                // iConnectType is 1 only while ModifyConnectParameter runs and is reset to 0
                // before the physical connect.
                this.dlmsOper.GetClassDLMS.iConnectType = 1;
                this.device.ModifyConnectParameter(this.dlmsOper, Global.commType);
                this.dlmsOper.GetClassDLMS.iConnectType = 0;
                this.dlmsOper.GetClassDLMS._classDLMS.GprsConnect_OnlyPhy();
                // Success is reported without checking the physical connect result. This text does
                // not contain the HDLC marker.
                rtxRecvPdu_HdlcConnect.Text = "Link Layer Connect OK!";
                showInformation("Link Layer Connect OK!", en_state.en_normal, 1, true);
            }
        }
        /// <summary>
        /// Closes the Ethernet physical link without saving parameters first. Other communication
        /// types do nothing.
        /// </summary>
        private void bt_disconnect_Click(object sender, EventArgs e)
        {
            if (Global.commType == EN_CommType.ct_Ethernet)
            {
                this.dlmsOper.GetClassDLMS._classDLMS.GprsDisconnect_OnlyPhy();
                rtxRecvPdu_HdlcConnect.Text = "Link Layer DisConnect OK!";
                showInformation("Link Layer DisConnect OK!", en_state.en_normal, 1, true);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// When disposing is true, frees the form's component container if one was created. The
        /// base class dispose runs in every case, after that.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
