/*
 * Lets a user read and write a meter's account and credit settings over a DLMS connection. The
 * constructor builds one account object and two credit objects on a shared MeterClass. Each button
 * handler wraps its work between Global.Start and Global.End, and any exception becomes an error
 * status line. Read helpers call a read method on a domain object, then copy the result into a
 * text box, the combo box or the status check boxes. Set paths first validate the inputs, then
 * fill the domain object from the controls, then write it. The general Read button runs every read
 * helper in turn.
 */
using System;
using System.Windows.Forms;

using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using DAL;

 
namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountCreditForm : TabPageForm
    {
        /// <summary>
        /// Connection used for every read and write; each read helper quietly does nothing when it
        /// is null.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// One instance shared by the account object and both credit objects created in the
        /// constructors.
        /// </summary>
        private MeterClass meterClass;
        private AccountClass accountClass;
        /// <summary>
        /// The token and emergency credit objects differ only by the identifier string passed to
        /// CreditClass; each read or set helper works on exactly one of them.
        /// </summary>
        private CreditClass creditClass_Token;
        private CreditClass creditClass_Emergency;
        	 
	/// <summary>
	/// Leaves the low credit threshold controls visible as the designer set them, so the token Read
	/// button also reads the threshold.
	/// </summary>
	public AccountCreditForm(DLMSOperator DlmsOper)
		: base()
	{
        InitializeComponent();
        dlmsOper = DlmsOper;
        meterClass = new MeterClass();
        accountClass = new AccountClass(meterClass, "0000130000FF");
        creditClass_Token = new CreditClass(meterClass, "0000130A00FF");
        creditClass_Emergency = new CreditClass(meterClass, "0000130A02FF");
        // Replaces the designer's placeholder unit text on all four unit labels with the
        // configured charge unit.
        label4.Text = lbTokenCredit_LowCreditThreshold_Unit.Text = label7.Text = label6.Text = "(" + Global.ChargePerUnit + ")";
	}

    /// <summary>
    /// Same setup as the other constructor, plus showing or hiding the threshold label, box and
    /// unit; the label's visibility later decides whether the threshold is read at all.
    /// </summary>
    public AccountCreditForm(DLMSOperator DlmsOper, bool isShow_TokenCredit_LowCreditThreshold)
       : base()
    {
        InitializeComponent();
        dlmsOper = DlmsOper;
        meterClass = new MeterClass();
        accountClass = new AccountClass(meterClass, "0000130000FF");
        creditClass_Token = new CreditClass(meterClass, "0000130A00FF");
        creditClass_Emergency = new CreditClass(meterClass, "0000130A02FF");

        label4.Text = lbTokenCredit_LowCreditThreshold_Unit.Text = label7.Text = label6.Text = "(" + Global.ChargePerUnit + ")";

        lbTokenCredit_LowCreditThreshold.Visible = isShow_TokenCredit_LowCreditThreshold;
        txTokenCredit_LowCreditThreshold.Visible = isShow_TokenCredit_LowCreditThreshold;
        lbTokenCredit_LowCreditThreshold_Unit.Visible = isShow_TokenCredit_LowCreditThreshold;
    }

    private void btn_readAccountMode_Click(object sender, EventArgs e)
    {
        Global.Start((Button)sender, this);
        try
        {
            // Clears the selection first, so a failed read or an out-of-range mode leaves the box
            // empty instead of showing the previous value.
            cb_mode.SelectedIndex = -1;

            ReadAccountMode();

        }
        catch (Exception ex)
        {
            ShowStatusText(ex.Message, en_state.en_error); ;
        }
        finally
        {
            Global.End((Button)sender, this);
        }
    }

    /// <summary>
    /// Read failures are reported through the status line with the DLMS error message rather than
    /// thrown, so a caller goes on to its next step.
    /// </summary>
    private void ReadAccountMode()
    {
        if (accountClass != null && dlmsOper != null)
        {
            if (accountClass.ReadAccountModeAndStatus(dlmsOper) == true)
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

    /// <summary>
    /// Maps payment mode 1 to index 0 and mode 2 to index 1, matching the two combo items; any
    /// other value leaves the current selection untouched. Example: a mode of 2 selects the prepay
    /// item.
    /// </summary>
    private void ShowModeAndStatus()
    {
        if (accountClass != null)
        {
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

    /// <summary>
    /// The status text is built from the group box caption, so changing that caption changes the
    /// success and failure messages.
    /// </summary>
    private void ReadCurrentCreditStatus()
    {
        if (accountClass != null && dlmsOper != null)
        {
            if (accountClass.ReadCurrentCreditStatus(dlmsOper) == true)
            {
                ShowCurrentCreditStatus();

                ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Succ);
            }
            else
            {
                ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
    }

    /// <summary>
    /// Character i of the status string sets the check box whose Tag is i: '1' checks it and any
    /// other character clears it. For "01000010", the boxes tagged 1 and 6 end up checked.
    /// Positions past 7 have no matching box and are skipped. A null or empty string leaves all
    /// boxes as they were.
    /// </summary>
    private void ShowCurrentCreditStatus()
    {
        if (accountClass != null && string.IsNullOrEmpty(accountClass.CurrentCreditStatus) == false)
        {
            string cur_status = accountClass.CurrentCreditStatus;
            for (int i = 0; i < cur_status.Length; i++)
            {
                char ch = cur_status[i];
                CheckBox ckb = GetCheckBox(i, gb_CurrentCreditStatus);
                if (ckb != null)
                {
                    ckb.Checked = (ch == '1');
                }
            }
        }
    }

    /// <summary>
    /// Searches the container's direct children in order and returns the first CheckBox whose Tag
    /// text equals the number, or null when none matches.
    /// </summary>
    private CheckBox GetCheckBox(int tag, Control ctr)
    {
        CheckBox ckb = null;

        foreach (Control con in ctr.Controls)
        {
            if (con is CheckBox)
            {
                CheckBox tempckb = (CheckBox)con;

                if (tempckb.Tag.ToString().CompareTo(tag.ToString()) == 0)
                {
                    ckb = tempckb;
                    break;
                }
            }
        }

        return ckb;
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
            ShowStatusText(ex.Message, en_state.en_error); ;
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

            // The threshold is read only when its label is visible, and the two-argument
            // constructor controls that.
            if (lbTokenCredit_LowCreditThreshold.Visible)
            {
                ReadTokenLowCreditThreshold();
            }
            
        }
        catch (Exception ex)
        {
            ShowStatusText(ex.Message, en_state.en_error); ;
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
            // Both reads run even if the first one fails, because a failure only posts a status
            // message.
            ReadEmergencyAvailableCredit();
            ReadEmergencyEmcCreditLimit();
        }
        catch (Exception ex)
        {
            ShowStatusText(ex.Message, en_state.en_error); ;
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
            if (creditClass_Token.ReadCurrentCreditAmount(dlmsOper) == true)
            {
                // The raw amount goes to Global.LoadProfile_ParseValue as a string, with fixed
                // extra arguments, and the returned text is what the box shows.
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
            if (creditClass_Emergency.ReadCurrentCreditAmount(dlmsOper) == true)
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
            if (creditClass_Token.ReadWarningThreshold(dlmsOper) == true)
            {
                // Follows the same formatting path as the available credit, with a different
                // attribute argument.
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
            if (creditClass_Emergency.ReadPresetCreditAmount(dlmsOper) == true)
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
    /// Runs every read in a fixed order. A failed read only posts an error status, so the later
    /// reads still run, but an exception skips all remaining reads.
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
            ShowStatusText(ex.Message, en_state.en_error); ;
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
            // The mode is written only after a selection exists; otherwise the user is prompted
            // and the meter is left unchanged.
            if (CheckModeAndStatusValid())
            {
                SetModeAndStatus();
            }

        }
        catch (Exception ex)
        {
            ShowStatusText(ex.Message, en_state.en_error); ;
        }
        finally
        {
            Global.End((Button)sender, this);
        }
    }

    /// <summary>
    /// Assumes accountClass and dlmsOper are non-null; any exception from the write reaches the
    /// click handler's catch and is shown as the error status.
    /// </summary>
    private bool SetModeAndStatus()
    {
        FillModeAndStatus();

        if (accountClass.SetAccountModeAndStatus(dlmsOper) == true)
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

    /// <summary>
    /// Index 0 becomes mode 1 and index 1 becomes mode 2. The account status is always written as
    /// 2, whatever was read before.
    /// </summary>
    private void FillModeAndStatus()
    {
        if (accountClass !=null)
        {
            accountClass.AccountModeAndStatus.PaymentMode = (byte)(cb_mode.SelectedIndex + 1);
            accountClass.AccountModeAndStatus.AccountStatus = 2;
        }
    }

    /// <summary>
    /// Guards the set so FillModeAndStatus never turns an empty selection (-1) into mode 0.
    /// </summary>
    private bool CheckModeAndStatusValid()
    {
        if (cb_mode.SelectedIndex == -1)
        {
            DialogForm.Msg("Please select " + lb_mode.Text);

            cb_mode.Focus();

            return false;
        }
        return true;
    }

    /// <summary>
    /// Available credit must be filled in or nothing is written. The limit is written after the
    /// available-credit attempt, whether or not that write succeeded. A blank limit only shows a
    /// prompt.
    /// </summary>
    private void btnSetEmergency_Click(object sender, EventArgs e)
    {
        Global.Start((Button)sender, this);
        try
        {
            if (CheckCurrentCreditAmount())
            {
                SetCurrentCreditAmount();
            }
            else
            {
                return;
            }

            if (CheckPresetCreditAmount())
            {
                SetPresetCreditAmount();
            }

        }
        catch (Exception ex)
        {
            ShowStatusText(ex.Message, en_state.en_error); ;
        }
        finally
        {
            Global.End((Button)sender, this);
        }
    }

    /// <summary>
    /// Only emptiness is checked. Non-numeric text passes here and then makes Convert.ToInt32
    /// throw, which the click handler reports as an error status.
    /// </summary>
    private bool CheckCurrentCreditAmount()
    {
        if (string.IsNullOrEmpty(tb_EmergencyAvailable.Text))
        {
            DialogForm.Msg("Please fill available credit");
            
            tb_EmergencyAvailable.Focus();

            return false;
        }

        return true;
    }

    private void SetCurrentCreditAmount()
    {
        if (creditClass_Emergency != null)
        {
            // The entered whole number is scaled by 100 before writing, so typing 5 stores 500.
            creditClass_Emergency.CurrentCreditAmount = Convert.ToInt32(tb_EmergencyAvailable.Text) * 100;

            if (creditClass_Emergency.SetCurrentCreditAmount(dlmsOper) == true)
            {
                ShowStatusText(Const.S_Set + " available credit " + Const.S_Succ);
            }
            else
            {
                ShowStatusText(Const.S_Set + " available credit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
    }

    /// <summary>
    /// Unlike the available credit check, this one doesn't move focus to the empty box.
    /// </summary>
    private bool CheckPresetCreditAmount()
    {
        if (string.IsNullOrEmpty(tb_EmergencyEmc.Text))
        {
            DialogForm.Msg("Please fill emc credit limit");

            return false;
        }

        return true;
    }

    private void SetPresetCreditAmount()
    {
        if (creditClass_Emergency != null)
        {
            // Same scaling as the available credit: typing 12 stores 1200.
            creditClass_Emergency.PresetCreditAmount = Convert.ToInt32(tb_EmergencyEmc.Text) * 100;

            if (creditClass_Emergency.SetPresetCreditAmount(dlmsOper) == true)
            {
                ShowStatusText(Const.S_Set + " emc credit limit " + Const.S_Succ);
            }
            else
            {
                ShowStatusText(Const.S_Set + " emc credit limit " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
    }
       
    }
}
