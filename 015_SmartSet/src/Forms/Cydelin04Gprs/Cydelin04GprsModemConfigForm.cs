/*
 * Lets the user read and write a meter's GPRS modem settings over a DLMS connection, split over a
 * status tab (IP address and GSM strength) and a setup tab (APN, PIN, PAP login, push destination,
 * inactivity timeout, allowed callers, and one extra write button). Each per-field button follows
 * the same path: its click handler wraps a Read or Set method between Global.Start and Global.End
 * and turns any exception into an error status. The method then calls the matching setup object
 * with the shared dlmsOperator and reports either success or the DLMS error text. Set methods
 * first copy control values into the setup object, and read methods copy the object's values back
 * into the controls after a successful read. The common Read and Set buttons fan out to the
 * per-field handlers of the visible tab, and SetButtonPosition rearranges those two buttons
 * whenever the tab changes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Common.Forms;

using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Cydelin04Gprs
{
    public partial class Cydelin04GprsModemConfigForm : TabPageForm
    {
        /// <summary>
        /// Connection used by every read and write; after any failed call, its
        /// GetClassDLMS.ErrorMessage supplies the text appended to the status message.
        /// </summary>
        private BLL.DLMSOperator dlmsOperator;
        /// <summary>
        /// Built in the constructor rather than taken from the meter object. ReadGSMStrength treats
        /// a Result equal to "--", the value passed as the last constructor argument, as a failed
        /// read.
        /// </summary>
        private DataItem gsmStrength;
        private IPv4SetupClass iPv4SetupClass;  
        private GPRSModernSetupClass gPRSModernSetup;
        private PPPSetupClass pPPSetup;       
        private PushSetupClass pushSetupClass;
        private TcpUdpSetupClass tcpUdpSetupClass;
        private AutoAnswerClass autoAnswerClass;
        /// <summary>
        /// Item written by IhdParing, the action behind button1; like gsmStrength it is created
        /// here rather than taken from meterclass.
        /// </summary>
        private DataItem dataItemClass;
        
        /// <summary>
        /// The setup objects are taken from meterclass as they are, and any of them may be null.
        /// Each Read/Set method below skips its work for a null object and shows no status text of
        /// its own in that case.
        /// </summary>
        public Cydelin04GprsModemConfigForm(MeterClass meterclass, DLMSOperator dlmsOper)
        {
            InitializeComponent();           
            dlmsOperator = dlmsOper;

            gsmStrength = new DataItem("GSM strength", "0.0.96.12.5.255", 3, 2, RegisterType.Bcd, "--");

            iPv4SetupClass = meterclass.IPv4SetupClass;
            gPRSModernSetup = meterclass.GPRSModernSetup;
            pPPSetup = meterclass.PPPSetup;
            pushSetupClass = meterclass.PushSetupCsdSmsClass;
            tcpUdpSetupClass = meterclass.TcpUdpSetupClass;
            autoAnswerClass = meterclass.AutoAnswerClass;

            dataItemClass = new DataItem("IHD Pairing", "1.0.96.1.0.255", 3, 2, RegisterType.VisibleString, "--");
        }

        /// <summary>
        /// Same wrapper as every per-field handler: the clicked button is passed to Global.Start
        /// and Global.End around the work, and the catch turns any exception from the read into an
        /// error status instead of letting it leave the UI event.
        /// </summary>
        private void btn_ReadGSMStrength_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadGSMStrength();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadGSMStrength()
        {
            gsmStrength.Read(dlmsOperator,true);
            if (gsmStrength.Result != "--")
            {
                ShowStatusText(Const.S_Read + lb_GSMStrength.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + lb_GSMStrength.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
            }

            // The text box is filled on both paths, so on the failure path, where Result equals
            // "--", the box shows "--".
            tb_gsmStrength.Text = gsmStrength.Result;           
        }

        private void btn_ReadIPAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadIPAddress();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only after a successful read has been shown. A null iPv4SetupClass returns
        /// false with no status text, whereas a failed read reports the DLMS error.
        /// </summary>
        private Boolean ReadIPAddress()
        {
            if (iPv4SetupClass != null)
            {
                if (iPv4SetupClass.ReadIPAddress(dlmsOperator))
                {
                    ShowIPAddress();
                    ShowStatusText(Const.S_Read + lab_IPAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_IPAddress.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }

            return false;
        }

        private void ShowIPAddress()
        {
            if (iPv4SetupClass != null)
            {
                // Shows the IpAddress value held by the setup object, as filled by ReadIPAddress.
                tb_IPAddress.Text = iPv4SetupClass.IpAddress;
            }
        }

        private void btn_ReadAPN_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAPN();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadAPN()
        {
            if (gPRSModernSetup != null)
            {
                // On failure, tb_APN keeps whatever it showed before.
                if (gPRSModernSetup.ReadAPN(dlmsOperator))
                {
                    tb_APN.Text = gPRSModernSetup.APNName;
                    ShowStatusText(Const.S_ReadAPNSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadAPNFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetAPN_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetAPN();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetAPN()
        {
            if (gPRSModernSetup != null)
            {
                // The object's APNName is replaced with the text box value before the write is
                // tried.
                gPRSModernSetup.APNName = tb_APN.Text;

                if (gPRSModernSetup.SetAPN(dlmsOperator, false))
                {
                    ShowStatusText(Const.S_SetAPNSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetAPNFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadPinCode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPINCode();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadPINCode()
        {
            if (gPRSModernSetup != null)
            {
                if (gPRSModernSetup.ReadPinCode(dlmsOperator))
                {
                    // The PIN is shown through ToString, so a PIN of 1234 appears as "1234";
                    // SetPinCode parses the box back into a number.
                    tb_PinCode.Text = gPRSModernSetup.PINCode.ToString();
                    ShowStatusText(Const.S_ReadPinCodeSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadPinCodeFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetPinCode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetPinCode();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetPinCode()
        {
            if (gPRSModernSetup != null)
            {
                // Convert.ToUInt16 accepts only whole numbers from 0 to 65535. An empty,
                // non-numeric or larger entry throws before anything is written, and the click
                // handler shows it as an error status. Leading zeros are lost, e.g. "0123" is
                // stored as 123.
                gPRSModernSetup.PINCode = Convert.ToUInt16(tb_PinCode.Text);
                if (gPRSModernSetup.SetPinCode(dlmsOperator, false))
                {
                    ShowStatusText(Const.S_SetPinCodeSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetPinCodeFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadPAPLogin_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadPAPLogin();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadPAPLogin()
        {
            if (pPPSetup != null)
            {
                if (pPPSetup.ReadPAPLogin(dlmsOperator))
                {
                    FillPAPLogin();
                    ShowStatusText(Const.S_ReadPAPLoginSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadPAPLoginFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillPAPLogin()
        {
            // No null check here; the only caller, ReadPAPLogin, has already checked pPPSetup.
            tb_UserName.Text = pPPSetup.UserName;
            tb_Password.Text = pPPSetup.PapPassword;
        }

        private void btn_SetPAPLogin_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetPAPLogin();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetPAPLogin()
        {
            if (pPPSetup != null)
            {
                // The authentication type is set to PAP on every write. Then user name and
                // password are copied in; their text boxes limit them to 20 and 16 characters.
                pPPSetup.AuthenticationType = PppAuthenticationType.PapLogin;
                pPPSetup.UserName = tb_UserName.Text;
                pPPSetup.PapPassword = tb_Password.Text;

                if (pPPSetup.SetPAPLogin(dlmsOperator, false))
                {
                    ShowStatusText(Const.S_SetPAPLoginSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetPAPLoginFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadSendDestAndMeth_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadSendDestAndMeth();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadSendDestAndMeth(dlmsOperator))
                {
                    ShowSendDestAndMeth();
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                // Both combo boxes are filled from numeric codes. A code that is a valid item
                // index selects that item; otherwise the raw number becomes the combo text, so
                // FillSendDestAndMeth can parse it back. Example: cb_Service has six items, so
                // ServiceType 3 selects "(3)SMTP" while ServiceType 9 shows "9". Both combos are
                // hidden in the designer, so these values are carried through but not seen.
                Melsazo.DLMS.SendDestinationAndMethodType sendDestAndMeth = pushSetupClass.SendDestinationAndMethod;

                //show ServiceType
                if (sendDestAndMeth.ServiceType < cb_Service.Items.Count)
                {
                    cb_Service.SelectedIndex = sendDestAndMeth.ServiceType;
                }
                else
                {
                    cb_Service.Text = sendDestAndMeth.ServiceType.ToString();
                }

                //show Destination
                string Destination = sendDestAndMeth.Destination;
                // A null or empty destination clears both the destination and the port boxes.
                if (string.IsNullOrEmpty(Destination))
                {
                    tb_Destination.Text = "";
                    tb_Port.Text = "";
                }
                else
				{
				    // A 20-character destination is treated as hex text, not as an octet string to
				    // be converted when it contains "3A", "FF" or "00" and splits on "3A" into at
				    // least three parts.
				    if(Destination.Length==20)
                    {
                        // Example: "FE80000000013A013A02" is 20 characters, contains "00" and
                        // "3A", and splitting on "3A" gives "FE8000000001", "01" and "02". That is
                        // three parts, so it takes the hex branch.
                        if((Destination.ToUpper().Contains("3A")||Destination.ToUpper().Contains("FF")||Destination.ToUpper().Contains("00"))&&Destination.Split(new string[]{"3A"},StringSplitOptions.RemoveEmptyEntries).Length>=3)
                        {
                            // Keeps characters 0-11, 14-15 and 18-19 joined by ':' and drops
                            // positions 12-13 and 16-17. The example above becomes
                            // "FE8000000001:01:02". The port box is left empty because no port is
                            // split out in this form.
                            tb_Destination.Text = Destination.Substring(0, 12)+":"+Destination.Substring(14, 2)+":"+Destination.Substring(18, 2);
                            tb_Port.Text="";
                        }
                        else
                        {
                            // Any other 20-character value gets the same octet-string decoding as
                            // values of other lengths.
                            string destStr = Global.OctetStringToString(sendDestAndMeth.Destination);
                            if (!string.IsNullOrEmpty(destStr))
                            {
                                int index = destStr.LastIndexOf(':');
                                if (index > 0)
                                {
                                    tb_Destination.Text = destStr.Substring(0, index);
                                    tb_Port.Text = destStr.Substring(index + 1);
                                }
                                else
                                {
                                    tb_Destination.Text = destStr;
                                    tb_Port.Text = "";
                                }
                            }
                            else
                            {
                                tb_Destination.Text = "";
                                tb_Port.Text = "";
                            }
                        }
                    }
                    else
                    {
                        // Same decoding and host/port split as the 20-character fallback above.
                        string destStr = Global.OctetStringToString(sendDestAndMeth.Destination);
                        if (!string.IsNullOrEmpty(destStr))
                        {
                            int index = destStr.LastIndexOf(':');
                            if (index > 0)
                            {
                                tb_Destination.Text = destStr.Substring(0, index);
                                tb_Port.Text = destStr.Substring(index + 1);
                            }
                            else
                            {
                                tb_Destination.Text = destStr;
                                tb_Port.Text = "";
                            }
                        }
                        else
                        {
                            tb_Destination.Text = "";
                            tb_Port.Text = "";
                        }
				    }
				}
                //show MessageType
                if (sendDestAndMeth.MessageType < cb_Message.Items.Count)
                {
                    // Same index-or-raw-number rule as the service type; cb_Message has three
                    // items, so only codes 0 to 2 select an entry.
                    cb_Message.SelectedIndex = sendDestAndMeth.MessageType;
                }
                else
                {
                    cb_Message.Text = sendDestAndMeth.MessageType.ToString();
                }
            }
        }

        private void btn_SetSendDestAndMeth_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSendDestAndMeth();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private Boolean CheckSendDestAndMethValid()
        {
            // Requires a selected service entry; otherwise it prompts and moves focus to the
            // combo.
            if (cb_Service.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_Service.Text);
                cb_Service.Focus();
                return false;
            }
            return true;
        }

        private void SetSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                if (!FillSendDestAndMeth())
                {
                    return;
                }

                if (pushSetupClass.SetSendDestAndMeth(dlmsOperator, false))
                {
                    ShowStatusText(Const.S_Set + gb_SendDestAndMeth.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_SendDestAndMeth.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private Boolean FillSendDestAndMeth()
        {
            if (pushSetupClass != null)
            {
                // A fresh structure is built on every write, so all three fields come from the
                // controls and nothing from an earlier read is kept.
                Melsazo.DLMS.SendDestinationAndMethodType sendDestAndMeth = new Melsazo.DLMS.SendDestinationAndMethodType();
                //fill ServiceType
                if (cb_Service.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Service.Text))
                {
                    // A typed number that matches no item is parsed as a byte; text such as "300"
                    // or "x" throws, and the click handler reports it.
                    sendDestAndMeth.ServiceType = Convert.ToByte(cb_Service.Text);
                }
                else
                {
                    // With no selection and no text, the service type falls back to 0.
                    sendDestAndMeth.ServiceType = (Byte)(cb_Service.SelectedIndex == -1 ? 0 : cb_Service.SelectedIndex);
                }
                //fill Destination
                if ((tb_Destination.Text.Trim().ToUpper().Contains("FF") || tb_Destination.Text.Trim().ToUpper().Contains("00")) && tb_Destination.Text.Trim().Replace(":", "3A").Length == 20 && tb_Destination.Text.Trim().All(c => c == ':' || Uri.IsHexDigit(c)))
				{
				    // The hex form is used only when the trimmed text contains "FF" or "00", holds
				    // only hex digits and colons, and is 20 characters long once each ':' becomes
				    // "3A". For example, "FE8000000001:01:02" becomes "FE80000000013A013A02",
				    // which ShowSendDestAndMeth turns back into the same text. The port box is
				    // ignored on this path.
				    sendDestAndMeth.Destination = tb_Destination.Text.Trim().ToUpper().Replace(":","3A");
				}else
			    {
				    string destination = tb_Destination.Text.Trim() + (string.IsNullOrEmpty(tb_Port.Text.Trim()) ? "" : ":" + tb_Port.Text.Trim());
				    sendDestAndMeth.Destination = Global.StringToOctetString(destination);
				}
                //fill MessageType
                if (cb_Message.SelectedIndex == -1 && !string.IsNullOrEmpty(cb_Message.Text))
                {
                    sendDestAndMeth.MessageType = Convert.ToByte(cb_Message.Text);
                }
                else
                {
                    // With no selection and no text, the message type becomes 128, outside the
                    // three item indices.
                    sendDestAndMeth.MessageType = (Byte)(cb_Message.SelectedIndex == -1 ? 128 : cb_Message.SelectedIndex);
                }

                // Replaces the object's whole SendDestinationAndMethod; every path of this method
                // returns true.
                pushSetupClass.SendDestinationAndMethod = sendDestAndMeth;
            }

            return true;
        }

        private void btn_ReadInactivityTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadInactivityTimeOut();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadInactivityTimeOut()
        {
            if (tcpUdpSetupClass != null)
            {
                if (tcpUdpSetupClass.ReadInactivityTimeOut(dlmsOperator))
                {
                    ShowInactivityTimeOut();
                    ShowStatusText(Const.S_Read + lab_InactivityTimeOut.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_InactivityTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowInactivityTimeOut()
        {
            if (tcpUdpSetupClass != null)
            {
                tb_InactivityTimeOut.Text = tcpUdpSetupClass.InactivityTimeOut.ToString();
            }
        }

        private void btn_SetInactivityTimeOut_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The empty-text check runs before any write. Because btn_Set_Click also calls
                // this handler, the shared Set button applies the same check.
                if (CheckInactivityTimeOutValid())
                {
                    SetInactivityTimeOut();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private Boolean CheckInactivityTimeOutValid()
        {
            if (string.IsNullOrEmpty(tb_InactivityTimeOut.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_InactivityTimeOut.Text);
                tb_InactivityTimeOut.Focus();
                return false;
            }

            return true;
        }

        private void SetInactivityTimeOut()
        {
            if (tcpUdpSetupClass != null)
            {
                FillInactivityTimeOut();
                if (tcpUdpSetupClass.SetInactivityTimeOut(dlmsOperator, false))
                {
                    ShowStatusText(Const.S_Set + lab_InactivityTimeOut.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_InactivityTimeOut.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillInactivityTimeOut()
        {
            if (tcpUdpSetupClass != null)
            {
                // A value outside 0 to 65535, such as "70000", or non-numeric text throws here.
                // The click handler reports it, and no write is sent.
                tcpUdpSetupClass.InactivityTimeOut = Convert.ToUInt16(tb_InactivityTimeOut.Text);
            }
        }

        private void btn_DelListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            // Del and Add only edit the list box; the meter's list changes only when Set is
            // pressed.
            if (lb_ListOfAllowedCalls.SelectedItem != null)
            {
                lb_ListOfAllowedCalls.Items.Remove(lb_ListOfAllowedCalls.SelectedItem);
            }
        }

        private void btn_AddListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(tb_Call.Text.Trim()))
            {
                DialogForm.Msg("Please enter call text.");
                tb_Call.Focus();
                return;
            }

            // Duplicates are not checked, so the same caller can be added twice and is then sent
            // twice.
            lb_ListOfAllowedCalls.Items.Add(tb_Call.Text.Trim());
            tb_Call.Clear();
        }

        private void btn_SetListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetListOfAllowedCalls();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetListOfAllowedCalls()
        {
            if (autoAnswerClass != null)
            {
                FillListOfAllowedCalls();
                if (autoAnswerClass.SetListOfAllowedCalls(dlmsOperator))
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the list box, so the write sends exactly the entries shown,
        /// and an empty list box gives an empty list. Every entry gets CallType 0, whatever type
        /// was read. The method is virtual so a derived form can build entries differently.
        /// </summary>
        protected virtual void FillListOfAllowedCalls()
        {
            if (autoAnswerClass != null)
            {
                List<Melsazo.DLMS.AllowedCallersElement> list = new List<Melsazo.DLMS.AllowedCallersElement>();

                // Casting each item to string holds because both the Add button and
                // ShowListOfAllowedCalls insert strings.
                foreach (string item in lb_ListOfAllowedCalls.Items)
                {
                    Melsazo.DLMS.AllowedCallersElement allowedCaller = new Melsazo.DLMS.AllowedCallersElement();
                    allowedCaller.CallerId = item;
                    allowedCaller.CallType = 0;
                    list.Add(allowedCaller);
                }

                autoAnswerClass.ListOfAllowedCallers = list;
            }
        }

        private void btn_ReadListOfAllowedCalls_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadListOfAllowedCalls();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadListOfAllowedCalls()
        {
            if (autoAnswerClass != null)
            {
                if (autoAnswerClass.ReadListOfAllowedCalls(dlmsOperator))
                {
                    ShowListOfAllowedCalls();
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ListOfAllowedCallers.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        protected virtual void ShowListOfAllowedCalls()
        {
            // Clearing first makes a read replace the list rather than append to it. The box stays
            // empty when the object or its list is null. Call types read from the meter are not
            // shown, so a read followed by a set writes them back as 0.
            lb_ListOfAllowedCalls.Items.Clear();
            if (autoAnswerClass != null)
            {
                List<Melsazo.DLMS.AllowedCallersElement> listOfAllowedCallers = autoAnswerClass.ListOfAllowedCallers;
                if (listOfAllowedCallers != null)
                {
                    foreach (Melsazo.DLMS.AllowedCallersElement item in listOfAllowedCallers)
                    {
                        lb_ListOfAllowedCalls.Items.Add(item.CallerId.ToString());
                    }
                }
            }
        }
        /// <summary>
        /// Wrapped like the other per-field handlers; runs IhdParing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                IhdParing();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private bool IhdParing()
        {
            if (dataItemClass != null)
            {
                // Writes the value 1 to dataItemClass. The status line uses btn_Set's caption as
                // its label, and the method returns true only when the write succeeds.
                if (dataItemClass.Set(dlmsOperator, 1, false))
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Succ, en_state.en_normal);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_Set.Text + " " + Const.S_Fail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Fans out to the per-field read handlers of the selected tab. Each called handler has its
        /// own try/catch, so a failing read reports its error and the later reads still run; the
        /// outer catch only sees errors raised outside those handlers. Global.Start and Global.End
        /// are called nested with the same button.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tabPage1)
                {
                    btn_ReadIPAddress_Click(sender, e);
                    btn_ReadGSMStrength_Click(sender, e);
                }
                else if (tabControl1.SelectedTab == tabPage2)
                {
                    btn_ReadAPN_Click(sender, e);
                    btn_ReadPinCode_Click(sender, e);
                    btn_ReadPAPLogin_Click(sender, e);
                    btn_ReadSendDestAndMeth_Click(sender, e);
                    btn_ReadInactivityTimeOut_Click(sender, e);
                    btn_ReadListOfAllowedCalls_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Only the setup tab has writable fields, so on the status tab nothing is written between
        /// Start and End. Each set handler catches its own errors, so an invalid PIN, for instance,
        /// skips only the PIN write and the later writes still run.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tabPage2)
                {
                    btn_SetAPN_Click(sender, e);
                    btn_SetPinCode_Click(sender, e);
                    btn_SetPAPLogin_Click(sender, e);
                    btn_SetSendDestAndMeth_Click(sender, e);
                    btn_SetInactivityTimeOut_Click(sender, e);
                    btn_SetListOfAllowedCalls_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void Cydelin04GprsModemConfigForm_Load(object sender, EventArgs e)
        {
            // Skipped while the form is open in the designer, where DesignMode is true.
            if (this.DesignMode == false)
            {
                SetButtonPosition();
            }
        }

        /// <summary>
        /// On the status tab, Read takes Set's place and Set is hidden. On the setup tab, Set is
        /// shown and Read moves 124 pixels to its left, e.g. Set at (500, 10) puts Read at (376,
        /// 10).
        /// </summary>
        private void SetButtonPosition()
        {
            if (tabControl1.SelectedTab == tabPage1)
            {
                btn_read.Location = this.btn_Set.Location;
                btn_Set.Visible = false;
            }
            else if (tabControl1.SelectedTab == tabPage2)
            {
                btn_Set.Visible = true;
                btn_read.Location = new Point(this.btn_Set.Location.X - 124, this.btn_Set.Location.Y);
            }
            this.Refresh();
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every tab switch so the Read and Set buttons always match the visible tab.
            SetButtonPosition();
        }
    }
}
