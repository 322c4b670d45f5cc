/*
 * Reads and writes single MAC-layer settings of a G3 PLC setup object over a DLMS connection, one
 * Read and one Set path per setting, and writes many of them in one pass. Each button handler
 * brackets its work with Global.Start and Global.End and turns any exception into error text in
 * the status bar. A read asks the setup object to read through dlmsOper and, on success, copies
 * the object's property into the matching text box. A write first checks that the text box is not
 * blank, parses it into a byte on the setup object, then asks the object to write through
 * dlmsOper. Every path uses the same g3PlcMacSetupClass and dlmsOper fields and reports its result
 * through ShowStatusText, with the label caption naming the setting. btn_Set_Click chains the Set
 * methods for whichever Set buttons are visible on the selected tab.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// G3PlcMac
    /// </summary>
    public partial class G3PlcMacSetupForm
    {
        #region SetMacNeighbourTableEntryTTL
        /// <summary>
        /// Sets the neighbour table entry TTL through three steps: check the field, stage its value
        /// on the setup object, then write. The bool result lets btn_Set_Click decide whether to
        /// continue its chain. No click handler here calls this method, so exceptions from Fill
        /// reach whichever caller's catch is active.
        /// </summary>
        private bool SetMacNeighbourTableEntryTTL()
        {
            // The && is evaluated left to right, so the empty-field dialog appears even when
            // g3PlcMacSetupClass is null. With a null object the method then falls through to
            // return false without any status text.
            if (CheckMacNeighbourTableEntryTTL() && g3PlcMacSetupClass != null)
            {
                // The write call receives only dlmsOper, so the entered value reaches it through
                // the setup object. Fill must therefore run before the write.
                FillMacNeighbourTableEntryTTL();
                // If the write fails, the object keeps the value the user typed and is not
                // restored from the meter. A later read replaces it.
                if (g3PlcMacSetupClass.SetMacNeighbourTableEntryTtl(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacNeighbourTableEntryTTL.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure text is the set prefix, the label caption, the fail word, a
                    // colon and the DLMS layer's ErrorMessage, shown in the error state.
                    ShowStatusText(Const.S_Set + lb_MacNeighbourTableEntryTTL.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            // Reached for an empty field or a null setup object. In both cases nothing was sent
            // over dlmsOper.
            return false;
        }

        /// <summary>
        /// Parses the trimmed text as a decimal byte. For example "12" gives 12, while "256" or
        /// "-1" throws OverflowException and "abc" throws FormatException. The exception propagates
        /// out of this method, and the null check only skips the assignment.
        /// </summary>
        private void FillMacNeighbourTableEntryTTL()
        {
            if (g3PlcMacSetupClass != null)
            {
                g3PlcMacSetupClass.MacNeighbourTableEntryTtl = Convert.ToByte(tb_MacNeighbourTableEntryTTL.Text.Trim());
            }
        }

        /// <summary>
        /// Only blank input is rejected here, and whitespace-only text counts as blank because it
        /// is trimmed first. Format and range are left to Convert.ToByte in the Fill step.
        /// </summary>
        private bool CheckMacNeighbourTableEntryTTL()
        {
            if (string.IsNullOrEmpty(tb_MacNeighbourTableEntryTTL.Text.Trim()))
            {
                // The prompt is built from the label text, so it always matches the caption shown
                // next to the field.
                DialogForm.Msg("Please enter " + lb_MacNeighbourTableEntryTTL.Text);
                // Focus moves to the empty field so the user can type the value straight away
                // before pressing Set again.
                tb_MacNeighbourTableEntryTTL.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacHighPriorityWindowSize
        /// <summary>
        /// Global.Start is called before the try, so the finally block, and with it Global.End,
        /// runs only once Start has returned. An exception thrown by the read itself is caught and
        /// shown rather than escaping the event handler.
        /// </summary>
        private void btn_ReadMacHighPriorityWindowSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The bool result is discarded here because success and failure are already
                // reported in the status text.
                MacHighPriorityWindowSize();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs after success, failure and exceptions alike, so every completed Start is
                // paired with an End.
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same bracket as the read handler. An OverflowException or FormatException from the Fill
        /// step is caught below and its message shown.
        /// </summary>
        private void btn_SetMacHighPriorityWindowSize_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacHighPriorityWindowSize();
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
        /// Reads the high priority window size. The text box changes only when the read call
        /// returns true; on failure it keeps its previous contents and the DLMS error message is
        /// shown. A null setup object gives false with no message at all.
        /// </summary>
        private bool MacHighPriorityWindowSize()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacHighPriorityWindowSize(dlmsOper))
                {
                    // The text box is filled before the success message, so the value is already
                    // on screen when success is reported.
                    ShowMacHighPriorityWindowSize();
                    ShowStatusText(Const.S_Read + lb_MacHighPriorityWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The read failure message mirrors the set failure message, with the read
                    // prefix instead of the set prefix.
                    ShowStatusText(Const.S_Read + lb_MacHighPriorityWindowSize.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacHighPriorityWindowSize()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The property is shown as decimal text, the same form Fill parses back, so a
                // value just read can be written unchanged.
                tb_MacHighPriorityWindowSize.Text = g3PlcMacSetupClass.MacHighPriorityWindowSize.ToString();
            }
        }

        /// <summary>
        /// Follows the same check, fill and write order as the TTL setter. A false return stops
        /// btn_Set_Click before any later setting is written.
        /// </summary>
        private bool SetMacHighPriorityWindowSize()
        {
            if (CheckMacHighPriorityWindowSize() && g3PlcMacSetupClass != null)
            {
                // A value outside 0 to 255 throws here, before anything is sent. When the Set
                // button was clicked, the handler's catch shows it.
                FillMacHighPriorityWindowSize();
                if (g3PlcMacSetupClass.SetMacHighPriorityWindowSize(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacHighPriorityWindowSize.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacHighPriorityWindowSize.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacHighPriorityWindowSize()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Trim removes surrounding spaces before parsing, so " 7 " is accepted as 7.
                g3PlcMacSetupClass.MacHighPriorityWindowSize = Convert.ToByte(tb_MacHighPriorityWindowSize.Text.Trim());
            }
        }

        private bool CheckMacHighPriorityWindowSize()
        {
            // A field containing only spaces trims to an empty string and is treated as missing.
            if (string.IsNullOrEmpty(tb_MacHighPriorityWindowSize.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacHighPriorityWindowSize.Text);
                tb_MacHighPriorityWindowSize.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacCSMAFairnessLimit
        /// <summary>
        /// Read handler for the CSMA fairness limit, using the same Start/try/finally bracket as
        /// the other read handlers.
        /// </summary>
        private void btn_ReadMacCSMAFairnessLimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Exceptions thrown by the DLMS read are shown as error status text instead of a
                // message box.
                MacCSMAFairnessLimit();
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
        /// Set handler for the CSMA fairness limit. Validation messages come from the Check step
        /// inside SetMacCSMAFairnessLimit.
        /// </summary>
        private void btn_SetMacCSMAFairnessLimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacCSMAFairnessLimit();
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
        /// The read call on the setup object decides success. After it returns true, the displayed
        /// value is whatever the object's MacCsmaFairnessLimit holds.
        /// </summary>
        private bool MacCSMAFairnessLimit()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacCsmaFairnessLimit(dlmsOper))
                {
                    ShowMacCSMAFairnessLimit();
                    ShowStatusText(Const.S_Read + lb_MacCSMAFairnessLimit.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacCSMAFairnessLimit.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacCSMAFairnessLimit()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Overwrites any unsent text the user had typed into this field.
                tb_MacCSMAFairnessLimit.Text = g3PlcMacSetupClass.MacCsmaFairnessLimit.ToString();
            }
        }

        /// <summary>
        /// Returns true only when the field is non-empty, the setup object exists and the write
        /// call reports success.
        /// </summary>
        private bool SetMacCSMAFairnessLimit()
        {
            if (CheckMacCSMAFairnessLimit() && g3PlcMacSetupClass != null)
            {
                FillMacCSMAFairnessLimit();
                if (g3PlcMacSetupClass.SetMacCsmaFairnessLimit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacCSMAFairnessLimit.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacCSMAFairnessLimit.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacCSMAFairnessLimit()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The value is assigned to the object even if the following write fails, so the
                // object can differ from the meter after a failed set.
                g3PlcMacSetupClass.MacCsmaFairnessLimit = Convert.ToByte(tb_MacCSMAFairnessLimit.Text.Trim());
            }
        }

        private bool CheckMacCSMAFairnessLimit()
        {
            // Blank input stops the set before the object is changed or anything is sent.
            if (string.IsNullOrEmpty(tb_MacCSMAFairnessLimit.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacCSMAFairnessLimit.Text);
                tb_MacCSMAFairnessLimit.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacBeaconRandomizationWindowLength
        /// <summary>
        /// Read handler for the beacon randomization window length.
        /// </summary>
        private void btn_ReadMacBeaconRandomizationWindowLength_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacBeaconRandomizationWindowLength();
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
        /// Set handler for the beacon randomization window length. A false result from the set is
        /// already reported in the status bar and needs no handling here.
        /// </summary>
        private void btn_SetMacBeaconRandomizationWindowLength_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacBeaconRandomizationWindowLength();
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
        /// Same read pattern: a true result refreshes the text box from the object, a false result
        /// shows the DLMS error.
        /// </summary>
        private bool MacBeaconRandomizationWindowLength()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacBeaconRandomizationWindowLength(dlmsOper))
                {
                    ShowMacBeaconRandomizationWindowLength();
                    ShowStatusText(Const.S_Read + lb_MacBeaconRandomizationWindowLength.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacBeaconRandomizationWindowLength.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            // With a null setup object nothing is read and nothing is reported.
            return false;
        }

        private void ShowMacBeaconRandomizationWindowLength()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The displayed text is the decimal form of the property after the read.
                tb_MacBeaconRandomizationWindowLength.Text = g3PlcMacSetupClass.MacBeaconRandomizationWindowLength.ToString();
            }
        }

        /// <summary>
        /// Among the Set methods in this file, this is the third one btn_Set_Click calls. Its
        /// failure stops the remaining settings from being written.
        /// </summary>
        private bool SetMacBeaconRandomizationWindowLength()
        {
            if (CheckMacBeaconRandomizationWindowLength() && g3PlcMacSetupClass != null)
            {
                FillMacBeaconRandomizationWindowLength();
                if (g3PlcMacSetupClass.SetMacBeaconRandomizationWindowLength(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacBeaconRandomizationWindowLength.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacBeaconRandomizationWindowLength.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacBeaconRandomizationWindowLength()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Parsing follows the byte rules: "0" through "255" are accepted, anything else
                // throws.
                g3PlcMacSetupClass.MacBeaconRandomizationWindowLength = Convert.ToByte(tb_MacBeaconRandomizationWindowLength.Text.Trim());
            }
        }

        private bool CheckMacBeaconRandomizationWindowLength()
        {
            // The Check step runs before the setup object is consulted, so this dialog can appear
            // even when no object exists.
            if (string.IsNullOrEmpty(tb_MacBeaconRandomizationWindowLength.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacBeaconRandomizationWindowLength.Text);
                tb_MacBeaconRandomizationWindowLength.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacA
        /// <summary>
        /// Read handler for MacA. Its structure is identical to the other read handlers, so a
        /// change to error handling has to be repeated in each of them.
        /// </summary>
        private void btn_ReadMacA_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Calls the bool-returning read below and ignores its result.
                MacA();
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
        /// Set handler for MacA. Global.End still runs when the Fill step throws.
        /// </summary>
        private void btn_SetMacA_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacA();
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
        /// The read and the display are separate steps. ShowMacA is called only after ReadMacA
        /// returns true.
        /// </summary>
        private bool MacA()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacA(dlmsOper))
                {
                    ShowMacA();
                    ShowStatusText(Const.S_Read + lb_MacA.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The error text reads the DLMS layer's ErrorMessage at this point, after the
                    // failed call.
                    ShowStatusText(Const.S_Read + lb_MacA.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacA()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Shows the object's MacA as text so it can be edited and sent back with Set.
                tb_MacA.Text = g3PlcMacSetupClass.MacA.ToString();
            }
        }

        /// <summary>
        /// The validation, staging and write order here must stay as is: Fill reads the text box
        /// that Check has just confirmed is non-empty.
        /// </summary>
        private bool SetMacA()
        {
            if (CheckMacA() && g3PlcMacSetupClass != null)
            {
                FillMacA();
                if (g3PlcMacSetupClass.SetMacA(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacA.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacA.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacA()
        {
            if (g3PlcMacSetupClass != null)
            {
                // A non-numeric or out-of-range entry in tb_MacA throws here. In btn_Set_Click
                // that ends the pass after the earlier settings have already been written.
                g3PlcMacSetupClass.MacA = Convert.ToByte(tb_MacA.Text.Trim());
            }
        }

        private bool CheckMacA()
        {
            // Only emptiness is tested. A value like "300" passes this check and fails later in
            // FillMacA.
            if (string.IsNullOrEmpty(tb_MacA.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacA.Text);
                tb_MacA.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacK
        /// <summary>
        /// Read handler for MacK.
        /// </summary>
        private void btn_ReadMacK_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacK();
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
        /// Set handler for MacK.
        /// </summary>
        private void btn_SetMacK_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacK();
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
        /// Reads MacK. It returns false both for a failed read and for a missing setup object, but
        /// only the failed read produces status text.
        /// </summary>
        private bool MacK()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacK(dlmsOper))
                {
                    ShowMacK();
                    ShowStatusText(Const.S_Read + lb_MacK.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacK.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacK()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The text box is filled from the object's property, never directly from the DLMS
                // response.
                tb_MacK.Text = g3PlcMacSetupClass.MacK.ToString();
            }
        }

        /// <summary>
        /// The same three-step setter. Among the Set methods in this file, btn_Set_Click calls it
        /// after SetMacA.
        /// </summary>
        private bool SetMacK()
        {
            if (CheckMacK() && g3PlcMacSetupClass != null)
            {
                FillMacK();
                if (g3PlcMacSetupClass.SetMacK(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacK.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacK.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacK()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Throws for text that is not a decimal number from 0 to 255.
                g3PlcMacSetupClass.MacK = Convert.ToByte(tb_MacK.Text.Trim());
            }
        }

        private bool CheckMacK()
        {
            // On blank input the dialog is shown and focus moves to tb_MacK, and the method
            // returns false.
            if (string.IsNullOrEmpty(tb_MacK.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacK.Text);
                tb_MacK.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacMinCWAttempts
        /// <summary>
        /// Read handler for the minimum CW attempts setting.
        /// </summary>
        private void btn_ReadMacMinCWAttempts_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacMinCWAttempts();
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
        /// Set handler for the minimum CW attempts setting.
        /// </summary>
        private void btn_SetMacMinCWAttempts_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacMinCWAttempts();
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
        /// Success and failure each produce exactly one status message; a null setup object
        /// produces none.
        /// </summary>
        private bool MacMinCWAttempts()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMinCwAttempts(dlmsOper))
                {
                    ShowMacMinCWAttempts();
                    ShowStatusText(Const.S_Read + lb_MacMinCWAttempts.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacMinCWAttempts.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacMinCWAttempts()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Updates the field only after a successful read, so a failed read leaves the old
                // text in place.
                tb_MacMinCWAttempts.Text = g3PlcMacSetupClass.MacMinCwAttempts.ToString();
            }
        }

        /// <summary>
        /// btn_Set_Click calls this after SetMacK; a false result here prevents the MaxBE, backoff
        /// and MinBE writes in that pass.
        /// </summary>
        private bool SetMacMinCWAttempts()
        {
            if (CheckMacMinCWAttempts() && g3PlcMacSetupClass != null)
            {
                FillMacMinCWAttempts();
                if (g3PlcMacSetupClass.SetMacMinCwAttempts(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacMinCWAttempts.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacMinCWAttempts.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacMinCWAttempts()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The parsed byte replaces the object's previous value before the write is
                // attempted.
                g3PlcMacSetupClass.MacMinCwAttempts = Convert.ToByte(tb_MacMinCWAttempts.Text.Trim());
            }
        }

        private bool CheckMacMinCWAttempts()
        {
            // Trimmed-empty text is the only input rejected before parsing.
            if (string.IsNullOrEmpty(tb_MacMinCWAttempts.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacMinCWAttempts.Text);
                tb_MacMinCWAttempts.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacCenelecLegacyMode
        /// <summary>
        /// The CENELEC legacy mode has only a read path here, with no Check, Fill or Set, and
        /// btn_Set_Click never writes it.
        /// </summary>
        private void btn_ReadMacCenelecLegacyMode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacCenelecLegacyMode();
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
        /// Reads the legacy mode flag and shows it. It reports failure with the DLMS error message,
        /// like the other reads.
        /// </summary>
        private bool MacCenelecLegacyMode()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacCenelecLegacyMode(dlmsOper))
                {
                    ShowMacCenelecLegacyMode();
                    ShowStatusText(Const.S_Read + lb_MacCenelecLegacyMode.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacCenelecLegacyMode.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacCenelecLegacyMode()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The value is shown using its ToString form. Nothing here parses it back, since
                // there is no set path.
                tb_MacCenelecLegacyMode.Text = g3PlcMacSetupClass.MacCenelecLegacyMode.ToString();
            }
        }
        #endregion

        #region MacFCCLegacyMode
        /// <summary>
        /// The FCC legacy mode is read-only here as well. It has a read handler and a display step
        /// but no setter.
        /// </summary>
        private void btn_ReadMacFCCLegacyMode_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacFCCLegacyMode();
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
        /// Same read sequence as the CENELEC mode: read through dlmsOper, display on success,
        /// status text either way.
        /// </summary>
        private bool MacFCCLegacyMode()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacFccLegacyMode(dlmsOper))
                {
                    ShowMacFCCLegacyMode();
                    ShowStatusText(Const.S_Read + lb_MacFCCLegacyMode.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacFCCLegacyMode.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacFCCLegacyMode()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Displays the object's FCC legacy mode property as text.
                tb_MacFCCLegacyMode.Text = g3PlcMacSetupClass.MacFccLegacyMode.ToString();
            }
        }
        #endregion

        #region MacMaxBE
        /// <summary>
        /// Read handler for MaxBE.
        /// </summary>
        private void btn_ReadMacMaxBE_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacMaxBE();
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
        /// Set handler for MaxBE.
        /// </summary>
        private void btn_SetMacMaxBE_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacMaxBE();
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
        /// Reads MaxBE through the setup object and refreshes tb_MacMaxBE only when the read call
        /// returns true.
        /// </summary>
        private bool MacMaxBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMaxBe(dlmsOper))
                {
                    ShowMacMaxBE();
                    ShowStatusText(Const.S_Read + lb_MacMaxBE.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacMaxBE.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacMaxBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                tb_MacMaxBE.Text = g3PlcMacSetupClass.MacMaxBe.ToString();
            }
        }
        /// <summary>
        /// Writes MaxBE. No check relates it to MinBE; each field is validated alone, only for
        /// being non-blank.
        /// </summary>
        private bool SetMacMaxBE()
        {
            if (CheckMacMaxBE() && g3PlcMacSetupClass != null)
            {
                FillMacMaxBE();
                if (g3PlcMacSetupClass.SetMacMaxBe(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacMaxBE.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacMaxBE.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacMaxBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                // A byte parse of the trimmed text; an invalid entry throws before any DLMS
                // traffic.
                g3PlcMacSetupClass.MacMaxBe = Convert.ToByte(tb_MacMaxBE.Text.Trim());
            }
        }

        private bool CheckMacMaxBE()
        {
            // Blank MaxBE input shows the prompt and stops the set.
            if (string.IsNullOrEmpty(tb_MacMaxBE.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacMaxBE.Text);
                tb_MacMaxBE.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacMaxCSMABackoffs
        /// <summary>
        /// Read handler for the maximum CSMA backoffs.
        /// </summary>
        private void btn_ReadMacMaxCSMABackoffs_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacMaxCSMABackoffs();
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
        /// Set handler for the maximum CSMA backoffs.
        /// </summary>
        private void btn_SetMacMaxCSMABackoffs_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacMaxCSMABackoffs();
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
        /// Returns true only after both the read and the display have run.
        /// </summary>
        private bool MacMaxCSMABackoffs()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMaxCsmaBackoffs(dlmsOper))
                {
                    ShowMacMaxCSMABackoffs();
                    ShowStatusText(Const.S_Read + lb_MacMaxCSMABackoffs.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacMaxCSMABackoffs.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacMaxCSMABackoffs()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Displays the object's MacMaxCsmaBackoffs value after a successful read.
                tb_MacMaxCSMABackoffs.Text = g3PlcMacSetupClass.MacMaxCsmaBackoffs.ToString();
            }
        }
        /// <summary>
        /// Same setter shape. btn_Set_Click calls it after SetMacMaxBE and before SetMacMinBE.
        /// </summary>
        private bool SetMacMaxCSMABackoffs()
        {
            if (CheckMacMaxCSMABackoffs() && g3PlcMacSetupClass != null)
            {
                FillMacMaxCSMABackoffs();
                if (g3PlcMacSetupClass.SetMacMaxCsmaBackoffs(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacMaxCSMABackoffs.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacMaxCSMABackoffs.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacMaxCSMABackoffs()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Parsing failures throw from here and are caught by whichever handler started the
                // set.
                g3PlcMacSetupClass.MacMaxCsmaBackoffs = Convert.ToByte(tb_MacMaxCSMABackoffs.Text.Trim());
            }
        }

        private bool CheckMacMaxCSMABackoffs()
        {
            // Whitespace-only text counts as missing.
            if (string.IsNullOrEmpty(tb_MacMaxCSMABackoffs.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacMaxCSMABackoffs.Text);
                tb_MacMaxCSMABackoffs.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region MacMinBE
        /// <summary>
        /// Read handler for MinBE.
        /// </summary>
        private void btn_ReadMacMinBE_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                MacMinBE();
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
        /// Set handler for MinBE.
        /// </summary>
        private void btn_SetMacMinBE_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetMacMinBE();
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
        /// Reads MinBE. The read is attempted only when the setup object exists.
        /// </summary>
        private bool MacMinBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacMinBe(dlmsOper))
                {
                    ShowMacMinBE();
                    ShowStatusText(Const.S_Read + lb_MacMinBE.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacMinBE.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void ShowMacMinBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                // The text box shows the object's MinBE after the read call has succeeded.
                tb_MacMinBE.Text = g3PlcMacSetupClass.MacMinBe.ToString();
            }
        }
        /// <summary>
        /// The last of this file's byte setters in the btn_Set_Click chain. A failure here stops
        /// the pass before the broadcast max CW enable step.
        /// </summary>
        private bool SetMacMinBE()
        {
            if (CheckMacMinBE() && g3PlcMacSetupClass != null)
            {
                FillMacMinBE();
                if (g3PlcMacSetupClass.SetMacMinBe(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lb_MacMinBE.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lb_MacMinBE.Text + " " + Const.S_Fail + ":" +
                                   dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillMacMinBE()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Values 0 to 255 are accepted; others throw OverflowException or FormatException.
                g3PlcMacSetupClass.MacMinBe = Convert.ToByte(tb_MacMinBE.Text.Trim());
            }
        }

        private bool CheckMacMinBE()
        {
            // Blank MinBE input shows the prompt and returns false, which also ends a Set All pass
            // at this point.
            if (string.IsNullOrEmpty(tb_MacMinBE.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lb_MacMinBE.Text);
                tb_MacMinBE.Focus();
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Writes every visible setting on the selected tab in the fixed order below and stops at
        /// the first one that returns false. Settings written before that point stay written on the
        /// meter; nothing is rolled back. An exception from any Fill method or the DLMS layer ends
        /// the pass and is shown in the status bar, and Global.Start/End are not called around
        /// this pass.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            try
            {
            // Only the selected tab's settings are written. If neither tab_General nor tab_Array
            // is selected, the click does nothing.
            if (tabControl2.SelectedTab == tab_General)
            {
                // Visibility of each Set button decides whether its setting joins the pass, so
                // hiding a button removes that setting from Set All without other changes.
                if (btn_SetMacShortAddress.Visible)
                {
                    if (!SetMacShortAddress())
                    {
                        return;
                    }
                }
                if (btn_SetMacRCCoord.Visible)
                {
                    if (!SetMacRCCoord())
                    {
                        return;
                    }
                }

                if (btn_SetMacPanId.Visible)
                {
                    if (!SetMacPanId())
                    {
                        return;
                    }
                }

                if (btn_SetMacFrameCounter.Visible)
                {
                    if (!SetMacFrameCounter())
                    {
                        return;
                    }
                }

                if (btn_SetMacToneMask.Visible)
                {
                    if (!SetMacToneMask())
                    {
                        return;
                    }
                }

                if (btn_SetMacTMRTTL.Visible)
                {
                    if (!SetMacTMRTTL())
                    {
                        return;
                    }
                }

                if (btn_SetMacMaxFrameRetries.Visible)
                {
                    if (!SetMacMaxFrameRetries())
                    {
                        return;
                    }
                }

                // From here on, the steps call Set methods defined in this file. Each returns
                // false on a blank field, a null setup object or a rejected write, and in each
                // case it has already shown its own message or dialog.
                if (btn_SetMacNeighbourTableEntryTTL.Visible)
                {
                    if (!SetMacNeighbourTableEntryTTL())
                    {
                        return;
                    }
                }

                if (btn_SetMacHighPriorityWindowSize.Visible)
                {
                    if (!SetMacHighPriorityWindowSize())
                    {
                        return;
                    }
                }

                if (btn_SetMacCSMAFairnessLimit.Visible)
                {
                    if (!SetMacCSMAFairnessLimit())
                    {
                        return;
                    }
                }

                if (btn_SetMacBeaconRandomizationWindowLength.Visible)
                {
                    if (!SetMacBeaconRandomizationWindowLength())
                    {
                        return;
                    }
                }

                // For example, if tb_MacA is blank, the pass writes every visible setting above,
                // then shows the MacA prompt and returns. MacK, MinCW attempts and the later
                // settings are not sent.
                if (btn_SetMacA.Visible)
                {
                    if (!SetMacA())
                    {
                        return;
                    }
                }
                
                if (btn_SetMacK.Visible)
                {
                    if (!SetMacK())
                    {
                        return;
                    }
                }
                if (btn_SetMacMinCWAttempts.Visible)
                {
                    if (!SetMacMinCWAttempts())
                    {
                        return;
                    }
                }

                if (btn_SetMacMaxBE.Visible)
                {
                    if (!SetMacMaxBE())
                    {
                        return;
                    }
                }
                if (btn_SetMacMaxCSMABackoffs.Visible)
                {
                    if (!SetMacMaxCSMABackoffs())
                    {
                        return;
                    }
                }
                if (btn_SetMacMinBE.Visible)
                {
                    if (!SetMacMinBE())
                    {
                        return;
                    }
                }
                if (btn_SetMacbroadcastmaxCWenable.Visible)
                {
                    if (!SetMacBroadCastMaxCWEnable())
                    {
                        return;
                    }
                }

                // The transmit attenuation step is last, so its result is not checked and the
                // method returns either way.
                if (btn_SetMactransmitatten.Visible)
                {
                    SetMacTransmitAtten();
                    return;
                }
            }
            else if (tabControl2.SelectedTab == tab_Array)
            {
                // On the array tab only the key is written, and only when its button is visible;
                // its result is not checked.
                if (btn_SetKey.Visible)
                {
                    SetKey();
                    return;
                }
            }
            }
            catch (Exception ex)
            {
                // The per-setting click handlers are bypassed in this pass, so this is the only
                // catch around the Set methods. For example, "300" in tb_MacA throws
                // OverflowException in FillMacA, and that message is shown here.
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }
    }
}
