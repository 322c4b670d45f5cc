/*
 * Lets a user read and write the account settings of a device over the `dlmsOper` connection: a
 * credit threshold, activation and closure times, maximum provision and its period, credit and
 * charge reference lists, credit status bits, the credit/charge configuration and a token
 * proportion list. Almost every Read/Set button handler calls `Global.Start`, runs its work inside
 * a try block, shows any exception in the status line, and calls `Global.End` in a finally block.
 * A Read step calls `accountClass.ReadX(dlmsOper)` and, on success, copies the property it filled
 * into the controls. A Set step first validates the control with `CheckX`, then copies the control
 * into the `accountClass` property, then calls `SetX(dlmsOper)`. The values are passed between the
 * form and the device only through `accountClass`. Reference lists are shown as OBIS text and
 * stored as hex, using `Common.Hex2OBISCode` and `OBISCode2Hex`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

using SmartSet.Common.Forms;
using Melsazo.DLMS;
using System.Collections;
using System.Drawing;
using SmartSet.Common;
using SmartSet.Forms.Read;
using SmartSet;
using System.Security.Cryptography;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountForm : TabPageForm
    {
        /// <summary>
        /// Checks only that the box is not empty. Text that is not a number, or is too large,
        /// passes this check and fails later in `Convert.ToInt32` inside the set step.
        /// </summary>
        private bool CheckNextCreditAvaliableThreshold()
        {
            if (string.IsNullOrEmpty(tb_NextCreditAvaliableThreshold.Text))
            {
                DialogForm.Msg("Please fill " + gbNextcreditavaliablethreshold.Text.ToLower());
                return false;
            }
            return true;
        }

        /// <summary>
        /// The value is passed through `accountClass.NextCreditAvaliableThreshold`, so that
        /// property is assigned before the write call that takes only `dlmsOper`. If `accountClass`
        /// is null, nothing is written and no status is shown.
        /// </summary>
        private void SetNextCreditAvaliableThreshold()
        {
            if (this.accountClass != null)
            {
                // `Convert.ToInt32` throws a FormatException for text such as "12a" and an
                // OverflowException for "3000000000". The exception leaves this method before the
                // write call, so nothing is sent to the device.
                this.accountClass.NextCreditAvaliableThreshold = Convert.ToInt32(tb_NextCreditAvaliableThreshold.Text);
                if (this.accountClass.SetNextCreditAvailableThreshold(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbNextcreditavaliablethreshold.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    // A failed write reports the error text held by `dlmsOper.GetClassDLMS` after
                    // the group box caption, in the error state.
                    ShowStatusText(Const.S_Set + " " + gbNextcreditavaliablethreshold.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// `Global.End` runs in the finally block, so it pairs with `Global.Start` even when the
        /// read throws. Exceptions are caught and shown as status text rather than escaping the
        /// click event.
        /// </summary>
        private void btn_ReadAccountActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccountActivationTime();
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

        private void ReadAccountActivationTime()
        {
            // Clearing the label first keeps the raw text from an earlier failed decode from
            // staying next to a new result.
            this.lb_activationtime.Text = string.Empty;
            // If either the account object or the connection is missing, the method does nothing
            // and shows no status message.
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadAccountActiveationTime(dlmsOper))
                {
                    try
                    {
                        // The date and the time are split across two pickers. `dt` keeps the read
                        // year, month and day at midnight. `tt` puts the read hour, minute and
                        // second on a fixed date of 2000-01-01.
                        DateTime dt = new DateTime(Convert.ToInt32(this.accountClass.AccountActivationTime.Year), Convert.ToInt32(this.accountClass.AccountActivationTime.Month), Convert.ToInt32(this.accountClass.AccountActivationTime.Dayofmonth), 0, 0, 0);
                        DateTime tt = new DateTime(2000, 1, 1, Convert.ToInt32(this.accountClass.AccountActivationTime.Hour), Convert.ToInt32(this.accountClass.AccountActivationTime.Minute), Convert.ToInt32(this.accountClass.AccountActivationTime.Seconds));
                        this.dtp_AccountActivationDate.Value = dt;
                        this.dtp_AccountActivationTime.Value = tt;
                    }
                    catch
                    {
                        this.lb_activationtime.Text = this.accountClass.AccountActivationTime.ToString();
                        this.lb_activationtime.ForeColor = Color.Red;
                    }
                    finally
                    {
                        // This runs whether or not decoding worked, because the device read itself
                        // succeeded. A value that could not be decoded still counts as a
                        // successful read, and its raw form is in the label.
                        ShowStatusText(Const.S_Read + " " + gbAccountActivationTime.Text.ToLower() + " " + Const.S_Succ);
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbAccountActivationTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetAccountActivationTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckAccountActivationTime())
                {
                    SetAccountActivationTime();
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

        private bool CheckAccountActivationTime()
        {
            return true;
        }

        private void SetAccountActivationTime()
        {
            if (this.accountClass != null)
            {
                // Each picker supplies only its own half: the date picker gives year, month and
                // day, and the time picker gives hour, minute and second. The numbers are passed
                // as decimal strings with no padding, so month 3 becomes "3" and minute 7 becomes
                // "7". The fourth field is always the literal "FF".
                this.accountClass.AccountActivationTime = new CustomDateTime(dtp_AccountActivationDate.Value.Year.ToString(), dtp_AccountActivationDate.Value.Month.ToString(), dtp_AccountActivationDate.Value.Day.ToString(), "FF", dtp_AccountActivationTime.Value.Hour.ToString(), dtp_AccountActivationTime.Value.Minute.ToString(), dtp_AccountActivationTime.Value.Second.ToString());
                if (this.accountClass.SetAccountActiveationTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbAccountActivationTime.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbAccountActivationTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same Start/try/catch/End pattern as the activation-time read, applied to the closure
        /// time.
        /// </summary>
        private void btn_ReadAccountClosureTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccountClosureTime();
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

        private void ReadAccountClosureTime()
        {
            // Clears the raw-text fallback label for the closure time before a new read, as the
            // activation-time read does.
            this.lb_closuretime.Text = string.Empty;
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadAccountClosureTime(dlmsOper))
                {
                    try
                    {
                        // Splits the read value into a midnight date and a time on 2000-01-01, as
                        // the activation-time read does. Invalid or non-numeric fields jump to the
                        // catch block below.
                        DateTime dt = new DateTime(Convert.ToInt32(this.accountClass.AccountClosureTime.Year), Convert.ToInt32(this.accountClass.AccountClosureTime.Month), Convert.ToInt32(this.accountClass.AccountClosureTime.Dayofmonth), 0, 0, 0);
                        DateTime tt = new DateTime(2000, 1, 1, Convert.ToInt32(this.accountClass.AccountClosureTime.Hour), Convert.ToInt32(this.accountClass.AccountClosureTime.Minute), Convert.ToInt32(this.accountClass.AccountClosureTime.Seconds));
                        this.dtp_AccountClosureDate.Value = dt;
                        this.dtp_AccountClosureTime.Value = tt;
                    }
                    catch
                    {
                        // The closure time could not be decoded, so its raw text is shown in red.
                        // The finally block still reports a successful read.
                        this.lb_closuretime.Text = this.accountClass.AccountClosureTime.ToString();
                        this.lb_closuretime.ForeColor = Color.Red;
                    }
                    finally
                    {
                        ShowStatusText(Const.S_Read + " " + gbAccountClosureTime.Text.ToLower() + " " + Const.S_Succ);
                    }
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbAccountClosureTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetAccountClosureTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckAccountClosureTime())
                {
                    SetAccountClosureTime();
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

        private bool CheckAccountClosureTime()
        {
            return true;
        }

        private void SetAccountClosureTime()
        {
            if (this.accountClass != null)
            {
                // Builds the closure time from the two pickers, with "FF" as the fourth field,
                // exactly as the activation-time set does. The value is stored on `accountClass`
                // before the write call.
                this.accountClass.AccountClosureTime = new CustomDateTime(dtp_AccountClosureDate.Value.Year.ToString(), dtp_AccountClosureDate.Value.Month.ToString(), dtp_AccountClosureDate.Value.Day.ToString(), "FF", dtp_AccountClosureTime.Value.Hour.ToString(), dtp_AccountClosureTime.Value.Minute.ToString(), dtp_AccountClosureTime.Value.Second.ToString());
                if (this.accountClass.SetAccountClosureTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbAccountClosureTime.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbAccountClosureTime.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadMaxProvision_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMaxProvision();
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

        private void ReadMaxProvision()
        {
            // Unlike the time reads, no label is cleared first. The text box is overwritten only
            // when the read succeeds, so a failed read leaves the old value on screen.
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadMaxProvision(dlmsOper))
                {
                    this.tb_MaxProvision.Text = this.accountClass.MaxProvision.ToString();
                    ShowStatusText(Const.S_Read + " " + gbMaxprovision.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbMaxprovision.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetMaxProvision_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaxProvision())
                {
                    SetMaxProvision();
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

        private bool CheckMaxProvision()
        {
            // Checks only for empty text. Range and format are enforced by the conversion in
            // `SetMaxProvision`.
            if (string.IsNullOrEmpty(tb_MaxProvision.Text))
            {
                DialogForm.Msg("Please fill " + gbMaxprovision.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetMaxProvision()
        {
            if (this.accountClass != null)
            {
                // `Convert.ToUInt16` accepts 0 to 65535. For example, "70000" and "-1" throw an
                // OverflowException, which the click handler shows in the status line, and the
                // write is not attempted.
                this.accountClass.MaxProvision = Convert.ToUInt16(tb_MaxProvision.Text);
                if (this.accountClass.SetMaxProvision(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbMaxprovision.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbMaxprovision.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_MaxProvisionPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadMaxProvisionPeriod();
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

        private void ReadMaxProvisionPeriod()
        {
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadMaxProvisionPeriod(dlmsOper))
                {
                    // Shows the period exactly as `ToString()` formats the value held on
                    // `accountClass`. A failed read leaves the box unchanged.
                    this.tb_MaxProvisionPeriod.Text = this.accountClass.MaxProvisionPeriod.ToString();
                    ShowStatusText(Const.S_Read + " " + gbmaxprovisionperiod.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gbmaxprovisionperiod.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetMaxProvisionPeriod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckMaxProvisionPeriod())
                {
                    SetMaxProvisionPeriod();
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

        private bool CheckMaxProvisionPeriod()
        {
            if (string.IsNullOrEmpty(tb_MaxProvisionPeriod.Text))
            {
                DialogForm.Msg("Please fill " + gbmaxprovisionperiod.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetMaxProvisionPeriod()
        {
            if (this.accountClass != null)
            {
                // The period is parsed as a signed 32-bit int, so negative text such as "-5"
                // converts and is written. Text beyond the Int32 range throws before the write.
                this.accountClass.MaxProvisionPeriod = Convert.ToInt32(tb_MaxProvisionPeriod.Text);
                if (this.accountClass.SetMaxProvisionPeriod(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gbmaxprovisionperiod.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gbmaxprovisionperiod.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadCreditReferenceList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCreditReferenceList();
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

        private void ReadCreditReferenceList()
        {
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadCreditReferenceList(dlmsOper))
                {
                    // The grid is refilled only after a successful read. On failure the rows the
                    // user sees stay as they were.
                    ShowCreditReferenenceList();
                    ShowStatusText(Const.S_Read + " " + gb_creditReferenceList.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_creditReferenceList.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowCreditReferenenceList()
        {
            if (accountClass != null)
            {
                // The grid is cleared and then gets one row per entry, in the order the list holds
                // them. Each hex reference is turned into OBIS text for display, so reading twice
                // does not add duplicate rows.
                gv_CreditReferenceList.Rows.Clear();
                foreach (string str in accountClass.CreditReferenceList)
                {
                    gv_CreditReferenceList.Rows.Add(new string[] { Common.Common.Hex2OBISCode(str) });
                }
            }
        }

        private void btn_SetCreditReferenceList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCreditReferenceList())
                {
                    SetCreditReferenceList();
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

        private bool CheckCreditReferenceList()
        {
            // Refuses to write when the grid has no rows at all. The row count includes any
            // uncommitted new row the grid shows.
            if (gv_CreditReferenceList.Rows.Count <= 0)
            {
                DialogForm.Msg("Please fill " + gb_creditReferenceList.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetCreditReferenceList()
        {
            if (this.accountClass != null)
            {
                // The grid is copied into `accountClass.CreditReferenceList` right before the
                // write, so whatever is on screen, including manual edits and deletions, is what
                // gets sent.
                this.FillCreditReferenceList();
                if (this.accountClass.SetCreditReferenceList(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_creditReferenceList.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_creditReferenceList.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCreditReferenceList()
        {
            if (this.accountClass != null)
            {
                List<string> list = new List<string>();
                // The placeholder new row at the bottom of the grid is skipped. Each other row's
                // first cell is read as OBIS text and turned back into hex, keeping the grid's row
                // order.
                foreach (DataGridViewRow row in (IEnumerable)gv_CreditReferenceList.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        string item = row.Cells[0].Value.ToString();
                        list.Add(Common.Common.OBISCode2Hex(item));
                    }
                }
                // The whole list is replaced rather than merged, so rows deleted from the grid
                // also disappear from the data that is written.
                this.accountClass.CreditReferenceList = list;
            }
        }

        private void btn_DelCreditReferenceList_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed. The uncommitted new row is excluded because
            // `DataGridView` throws an InvalidOperationException when asked to remove it.
            if ((gv_CreditReferenceList.SelectedRows.Count > 0) && !gv_CreditReferenceList.SelectedRows[0].IsNewRow)
            {
                gv_CreditReferenceList.Rows.RemoveAt(gv_CreditReferenceList.SelectedRows[0].Index);
            }
        }

        private void btn_ReadChargeReferenceList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Same bracket as the credit list read. Any exception from the read or from the
                // OBIS conversion ends up in the status line.
                ReadChargeReferenceList();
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

        private void ReadChargeReferenceList()
        {
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadChargeReferenceList(dlmsOper))
                {
                    ShowChargeReferenceList();
                    ShowStatusText(Const.S_Read + " " + gb_ChargeReferenceList.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_ChargeReferenceList.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowChargeReferenceList()
        {
            if (accountClass != null)
            {
                // Mirrors the credit list display: the grid is cleared and one OBIS-formatted row
                // is added per hex entry of `ChargeReferenceList`.
                gv_ChargeReferenceList.Rows.Clear();
                foreach (string str in accountClass.ChargeReferenceList)
                {
                    gv_ChargeReferenceList.Rows.Add(new string[] { Common.Common.Hex2OBISCode(str) });
                }
            }
        }

        private void btn_SetChargeReferenceList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckChargeReferenceList())
                {
                    SetChargeReferenceList();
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

        private bool CheckChargeReferenceList()
        {
            // Same non-empty rule as the credit list. An empty grid stops the write with a prompt
            // naming the group box.
            if (gv_ChargeReferenceList.Rows.Count <= 0)
            {
                DialogForm.Msg("Please fill " + gb_ChargeReferenceList.Text.ToLower());
                return false;
            }
            return true;
        }

        private void SetChargeReferenceList()
        {
            if (this.accountClass != null)
            {
                // The charge grid is copied into `accountClass` before `SetChargeReferenceList`,
                // so the write sends the grid's current contents.
                this.FillChargeReferenceList();
                if (this.accountClass.SetChargeReferenceList(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_ChargeReferenceList.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_ChargeReferenceList.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillChargeReferenceList()
        {
            if (this.accountClass != null)
            {
                List<string> list = new List<string>();
                // Skips the placeholder row and converts each OBIS cell to hex in display order.
                // The result replaces `ChargeReferenceList` completely.
                foreach (DataGridViewRow row in (IEnumerable)gv_ChargeReferenceList.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        string item = row.Cells[0].Value.ToString();
                        list.Add(Common.Common.OBISCode2Hex(item));
                    }
                }
                this.accountClass.ChargeReferenceList = list;
            }
        }

        private void btn_DelChargeReferenceList_Click(object sender, EventArgs e)
        {
            // Removes only the first selected row, and never the placeholder new row, which the
            // grid refuses to delete.
            if ((gv_ChargeReferenceList.SelectedRows.Count > 0) && !gv_ChargeReferenceList.SelectedRows[0].IsNewRow)
            {
                gv_ChargeReferenceList.Rows.RemoveAt(gv_ChargeReferenceList.SelectedRows[0].Index);
            }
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

        private void ReadCurrentCreditStatus()
        {
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadCurrentCreditStatus(dlmsOper))
                {
                    // The check boxes are updated only after a successful read. A failed read
                    // leaves them as they were.
                    ShowCurrentCreditStatus();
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
            // The status is a string of characters in which character `i` drives the check box
            // whose Tag is `i`. For example, "10100000" checks the boxes tagged 0 and 2 and clears
            // the others.
            if (accountClass != null && !string.IsNullOrEmpty(accountClass.CurrentCreditStatus))
            {
                string bitstring = accountClass.CurrentCreditStatus;
                for (int i = 0; i < bitstring.Length; i++)
                {
                    char statusBit = bitstring[i];
                    CheckBox ckb = GetCheckBox(i, gb_CurrentCreditStatus);
                    // A position with no matching check box is ignored, so a status string longer
                    // than the number of boxes does not fail. Any character other than '1' clears
                    // the box.
                    if (ckb != null)
                    {
                        ckb.Checked = (statusBit == '1');
                    }
                }
            }
        }

        /// <summary>
        /// Searches only the direct children of `ctr`, not nested containers. It matches by
        /// comparing the Tag's text with the decimal text of `tag` and returns the first match, or
        /// null when no check box matches.
        /// </summary>
        private CheckBox GetCheckBox(int tag, Control ctr)
        {
            CheckBox ckb = null;
            foreach (object ckbObj in ctr.Controls)
            {
                if (ckbObj is CheckBox)
                {
                    CheckBox temp = (CheckBox)ckbObj;
                    if (temp.Tag.ToString().CompareTo(tag.ToString()) == 0)
                    {
                        ckb = temp;
                        break;
                    }
                }
            }
            return ckb;
        }

        private void btn_SetCurrentCreditStatus_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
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
                Global.End((Button)sender, this);
            }
        }

        private bool CheckCurrentCreditStatus()
        {
            return true;
        }

        private void SetCurrentCreditStatus()
        {
            if (this.accountClass != null)
            {
                // The bits are rebuilt from the check boxes and stored on `accountClass` before
                // the write call sends them.
                this.accountClass.CurrentCreditStatus = GetCreditConfiguration();
                if (this.accountClass.SetCurrentCreditStatus(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_CurrentCreditStatus.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private string GetCreditConfiguration()
        {
            // Builds eight characters, from `ckb_CreditStatus0` to `ckb_CreditStatus7`, with '1'
            // for checked and '0' for unchecked. For example, only boxes 1 and 7 checked gives
            // "01000001". The display step finds boxes by Tag, while this step uses the fields.
            // The two match only if each box's Tag equals the number in its field name.
            StringBuilder sb = new StringBuilder();
            string bit = "0";
            bit = ckb_CreditStatus0.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus1.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus2.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus3.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus4.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus5.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus6.Checked == true ? "1" : "0";
            sb.Append(bit);
            bit = ckb_CreditStatus7.Checked == true ? "1" : "0";
            sb.Append(bit);
            return sb.ToString();
        }

        private void btn_AddCreditChargeConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The dialog is centered on the form. An item is built only when it returns OK, so
                // Cancel leaves the list unchanged.
                AccountEditForm frm = new AccountEditForm();
                frm.StartPosition = FormStartPosition.CenterParent;
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The dialog's credit reference, charge reference and collection bits are
                    // copied into a new item. The item goes through the same display helper as
                    // items read from the device.
                    CreditChargeConfigurationItem item = new CreditChargeConfigurationItem();
                    item.CreditReference = frm.CreditReference;
                    item.ChargeReference = frm.ChargeReference;
                    item.CollectionConfiguration = frm.Collection;
                    AddCreditChargeConfigListView(item);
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

        private void AddCreditChargeConfigListView(CreditChargeConfigurationItem creditChargeConfig)
        {
            // An item missing either reference is dropped without any message. No row is added.
            if (string.IsNullOrEmpty(creditChargeConfig.ChargeReference))
            {
                return;
            }
            if (string.IsNullOrEmpty(creditChargeConfig.CreditReference))
            {
                return;
            }
            ListViewItem lvi = new ListViewItem();
            // The row number is the current item count plus one, so numbering follows the order in
            // which rows are added.
            lvi.Text = (lv_CreditChargeConfiguration.Items.Count + 1).ToString();
            lvi.SubItems.Add(Common.Common.Hex2OBISCode(creditChargeConfig.CreditReference));
            lvi.SubItems.Add(Common.Common.Hex2OBISCode(creditChargeConfig.ChargeReference));
            string chargeStringResult = GetCollection(creditChargeConfig.CollectionConfiguration);
            lvi.SubItems.Add(chargeStringResult);
            // The whole item is stored in the row's Tag. `GetCreditChargeConfigurationList` later
            // gathers these Tags instead of parsing the displayed text.
            lvi.Tag = creditChargeConfig;
            lv_CreditChargeConfiguration.Items.Add(lvi);
        }


        private void btn_DelCreditChargeConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // With nothing selected, nothing happens. Otherwise only the first selected item
                // is removed from the list view.
                if (lv_CreditChargeConfiguration.SelectedIndices.Count > 0)
                {
                    ListViewItem lvi = lv_CreditChargeConfiguration.SelectedItems[0];
                    lv_CreditChargeConfiguration.Items.Remove(lvi);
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

        private void btn_ReadCreditChargeConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCreditChargeConfiguration();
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

        private void ReadCreditChargeConfiguration()
        {
            if (this.accountClass != null && dlmsOper != null)
            {
                if (this.accountClass.ReadCreditChargeConfiguration(dlmsOper))
                {
                    // The list view is refilled only after a successful read. A failed read keeps
                    // the rows already shown, including ones added locally.
                    this.FillCreditChargeConfiguration();
                    ShowStatusText(Const.S_Read + " " + gb_CreditChargeConfiguration.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + " " + gb_CreditChargeConfiguration.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCreditChargeConfiguration()
        {
            // The view is cleared first, so an empty list read from the meter leaves no rows.
            if (accountClass != null)
            {
                lv_CreditChargeConfiguration.Items.Clear();
                foreach (CreditChargeConfigurationItem item in accountClass.CreditChargeConfigurationList)
                {
                    ListViewItem lvi = new ListViewItem();
                    // Rows are numbered 1, 2, 3… as they are added after the clear, so the numbers
                    // follow the order of `CreditChargeConfigurationList`.
                    lvi.Text = (lv_CreditChargeConfiguration.Items.Count + 1).ToString();
                    // Each reference is turned into text with `ToString()` before the hex-to-OBIS
                    // conversion. The full item is kept in the Tag for later writes.
                    lvi.SubItems.Add(Common.Common.Hex2OBISCode(item.CreditReference.ToString()));
                    lvi.SubItems.Add(Common.Common.Hex2OBISCode(item.ChargeReference.ToString()));
                    string chargeStringResult = GetCollection(item.CollectionConfiguration);
                    lvi.SubItems.Add(chargeStringResult);
                    lvi.Tag = item;
                    lv_CreditChargeConfiguration.Items.Add(lvi);
                }
            }
        }

        private string GetCollection(string bitString)
        {

            // Always starts with the raw bits in brackets, then adds a label for each of the first
            // three characters that is '1'. For example, "101" gives "[101] Supply
            // disconnected,Friendly credit periods". A null, empty or two-character string yields
            // only the bracketed part, such as "[] " or "[10] ".
            string result = "[" + bitString + "] ";
            if (!string.IsNullOrEmpty(bitString) && (bitString.Length >= 3))
            {
                if (bitString.Substring(0, 1) == "1")
                {
                    result += "Supply disconnected,";
                }
                if (bitString.Substring(1, 1) == "1")
                {
                    result += "Load limiting periods,";
                }
                if (bitString.Substring(2, 1) == "1")
                {
                    result += "Friendly credit periods";
                }
            }
            return result;
        }




        private void btn_SetCreditChargeConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCreditChargeConfiguration())
                {
                    SetCreditChargeConfiguration();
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

        private bool CheckCreditChargeConfiguration()
        {
            return true;
        }

        private void SetCreditChargeConfiguration()
        {
            if (this.accountClass != null)
            {
                // The list sent to the device is rebuilt from the list view rows at click time, so
                // additions and deletions made in the form are what get written.
                this.accountClass.CreditChargeConfigurationList = GetCreditChargeConfigurationList();
                if (this.accountClass.SetCreditChargeConfiguration(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + " " + gb_CreditChargeConfiguration.Text.ToLower() + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + " " + gb_CreditChargeConfiguration.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private List<CreditChargeConfigurationItem> GetCreditChargeConfigurationList()
        {
            List<CreditChargeConfigurationItem> itemList = new List<CreditChargeConfigurationItem>();
            if (this.accountClass != null)
            {
                // Rows are read in display order, and any row whose Tag is not a
                // `CreditChargeConfigurationItem` is skipped. If `accountClass` is null, an empty
                // list is returned.
                foreach (ListViewItem lvi in lv_CreditChargeConfiguration.Items)
                {
                    if (lvi.Tag != null && lvi.Tag is CreditChargeConfigurationItem)
                    {
                        itemList.Add((CreditChargeConfigurationItem)lvi.Tag);
                    }
                }
            }
            return itemList;
        }

        /// <summary>
        /// Unlike the Read/Set buttons, this handler has no `Global.Start`/`End` pair. It only adds
        /// a row to `lv_TokenGatewayConfig` and sends nothing to the device.
        /// </summary>
        private void btn_TokenProportionConfig_Click(object sender, EventArgs e)
        {
            // Both the credit reference and the proportion must be filled in. The first empty one
            // produces a prompt naming its label, and the handler stops.
            if (string.IsNullOrEmpty(txtOBISCreditReference.Text))
            {
                DialogForm.Msg("Please fill " + lb_Creditreference.Text.ToLower());
                return;
            }
            if (string.IsNullOrEmpty(tb_TokenProportion.Text))
            {
                DialogForm.Msg("Please fill " + lb_TokenProportion.Text.ToLower());
                return;
            }
            TokenGatewayConfigurationItem item = new TokenGatewayConfigurationItem();
            // The credit reference text is converted with `Global.StringToOctetString` and stored
            // on the item. The list view later shows it turned back with `OctetStringToString`.
            item.CreditReference = Global.StringToOctetString(txtOBISCreditReference.Text);
            // Convert.ToByte throws on values outside 0 to 255 or on text that is not a number;
            // the message is then shown in the status line.
            try
            {
                item.TokenProportion = Convert.ToByte(tb_TokenProportion.Text);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                return;
            }

            ListViewItem lvi = new ListViewItem();
            // The row number is the current count plus one, and the item is kept in the Tag, the
            // same pattern as the credit/charge configuration list.
            lvi.Text = (lv_TokenGatewayConfig.Items.Count + 1).ToString();
            lvi.SubItems.Add(Global.OctetStringToString(item.CreditReference));
            lvi.SubItems.Add(Global.OctetStringToString(item.TokenProportion.ToString()));
            lvi.Tag = item;
            lv_TokenGatewayConfig.Items.Add(lvi);

        }
    }
}
