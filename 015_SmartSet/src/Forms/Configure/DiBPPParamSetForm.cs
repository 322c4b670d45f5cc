/*
 * Reads and writes meter settings through the shared dlmsOper connection: a PT denominator, a
 * reference voltage, two voltage sag and two voltage swell thresholds, and several sag and swell
 * time thresholds. Each setting has its own Read and Set button handlers. Every handler brackets
 * its work between Global.Start and Global.End on the clicked button, with End in a finally block,
 * and turns any exception into an error status line. A read calls the parameter object's Read and
 * then shows its result in a textbox, and for most settings also in a unit label. A set checks
 * that the box is not blank, hands the value to the parameter's Set, and reports its bool result
 * as a success or failure status.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common;
using Utils;

namespace SmartSet.Forms.Configure
{
    public partial class DiBPPParamSetForm : TabPageForm
    {
        //PT ratio
        private bool CheckPTNumeratorValid()
        {
             // Trim runs before the emptiness test, so a box holding only spaces counts as empty.
             // Any other text, numeric or not, passes this check.
             if (string.IsNullOrEmpty(tb_PTNumerator.Text.Trim()))
             {
                 // The prompt reuses the label's caption as the field name, so renaming
                 // lab_PTNumerator also changes this message.
                 DialogForm.Msg(" Please enter " + lab_PTNumerator.Text);
                 // Focus goes back to the empty box so the user can type the missing value at
                 // once.
                 tb_PTNumerator.Focus();
                 return false;
             }
             return true;
        }

        /// <summary>
        /// Read button for the PT denominator: it fetches the value from the device and then copies
        /// it into tb_PTDenominator.
        /// </summary>
        private void btn_PTDenominator_Read_Click(object sender, EventArgs e)
        {
            // Global.Start takes the clicked button and this form. The matching Global.End is in
            // finally, so it runs whether the work succeeds or throws.
            Global.Start((Button)sender, this);
            try
            {
                // If ReadPTDenominator throws, control jumps to the catch and ShowPTDenominator is
                // skipped, so the textbox keeps its previous contents.
                ReadPTDenominator();
                ShowPTDenominator();
            }
            catch (Exception ex)
            {
                // Any exception from the read, such as a communication error, becomes a status
                // line in the en_error state instead of escaping the click handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Copies Result straight into the box. Unlike the other settings in this form, it does not
        /// use ResultNoUnit and fills no unit label.
        /// </summary>
        private void ShowPTDenominator()
        {
            // When PTDenominator is null, the box is left unchanged and no message is shown.
            if (PTDenominator != null)
            {
                tb_PTDenominator.Text = PTDenominator.Result;
            }
        }

        /// <summary>
        /// Every Read call in this form passes true as its second argument, and every Set call
        /// passes false. The parameter class defines what that flag means.
        /// </summary>
        private void ReadPTDenominator()
        {
            // A null parameter makes this a no-op, and the Show that follows is then a no-op too.
            if (PTDenominator != null)
            {
                PTDenominator.Read(dlmsOper, true);
            }
        }

        /// <summary>
        /// Set button for the PT denominator. Validation runs first, so a blank box never leads to
        /// a device write.
        /// </summary>
        private void btn_PTDenominator_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // A failed check has already prompted the user and moved focus, so the handler
                // simply falls through to finally.
                if (CheckPTDenominatorValid())
                {
                    SetPTDenominator();
                }
            }
            catch (Exception ex)
            {
                // Exceptions thrown from inside Set land here and show as error status. A false
                // return from Set is reported inside SetPTDenominator instead.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Passes the textbox text unparsed and untrimmed. For example, " 100 " passes the blank
        /// check and reaches PTDenominator.Set with its spaces still in it.
        /// </summary>
        private void SetPTDenominator()
        {
            if (PTDenominator != null)
            {
                // The bool result separates a refused write from a successful one. Only a false
                // result leads to reading the DLMS error message below.
                if (PTDenominator.Set(dlmsOper, tb_PTDenominator.Text, false))
                {
                    // The success text is Const.S_Set, then the label caption, a space, and
                    // Const.S_Succ, so the label doubles as the setting's display name.
                    ShowStatusText(Const.S_Set + lab_PTDenominator.Text + " " + Const.S_Succ);
                }
                else
                {
                    // On failure, the last error from dlmsOper.GetClassDLMS is appended after a
                    // colon, giving S_Set + caption + " " + S_Fail + ":" + error, shown in the
                    // en_error state.
                    ShowStatusText(Const.S_Set + lab_PTDenominator.Text + " " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Blank or whitespace-only text fails: the user is prompted with the label caption and
        /// tb_PTDenominator gets focus. Anything else returns true and lets the set go ahead.
        /// </summary>
        private bool CheckPTDenominatorValid()
        {
            if (string.IsNullOrEmpty(tb_PTDenominator.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PTDenominator.Text);
                tb_PTDenominator.Focus();
                return false;
            }
            return true;
        }

        //Refer voltage
        private void btn_ReferVoltage_Read_Click(object sender, EventArgs e)
        {
            // The same Start, try, catch, finally bracket as the PT handlers, so the button is
            // released even when the reference voltage read fails.
            Global.Start((Button)sender, this);
            try
            {
                ReadReferVoltage();
                // ShowRefreVoltage runs only if ReadReferVoltage returned without throwing.
                ShowRefreVoltage();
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
        /// Splits the value across two controls: the number without its unit goes into
        /// tb_ReferVoltage, and the unit goes into its label in parentheses. For example, a Unit of
        /// "V" appears as "(V)".
        /// </summary>
        private void ShowRefreVoltage()
        {
            if (referVoltage != null)
            {
                tb_ReferVoltage.Text = referVoltage.ResultNoUnit;
                // The unit label is rewritten on every successful read, so it always matches the
                // last value fetched rather than the designer default.
                lab_ReferVoltageUnit.Text = "(" + referVoltage.Unit + ")";
            }
        }

        /// <summary>
        /// With referVoltage null, nothing is read, and the Show call that follows also leaves both
        /// controls untouched.
        /// </summary>
        private void ReadReferVoltage()
        {
            if (referVoltage != null)
            {
                referVoltage.Read(dlmsOper, true);
            }
        }

        private void btn_ReferVoltage_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Blank input stops here with a prompt. Non-blank text goes on to the device
                // unchanged.
                if (CheckReferVoltageValid())
                {
                    SetRefreVoltage();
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
        /// Hands the typed text to referVoltage.Set without parsing it, so any numeric or range
        /// checking is left to that Set method.
        /// </summary>
        private void SetRefreVoltage()
        {
            if (referVoltage != null)
            {
                if (referVoltage.Set(dlmsOper, tb_ReferVoltage.Text, false))
                {
                    // The message names the setting by lab_ReferVoltage's caption, matching the
                    // prompt used by CheckReferVoltageValid.
                    ShowStatusText(Const.S_Set + lab_ReferVoltage.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ReferVoltage.Text + " " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Same rule as the other checks: whitespace-only counts as blank, and the user is sent
        /// back to tb_ReferVoltage.
        /// </summary>
        private bool CheckReferVoltageValid()
        {
            if (string.IsNullOrEmpty(tb_ReferVoltage.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_ReferVoltage.Text);
                tb_ReferVoltage.Focus();
                return false;
            }
            return true;
        }

        //threshold for voltage sag 1
        private void btn_ThresholdForVoltageSag1_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Read fills the parameter object, and Show then copies its ResultNoUnit and Unit
                // into the sag 1 box and its unit label.
                ReadThresholdForVoltageSag1();
                ShowThresholdForVoltageSag1();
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
        /// Sag 1 and sag 2 have their own textboxes and unit labels but share the
        /// gb_ThresholdForVoltageSag caption in their messages.
        /// </summary>
        private void ShowThresholdForVoltageSag1()
        {
            if (thresholdForVoltageSag1 != null)
            {
                tb_ThresholdForVoltageSag1.Text = thresholdForVoltageSag1.ResultNoUnit;
                lab_ThresholdForVoltageSag1Unit.Text = "(" + thresholdForVoltageSag1.Unit + ")";
            }
        }

        private void ReadThresholdForVoltageSag1()
        {
            if (thresholdForVoltageSag1 != null)
            {
                // Reads into thresholdForVoltageSag1 only. The sag 2 object is refreshed by its
                // own button.
                thresholdForVoltageSag1.Read(dlmsOper, true);
            }
        }

        private void btn_ThresholdForVoltageSag1_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // If the box is blank, the Int16 conversion inside the setter is never reached.
                if (CheckThresholdForVoltageSag1Valid())
                {
                    SetThresholdForVoltageSag1();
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
        private void SetThresholdForVoltageSag1()
        {
            if (thresholdForVoltageSag1 != null)
            {
                // Unlike the other setters, this one converts the text with Convert.ToInt16 before
                // calling Set. "12" becomes 12, while "12.5" or "abc" throws FormatException and
                // "40000" throws OverflowException (the range is -32768 to 32767). Either
                // exception is caught by the click handler and shown as status, and Set is not
                // called.
                if (thresholdForVoltageSag1.Set(dlmsOper, Convert.ToInt16( tb_ThresholdForVoltageSag1.Text), false))
                {
                    // The group box caption is followed by a digit and a space, so with a caption
                    // of C the text reads S_Set + "C1 " + S_Succ. The digit is what tells sag 1
                    // apart from sag 2.
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSag.Text + "1 " + Const.S_Succ);
                }
                else
                {
                    // On failure, the same caption-plus-digit prefix is followed by S_Fail and the
                    // DLMS error message after a colon.
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSag.Text + "1 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The prompt uses the shared group box caption, so the sag 1 and sag 2 prompts read the
        /// same. The focused box shows which one is blank.
        /// </summary>
        private bool CheckThresholdForVoltageSag1Valid()
        {
            if (string.IsNullOrEmpty(tb_ThresholdForVoltageSag1.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_ThresholdForVoltageSag.Text);
                tb_ThresholdForVoltageSag1.Focus();
                return false;
            }
            return true;
        }

        //threshold for voltage sag 2
        private void btn_ThresholdForVoltageSag2_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // If the read throws, tb_ThresholdForVoltageSag2 keeps its old value because Show
                // is skipped.
                ReadThresholdForVoltageSag2();
                ShowThresholdForVoltageSag2();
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

        private void ShowThresholdForVoltageSag2()
        {
            if (thresholdForVoltageSag2 != null)
            {
                // Shows the value without its unit. The unit goes to
                // lab_ThresholdForVoltageSag2Unit in parentheses on the next line.
                tb_ThresholdForVoltageSag2.Text = thresholdForVoltageSag2.ResultNoUnit;
                lab_ThresholdForVoltageSag2Unit.Text = "(" + thresholdForVoltageSag2.Unit + ")";
            }
        }
        private void ReadThresholdForVoltageSag2()
        {
            if (thresholdForVoltageSag2 != null)
            {
                thresholdForVoltageSag2.Read(dlmsOper, true);
            }
        }
        private void btn_ThresholdForVoltageSag2_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The check is declared after this handler but still runs before
                // SetThresholdForVoltageSag2, because the handler calls it first.
                if (CheckThresholdForVoltageSag2Valid())
                {
                    SetThresholdForVoltageSag2();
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
        private bool CheckThresholdForVoltageSag2Valid()
        {
            if (string.IsNullOrEmpty(tb_ThresholdForVoltageSag2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_ThresholdForVoltageSag.Text);
                tb_ThresholdForVoltageSag2.Focus();
                return false;
            }
            return true;
        }

        private void SetThresholdForVoltageSag2()
        {
            if (thresholdForVoltageSag2 != null)
            {
                // Sag 2 passes the raw text with no Int16 conversion. A non-integer entry
                // therefore reaches thresholdForVoltageSag2.Set instead of failing locally as it
                // does for sag 1.
                if (thresholdForVoltageSag2.Set(dlmsOper, tb_ThresholdForVoltageSag2.Text, false))
                {
                    // The digit "2" after the group box caption is the only difference from the
                    // sag 1 messages.
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSag.Text + "2 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSag.Text + "2 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        //threshold for voltage swell 1
        private void btn_ThresholdForVoltageSwell1_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Read comes before Show, so a failed read leaves the swell 1 box as it was.
                ReadThresholdForVoltageSwell1();
                ShowThresholdForVoltageSwell1();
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
        /// ReadThresholdForVoltageSwell1 is declared before ShowThresholdForVoltageSwell1, but the
        /// handler still calls Read first, which is the order that matters.
        /// </summary>
        private void ReadThresholdForVoltageSwell1()
        {
            if (thresholdForVoltageSwell1 != null)
            {
                thresholdForVoltageSwell1.Read(dlmsOper, true);
            }
        }
        private void ShowThresholdForVoltageSwell1()
        {
            if (thresholdForVoltageSwell1 != null)
            {
                // Like the sag thresholds, the value and its unit are shown separately, and the
                // unit label is wrapped in parentheses.
                tb_ThresholdForVoltageSwell1.Text = thresholdForVoltageSwell1.ResultNoUnit;
                lab_ThresholdForVoltageSwell1Unit.Text = "(" + thresholdForVoltageSwell1.Unit + ")";
            }
        }
        private void btn_ThresholdForVoltageSwell1_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only blank text is rejected here. Numeric validity is up to
                // thresholdForVoltageSwell1.Set.
                if (CheckThresholdForVoltageSwell1Valid())
                {
                    SetThresholdForVoltageSwell1();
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

        private void SetThresholdForVoltageSwell1()
        {
            if (thresholdForVoltageSwell1 != null)
            {
                // The text is passed as typed, including any surrounding spaces the Trim-based
                // check allowed.
                if (thresholdForVoltageSwell1.Set(dlmsOper, tb_ThresholdForVoltageSwell1.Text, false))
                {
                    // The messages use gb_ThresholdForVoltageSwell's caption plus "1", which keeps
                    // swell 1 distinct from swell 2 in the status bar.
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSwell.Text + "1 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSwell.Text + "1 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Whitespace-only input fails: the user is prompted with the swell group caption and
        /// tb_ThresholdForVoltageSwell1 gets focus.
        /// </summary>
        private bool CheckThresholdForVoltageSwell1Valid()
        {
            if (string.IsNullOrEmpty(tb_ThresholdForVoltageSwell1.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_ThresholdForVoltageSwell.Text);
                tb_ThresholdForVoltageSwell1.Focus();
                return false;
            }
            return true;
        }

        //threshold for voltage swell 2
        private void btn_ThresholdForVoltageSwell2_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadThresholdForVoltageSwell2();
                ShowThresholdForVoltageSwell2();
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
        private void ReadThresholdForVoltageSwell2()
        {
            if (thresholdForVoltageSwell2 != null)
            {
                thresholdForVoltageSwell2.Read(dlmsOper, true);
            }
        }
        private void ShowThresholdForVoltageSwell2()
        {
            if (thresholdForVoltageSwell2 != null)
            {
                tb_ThresholdForVoltageSwell2.Text = thresholdForVoltageSwell2.ResultNoUnit;
                // The swell 2 unit is refreshed together with its value, so both controls come
                // from the same read.
                lab_ThresholdForVoltageSwell2Unit.Text  = "(" + thresholdForVoltageSwell2.Unit + ")";
            }
        }
        private void btn_ThresholdForVoltageSwell2_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckThresholdForVoltageSwell2Valid())
                {
                    SetThresholdForVoltageSwell2();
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
        private void SetThresholdForVoltageSwell2()
        {
            if (thresholdForVoltageSwell2 != null)
            {
                // Writes swell 2 from the raw text. A false result is reported with the DLMS error
                // message below.
                if (thresholdForVoltageSwell2.Set(dlmsOper, tb_ThresholdForVoltageSwell2.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSwell.Text + "2 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ThresholdForVoltageSwell.Text + "2 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private bool CheckThresholdForVoltageSwell2Valid()
        {
            if (string.IsNullOrEmpty(tb_ThresholdForVoltageSwell2.Text.Trim()))
            {
                // The prompt is the same as for swell 1, because both use the group box caption.
                DialogForm.Msg("Please enter " + gb_ThresholdForVoltageSwell.Text);
                tb_ThresholdForVoltageSwell2.Focus();
                return false;
            }
            return true;
        }

        //time threshold for voltage sag 1
        private void btn_TimeThresholdForVoltageSag1_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Starts the time-threshold block, which uses the same Read-then-Show order as the
                // voltage thresholds.
                ReadTimeThresholdForVoltageSag1();
                ShowTimeThresholdForVoltageSag1();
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
        private void ReadTimeThresholdForVoltageSag1()
        {
            if (timeThresholdForVoltageSag1 != null)
            {
                timeThresholdForVoltageSag1.Read(dlmsOper, true);
            }
        }
        private void ShowTimeThresholdForVoltageSag1()
        {
            if (timeThresholdForVoltageSag1 != null)
            {
                // The value goes into the box and the unit into
                // lab_TimeThresholdForVoltageSag1Unit, so the user sees which unit the device
                // expects before editing.
                tb_TimeThresholdForVoltageSag1.Text = timeThresholdForVoltageSag1.ResultNoUnit;
                lab_TimeThresholdForVoltageSag1Unit.Text = "(" + timeThresholdForVoltageSag1.Unit + ")";
            }
        }
        private void btn_TimeThresholdForVoltageSag1_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSag1Valid())
                {
                    SetTimeThresholdForVoltageSag1();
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
        /// Time thresholds pass the text unconverted, as the voltage thresholds other than sag 1
        /// do.
        /// </summary>
        private void SetTimeThresholdForVoltageSag1()
        {
            if (timeThresholdForVoltageSag1 != null)
            {
                if (timeThresholdForVoltageSag1.Set(dlmsOper, tb_TimeThresholdForVoltageSag1.Text, false))
                {
                    // All four sag time slots share gb_TimeThresholdForVoltageSag's caption, and
                    // the messages add the digits 1 to 4 to tell them apart.
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "1 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "1 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Blank or whitespace-only text prompts with the time-sag group caption and focuses
        /// tb_TimeThresholdForVoltageSag1.
        /// </summary>
        private bool CheckTimeThresholdForVoltageSag1Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSag1.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSag.Text);
                tb_TimeThresholdForVoltageSag1.Focus();
                return false;
            }
            return true;
        }

        //time threshold for voltage sag 2
        private void btn_TimeThresholdForVoltageSag2_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSag2();
                ShowTimeThresholdForVoltageSag2();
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
        private void ReadTimeThresholdForVoltageSag2()
        {
            if (timeThresholdForVoltageSag2 != null)
            {
                timeThresholdForVoltageSag2.Read(dlmsOper, true);
            }
        }
        private void ShowTimeThresholdForVoltageSag2()
        {
            if (timeThresholdForVoltageSag2 != null)
            {
                tb_TimeThresholdForVoltageSag2.Text = timeThresholdForVoltageSag2.ResultNoUnit;
                lab_TimeThresholdForVoltageSag2Unit.Text = "(" + timeThresholdForVoltageSag2.Unit + ")";
            }
        }
        private void btn_TimeThresholdForVoltageSag2_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSag2Valid())
                {
                    SetTimeThresholdForVoltageSag2();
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
        /// Runs before SetTimeThresholdForVoltageSag2 because the handler calls it first, even
        /// though it is declared before the setter.
        /// </summary>
        private bool CheckTimeThresholdForVoltageSag2Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSag2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSag.Text);
                tb_TimeThresholdForVoltageSag2.Focus();
                return false;
            }
            return true;
        }

        private void SetTimeThresholdForVoltageSag2()
        {
            if (timeThresholdForVoltageSag2 != null)
            {
                // A false result from Set is reported with the DLMS error message, while an
                // exception goes to the handler's catch instead.
                if (timeThresholdForVoltageSag2.Set(dlmsOper, tb_TimeThresholdForVoltageSag2.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "2 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "2 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        //time threshold for voltage sag 3
        private void btn_TimeThresholdForVoltageSag3_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSag3();
                ShowTimeThresholdForVoltageSag3();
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
        private void ReadTimeThresholdForVoltageSag3()
        {
            if (timeThresholdForVoltageSag3 != null)
            {
                timeThresholdForVoltageSag3.Read(dlmsOper, true);
            }
        }
        private void ShowTimeThresholdForVoltageSag3()
        {
            if (timeThresholdForVoltageSag3 != null)
            {
                // Slot 3 uses its own textbox and unit label, filled only after a successful read.
                tb_TimeThresholdForVoltageSag3.Text = timeThresholdForVoltageSag3.ResultNoUnit;
                lab_TimeThresholdForVoltageSag3Unit.Text = "(" + timeThresholdForVoltageSag3.Unit + ")";
            }
        }
        private void btn_TimeThresholdForVoltageSag3_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSag3Valid())
                {
                    SetTimeThresholdForVoltageSag3();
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
        private bool CheckTimeThresholdForVoltageSag3Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSag3.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSag.Text);
                tb_TimeThresholdForVoltageSag3.Focus();
                return false;
            }
            return true;
        }

        private void SetTimeThresholdForVoltageSag3()
        {
            if (timeThresholdForVoltageSag3 != null)
            {
                // Writes slot 3 from the typed text. The status message gets the digit "3" after
                // the shared caption.
                if (timeThresholdForVoltageSag3.Set(dlmsOper, tb_TimeThresholdForVoltageSag3.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "3 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "3 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        //time threshold for voltage sag 4
        private void btn_TimeThresholdForVoltageSag4_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSag4();
                ShowTimeThresholdForVoltageSag4();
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
        private void ReadTimeThresholdForVoltageSag4()
        {
            if (timeThresholdForVoltageSag4 != null)
            {
                timeThresholdForVoltageSag4.Read(dlmsOper, true);
            }
        }
        private void ShowTimeThresholdForVoltageSag4()
        {
            if (timeThresholdForVoltageSag4 != null)
            {
                // Slot 4 follows the same display rule: the number goes in the box and the unit
                // goes in parentheses in its label.
                tb_TimeThresholdForVoltageSag4.Text = timeThresholdForVoltageSag4.ResultNoUnit;
                lab_TimeThresholdForVoltageSag4Unit.Text = "(" + timeThresholdForVoltageSag4.Unit + ")";
            }
        }
        private void btn_TimeThresholdForVoltageSag4_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSag4Valid())
                {
                    SetTimeThresholdForVoltageSag4();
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
        private bool CheckTimeThresholdForVoltageSag4Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSag4.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSag.Text);
                tb_TimeThresholdForVoltageSag4.Focus();
                return false;
            }
            return true;
        }

        private void SetTimeThresholdForVoltageSag4()
        {
            if (timeThresholdForVoltageSag4 != null)
            {
                // Writes slot 4. As with the other slots, a null timeThresholdForVoltageSag4 skips
                // the write and shows no status.
                if (timeThresholdForVoltageSag4.Set(dlmsOper, tb_TimeThresholdForVoltageSag4.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "4 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSag.Text + "4 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
       
        //time threshold for voltage swell 1
        private void btn_TimeThresholdForVoltageSwell1_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSwell1();
                ShowTimeThresholdForVoltageSwell1();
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
        /// The swell time unit labels have an underscore before Unit (lab_..._Unit), but the
        /// display works the same way as for the sag labels.
        /// </summary>
        private void ShowTimeThresholdForVoltageSwell1()
        {
            if (timeThresholdForVoltageSwell1 != null)
            {
                tb_TimeThresholdForVoltageSwell1.Text = timeThresholdForVoltageSwell1.ResultNoUnit;
                lab_TimeThresholdForVoltageSwell1_Unit.Text = "(" + timeThresholdForVoltageSwell1.Unit + ")";
            }
        }
        private void ReadTimeThresholdForVoltageSwell1()
        {
            if (timeThresholdForVoltageSwell1 != null)
            {
                // Read fills timeThresholdForVoltageSwell1, and ShowTimeThresholdForVoltageSwell1
                // then copies its ResultNoUnit and Unit into the controls.
                timeThresholdForVoltageSwell1.Read(dlmsOper, true);
            }
        }

        //time threshold for voltage swell 2
        private void btn_TimeThresholdForVoltageSwell2_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSwell2();
                ShowTimeThresholdForVoltageSwell2();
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
        private void ShowTimeThresholdForVoltageSwell2()
        {
            if (timeThresholdForVoltageSwell2 != null)
            {
                // Shows swell 2's value without its unit. The unit goes to
                // lab_TimeThresholdForVoltageSwell2_Unit.
                tb_TimeThresholdForVoltageSwell2.Text = timeThresholdForVoltageSwell2.ResultNoUnit;
                lab_TimeThresholdForVoltageSwell2_Unit.Text = "(" + timeThresholdForVoltageSwell2.Unit + ")";
            }
        }
        private void ReadTimeThresholdForVoltageSwell2()
        {
            if (timeThresholdForVoltageSwell2 != null)
            {
                timeThresholdForVoltageSwell2.Read(dlmsOper, true);
            }
        }

        //time threshold for voltage swell 3
        private void btn_TimeThresholdForVoltageSwell3_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSwell3();
                ShowTimeThresholdForVoltageSwell3();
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
        private void ShowTimeThresholdForVoltageSwell3()
        {
            if (timeThresholdForVoltageSwell3 != null)
            {
                // Swell slot 3 is shown the same way as the other swell slots, each with its own
                // textbox and unit label.
                tb_TimeThresholdForVoltageSwell3.Text = timeThresholdForVoltageSwell3.ResultNoUnit;
                lab_TimeThresholdForVoltageSwell3_Unit.Text = "(" + timeThresholdForVoltageSwell3.Unit + ")";
            }
        }
        private void ReadTimeThresholdForVoltageSwell3()
        {
            if (timeThresholdForVoltageSwell3 != null)
            {
                timeThresholdForVoltageSwell3.Read(dlmsOper, true);
            }
        }

        //time threshold for voltage swell 4
        private void btn_TimeThresholdForVoltageSwell4_Read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTimeThresholdForVoltageSwell4();
                ShowTimeThresholdForVoltageSwell4();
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
        private void ShowTimeThresholdForVoltageSwell4()
        {
            if (timeThresholdForVoltageSwell4 != null)
            {
                // Slot 4 is filled only after a successful read, so a thrown read leaves both of
                // its controls unchanged.
                tb_TimeThresholdForVoltageSwell4.Text = timeThresholdForVoltageSwell4.ResultNoUnit;
                lab_TimeThresholdForVoltageSwell4_Unit.Text = "(" + timeThresholdForVoltageSwell4.Unit + ")";
            }
        }
        private void ReadTimeThresholdForVoltageSwell4()
        {
            if (timeThresholdForVoltageSwell4 != null)
            {
                timeThresholdForVoltageSwell4.Read(dlmsOper, true);
            }
        }

        /// <summary>
        /// The swell time Set handlers are grouped after the read handlers. They use the same
        /// validate-then-write order inside the Start and End bracket.
        /// </summary>
        private void btn_TimeThresholdForVoltageSwell1_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSwell1Valid())
                {
                    SetTimeThresholdForVoltageSwell1();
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
        private void SetTimeThresholdForVoltageSwell1()
        {
            if (timeThresholdForVoltageSwell1 != null)
            {
                // The text is passed unparsed, and the bool result picks between the success
                // status and the failure status with the DLMS error message.
                if (timeThresholdForVoltageSwell1.Set(dlmsOper, tb_TimeThresholdForVoltageSwell1.Text, false))
                {
                    // The messages combine gb_TimeThresholdForVoltageSwell's caption with the
                    // digit "1".
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "1 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "1 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Whitespace-only input is rejected with the swell-time group caption, and focus returns
        /// to tb_TimeThresholdForVoltageSwell1.
        /// </summary>
        private bool CheckTimeThresholdForVoltageSwell1Valid()
        {
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSwell1.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSwell.Text);
                tb_TimeThresholdForVoltageSwell1.Focus();
                return false;
            }
            return true;
        }

        private void btn_TimeThresholdForVoltageSwell2_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckTimeThresholdForVoltageSwell2Valid())
                {
                    SetTimeThresholdForVoltageSwell2();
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
        private void SetTimeThresholdForVoltageSwell2()
        {
            if (timeThresholdForVoltageSwell2 != null)
            {
                // Writes swell slot 2 from the raw text. A null timeThresholdForVoltageSwell2
                // makes the whole set a silent no-op.
                if (timeThresholdForVoltageSwell2.Set(dlmsOper, tb_TimeThresholdForVoltageSwell2.Text, false))
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "2 " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_TimeThresholdForVoltageSwell.Text + "2 " + Const.S_Fail
                        + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private bool CheckTimeThresholdForVoltageSwell2Valid()
        {
            // Blank or whitespace-only text fails and refocuses tb_TimeThresholdForVoltageSwell2.
            // Any other text returns true and lets the write go ahead.
            if (string.IsNullOrEmpty(tb_TimeThresholdForVoltageSwell2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + gb_TimeThresholdForVoltageSwell.Text);
                tb_TimeThresholdForVoltageSwell2.Focus();
                return false;
            }
            return true;
        }

    }
}
