/*
 * Runs the button handlers that read, write, install, uninstall, capture and reset-alarm on three
 * parallel setup objects (mbusClientSetupClass2, 3 and 4), each tied to its own text boxes and
 * combo box with the same suffix. Every click goes through one wrapper: Global.Start, then an
 * optional Check step, then the operation, with Global.End in a finally block and any exception
 * shown with ShowStatusText. Writes run Check, then Fill (copy box text into the setup object),
 * then the object's Set call with the shared dlmsOper. Reads call the object's Read method and,
 * only on success, a Show method that copies the value back into the box.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using Utils;

namespace SmartSet.Forms.Configure
{
    public partial class MBusClientSetupForm : BasicForm
    {
        #region PrimaryAddress

        /// <summary>
        /// Writes the primary address for the suffix-2 object. FillPrimaryAddress2 must run before
        /// SetPrimaryAddress, because the Set call sends whatever PrimaryAddress holds at that
        /// moment. Success and failure both build a status line from the shared lab_PrimaryAddress
        /// caption, so the message reads the same for all three suffixes. When
        /// mbusClientSetupClass2 is null, nothing happens and no status is shown.
        /// </summary>
        private void SetPrimaryAddress2()
        {
            if (mbusClientSetupClass2 != null)
            {
                FillPrimaryAddress2();
                // A false result means the device call failed. The reason is taken from
                // dlmsOper.GetClassDLMS.ErrorMessage below, so that message is read right after
                // this call and before any other dlmsOper operation can change it.
                if (mbusClientSetupClass2.SetPrimaryAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Converts the box text with Convert.ToByte. Text that is not a number throws
        /// FormatException, and a value outside 0 to 255 throws OverflowException: "300" overflows,
        /// while "25" stores 25. Neither is caught here, so the exception reaches the click
        /// handler's catch and becomes an error status.
        /// </summary>
        private void FillPrimaryAddress2()
        {
            if (mbusClientSetupClass2 != null)
            {
                mbusClientSetupClass2.PrimaryAddress = Convert.ToByte(tb_PrimaryAddress2.Text);
            }
        }

        /// <summary>
        /// Rejects only empty or all-whitespace text, with a prompt and focus back on the box. Text
        /// such as "abc" passes this check and fails later in FillPrimaryAddress2's conversion.
        /// </summary>
        private bool CheckPrimaryAddress2Valid()
        {
            if (string.IsNullOrEmpty(tb_PrimaryAddress2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PrimaryAddress.Text);
                tb_PrimaryAddress2.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Global.Start and Global.End bracket the whole operation, and End sits in finally so it
        /// runs even when validation, conversion or the device call throws. The sender is cast to
        /// Button, so this handler only works when a Button raises it.
        /// </summary>
        private void btn_SetPrimaryAddress3_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                // Validation comes first, so an empty box produces a prompt and no device traffic.
                // A false result skips the write and no status line is shown.
                if (CheckPrimaryAddress3Valid())
                {
                    SetPrimaryAddress3();
                }
            }
            catch (Exception ex)
            {
                // Catches failures from the whole chain, such as a conversion error in
                // FillPrimaryAddress3 or an exception from the device call, so none of them
                // escapes the event handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same flow as SetPrimaryAddress2, but for mbusClientSetupClass3 and tb_PrimaryAddress3.
        /// It fills first, then writes, then reports with the shared caption plus the dlmsOper
        /// error text on failure.
        /// </summary>
        private void SetPrimaryAddress3()
        {
            if (mbusClientSetupClass3 != null)
            {
                FillPrimaryAddress3();
                if (mbusClientSetupClass3.SetPrimaryAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Parses tb_PrimaryAddress3 with Convert.ToByte. Out-of-range or non-numeric text throws,
        /// and btn_SetPrimaryAddress3_Click handles the exception.
        /// </summary>
        private void FillPrimaryAddress3()
        {
            if (mbusClientSetupClass3 != null)
            {
                mbusClientSetupClass3.PrimaryAddress = Convert.ToByte(tb_PrimaryAddress3.Text);
            }
        }

        /// <summary>
        /// Only checks for empty input. Numeric range is left to the byte conversion in
        /// FillPrimaryAddress3.
        /// </summary>
        private bool CheckPrimaryAddress3Valid()
        {
            if (string.IsNullOrEmpty(tb_PrimaryAddress3.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PrimaryAddress.Text);
                tb_PrimaryAddress3.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Suffix-4 wrapper. It checks tb_PrimaryAddress4, writes through SetPrimaryAddress4, and
        /// always calls Global.End in finally.
        /// </summary>
        private void btn_SetPrimaryAddress4_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckPrimaryAddress4Valid())
                {
                    SetPrimaryAddress4();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Writes mbusClientSetupClass4's primary address after FillPrimaryAddress4 has copied the
        /// box value into it. A null object makes this a silent no-op.
        /// </summary>
        private void SetPrimaryAddress4()
        {
            if (mbusClientSetupClass4 != null)
            {
                FillPrimaryAddress4();
                if (mbusClientSetupClass4.SetPrimaryAddress(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Byte conversion of tb_PrimaryAddress4. For example, "255" is accepted and "256" throws
        /// OverflowException, which the click handler reports.
        /// </summary>
        private void FillPrimaryAddress4()
        {
            if (mbusClientSetupClass4 != null)
            {
                mbusClientSetupClass4.PrimaryAddress = Convert.ToByte(tb_PrimaryAddress4.Text);
            }
        }

        /// <summary>
        /// Stops the write on blank input and returns focus to tb_PrimaryAddress4 so the user can
        /// type a value.
        /// </summary>
        private bool CheckPrimaryAddress4Valid()
        {
            if (string.IsNullOrEmpty(tb_PrimaryAddress4.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PrimaryAddress.Text);
                tb_PrimaryAddress4.Focus();
                return false;
            }
            return true;
        }

        #endregion

        #region IdentificationNumber

        /// <summary>
        /// Reads the identification number for the suffix-2 object. It has no Check step, because
        /// the read takes no input from the form.
        /// </summary>
        private void btn_ReadIdentificationNumber2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadIdentificationNumber2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// The text box is refreshed only when ReadIdentificationNumber returns true. On failure,
        /// tb_IdentificationNumber2 keeps its previous contents and the status line carries the
        /// dlmsOper error text instead.
        /// </summary>
        private void ReadIdentificationNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadIdentificationNumber(dlmsOper))
                {
                    ShowIdentificationNumber2();
                    ShowStatusText(Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows the value the last successful read stored in IdentificationNumber, using its
        /// ToString form.
        /// </summary>
        private void ShowIdentificationNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_IdentificationNumber2.Text = mbusClientSetupClass2.IdentificationNumber.ToString();
            }
        }

        /// <summary>
        /// Suffix-3 read wrapper. It follows the same Start, operation, catch and finally-End
        /// sequence as the other handlers.
        /// </summary>
        private void btn_ReadIdentificationNumber3_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadIdentificationNumber3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads into mbusClientSetupClass3 and, only on success, calls ShowIdentificationNumber3
        /// before reporting. A null object does nothing.
        /// </summary>
        private void ReadIdentificationNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadIdentificationNumber(dlmsOper))
                {
                    ShowIdentificationNumber3();
                    ShowStatusText(Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass3.IdentificationNumber into tb_IdentificationNumber3 as text.
        /// </summary>
        private void ShowIdentificationNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_IdentificationNumber3.Text = mbusClientSetupClass3.IdentificationNumber.ToString();
            }
        }

        /// <summary>
        /// Suffix-4 read wrapper. Exceptions raised by the read become an error status line.
        /// </summary>
        private void btn_ReadIdentificationNumber4_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadIdentificationNumber4();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Same read-then-show sequence as ReadIdentificationNumber2, applied to
        /// mbusClientSetupClass4.
        /// </summary>
        private void ReadIdentificationNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadIdentificationNumber(dlmsOper))
                {
                    ShowIdentificationNumber4();
                    ShowStatusText(Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Puts the suffix-4 identification number into its box. It is called only after a
        /// successful read.
        /// </summary>
        private void ShowIdentificationNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_IdentificationNumber4.Text = mbusClientSetupClass4.IdentificationNumber.ToString();
            }
        }

        /// <summary>
        /// Write path for the suffix-2 identification number. The check runs first, so a blank box
        /// never reaches the device.
        /// </summary>
        private void btn_SetIdentificationNumber2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckIdentificationNumber2Valid())
                {
                    SetIdentificationNumber2();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Fills IdentificationNumber from the box, then writes it with dlmsOper and reports
        /// success or failure under the lab_IdentificationNumber caption.
        /// </summary>
        private void SetIdentificationNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                FillIdentificationNumber2();
                if (mbusClientSetupClass2.SetIdentificationNumber(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Assigns the raw box text with no trimming or numeric conversion, unlike the primary
        /// address path. An entry such as " 123 " passes the check and is stored with its spaces,
        /// so the setup object's own handling decides whether the value is usable.
        /// </summary>
        private void FillIdentificationNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                mbusClientSetupClass2.IdentificationNumber = tb_IdentificationNumber2.Text;
            }
        }

        /// <summary>
        /// Rejects text that is empty after trimming, shows a prompt, and focuses
        /// tb_IdentificationNumber2.
        /// </summary>
        private bool CheckIdentificationNumber2Valid()
        {
            if (string.IsNullOrEmpty(tb_IdentificationNumber2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_IdentificationNumber.Text);
                tb_IdentificationNumber2.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Suffix-3 write wrapper for the identification number. Global.End runs in finally whether
        /// or not the check passes.
        /// </summary>
        private void btn_SetIdentificationNumber3_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckIdentificationNumber3Valid())
                {
                    SetIdentificationNumber3();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Copies tb_IdentificationNumber3 into mbusClientSetupClass3, then writes it. The failure
        /// message includes dlmsOper's error text.
        /// </summary>
        private void SetIdentificationNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                FillIdentificationNumber3();
                if (mbusClientSetupClass3.SetIdentificationNumber(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Passes the untrimmed text of tb_IdentificationNumber3 straight into the setup object.
        /// </summary>
        private void FillIdentificationNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                mbusClientSetupClass3.IdentificationNumber = tb_IdentificationNumber3.Text;
            }
        }

        /// <summary>
        /// Blank-input guard for the suffix-3 identification number write.
        /// </summary>
        private bool CheckIdentificationNumber3Valid()
        {
            if (string.IsNullOrEmpty(tb_IdentificationNumber3.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_IdentificationNumber.Text);
                tb_IdentificationNumber3.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Suffix-4 write wrapper. The check, write and status reporting mirror the suffix-2
        /// handler.
        /// </summary>
        private void btn_SetIdentificationNumber4_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckIdentificationNumber4Valid())
                {
                    SetIdentificationNumber4();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Fill then Set for mbusClientSetupClass4. The order matters because the Set call sends
        /// the current property value.
        /// </summary>
        private void SetIdentificationNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                FillIdentificationNumber4();
                if (mbusClientSetupClass4.SetIdentificationNumber(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Stores tb_IdentificationNumber4's text as is, without conversion.
        /// </summary>
        private void FillIdentificationNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                mbusClientSetupClass4.IdentificationNumber = tb_IdentificationNumber4.Text;
            }
        }

        /// <summary>
        /// Prevents a write with an empty identification number and focuses the suffix-4 box.
        /// </summary>
        private bool CheckIdentificationNumber4Valid()
        {
            if (string.IsNullOrEmpty(tb_IdentificationNumber4.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_IdentificationNumber.Text);
                tb_IdentificationNumber4.Focus();
                return false;
            }
            return true;
        }

        #endregion
        
        #region Configuration

        /// <summary>
        /// Reads the configuration for the suffix-2 object. It has no input and therefore no Check
        /// step.
        /// </summary>
        private void btn_ReadConfiguration2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadConfiguration2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Runs ReadConfiguration with dlmsOper. ShowConfiguration2 is called only on success, so a
        /// failed read leaves tb_Configuration2 unchanged and reports the dlmsOper error.
        /// </summary>
        private void ReadConfiguration2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadConfiguration(dlmsOper))
                {
                    ShowConfiguration2();
                    ShowStatusText(Const.S_Read + lab_Configuration.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_Configuration.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Displays Configuration through its ToString form. The box only shows values and nothing
        /// in this file writes them back.
        /// </summary>
        private void ShowConfiguration2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_Configuration2.Text = mbusClientSetupClass2.Configuration.ToString();
            }
        }

        /// <summary>
        /// Suffix-3 configuration read wrapper with the usual Start, catch and finally-End
        /// structure.
        /// </summary>
        private void btn_ReadConfiguration3_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadConfiguration3();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Read-then-show for mbusClientSetupClass3. The status line uses the shared
        /// lab_Configuration caption.
        /// </summary>
        private void ReadConfiguration3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadConfiguration(dlmsOper))
                {
                    ShowConfiguration3();
                    ShowStatusText(Const.S_Read + lab_Configuration.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_Configuration.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the suffix-3 configuration value into tb_Configuration3 as text.
        /// </summary>
        private void ShowConfiguration3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_Configuration3.Text = mbusClientSetupClass3.Configuration.ToString();
            }
        }

        /// <summary>
        /// Suffix-4 configuration read wrapper.
        /// </summary>
        private void btn_ReadConfiguration4_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadConfiguration4();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Reads the suffix-4 configuration and refreshes tb_Configuration4 only when the read
        /// returns true.
        /// </summary>
        private void ReadConfiguration4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadConfiguration(dlmsOper))
                {
                    ShowConfiguration4();
                    ShowStatusText(Const.S_Read + lab_Configuration.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_Configuration.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass4.Configuration after a successful read.
        /// </summary>
        private void ShowConfiguration4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_Configuration4.Text = mbusClientSetupClass4.Configuration.ToString();
            }
        }

        #endregion

        #region EncryptionKeyStatus

        /// <summary>
        /// Reads the encryption key status for the suffix-2 object and shows it in the combo box.
        /// </summary>
        private void btn_ReadEncryptionKeyStatuss2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ReadEncryptionKeyStatuss2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// On success, ShowEncryptionKeyStatus2 maps the value onto cb_EncryptionKeyStatus2 before
        /// the success message. On failure, the combo box keeps its previous selection.
        /// </summary>
        private void ReadEncryptionKeyStatuss2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadEncryptionKeyStatus(dlmsOper))
                {
                    ShowEncryptionKeyStatus2();
                    ShowStatusText(Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Picks how to show the status. A value from 0 to Items.Count - 1 selects the item at that
        /// index. Any other value, negative or too large, is written into the combo's Text as a
        /// number. For example, with three items a status of 1 selects the second item, while 5
        /// shows "5".
        /// </summary>
        private void ShowEncryptionKeyStatus2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if ((mbusClientSetupClass2.EncryptionKeyStatus < cb_EncryptionKeyStatus2.Items.Count)
                    && (mbusClientSetupClass2.EncryptionKeyStatus >= 0))
                {
                    // The bounds check just above keeps SelectedIndex inside the item list.
                    // Setting an index outside that range would throw ArgumentOutOfRangeException.
                    cb_EncryptionKeyStatus2.SelectedIndex = Convert.ToByte(mbusClientSetupClass2.EncryptionKeyStatus);
                }
                else
                {
                    cb_EncryptionKeyStatus2.Text = mbusClientSetupClass2.EncryptionKeyStatus.ToString();
                }
            }
        }

       

        /// <summary>
        /// Suffix-3 wrapper for reading the encryption key status.
        /// </summary>
        private void btn_ReadEncryptionKeyStatuss3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEncryptionKeyStatuss3();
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
        /// Reads into mbusClientSetupClass3 and updates cb_EncryptionKeyStatus3 only when the read
        /// succeeds.
        /// </summary>
        private void ReadEncryptionKeyStatuss3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadEncryptionKeyStatus(dlmsOper))
                {
                    ShowEncryptionKeyStatus3();
                    ShowStatusText(Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same index-or-text mapping as ShowEncryptionKeyStatus2, checked against
        /// cb_EncryptionKeyStatus3's own item count.
        /// </summary>
        private void ShowEncryptionKeyStatus3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if ((mbusClientSetupClass3.EncryptionKeyStatus < cb_EncryptionKeyStatus3.Items.Count)
                    && (mbusClientSetupClass3.EncryptionKeyStatus >= 0))
                {
                    cb_EncryptionKeyStatus3.SelectedIndex = Convert.ToByte(mbusClientSetupClass3.EncryptionKeyStatus);
                }
                else
                {
                    cb_EncryptionKeyStatus3.Text = mbusClientSetupClass3.EncryptionKeyStatus.ToString();
                }
            }
        }

       

        /// <summary>
        /// Suffix-4 wrapper for reading the encryption key status.
        /// </summary>
        private void btn_ReadEncryptionKeyStatuss4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadEncryptionKeyStatuss4();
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
        /// Read-then-show for the suffix-4 encryption key status. Failures report the dlmsOper
        /// error text.
        /// </summary>
        private void ReadEncryptionKeyStatuss4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadEncryptionKeyStatus(dlmsOper))
                {
                    ShowEncryptionKeyStatus4();
                    ShowStatusText(Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_EncryptionKeyStatus.Text + " " + Const.S_Fail + ":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Selects the matching item in cb_EncryptionKeyStatus4 when the value is a valid index,
        /// and otherwise shows the raw number as text.
        /// </summary>
        private void ShowEncryptionKeyStatus4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if ((mbusClientSetupClass4.EncryptionKeyStatus < cb_EncryptionKeyStatus4.Items.Count)
                    && (mbusClientSetupClass4.EncryptionKeyStatus >= 0))
                {
                    cb_EncryptionKeyStatus4.SelectedIndex = Convert.ToByte(mbusClientSetupClass4.EncryptionKeyStatus);
                }
                else
                {
                    cb_EncryptionKeyStatus4.Text = mbusClientSetupClass4.EncryptionKeyStatus.ToString();
                }
            }
        }

        #endregion

        #region SlaveInstall

        /// <summary>
        /// Install for the suffix-2 object. CheckSlaveInstall2Valid screens an optional address
        /// before SlaveInstall2 runs.
        /// </summary>
        private void btn_SlaveInstall2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckSlaveInstall2Valid())
                {
                    SlaveInstall2();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// An empty tb_SlaveInstall2 calls SlaveInstall with dlmsOper only. Otherwise the overload
        /// that also takes the typed address as a byte is used. Both branches report under
        /// btn_SlaveInstall's caption, not under the sender's text.
        /// </summary>
        private void SlaveInstall2()
        {
            if (mbusClientSetupClass2 != null)
            {
                bool res;
                if (string.IsNullOrEmpty(tb_SlaveInstall2.Text.Trim()))
                {
                    res = mbusClientSetupClass2.SlaveInstall(dlmsOper);
                }
                else
                {
                    // The validator has already limited the value to 0 through 250, so this byte
                    // conversion fits. Byte parsing also accepts surrounding whitespace, so the
                    // untrimmed text converts to the same value.
                    res = mbusClientSetupClass2.SlaveInstall(dlmsOper, Convert.ToByte(tb_SlaveInstall2.Text));
                }

                if (res)
                {
                    ShowStatusText(btn_SlaveInstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveInstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Returns true immediately for an empty box, which lets SlaveInstall2 use the overload
        /// without an address. Otherwise it parses the trimmed text and accepts values from 0 to
        /// 250 inclusive: 250 passes and 251 shows a dialog and returns false.
        /// </summary>
        private bool CheckSlaveInstall2Valid()
        {
            if (!string.IsNullOrEmpty(tb_SlaveInstall2.Text.Trim()))
            {
                try
                {
                    // Non-numeric text makes Convert.ToInt32 throw FormatException, which the
                    // local catch turns into an error status and false, without a dialog or a
                    // focus change.
                    int installvalue = Convert.ToInt32(tb_SlaveInstall2.Text.Trim());
                    if (installvalue < 0 || installvalue > 250)
                    {
                        DialogForm.Msg("Install address should between 1 and 250.");
                        tb_SlaveInstall2.Focus();
                        return false;
                    }
                    else
                    {
                        // A value in range is then passed to InstallAddressValid. A false result
                        // shows a message that the address is already used and refocuses the box.
                        if (!InstallAddressValid(installvalue))
                        {
                            DialogForm.Msg("Install address has been used.");
                            tb_SlaveInstall2.Focus();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        private bool InstallAddressValid(int slaveinstallvalue)
        {
            return true;
        }

        /// <summary>
        /// Suffix-3 install wrapper. It validates the optional address first and skips the install
        /// when validation fails.
        /// </summary>
        private void btn_SlaveInstall3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckSlaveInstall3Valid())
                {
                    SlaveInstall3();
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
        /// Chooses between the address-less and the addressed SlaveInstall overload depending on
        /// whether tb_SlaveInstall3 is blank. It then reports the result.
        /// </summary>
        private void SlaveInstall3()
        {
            if (mbusClientSetupClass3 != null)
            {
                bool res;
                if (string.IsNullOrEmpty(tb_SlaveInstall3.Text.Trim()))
                {
                    res = mbusClientSetupClass3.SlaveInstall(dlmsOper);
                }
                else
                {
                    res = mbusClientSetupClass3.SlaveInstall(dlmsOper, Convert.ToByte(tb_SlaveInstall3.Text));
                }

                if (res)
                {
                    ShowStatusText(btn_SlaveInstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveInstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same rules as CheckSlaveInstall2Valid for tb_SlaveInstall3: blank passes, 0 through 250
        /// passes if InstallAddressValid agrees, and other numbers or parse failures return false.
        /// </summary>
        private bool CheckSlaveInstall3Valid()
        {
            if (!string.IsNullOrEmpty(tb_SlaveInstall3.Text.Trim()))
            {
                try
                {
                    int installvalue = Convert.ToInt32(tb_SlaveInstall3.Text.Trim());
                    if (installvalue < 0 || installvalue > 250)
                    {
                        DialogForm.Msg("Install address should between 1 and 250.");
                        tb_SlaveInstall3.Focus();
                        return false;
                    }
                    else
                    {
                        if (!InstallAddressValid(installvalue))
                        {
                            DialogForm.Msg("Install address has been used.");
                            tb_SlaveInstall3.Focus();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Suffix-4 install wrapper. Global.End runs in finally even when validation rejects the
        /// input.
        /// </summary>
        private void btn_SlaveInstall4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckSlaveInstall4Valid())
                {
                    SlaveInstall4();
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
        /// Calls SlaveInstall on mbusClientSetupClass4 with or without the typed address. Blank
        /// text means no address argument.
        /// </summary>
        private void SlaveInstall4()
        {
            if (mbusClientSetupClass4 != null)
            {
                bool res;
                if (string.IsNullOrEmpty(tb_SlaveInstall4.Text.Trim()))
                {
                    res = mbusClientSetupClass4.SlaveInstall(dlmsOper);
                }
                else
                {
                    res = mbusClientSetupClass4.SlaveInstall(dlmsOper, Convert.ToByte(tb_SlaveInstall4.Text));
                }

                if (res)
                {
                    ShowStatusText(btn_SlaveInstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveInstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Validates tb_SlaveInstall4. Parse errors are reported in the status bar, and
        /// out-of-range or rejected addresses are reported by a dialog.
        /// </summary>
        private bool CheckSlaveInstall4Valid()
        {
            if (!string.IsNullOrEmpty(tb_SlaveInstall4.Text.Trim()))
            {
                try
                {
                    int installvalue = Convert.ToInt32(tb_SlaveInstall4.Text.Trim());
                    if (installvalue < 0 || installvalue > 250)
                    {
                        DialogForm.Msg("Install address should between 1 and 250.");
                        tb_SlaveInstall4.Focus();
                        return false;
                    }
                    else
                    {
                        if (!InstallAddressValid(installvalue))
                        {
                            DialogForm.Msg("Install address has been used.");
                            tb_SlaveInstall4.Focus();
                            return false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region SlaveDeinstall

        /// <summary>
        /// Uninstall for the suffix-2 object. It takes no form input, so there is no Check step.
        /// </summary>
        private void btn_SlaveDeinstall2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                SlaveDeinstall2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Calls SlaveDeinstall with dlmsOper and reports under the shared btn_SlaveDeinstall
        /// caption. A null mbusClientSetupClass2 skips both the call and the status line.
        /// </summary>
        private void SlaveDeinstall2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.SlaveDeinstall(dlmsOper))
                {
                    ShowStatusText(btn_SlaveDeinstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveDeinstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Suffix-3 uninstall wrapper.
        /// </summary>
        private void btn_SlaveDeinstall3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SlaveDeinstall3();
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
        /// Uninstalls through mbusClientSetupClass3. The failure message includes dlmsOper's error
        /// text.
        /// </summary>
        private void SlaveDeinstall3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.SlaveDeinstall(dlmsOper))
                {
                    ShowStatusText(btn_SlaveDeinstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveDeinstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Suffix-4 uninstall wrapper.
        /// </summary>
        private void btn_SlaveDeinstall4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SlaveDeinstall4();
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
        /// Uninstall call and status report for mbusClientSetupClass4.
        /// </summary>
        private void SlaveDeinstall4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.SlaveDeinstall(dlmsOper))
                {
                    ShowStatusText(btn_SlaveDeinstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(
                        btn_SlaveDeinstall.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        #endregion

        #region Capture

        /// <summary>
        /// Triggers Capture on the suffix-2 object inside the standard Start, catch and finally-End
        /// wrapper.
        /// </summary>
        private void btn_Capture2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                Capture2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        /// <summary>
        /// Capture takes no form input and updates no boxes. Only the status line reflects the
        /// result, under btn_Capture's caption.
        /// </summary>
        private void Capture2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.Capture(dlmsOper))
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

     
        /// <summary>
        /// Suffix-3 capture wrapper.
        /// </summary>
        private void btn_Capture3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Capture3();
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
        /// Runs Capture on mbusClientSetupClass3 and reports success or the dlmsOper error.
        /// </summary>
        private void Capture3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.Capture(dlmsOper))
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

    
        /// <summary>
        /// Suffix-4 capture wrapper.
        /// </summary>
        private void btn_Capture4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Capture4();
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
        /// Capture for mbusClientSetupClass4. A null object means nothing is sent and nothing is
        /// reported.
        /// </summary>
        private void Capture4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.Capture(dlmsOper))
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_Capture.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        #endregion

        #region ResetAlarm

        /// <summary>
        /// Alarm reset for the suffix-2 object, wrapped so Global.End runs and any exception
        /// becomes an error status.
        /// </summary>
        private void btn_ResetAlarm2_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                ResetAlarm2();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

      
        #endregion
    }
}
