/*
 * Lets a user read and write the credit-object attributes numbered 2, 3, 5, 6, 8 and 10, and call
 * its update_amount and set_amount_to_value methods, through the DLMS operator passed in. Each
 * Read helper asks the CreditClass instance to fetch one attribute over dlmsOper and then copies
 * the resulting property into its text box or combo box. Each Set helper validates its control,
 * copies the value into that property and asks CreditClass to write it. The bulk Read and Set
 * buttons run the single-attribute helpers in attribute-number order. On Load, the rights list
 * held by CreditClass decides which rows, method controls and bulk buttons are visible, and bulk
 * Set uses that visibility to choose what it writes. Every click handler brackets its work with
 * Global.Start and Global.End and turns exceptions into error status text.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class CreditBeryl06_TotalForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Passed to every CreditClass read, write and method call. When one of those returns
        /// false, the status line takes its text from GetClassDLMS.ErrorMessage on this operator.
        /// </summary>
        BLL.DLMSOperator dlmsOper; //for operate communicate
        /// <summary>
        /// Staging object between the controls and the device. A successful Read leaves the fetched
        /// value in a property that the form then copies into a control. A Set first copies the
        /// control's value into the property, because the CreditClass setters take only the
        /// operator. It also supplies lstRight, which DoComponentRights uses to decide visibility.
        /// </summary>
        CreditClass creditClass; //credit class object for attribute and method operate

        #region Construct Area
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="_creditClass"></param>
        public CreditBeryl06_TotalForm(CreditClass _creditClass, BLL.DLMSOperator dlms)
        {
            // The controls must exist before anything touches them. The fields are assigned only
            // after that, and rights are applied in the Load handler rather than here, so
            // DoComponentRights runs once both fields are set.
            InitializeComponent();
            dlmsOper = dlms;
            creditClass = _creditClass;
        }
        #endregion

        #region Attribute Area
        #region 1 current_credit_amount
        private void btn_ReadCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the end call runs even when the work
            // throws or returns early.
            Global.Start((Button)sender, this);
            try
            {
                // Any exception from the read, such as an out-of-range value for a control, ends
                // up in the catch below as error status text rather than escaping the click.
                ReadCurrentCreditAmount();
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
        private void ReadCurrentCreditAmount()
        {
            // With either object missing the method does nothing and shows no message. A click
            // then only runs the Start/End pair.
            if (creditClass != null && dlmsOper != null)
            {
                // A true result means CreditCurrentAmount now holds the device value. False leaves
                // the text box untouched and reports the operator's error message instead.
                if (creditClass.ReadCurrentCreditAmount(dlmsOper))
                {
                    // The int is shown in its default string form. A value of -2500 appears as
                    // "-2500", which the Set path can convert back unchanged.
                    this.tb_CurrentCreditAmount.Text = this.creditClass.CurrentCreditAmount.ToString();
                    // The status text is built from the label's own text, lowercased, between the
                    // read prefix and the success suffix. With the label "Current credit amount"
                    // this gives "<S_Read> current credit amount <S_Succ>".
                    ShowStatusText(Const.S_Read + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        private void btn_SetCurrentCreditAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The check runs first, so an empty box produces a prompt and no write is
                // attempted.
                if (CheckCurrentCreditAmount())
                {
                    SetCurrentCreditAmount();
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
        /// 检查界面输入的current_credit_amount合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckCurrentCreditAmount()
        {
            // Only an empty string is rejected here. Whitespace or non-numeric text passes and
            // fails later in Convert.ToInt32, where the click handler's catch reports the
            // FormatException.
            if (string.IsNullOrEmpty(this.tb_CurrentCreditAmount.Text))
            {
                DialogForm.Msg("Please fill " + lb_CurrentCreditAmount.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetCurrentCreditAmount()
        {
            // Only creditClass is tested. The value check has already happened in
            // CheckCurrentCreditAmount, which the click handler calls first.
            if (this.creditClass != null)
            {
                // Convert.ToInt32 accepts surrounding spaces and a sign: " 1500 " becomes 1500.
                // Text such as "12a" throws FormatException, and anything past Int32's range, such
                // as "3000000000", throws OverflowException. Either exception leaves the property
                // unchanged and no write is made.
                creditClass.CurrentCreditAmount = Convert.ToInt32(this.tb_CurrentCreditAmount.Text);
                // The write sends whatever the property now holds. Success is reported only by
                // this boolean; no read-back follows.
                if (creditClass.SetCurrentCreditAmount(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_CurrentCreditAmount.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #region 3 creditType
        private void btn_ReadCreditType_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Any exception is caught below as error status, like the other single-attribute
                // handlers.
                ReadCreditType();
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
        private void ReadCreditType()
        {
            if (creditClass != null && dlmsOper != null)
            {
                // On success, CreditType holds the device's numeric type code.
                if (creditClass.ReadCreditType(dlmsOper))
                {
                    // The code is used directly as a list position. The combo has five entries, 0
                    // to 4, whose "(n)" prefixes match their indexes, so a code of 2 selects "(2)
                    // emergency_credit". A code of 5 or more makes SelectedIndex throw
                    // ArgumentOutOfRangeException, which the click handler reports.
                    this.cb_CreditType.SelectedIndex = creditClass.CreditType;
                    ShowStatusText(Const.S_Read + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        private void btn_SetCreditType_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCreditType())
                {
                    SetCreditType();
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
        /// 检查界面输入的creditType合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckCreditType()
        {
            // SelectedIndex is -1 while nothing has been picked, which is the only state rejected
            // here.
            if (this.cb_CreditType.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_CreditType.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetCreditType()
        {
            if (this.creditClass != null)
            {
                // The checked index is 0 to 4, so the byte cast cannot wrap. Picking "(3)
                // time_based_credit" sends 3.
                creditClass.CreditType = (byte)this.cb_CreditType.SelectedIndex;
                if (creditClass.SetCreditType(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_CreditType.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #region 5 warning_threshold
        private void btn_ReadWarningThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Exceptions from the read are reported as error status by the catch below.
                ReadWarningThreshold();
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
        private void ReadWarningThreshold()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadWarningThreshold(dlmsOper))
                {
                    // Shown in default integer form, so the same text converts back on Set.
                    this.tb_WarningThreshold.Text = this.creditClass.WarningThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        private void btn_SetWarningThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckWarningThreshold())
                {
                    SetWarningThreshold();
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
        /// 检查界面输入的warningThreshold合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckWarningThreshold()
        {
            // Only emptiness is tested. Number format is enforced by the Convert call in
            // SetWarningThreshold.
            if (string.IsNullOrEmpty(this.tb_WarningThreshold.Text))
            {
                DialogForm.Msg("Please fill " + lb_WarningThreshold.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetWarningThreshold()
        {
            if (this.creditClass != null)
            {
                // Same conversion rules as the current credit amount: "400" sends 400, while
                // non-numeric or out-of-Int32 text throws before any write.
                creditClass.WarningThreshold = Convert.ToInt32(this.tb_WarningThreshold.Text);
                if (creditClass.SetWarningThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_WarningThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #region 6 limit
        private void btn_ReadLimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // ReadReadLimit is the single-attribute reader for attribute 6. The bulk read
                // calls the same helper.
                ReadReadLimit();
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
        private void ReadReadLimit()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadLimit(dlmsOper))
                {
                    // After a successful ReadLimit, Limit holds the device value, and it is
                    // written to the box as a plain integer.
                    this.tb_Limit.Text = this.creditClass.Limit.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        private void btn_SetLimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckLimit())
                {
                    SetLimit();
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
        /// 检查界面输入的limit合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckLimit()
        {
            // Only emptiness is tested here. A value such as "-100" passes and is converted in
            // SetLimit.
            if (string.IsNullOrEmpty(this.tb_Limit.Text))
            {
                DialogForm.Msg("Please fill " + lb_Limit.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetLimit()
        {
            if (this.creditClass != null)
            {
                // The value is converted and stored before the write call, so a conversion
                // exception means no write is attempted.
                creditClass.Limit = Convert.ToInt32(this.tb_Limit.Text);
                if (creditClass.SetLimit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_Limit.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_Limit.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #region 8 creditStatus
        /// <summary>
        /// read creditStatus
        /// (0)    个credit实例处于可用状态
        /// (1)    个credit实例处于可选（Selectable）状态
        /// (2)    个credit实例处于选中(Selected/Invoked)状态
        /// (3)    个credit实例处于执行状态，可被费用消耗
        /// (4)    个current_credit_amount已经被费用消耗完，信用状态变为可选
        /// </summary>
        private void btn_ReadCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Exceptions, including an out-of-range status index, become error status text.
                ReadCreditStatus();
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
        private void ReadCreditStatus()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditStatus(dlmsOper))
                {
                    // The status code becomes the combo index directly. The list has five entries,
                    // 0 to 4, so a device value of 4 selects the "Exhausted" entry, and 3 selects
                    // "In use". Anything above 4 makes SelectedIndex throw, which the click
                    // handler reports.
                    this.cb_CreditStatus.SelectedIndex = Convert.ToInt32(creditClass.CreditStatus);
                    ShowStatusText(Const.S_Read + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }


        /// <summary>
        /// set creditStatus
        /// (0)    个credit实例处于可用状态
        /// (1)    个credit实例处于可选（Selectable）状态
        /// (2)    个credit实例处于选中(Selected/Invoked)状态
        /// (3)    个credit实例处于执行状态，可被费用消耗
        /// </summary>
        private void btn_SetCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // A status is written only after a list entry has been chosen.
                if (CheckCreditStatus())
                {
                    SetCreditStatus();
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
        /// 检查界面输入的creditStatus合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckCreditStatus()
        {
            // Any of the five entries, index 0 to 4, passes. Only "no selection" (-1) is refused.
            if (this.cb_CreditStatus.SelectedIndex < 0)
            {
                DialogForm.Msg("Please select " + lb_CreditStatus.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetCreditStatus()
        {
            if (this.creditClass != null)
            {
                // The list index is sent as the status byte. Selecting "(2) ... Selected/Invoked"
                // writes 2.
                creditClass.CreditStatus = (byte)this.cb_CreditStatus.SelectedIndex;
                if (creditClass.SetCreditStatus(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_CreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #region 10 credit_avaliable_threshold
        private void btn_ReadCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Exceptions from the read are reported as error status by the catch below.
                ReadCreditAvaliableThreshold();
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
        private void ReadCreditAvaliableThreshold()
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (creditClass.ReadCreditAvaliableThreshold(dlmsOper))
                {
                    // The read helper and the property are named differently, but both refer to
                    // attribute 10 as shown in this form.
                    this.tb_CreditAvaliableThreshold.Text = this.creditClass.CreditAvailableThreshold.ToString();
                    ShowStatusText(Const.S_Read + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        private void btn_SetCreditAvaliableThreshold_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCreditAvaliableThreshold())
                {
                    SetCreditAvaliableThreshold();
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
        /// 检查界面输入的credit_available_threshold合法性
        /// </summary>
        /// <returns>合法true,非法false</returns>
        private bool CheckCreditAvaliableThreshold()
        {
            // Only emptiness is checked. Non-numeric text fails at Convert in the set helper and
            // is reported by the click handler.
            if (string.IsNullOrEmpty(this.tb_CreditAvaliableThreshold.Text))
            {
                DialogForm.Msg("Please fill " + lb_CreditAvaliableThreshold.Text.ToLower());
                return false;
            }

            return true;
        }
        private void SetCreditAvaliableThreshold()
        {
            if (this.creditClass != null)
            {
                // Conversion happens before the write, so invalid text stops the write entirely.
                creditClass.CreditAvailableThreshold = Convert.ToInt32(this.tb_CreditAvaliableThreshold.Text);
                if (creditClass.SetCreditAvaliableThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Set + " " + lb_CreditAvaliableThreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }
        #endregion
        #endregion

        #region Common
        /// <summary>
        /// read all attribute of credit class
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // Runs the six reads inside one try. A read that returns false only writes its own
            // status line and lets the next read run, but an exception from any read skips every
            // read after it.
            Global.Start((Button)sender, this);
            try
            {
                // The reads run in attribute-number order: 2, 3, 5, 6, 8 and then 10.
                ReadCurrentCreditAmount();   //attribute 2
                ReadCreditType();            //attribute 3
                ReadWarningThreshold();      //attribute 5
                ReadReadLimit();             //attribute 6
                ReadCreditStatus();          //attribute 8
                ReadCreditAvaliableThreshold(); //attribute 10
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
        /// set all attribute of credit class
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Writes the attributes the rights allow setting, in attribute-number order, after
            // their Check methods all pass, so an empty box or unselected list writes nothing.
            Global.Start((Button)sender, this);
            try
            {
                // Each clause skips its check when that row's Set button is hidden. Because &&
                // stops at the first false, only the first failing check shows its prompt. With an
                // empty amount box and no credit type selected, the user sees just the amount
                // prompt, and nothing is written.
                if ((!btn_SetCurrentCreditAmount.Visible || CheckCurrentCreditAmount())
                    && (!btn_SetCreditType.Visible || CheckCreditType())
                    && (!btn_SetWarningThreshold.Visible || CheckWarningThreshold())
                    && (!btn_SetLimit.Visible || CheckLimit())
                    && (!btn_SetCreditStatus.Visible || CheckCreditStatus())
                    && (!btn_SetCreditAvaliableThreshold.Visible || CheckCreditAvaliableThreshold()))
                {
                    // A setter that returns false only records its failure status and the next one
                    // still runs. An exception, such as a FormatException from non-numeric text,
                    // jumps to the catch and skips every later write in the list.
                    if (btn_SetCurrentCreditAmount.Visible) SetCurrentCreditAmount();   //attribute 2
                    if (btn_SetCreditType.Visible) SetCreditType();            //attribute 3
                    if (btn_SetWarningThreshold.Visible) SetWarningThreshold();      //attribute 5
                    if (btn_SetLimit.Visible) SetLimit();                 //attribute 6
                    if (btn_SetCreditStatus.Visible) SetCreditStatus();          //attribute 8
                    if (btn_SetCreditAvaliableThreshold.Visible) SetCreditAvaliableThreshold(); //attribute 10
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
        /// method 1: update_amount: -50,000,000 =< value =< 99,999,999
        /// </summary>
        private void btn_UpdateAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // An empty box, or a missing creditClass, makes the click do nothing at all: no
                // prompt and no status text.
                if (creditClass != null && !string.IsNullOrEmpty(tb_UpdateAmount.Text))
                {
                    // Surrounding spaces are trimmed before conversion. A misplaced minus sign
                    // that got past the key filter, as in "5-5", makes Convert throw a
                    // FormatException, which the catch reports.
                    int value = Convert.ToInt32(tb_UpdateAmount.Text.Trim());
                    // The accepted range is -50,000,000 to 99,999,999 inclusive. For example,
                    // 100000000 is refused here, while -50000000 passes on to the confirmation.
                    if (value > 99999999 || value < -50000000)
                    {
                        MessageBox.Show("Update Amount is out of range(-50,000,000 <= value =< 99,999,999)", "Information",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        // Returning inside try still runs the finally block, so Global.End is
                        // called on this early exit too.
                        return;
                    }
                    // Cancel, or closing the dialog, leaves the device untouched and shows no
                    // status.
                    if (MessageBox.Show("Are you sure to do Update Amount is : " + value.ToString(), "Confirm",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        // Unlike the attribute writes, the value is passed as an argument rather
                        // than staged in a CreditClass property.
                        if (creditClass.UpdateAmount(value, dlmsOper))
                        {
                            ShowStatusText(btn_UpdateAmount.Text + "  " + Const.S_Succ);
                            MessageBox.Show("Update Amount Success!", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ShowStatusText(btn_UpdateAmount.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                                          en_state.en_error);
                            MessageBox.Show("Update Amount Failed!", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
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
        private void tb_UpdateAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Keys other than digits, backspace (character code 8) and '-' are swallowed by
            // setting Handled. Both method text boxes are wired to this handler. The position of
            // '-' is not checked here, so number format is settled only at conversion in the click
            // handlers.
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != '-')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// method 2: set_amount_to_value
        /// </summary>
        private void btn_SetAmount_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // As with update_amount, an empty box means no action and no message.
                if (creditClass != null && !string.IsNullOrEmpty(tb_SetAmount.Text))
                {
                    int value = Convert.ToInt32(tb_SetAmount.Text.Trim());
                    // The same inclusive range applies as for update_amount: -50,000,000 to
                    // 99,999,999.
                    if (value > 99999999 || value < -50000000)
                    {
                        MessageBox.Show("Set Amount To Value is out of range(-50,000,000 <= value =< 99,999,999)", "Information",
                                     MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    if (MessageBox.Show("Are you sure to do Set Amount To Value is : " + value.ToString(), "Confirm",
                                        MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                    {
                        int returnValue;
                        bool result=false;
                        // The global version flag picks which CreditClass call is made. Either
                        // way, only the boolean result decides the messages below.
                        if (Global.IsBeryl06Version)
                        {
                            result = creditClass.SetAmountToValueNotReturn(value, dlmsOper);

                        }
                        else
                        {
                            result = creditClass.SetAmountToValue(value, out returnValue, dlmsOper);
                        }
                        // Success is reported twice, once in the status text and once in a message
                        // box. Failure adds the operator's error text to the status line.
                        if (result)
                        {
                            ShowStatusText(btn_SetAmount.Text + "  " + Const.S_Succ);
                            MessageBox.Show("Set Amount To Value Success!", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                        else
                        {
                            ShowStatusText(btn_SetAmount.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                                          en_state.en_error);
                            MessageBox.Show("Set Amount To Value Failed!", "Information",
                                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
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
        #endregion

        #region  rights
        /// <summary>
        /// 设置组件的的权限
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list nothing is changed. Every control then keeps its
            // designer visibility, which is visible by default.
            if (creditClass.lstRight != null && creditClass.lstRight.Count > 0)
            {
                // These flags only ever go from false to true. They decide the bulk Read and Set
                // buttons after the loop.
                bool bAnySet = false;
                bool bAnyRead = false;
                // Entries are applied in list order. If two entries name the same Id, the later
                // one's visibility settings overwrite the earlier ones.
                foreach (RightInfo rightInfo in creditClass.lstRight)
                {
                    // Attribute entries control a label, an input, a Read button and a Set button.
                    // Method entries control only a text box and a button.
                    if (rightInfo.Type == en_AttrMethod.en_Attribute)
                    {
                        // Only Ids 2, 3, 5, 6, 8 and 10 have rows here. The same four-way mapping
                        // is repeated for each row.
                        switch (rightInfo.Id)
                        {
                        case 2://current_credit_amount
                                switch (rightInfo.Right)
                                {
                                    // Full access shows the whole row and counts toward both bulk
                                    // buttons.
                                    case EN_ShowType.ST_All:
                                        lb_CurrentCreditAmount.Visible = true;
                                        tb_CurrentCreditAmount.Visible = true;
                                        btn_ReadCurrentCreditAmount.Visible = true;
                                        btn_SetCurrentCreditAmount.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    // Read-only access keeps the input visible but hides Set.
                                    // Hiding Set also excludes this row from the bulk Set, which
                                    // tests Set-button visibility.
                                    case EN_ShowType.ST_Read:
                                        lb_CurrentCreditAmount.Visible = true;
                                        tb_CurrentCreditAmount.Visible = true;
                                        btn_ReadCurrentCreditAmount.Visible = true;
                                        btn_SetCurrentCreditAmount.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    // Set-only access keeps the input visible for typing but hides
                                    // the Read button.
                                    case EN_ShowType.ST_Set:
                                        lb_CurrentCreditAmount.Visible = true;
                                        tb_CurrentCreditAmount.Visible = true;
                                        btn_ReadCurrentCreditAmount.Visible = false;
                                        btn_SetCurrentCreditAmount.Visible = true;
                                        bAnySet = true;
                                        break;

                                    // Hiding the Set button here also removes the row from the
                                    // bulk Set's checks and writes.
                                    case EN_ShowType.ST_No:
                                        lb_CurrentCreditAmount.Visible = false;
                                        tb_CurrentCreditAmount.Visible = false;
                                        btn_ReadCurrentCreditAmount.Visible = false;
                                        btn_SetCurrentCreditAmount.Visible = false;
                                        break;

                                    // An unrecognised right value leaves this row's visibility as
                                    // it was and raises neither flag.
                                    default:
                                        break;
                                }
                                break;
                            // Same mapping as attribute 2, but for the credit type row.
                            case 3://creditType
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_CreditType.Visible = true;
                                        cb_CreditType.Visible = true;
                                        btn_ReadCreditType.Visible = true;
                                        btn_SetCreditType.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        lb_CreditType.Visible = true;
                                        cb_CreditType.Visible = true;
                                        btn_ReadCreditType.Visible = true;
                                        btn_SetCreditType.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        lb_CreditType.Visible = true;
                                        cb_CreditType.Visible = true;
                                        btn_ReadCreditType.Visible = false;
                                        btn_SetCreditType.Visible = true;
                                        bAnySet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        lb_CreditType.Visible = false;
                                        cb_CreditType.Visible = false;
                                        btn_ReadCreditType.Visible = false;
                                        btn_SetCreditType.Visible = false;
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            // Same mapping, for the warning threshold row.
                            case 5://warning_threshold
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_WarningThreshold.Visible = true;
                                        tb_WarningThreshold.Visible = true;
                                        btn_ReadWarningThreshold.Visible = true;
                                        btn_SetWarningThreshold.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        lb_WarningThreshold.Visible = true;
                                        tb_WarningThreshold.Visible = true;
                                        btn_ReadWarningThreshold.Visible = true;
                                        btn_SetWarningThreshold.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        lb_WarningThreshold.Visible = true;
                                        tb_WarningThreshold.Visible = true;
                                        btn_ReadWarningThreshold.Visible = false;
                                        btn_SetWarningThreshold.Visible = true;
                                        bAnySet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        lb_WarningThreshold.Visible = false;
                                        tb_WarningThreshold.Visible = false;
                                        btn_ReadWarningThreshold.Visible = false;
                                        btn_SetWarningThreshold.Visible = false;
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            // Same mapping, for the limit row.
                            case 6://limit
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_Limit.Visible = true;
                                        tb_Limit.Visible = true;
                                        btn_ReadLimit.Visible = true;
                                        btn_SetLimit.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        lb_Limit.Visible = true;
                                        tb_Limit.Visible = true;
                                        btn_ReadLimit.Visible = true;
                                        btn_SetLimit.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        lb_Limit.Visible = true;
                                        tb_Limit.Visible = true;
                                        btn_ReadLimit.Visible = false;
                                        btn_SetLimit.Visible = true;
                                        bAnySet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        lb_Limit.Visible = false;
                                        tb_Limit.Visible = false;
                                        btn_ReadLimit.Visible = false;
                                        btn_SetLimit.Visible = false;
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            // Same mapping, for the credit status row.
                            case 8://creditStatus
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_CreditStatus.Visible = true;
                                        cb_CreditStatus.Visible = true;
                                        btn_ReadCreditStatus.Visible = true;
                                        btn_SetCreditStatus.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        lb_CreditStatus.Visible = true;
                                        cb_CreditStatus.Visible = true;
                                        btn_ReadCreditStatus.Visible = true;
                                        btn_SetCreditStatus.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        lb_CreditStatus.Visible = true;
                                        cb_CreditStatus.Visible = true;
                                        btn_ReadCreditStatus.Visible = false;
                                        btn_SetCreditStatus.Visible = true;
                                        bAnySet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        lb_CreditStatus.Visible = false;
                                        cb_CreditStatus.Visible = false;
                                        btn_ReadCreditStatus.Visible = false;
                                        btn_SetCreditStatus.Visible = false;
                                        break;

                                    default:
                                        break;
                                }
                                break;
                            // Same mapping, for the credit available threshold row.
                            case 10://credit_avaliable_threshold
                                switch (rightInfo.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lb_CreditAvaliableThreshold.Visible = true;
                                        tb_CreditAvaliableThreshold.Visible = true;
                                        btn_ReadCreditAvaliableThreshold.Visible = true;
                                        btn_SetCreditAvaliableThreshold.Visible = true;
                                        bAnySet = true;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Read:
                                        lb_CreditAvaliableThreshold.Visible = true;
                                        tb_CreditAvaliableThreshold.Visible = true;
                                        btn_ReadCreditAvaliableThreshold.Visible = true;
                                        btn_SetCreditAvaliableThreshold.Visible = false;
                                        bAnyRead = true;
                                        break;

                                    case EN_ShowType.ST_Set:
                                        lb_CreditAvaliableThreshold.Visible = true;
                                        tb_CreditAvaliableThreshold.Visible = true;
                                        btn_ReadCreditAvaliableThreshold.Visible = false;
                                        btn_SetCreditAvaliableThreshold.Visible = true;
                                        bAnySet = true;
                                        break;

                                    case EN_ShowType.ST_No:
                                        lb_CreditAvaliableThreshold.Visible = false;
                                        tb_CreditAvaliableThreshold.Visible = false;
                                        btn_ReadCreditAvaliableThreshold.Visible = false;
                                        btn_SetCreditAvaliableThreshold.Visible = false;
                                        break;

                                    default:
                                        break;
                                }
                                break;
                        // Skips straight to the next entry. No statement follows the switch in
                        // this branch, so this behaves like a break.
                        default://其他属性
                                continue;
                        }

                    }
                    else if (rightInfo.Type == en_AttrMethod.en_Method)
                    {
                        // Methods have no read/write split. Only Ids 1 and 2 have controls here.
                        switch (rightInfo.Id)
                        {
                        case 1://update_amount
                                // Any right other than ST_No, including Read-only, shows the
                                // method's text box and button.
                                if (rightInfo.Right == EN_ShowType.ST_No)
                                {
                                    tb_UpdateAmount.Visible = false;
                                    btn_UpdateAmount.Visible = false;
                                }
                                else
                                {
                                    tb_UpdateAmount.Visible = true;
                                    btn_UpdateAmount.Visible = true;
                                }
                                break;
                        case 2://set_amount_to_value
                                if (rightInfo.Right == EN_ShowType.ST_No)
                                {
                                    tb_SetAmount.Visible = false;
                                    btn_SetAmount.Visible = false;
                                }
                                else
                                {
                                    tb_SetAmount.Visible = true;
                                    btn_SetAmount.Visible = true;
                                }
                                break;
                        // Unknown method Ids leave all controls unchanged.
                        default://其他方法
                                continue;
                        }
                    }
                }

                // The flags reflect only the entries seen in the list. A list holding only ST_No
                // entries hides both bulk buttons.
                this.btn_read.Visible = bAnyRead;
                this.btn_Set.Visible = bAnySet;
                // The method group box stays visible while at least one of its two buttons is
                // visible, so a single permitted method keeps the box shown.
                this.gbMethod.Visible = this.btn_UpdateAmount.Visible || this.btn_SetAmount.Visible;
            }
        }
        #endregion

        #region Form Event
        private void CreditBeryl06_TotalForm_Load(object sender, EventArgs e)
        {
            // DesignMode is true when the form is hosted by the Visual Studio designer. Rights are
            // applied only at run time, when the constructor has set creditClass.
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
        #endregion
    }
}
