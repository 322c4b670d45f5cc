/*
 * Lets the user read and write an account's payment mode, account status and current credit status
 * through the AccountClass read and set methods, each given the shared DLMSOperator. Reads copy
 * values from accountClass into the combo boxes and the eight tagged check boxes; sets copy them
 * back from the controls into accountClass before calling its set method. Every button handler
 * wraps its work between Global.Start and Global.End and reports an exception through the status
 * text. The Read and Set to meter buttons run the mode-and-status step and then the credit-status
 * step in turn.
 */
using System;
using System.Text;
using System.Windows.Forms;

using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountBeryl06Form : BasicForm
    {
        /// <summary>
        /// Stays null when the form is built with the parameterless constructor, and the read
        /// methods then do nothing.
        /// </summary>
        private DLMSOperator dlmsOper = null;
        private AccountClass accountClass = null;

        public AccountBeryl06Form()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the account object
        /// and operator are stored.
        /// </summary>
        public AccountBeryl06Form(AccountClass _accountClass, DLMSOperator dlms) : this()
        {
            dlmsOper = dlms;
            accountClass = _accountClass;
        }

        /// <summary>
        /// Only raises the close delegate when one is attached; the form does not close itself
        /// here.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        private void btn_readModeAndStatus_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                ReadModeAndStatus();
                
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs in finally so Global.End always follows Global.Start, even when the read
                // throws.
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// A false return from the account read is reported with the DLMS error message; a thrown
        /// exception goes to the calling handler instead.
        /// </summary>
        private void ReadModeAndStatus()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadAccountModeAndStatus(dlmsOper))
                {
                    ShowModeAndStatus();
                    ShowStatusText(Const.S_Read + " account mode and status " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " account mode and status " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Maps one-based device codes to zero-based combo indexes: PaymentMode 2 selects index 1
        /// ("(2) Prepayment mode"), AccountStatus 3 selects index 2. Codes outside 1–2 or 1–3 leave
        /// that combo's selection unchanged.
        /// </summary>
        private void ShowModeAndStatus()
        {
            if (accountClass != null)
            {
                if (accountClass.AccountModeAndStatus.PaymentMode > 0 &&
                    accountClass.AccountModeAndStatus.PaymentMode < 3)
                {
                    cb_mode.SelectedIndex = accountClass.AccountModeAndStatus.PaymentMode - 1;
                }

                if (accountClass.AccountModeAndStatus.AccountStatus > 0 &&
                    accountClass.AccountModeAndStatus.AccountStatus < 4)
                {
                    cb_status.SelectedIndex = accountClass.AccountModeAndStatus.AccountStatus - 1;
                }
            }
            else
            {
                cb_mode.SelectedIndex = -1;
                cb_status.SelectedIndex = -1;
            }
        }

        private void btn_setModeAndStatus_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                if (CheckModeAndStatusValid())
                {
                    SetModeAndStatus();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Copies the combo selections into accountClass before writing; returns whether the device
        /// write succeeded.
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
                ShowStatusText(Const.S_Set + " account mode and status " + Const.S_Fail + ":" +
                    dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Inverse of ShowModeAndStatus: index 0 becomes code 1 and so on. With nothing selected,
        /// index -1 becomes code 0.
        /// </summary>
        private void FillModeAndStatus()
        {
            if (accountClass != null)
            {
                accountClass.AccountModeAndStatus.PaymentMode = (byte)(cb_mode.SelectedIndex + 1);
                accountClass.AccountModeAndStatus.AccountStatus = (byte)(cb_status.SelectedIndex + 1);
            }
        }

        /// <summary>
        /// Stops at the first combo without a selection, shows a message naming its label and moves
        /// focus there.
        /// </summary>
        private bool CheckModeAndStatusValid()
        {
            if (cb_mode.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lb_mode.Text);
                cb_mode.Focus();
                return false;
            }
            if (cb_status.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lb_status.Text);
                cb_status.Focus();
                return false;
            }
            return true;
        }

        private void btn_ReadCurrentCreditStatus_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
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
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Same pattern as ReadModeAndStatus; the message text is built from the group box caption
        /// in lower case.
        /// </summary>
        private void ReadCurrentCreditStatus()
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (accountClass.ReadCurrentCreditStatus(dlmsOper))
                {
                    ShowCurrentCreditStatus();
                    ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() +
                        " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_CurrentCreditStatus.Text.ToLower() +
                        " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Treats CurrentCreditStatus as a string of flag characters: character i sets the check
        /// box tagged i, and any character other than '1' clears it. For "01000000" only low_credit
        /// is checked. Positions past the last tagged box find no control and are skipped.
        /// </summary>
        private void ShowCurrentCreditStatus()
        {
            if (accountClass != null && !string.IsNullOrEmpty(accountClass.CurrentCreditStatus))
            {
                string statuss = accountClass.CurrentCreditStatus;
                for (int i = 0; i < statuss.Length; i++)
                {
                    char status = statuss[i];
                    CheckBox ckb = this.GetCheckBox(i, this.gb_CurrentCreditStatus);
                    if (ckb != null)
                    {
                        ckb.Checked = status == '1';
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of ctr, comparing each check box's Tag text with the
        /// number, and returns the first match or null.
        /// </summary>
        private CheckBox GetCheckBox(int tag, Control ctr)
        {
            CheckBox ckb = null;
            foreach (Object o in ctr.Controls)
            {
                if (o is CheckBox)
                {
                    CheckBox getckb = (CheckBox)o;
                    if (getckb.Tag.ToString().CompareTo(tag.ToString()) == 0)
                    {
                        ckb = getckb;
                        break;
                    }
                }
            }

            return ckb;
        }

        private void btn_SetCurrentCreditStatus_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                if (CheckCurrentCreditStatus())
                {
                    SetCurrentCreditStatus();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Has no conditions to check, so the set always proceeds.
        /// </summary>
        private bool CheckCurrentCreditStatus()
        {
            return true;
        }

        /// <summary>
        /// Overwrites accountClass.CurrentCreditStatus with the check box states before the device
        /// write.
        /// </summary>
        private void SetCurrentCreditStatus()
        {
            if (accountClass != null)
            {
                accountClass.CurrentCreditStatus = GetCreditConfiguration();
                if (accountClass.SetCurrentCreditStatus(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_CurrentCreditStatus.Text.ToLower() +
                        " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_CurrentCreditStatus.Text.ToLower() +
                        " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Builds eight characters in tag order 0 to 7, '1' for checked and '0' otherwise, matching
        /// the layout ShowCurrentCreditStatus reads. With in_credit and next_credit_enabled checked
        /// the result is "10100000".
        /// </summary>
        private string GetCreditConfiguration()
        {
            StringBuilder builder = new StringBuilder();
            String status = "0";
            status = ckb_CreditStatus0.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus1.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus2.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus3.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus4.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus5.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus6.Checked ? "1" : "0";
            builder.Append(status);
            status = ckb_CreditStatus7.Checked ? "1" : "0";
            builder.Append(status);

            return builder.ToString();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                // A failed mode read only reports a message, so the credit read still runs; an
                // exception from the first read skips the second.
                ReadModeAndStatus();
                ReadCurrentCreditStatus();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                // Unlike the group's own Set button, no selection check runs first, and the credit
                // status is written even when the mode write returns false.
                SetModeAndStatus();
                SetCurrentCreditStatus();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }
    }
}
