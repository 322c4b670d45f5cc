/*
 * Reads and writes a meter's prepayment account mode, credit status flags, token credit values and
 * emergency credit values over a DLMS connection. One DLMSOperator, passed in at construction,
 * carries every transfer. One account object and two credit objects, each built with its own
 * address string, hold values between the meter and the form's controls. Every button handler
 * wraps its work in Global.Start and Global.End and shows any exception as an error status. Values
 * read are shown through Global.LoadProfile_ParseValue, and values written are parsed from text
 * boxes and multiplied by 100 before sending.
 */
using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountCreditFormCusk : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Connection used by every read and set helper; after a failed call its
        /// GetClassDLMS.ErrorMessage is appended to the status text.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;

        /// <summary>
        /// One instance shared by the account object and both credit objects created in the
        /// constructor.
        /// </summary>
        private MeterClass meterClass;

        private AccountClass accountClass;

        /// <summary>
        /// Two separate CreditClass instances, built with different address strings, keep the token
        /// and emergency values apart even though they use the same read and set methods.
        /// </summary>
        private CreditClass creditClass_Token;
        private CreditClass creditClass_Emergency;
        /// <summary>
        /// Builds the same objects as the two-argument constructor but leaves all low credit
        /// threshold controls visible.
        /// </summary>
        public AccountCreditFormCusk(BLL.DLMSOperator DlmsOper)
        {
            InitializeComponent();

            dlmsOper = DlmsOper;
            meterClass = new MeterClass();
            accountClass = new AccountClass(meterClass, "0000130000FF");
            creditClass_Token = new CreditClass(meterClass, "0000130A00FF");
            creditClass_Emergency = new CreditClass(meterClass, "0000130A02FF");
            // Replaces the designer's fixed "(TK)" unit text on all four unit labels, so they
            // always show Global.ChargePerUnit in parentheses.
            label4.Text = lbTokenCredit_LowCreditThreshold_Unit.Text = label6.Text = label7.Text = "(" + Global.ChargePerUnit + ")";
        }

        public AccountCreditFormCusk(BLL.DLMSOperator DlmsOper, bool isShow_TokenCredit_LowCreditThreshold)
        {
            InitializeComponent();

            dlmsOper = DlmsOper;
            meterClass = new MeterClass();
            accountClass = new AccountClass(meterClass, "0000130000FF");
            creditClass_Token = new CreditClass(meterClass, "0000130A00FF");
            creditClass_Emergency = new CreditClass(meterClass, "0000130A02FF");
            label4.Text = lbTokenCredit_LowCreditThreshold_Unit.Text = label6.Text = label7.Text = "(" + Global.ChargePerUnit + ")";

            // The label's Visible flag set here is what btn_read_Click and
            // btn_ReadToken_lowcreditthreshold_Click check before reading the threshold, so
            // passing false also skips those reads; the Read and Set buttons themselves stay
            // visible.
            lbTokenCredit_LowCreditThreshold.Visible = isShow_TokenCredit_LowCreditThreshold;
            txTokenCredit_LowCreditThreshold.Visible = isShow_TokenCredit_LowCreditThreshold;
            lbTokenCredit_LowCreditThreshold_Unit.Visible = isShow_TokenCredit_LowCreditThreshold;
        }

        private void btn_readAccountMode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Clears the combo box first so that a failed read, or a mode outside 1..2 that
                // ShowModeAndStatus ignores, leaves it empty rather than showing the previous
                // mode.
                cb_mode.SelectedIndex = -1;

                ReadAccountMode();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs in finally, so Global.End is reached even after an exception from the read.
                Global.End((Button)sender, this);
            }
        }

        private void ReadAccountMode()
        {
            // With a null object or connection this does nothing and shows no status at all.
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAccountModeAndStatus(dlmsOper))
                {
                    ShowModeAndStatus();
                    ShowStatusText(Const.S_Read + " Account Prepay Mode " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " Account Prepay Mode " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowModeAndStatus()
        {
            if (accountClass != null)
            {
                // Only payment modes 1 and 2 have entries; mode 1 selects index 0 ("(1) Postpaid
                // mode") and mode 2 selects index 1. Any other value leaves the current selection
                // untouched.
                if (accountClass.AccountModeAndStatus.PaymentMode > 0 && accountClass.AccountModeAndStatus.PaymentMode < 3)
                {
                    cb_mode.SelectedIndex = accountClass.AccountModeAndStatus.PaymentMode - 1;               
                }
            }
            else
            {
                cb_mode.SelectedIndex = -1;
            }
        }

        private void ReadCurrentCreditStatus()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadCurrentCreditStatus(dlmsOper))
                {
                    ShowCurrentCreditStatus();
                    // The status text reuses the group box caption in lower case, so renaming that
                    // caption changes this message.
                    ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowCurrentCreditStatus()
        {
            // Does nothing for a null or empty status string, so the check boxes keep whatever
            // state they had.
            if (accountClass != null && !string.IsNullOrEmpty(accountClass.CurrentCreditStatus))
            {
                string str = accountClass.CurrentCreditStatus;
                // Character i sets the check box tagged i: "10100000" checks tags 0 and 2 and
                // clears the rest. Any character other than '1' clears its box. Characters past
                // index 7 find no box and are skipped, and a string shorter than eight leaves the
                // remaining boxes unchanged.
                for (int i = 0; i < str.Length; i++)
                {
                    char tempChar = str[i];
                    CheckBox tempCb = GetCheckBox(i, gb_CurrentCreditStatus);
                    if (tempCb != null)
                    {
                        tempCb.Checked = tempChar == '1' ? true : false;
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of ctr and returns the first CheckBox whose Tag text
        /// equals the number's text, or null if none matches.
        /// </summary>
        private CheckBox GetCheckBox(int tag, Control ctr)
        {
            CheckBox returnCb = null;

            foreach (Object o in ctr.Controls)
            {
                if (!(o is CheckBox))
                {
                    continue;
                }
                CheckBox tempCb = (CheckBox)o;

                // The designer sets the tags to "0".."7", matching the index used by
                // ShowCurrentCreditStatus.
                if (tempCb.Tag.ToString().CompareTo(tag.ToString()) == 0)
                {
                    returnCb = tempCb;

                    break;
                }
            }

            return returnCb;
        }

        private void btn_ReadCurrentCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCurrentCreditStatus();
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

        private void btn_ReadToken_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTokenAvailableCredit();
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

        private void btnReadEmergency_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEmergencyAvailableCredit();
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

        private void ReadTokenAvailableCredit()
        {
            if (creditClass_Token != null && dlmsOper != null)
            {
                // The raw amount is passed as a string to Global.LoadProfile_ParseValue together
                // with this object's address and fixed codes, and the returned text is shown as
                // is; writes in this form scale by 100 themselves.
                if (creditClass_Token.ReadCurrentCreditAmount(dlmsOper))
                {
                    tb_TokAvailable.Text = Global.LoadProfile_ParseValue(creditClass_Token.oBis, "112", "2", creditClass_Token.CurrentCreditAmount.ToString(), "");
                    ShowStatusText(Const.S_Read + " Token Available Credit " + Const.S_Succ);
                }
                else
                {                 
                    ShowStatusText(Const.S_Read + " Token Available Credit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadEmergencyAvailableCredit()
        {
            if (creditClass_Emergency != null && dlmsOper != null)
            {
                if (creditClass_Emergency.ReadCurrentCreditAmount(dlmsOper))
                {
                    tb_EmergencyAvailable.Text = Global.LoadProfile_ParseValue(creditClass_Emergency.oBis, "112", "2", creditClass_Emergency.CurrentCreditAmount.ToString(), "");
                    ShowStatusText(Const.S_Read + " Emergency Available Credit " + Const.S_Succ);
                }
                else
                {                    
                    ShowStatusText(Const.S_Read + " Emergency Available Credit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadTokenLowCreditThreshold()
        {
            if (creditClass_Token != null && dlmsOper != null)
            {
                // Fills the same text box that SetLowTokenCreditthreshold later reads, so a read
                // followed by Set writes the displayed value back.
                if (creditClass_Token.ReadWarningThreshold(dlmsOper))
                {
                    txTokenCredit_LowCreditThreshold.Text = Global.LoadProfile_ParseValue(creditClass_Token.oBis, "112", "5", creditClass_Token.WarningThreshold.ToString(), "");
                    ShowStatusText(Const.S_Read + " Token Low Credit Threshold " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " Token Low Credit Threshold " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadEmergencyEmcCreditLimit()
        {
            if (creditClass_Emergency != null && dlmsOper != null)
            {
                // The emc credit limit is read from the emergency object's preset amount, the same
                // field that SetPresetCreditAmount writes.
                if (creditClass_Emergency.ReadPresetCreditAmount(dlmsOper))
                {
                    tb_EmergencyEmc.Text = Global.LoadProfile_ParseValue(creditClass_Emergency.oBis, "112", "9", creditClass_Emergency.PresetCreditAmount.ToString(), "");
                    ShowStatusText(Const.S_Read + " Emergency Emc Credit Limit " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " Emergency Emc Credit Limit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Runs every read in a fixed order inside one try block, so an exception in one read skips
        /// all reads after it. Each helper posts its own status, and the threshold read runs only
        /// when its controls are visible.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccountMode();
                ReadCurrentCreditStatus();
                ReadTokenAvailableCredit();
                if (lbTokenCredit_LowCreditThreshold.Visible)
                {
                    ReadTokenLowCreditThreshold();
                }
                ReadEmergencyAvailableCredit();
                ReadEmergencyEmcCreditLimit();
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

        private void btn_SetAccountMode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The mode is only written after a selection exists, which keeps FillModeAndStatus
                // from computing a mode of 0 from index -1.
                if (CheckModeAndStatusValid())
                    SetModeAndStatus();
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
        /// Callers must have passed CheckModeAndStatusValid first. The boolean result is not used
        /// by btn_SetAccountMode_Click.
        /// </summary>
        private bool SetModeAndStatus()
        {
            FillModeAndStatus();

            if (accountClass.SetAccountModeAndStatus(dlmsOper))
            {
                ShowStatusText(Const.S_Set + " account mode and status " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + " account mode and status " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        private void FillModeAndStatus()
        {
            if (accountClass != null)
            {
                // Reverses the mapping in ShowModeAndStatus: index 0 gives mode 1 and index 1
                // gives mode 2.
                accountClass.AccountModeAndStatus.PaymentMode = (byte)(cb_mode.SelectedIndex + 1);
                // Account status is always written as 2, whatever was read from the meter.
                accountClass.AccountModeAndStatus.AccountStatus = 2;
            }
        }

        private bool CheckModeAndStatusValid()
        {
            if (cb_mode.SelectedIndex == -1)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please select " + lb_mode.Text);
                cb_mode.Focus();
                return false;
            }
            return true;
        }

        private void btnSetEmergency_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only the emc credit limit is written here; the available credit text box beside
                // it is not sent.
                if (CheckPresetCreditAmount())
                    SetPresetCreditAmount();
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

        private bool CheckCurrentCreditAmount()
        {
            // Only emptiness is checked; non-numeric text passes and fails later in
            // Convert.ToInt32.
            if (string.IsNullOrEmpty(tb_EmergencyAvailable.Text))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please fill available credit");
                tb_EmergencyAvailable.Focus();
                return false;
            }
            return true;
        }

        private void SetCurrentCreditAmount()
        {
            if (creditClass_Emergency != null)
            {
                // Integer text only: "5" becomes 500, while text with a decimal point throws
                // FormatException rather than being rounded.
                creditClass_Emergency.CurrentCreditAmount = Convert.ToInt32(tb_EmergencyAvailable.Text) * 100;

                if (creditClass_Emergency.SetCurrentCreditAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " available credit " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " available credit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private bool CheckPresetCreditAmount()
        {
            // Only emptiness is checked; text that is not a number passes and raises an exception
            // in SetPresetCreditAmount, which the click handler shows as an error status.
            if (string.IsNullOrEmpty(tb_EmergencyEmc.Text))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please fill emc credit limit");
                return false;
            }
            return true;
        }

        private void SetPresetCreditAmount()
        {
            if (creditClass_Emergency != null)
            {
                // Accepts decimals: "12.34" gives 1234. Math.Round rounds midpoints to the even
                // integer, so "0.125" becomes 12.5 and then 12, not 13.
                creditClass_Emergency.PresetCreditAmount = Convert.ToInt32(Math.Round((Convert.ToDouble(tb_EmergencyEmc.Text) * 100)));

                if (creditClass_Emergency.SetPresetCreditAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + label2.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + label2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetToken_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The threshold is written whenever the text box is non-empty, regardless of
                // whether its controls were hidden by the constructor.
                if (CheckTokenLowCreditAmount())
                    SetLowTokenCreditthreshold();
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

        private void SetLowTokenCreditthreshold()
        {
            if (creditClass_Token != null)
            {
                // Same scaling as the emc limit: "2.5" becomes 250 and is stored in the token
                // object's WarningThreshold before sending.
                creditClass_Token.WarningThreshold = Convert.ToInt32(Math.Round((Convert.ToDouble(txTokenCredit_LowCreditThreshold.Text) * 100)));

                if (creditClass_Token.SetWarningThreshold(dlmsOper))
                {
                    // No space is inserted between the label text and Const.S_Succ here, unlike
                    // the other status messages.
                    ShowStatusText(Const.S_Set + " " + lbTokenCredit_LowCreditThreshold.Text + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + lbTokenCredit_LowCreditThreshold.Text + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private bool CheckTokenLowCreditAmount()
        {
            if (string.IsNullOrEmpty(txTokenCredit_LowCreditThreshold.Text))
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please fill low credit Threshold");
                return false;
            }
            return true;
        }

        private void btn_ReadToken_lowcreditthreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Checking the label's visibility makes this button do nothing, not even post a
                // status, when the form was built with the threshold hidden.
                if (lbTokenCredit_LowCreditThreshold.Visible)
                {
                    ReadTokenLowCreditThreshold();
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
    
        private void btnReadEmergency_emccreditlimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Reads the preset amount of the emergency object into tb_EmergencyEmc, the same
                // step btn_read_Click runs last.
                ReadEmergencyEmcCreditLimit();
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
    }
}
