/*
 * Reads and writes FSK PHY/MAC setup attributes on a meter, and reads or resets its MAC counters,
 * over the DLMS session held in dlmsOper. Each value is mirrored between a model object and form
 * controls. Button handlers wrap one operation each. A setup operation first points
 * s_FSKPhyMACSetupClass at GetOBisOfPhase(), then either reads and copies the model into controls
 * (Load methods), or copies controls into the model (Fill methods) and writes. Counter operations
 * go through s_FSKMACCountersClass instead. Every outcome is reported through ShowStatusText, and
 * an operation does nothing when its model object or dlmsOper is null.
 */
#region

using System;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

#endregion

namespace SmartSet.Forms.Configure
{
    public partial class S_FSKPhyMACSetupForm : BasicForm
    {
        /// <summary>
        /// Reads the node's MAC address into the model and then shows it in hex. The status message
        /// is built from the caption of lab_MacAddr01, so changing that label also changes the
        /// message text.
        /// </summary>
        private void ReadMacAddr01()
        {
            // When the model or the DLMS session is missing, the method returns without any status
            // message, so the user gets no feedback. Every read and set below has the same guard.
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // oBis is reassigned from GetOBisOfPhase() before each request, so the phase the
                // form selects right now applies to this request rather than one chosen earlier.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                // Failure is signalled by a false return rather than an exception. The reason
                // shown to the user then comes from the DLMS layer's ErrorMessage.
                if (s_FSKPhyMACSetupClass.ReadMacAddr(dlmsOper))
                {
                    // Controls are refreshed only after a successful read, so a failed read leaves
                    // the previous value on screen.
                    LoadMacAddr();
                    ShowStatusText(Const.S_Read + lab_MacAddr01.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_MacAddr01.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void LoadMacAddr()
        {
            // MacAddress is a ushort shown in hex: 4660, for example, is displayed as 0x1234.
            tb_MacAddr01.Text = GetHexAddress(s_FSKPhyMACSetupClass.MacAddress);
        }

        /// <summary>
        /// The X4 format gives uppercase hex padded to four digits. Because a ushort never exceeds
        /// 0xFFFF, the result is always "0x" followed by exactly four digits: 10 becomes 0x000A and
        /// 65535 becomes 0xFFFF. FillInitMacAddr accepts this form back.
        /// </summary>
        private string GetHexAddress(ushort address)
        {
            return @"0x" + address.ToString(@"X4");
        }

        /// <summary>
        /// Global.Start runs before the try, so only failures after it are caught, and only then
        /// does the finally guarantee Global.End. Exceptions from the operation, including parse
        /// errors thrown in Fill methods, become an error status message instead of leaving the
        /// event. sender is cast to Button, so this handler can only be wired to Button controls.
        /// </summary>
        private void btn_ReadGroupAddr_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadGroupAddr();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadGroupAddr()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The group address list is read from the object chosen by the current phase, the
                // same way as the MAC address.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadGroupAddr(dlmsOper))
                {
                    LoadGroupAddr();
                    // The group box caption is used in the message, so the status text follows the
                    // UI label.
                    ShowStatusText(Const.S_Read + gb_GroupAddr.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_GroupAddr.Text + @" " +
                        Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The list box is rebuilt from scratch, so repeated reads replace its rows instead of
        /// appending to them. Addresses are shown in decimal, unlike the hex MAC fields; this is
        /// also the form FillGroupAddr parses back.
        /// </summary>
        private void LoadGroupAddr()
        {
            lb_MacGroupAddr.Items.Clear();
            foreach (ushort mac in s_FSKPhyMACSetupClass.MacGroupAddress)
            {
                lb_MacGroupAddr.Items.Add(mac.ToString());
            }
        }

        private void btn_SetGroupAddr_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetGroupAddr();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Sends whatever the list box holds, including entries added by hand that have not been
        /// checked yet. An empty list box sends an empty list.
        /// </summary>
        private void SetGroupAddr()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                // Fill runs before the write, so if any entry fails to parse, the exception is
                // thrown before anything is sent to the device.
                FillGroupAddr();
                if (s_FSKPhyMACSetupClass.SetGroupAddr(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_GroupAddr.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + gb_GroupAddr.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the model list in list-box order, parsing each entry as decimal. "300" gives
        /// 300, while "0x12C", "-1" or "70000" throw, and the exception reaches the click handler.
        /// Because Clear runs first, a failure partway through leaves the model holding only the
        /// entries before the bad one.
        /// </summary>
        private void FillGroupAddr()
        {
            // A null list is replaced so that the Clear and Add calls below always have a list to
            // work on.
            if (s_FSKPhyMACSetupClass.MacGroupAddress == null)
            {
                s_FSKPhyMACSetupClass.MacGroupAddress = new System.Collections.Generic.List<ushort>();
            }
            s_FSKPhyMACSetupClass.MacGroupAddress.Clear();
            foreach (String str in lb_MacGroupAddr.Items)
            {
                s_FSKPhyMACSetupClass.MacGroupAddress.Add(Convert.ToUInt16(str));
            }
        }

        /// <summary>
        /// Stores the text as typed, without trimming or range checks, and allows duplicates. Bad
        /// values are only caught when FillGroupAddr parses them during a set. This touches only
        /// the list box, so it has no Global.Start/End bracket and no exception handling.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(tb_ID.Text))
            {
                lb_MacGroupAddr.Items.Add(tb_ID.Text);
            }
        }

        /// <summary>
        /// With nothing selected the click does nothing. Remove deletes the first item equal to the
        /// selection. For duplicate strings that may not be the highlighted row, but the remaining
        /// contents are the same either way.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lb_MacGroupAddr.SelectedItem != null)
            {
                lb_MacGroupAddr.Items.Remove(lb_MacGroupAddr.SelectedItem);
            }
        }

        private void btn_ReadRepeater_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadRepeater();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadRepeater()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The repeater setting is read from the object chosen by the current phase.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadRepeater(dlmsOper))
                {
                    LoadRepeater();
                    ShowStatusText(Const.S_Read + lab_Repeater.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_Repeater.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The combo's item positions encode the repeater value. A value within range selects the
        /// item at that index: Repeater 2 selects the third item.
        /// </summary>
        private void LoadRepeater()
        {
            // A value past the last item fails this test. With five items, for example, 7 goes to
            // the else branch.
            if (s_FSKPhyMACSetupClass.Repeater < cb_Repeater.Items.Count && s_FSKPhyMACSetupClass.Repeater >= 0)
            {
                cb_Repeater.SelectedIndex = s_FSKPhyMACSetupClass.Repeater;
            }
            else
            {
                // An out-of-range value is written as plain text instead of a selection, so an
                // unexpected device value such as 7 is still visible as "7".
                cb_Repeater.Text = s_FSKPhyMACSetupClass.Repeater.ToString();
            }
        }

        private void btn_SetRepeater_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetRepeater();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// A list selection is required because FillRepeater sends the selected index itself. This
        /// check runs before the null guard, so the prompt can appear even when no session exists.
        /// </summary>
        private void SetRepeater()
        {
            if (cb_Repeater.SelectedIndex == -1)
            {
                DialogForm.Msg(@"Please select " + lab_Repeater.Text);
                return;
            }
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillRepeater();
                // The model is filled only after the selection check has passed, so Repeater is
                // never set from index -1.
                if (s_FSKPhyMACSetupClass.SetRepeater(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_Repeater.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_Repeater.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The selected position is the value written: the third item sends 2. Reordering the combo
        /// items therefore changes what each choice sends.
        /// </summary>
        private void FillRepeater()
        {
            s_FSKPhyMACSetupClass.Repeater = (byte) cb_Repeater.SelectedIndex;
        }

        private void btn_ReadRepeaterStatus_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadRepeaterStatus();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadRepeaterStatus()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // Repeater status is read for the phase currently chosen in the form, like the
                // other setup attributes.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadRepeaterStatus(dlmsOper))
                {
                    LoadRepeaterStatus();
                    ShowStatusText(Const.S_Read + gb_RepeaterStatus.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_RepeaterStatus.Text + @" " +
                        Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// true checks rb_Repeater and false checks rb_NoRepeater. Only the chosen button is set
        /// here; the other one is not cleared explicitly.
        /// </summary>
        private void LoadRepeaterStatus()
        {
            if (s_FSKPhyMACSetupClass.RepeaterStatus)
            {
                rb_Repeater.Checked = true;
            }
            else
            {
                rb_NoRepeater.Checked = true;
            }
        }

        private void btn_SetRepeaterStatus_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetRepeaterStatus();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Unlike the repeater value, there is no selection check here, because FillRepeaterStatus
        /// always yields true or false.
        /// </summary>
        private void SetRepeaterStatus()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillRepeaterStatus();
                if (s_FSKPhyMACSetupClass.SetRepeaterStatus(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_RepeaterStatus.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + gb_RepeaterStatus.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only rb_Repeater is consulted, so any state in which it is unchecked writes false,
        /// including the case where neither button is checked.
        /// </summary>
        private void FillRepeaterStatus()
        {
            s_FSKPhyMACSetupClass.RepeaterStatus = rb_Repeater.Checked;
        }

        private void btn_ReadMinDeltaCredit_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadMinDeltaCredit();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadMinDeltaCredit()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The minimum delta credit is read from the object chosen by the current phase.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadMinDeltaCredit(dlmsOper))
                {
                    LoadMinDeltaCredit();
                    ShowStatusText(Const.S_Read + lab_MinDeltaCredit.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_MinDeltaCredit.Text + @" " +
                        Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shown as a decimal number, which is the same form FillMinDeltaCredit parses back.
        /// </summary>
        private void LoadMinDeltaCredit()
        {
            tb_MinDeltaCredit.Text = s_FSKPhyMACSetupClass.MinDeltaCredit.ToString();
        }

        private void btn_SetMinDeltaCredit_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetMinDeltaCredit();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Only empty text is rejected here. Whitespace or non-numeric text passes this check and
        /// fails later in FillMinDeltaCredit, before any write.
        /// </summary>
        private void SetMinDeltaCredit()
        {
            if (String.IsNullOrEmpty(tb_MinDeltaCredit.Text))
            {
                DialogForm.Msg(@"Please enter " + lab_MinDeltaCredit.Text);
                // Focus moves to the empty box so the user can type the value straight away.
                tb_MinDeltaCredit.Focus();
                return;
            }
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillMinDeltaCredit();
                if (s_FSKPhyMACSetupClass.SetMinDeltaCredit(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MinDeltaCredit.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_MinDeltaCredit.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Parses decimal text into a byte: "0" to "255" are accepted, "256" throws
        /// OverflowException and "12a" throws FormatException. Either exception is reported by the
        /// click handler, and nothing is sent.
        /// </summary>
        private void FillMinDeltaCredit()
        {
            s_FSKPhyMACSetupClass.MinDeltaCredit = Convert.ToByte(tb_MinDeltaCredit.Text);
        }

        private void btn_ReadInitMacAddr_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadInitMacAddr();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadInitMacAddr()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The initiator MAC address is read for the current phase and displayed in the
                // same hex form as the node's own MAC address.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadInitMacAddr(dlmsOper))
                {
                    LoadInitMacAddr();
                    ShowStatusText(Const.S_Read + lab_InitMacAddr.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_InitMacAddr.Text + @" " +
                        Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Uses GetHexAddress, so 171 is shown as 0x00AB, and that text can be sent back unchanged
        /// by SetInitMacAddr.
        /// </summary>
        private void LoadInitMacAddr()
        {
            tb_InitMacAddr.Text = GetHexAddress(s_FSKPhyMACSetupClass.InitiatorMacAddress);
        }

        private void btn_SetInitMacAddr_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetInitMacAddr();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Empty text is rejected with a prompt and focus. Any other text, valid or not, is left to
        /// FillInitMacAddr to parse.
        /// </summary>
        private void SetInitMacAddr()
        {
            if (String.IsNullOrEmpty(tb_InitMacAddr.Text))
            {
                DialogForm.Msg(@"Please enter " + lab_InitMacAddr.Text);
                tb_InitMacAddr.Focus();
                return;
            }
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillInitMacAddr();
                if (s_FSKPhyMACSetupClass.SetInitMacAddr(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_InitMacAddr.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_InitMacAddr.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Accepts both the hex form produced by GetHexAddress and plain decimal. For example,
        /// "0x00AB" and "171" both give 171. Values above 65535 in either form throw
        /// OverflowException, which the click handler reports before anything is written.
        /// </summary>
        private void FillInitMacAddr()
        {
            // Trimming lets surrounding spaces pass. Whitespace-only text, which SetInitMacAddr
            // does not reject, becomes an empty string here and fails to parse with
            // FormatException.
            string text = tb_InitMacAddr.Text.Trim();
            // The prefix test ignores case, so "0X1f" also takes the hex branch and gives 31.
            if (text.StartsWith(@"0x", StringComparison.OrdinalIgnoreCase))
            {
                // Convert.ToUInt16 with base 16 tolerates the 0x prefix itself, so the text is
                // passed on unchanged.
                s_FSKPhyMACSetupClass.InitiatorMacAddress = Convert.ToUInt16(text, 16);
            }
            else
            {
                // Text without a prefix is read as decimal only, so bare hex such as "AB" throws
                // FormatException instead of giving 171.
                s_FSKPhyMACSetupClass.InitiatorMacAddress = Convert.ToUInt16(text);
            }
        }

        private void btn_ReadSynLock_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadSynLock();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadSynLock()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                // The synchronization lock flag is read from the object chosen by the current
                // phase.
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadSynLock(dlmsOper))
                {
                    LoadSynLock();
                    ShowStatusText(Const.S_Read + gb_SynLock.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_SynLock.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// true checks rb_Lock and false checks rb_Unlock. As with the repeater status, only the
        /// chosen button is set.
        /// </summary>
        private void LoadSynLock()
        {
            if (s_FSKPhyMACSetupClass.SynchronizationLocked)
            {
                rb_Lock.Checked = true;
            }
            else
            {
                rb_Unlock.Checked = true;
            }
        }

        private void btn_SetSynLock_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetSynLock();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void SetSynLock()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillSynLock();
                if (s_FSKPhyMACSetupClass.SetSynLock(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_SynLock.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + gb_SynLock.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Only rb_Lock is consulted, so an unchecked rb_Lock writes false even when rb_Unlock is
        /// not checked either.
        /// </summary>
        private void FillSynLock()
        {
            s_FSKPhyMACSetupClass.SynchronizationLocked = rb_Lock.Checked;
        }

        private void btn_ReadTransSpeed_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadTransSpeed();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadTransSpeed()
        {
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                if (s_FSKPhyMACSetupClass.ReadTransSpeed(dlmsOper))
                {
                    LoadTransSpeed();
                    ShowStatusText(Const.S_Read + lab_TransSpeed.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_TransSpeed.Text + @" " +
                        Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The item index encodes the speed value, as in LoadRepeater. An in-range value selects
        /// that position; a value beyond the last item is shown as plain text.
        /// </summary>
        private void LoadTransSpeed()
        {
            if (s_FSKPhyMACSetupClass.TransmissionSpeed < cb_TransSpeed.Items.Count &&
                s_FSKPhyMACSetupClass.TransmissionSpeed >= 0)
            {
                cb_TransSpeed.SelectedIndex = s_FSKPhyMACSetupClass.TransmissionSpeed;
            }
            else
            {
                cb_TransSpeed.Text = s_FSKPhyMACSetupClass.TransmissionSpeed.ToString();
            }
        }

        private void btn_SetTransSpeed_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                SetTransSpeed();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Without a selection nothing is sent. Focus moves to the combo so the user can choose a
        /// value.
        /// </summary>
        private void SetTransSpeed()
        {
            if (cb_TransSpeed.SelectedIndex == -1)
            {
                DialogForm.Msg(@"Please enter " + lab_TransSpeed.Text);
                cb_TransSpeed.Focus();
                return;
            }
            if (s_FSKPhyMACSetupClass != null && dlmsOper != null)
            {
                s_FSKPhyMACSetupClass.oBis = GetOBisOfPhase();
                FillTransSpeed();
                if (s_FSKPhyMACSetupClass.SetTransSpeed(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_TransSpeed.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Set + lab_TransSpeed.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The selected index is the value written, so reordering the combo items changes the speed
        /// each entry sends.
        /// </summary>
        private void FillTransSpeed()
        {
            s_FSKPhyMACSetupClass.TransmissionSpeed = (byte) cb_TransSpeed.SelectedIndex;
        }

        private void btn_ReadSynRegister_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadSynRegister();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Counter reads use s_FSKMACCountersClass and, unlike setup reads, assign no oBis before
        /// the request, so whatever oBis that object already holds is used.
        /// </summary>
        private void ReadSynRegister()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadSynRegister(dlmsOper))
                {
                    LoadSynRegister();
                    ShowStatusText(Const.S_Read + gb_SynRegister.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_SynRegister.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The list view is cleared before the null checks, so it ends up empty when there is no
        /// counters object or no register, and repeated reads never append duplicate rows.
        /// </summary>
        private void LoadSynRegister()
        {
            lv_SynRegister.Items.Clear();
            if (s_FSKMACCountersClass != null)
            {
                if (s_FSKMACCountersClass.SynchronizationRegister != null)
                {
                    // Each couple becomes one row: the MAC address in the first column and the
                    // synchronization count in the second, both in decimal.
                    foreach (SynchronizationCouples temp in s_FSKMACCountersClass.SynchronizationRegister)
                    {
                        lv_SynRegister.Items.Add(new System.Windows.Forms.ListViewItem(new[]
                                                                                           {
                                                                                               temp.MacAddress.ToString(),
                                                                                               temp.
                                                                                                   SynchronizationsCounter
                                                                                                   .ToString()
                                                                                           }));
                    }
                }
            }
        }

        private void btn_ReadBroadFramesCounter_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadBroadFramesCounter();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// Like the other counter reads, this uses the counters object with no phase-based oBis
        /// assignment.
        /// </summary>
        private void ReadBroadFramesCounter()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadBroadFramesCounter(dlmsOper))
                {
                    LoadBroadFramesCounter();
                    ShowStatusText(Const.S_Read + gb_BroadFramesCounter.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_BroadFramesCounter.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilt from scratch on each load, with one row per source address. An absent counter
        /// list leaves the view empty rather than showing stale rows.
        /// </summary>
        private void LoadBroadFramesCounter()
        {
            lv_BroadFramesCounter.Items.Clear();
            if (s_FSKMACCountersClass != null)
            {
                if (s_FSKMACCountersClass.BroadcastFramesCounter != null)
                {
                    foreach (BroadcastCouplesType temp in s_FSKMACCountersClass.BroadcastFramesCounter)
                    {
                        // The columns are the source MAC address and its frame count, both in
                        // decimal.
                        lv_BroadFramesCounter.Items.Add(new System.Windows.Forms.ListViewItem(new[]
                                                                                                  {
                                                                                                      temp.
                                                                                                          SourceMacAddress
                                                                                                          .ToString(),
                                                                                                      temp.FramesCounter.
                                                                                                          ToString()
                                                                                                  }));
                    }
                }
            }
        }

        private void btn_ReadDesyList_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadDesyList();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadDesyList()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadDesyList(dlmsOper))
                {
                    LoadDesyList();
                    ShowStatusText(Const.S_Read + gb_DesyList.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + gb_DesyList.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the five desynchronization counts into their own text boxes in decimal. The boxes
        /// are overwritten on each successful read, and keep their previous contents when
        /// s_FSKMACCountersClass is null.
        /// </summary>
        private void LoadDesyList()
        {
            if (s_FSKMACCountersClass != null)
            {
                tb_PhyLayDes.Text =
                    s_FSKMACCountersClass.DesynchronizationListing.NbPhysicalLayerDesynchronization.ToString();
                tb_TimeOutNotAddrDes.Text =
                    s_FSKMACCountersClass.DesynchronizationListing.NbTimeoutNotAddressedDesynchronization.ToString();
                tb_TimeOutFrameNotOkDes.Text =
                    s_FSKMACCountersClass.DesynchronizationListing.NbTimeoutFrameNotOKDesynchronization.ToString();
                tb_WriteReqDes.Text =
                    s_FSKMACCountersClass.DesynchronizationListing.NbWriteRequestDesynchronization.ToString();
                tb_WrongInitDes.Text =
                    s_FSKMACCountersClass.DesynchronizationListing.NbWrongInitiatorDesynchronization.ToString();
            }
        }

        private void btn_ReadRepetCounter_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadRepetCounter();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadRepetCounter()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadRepetCounter(dlmsOper))
                {
                    LoadRepetCounter();
                    ShowStatusText(Const.S_Read + lab_RepetCounter.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_RepetCounter.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shown in decimal. When no counters object exists, the text box keeps its previous value.
        /// </summary>
        private void LoadRepetCounter()
        {
            if (s_FSKMACCountersClass != null)
            {
                tb_RepetCounter.Text = s_FSKMACCountersClass.RepetitionsCounter.ToString();
            }
        }

        private void btn_ReadTransCounter_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadTransCounter();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadTransCounter()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadTransCounter(dlmsOper))
                {
                    LoadTransCounter();
                    ShowStatusText(Const.S_Read + lab_TransCounter.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_TransCounter.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shown in decimal, overwriting any earlier reading in the text box.
        /// </summary>
        private void LoadTransCounter()
        {
            if (s_FSKMACCountersClass != null)
            {
                tb_TransCounter.Text = s_FSKMACCountersClass.TransmissionsCounter.ToString();
            }
        }

        private void btn_ReadCRCOKFrameCounter_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadCRCOKFrameCounter();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadCRCOKFrameCounter()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadCRCOKFrameCounter(dlmsOper))
                {
                    LoadCRCOKFrameCounter();
                    ShowStatusText(Const.S_Read + lab_CRCOKFrameCounter.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_CRCOKFrameCounter.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Displays the count of frames received with a correct CRC, in decimal.
        /// </summary>
        private void LoadCRCOKFrameCounter()
        {
            if (s_FSKMACCountersClass != null)
            {
                tb_CRCOKFrameCounter.Text = s_FSKMACCountersClass.CrcOKFramesCounter.ToString();
            }
        }

        private void btn_ReadCRCNokFrameCounter_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadCRCNokFrameCounter();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        private void ReadCRCNokFrameCounter()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.ReadCRCNokFrameCounter(dlmsOper))
                {
                    LoadCRCNokFrameCounter();
                    ShowStatusText(Const.S_Read + lab_CRCNokFrameCounter.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        Const.S_Read + lab_CRCNokFrameCounter.Text + @" " + Const.S_Fail + @":" +
                        dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Displays the count of frames received with a failed CRC. Together with the CRC OK count,
        /// it can be compared after separate reads.
        /// </summary>
        private void LoadCRCNokFrameCounter()
        {
            if (s_FSKMACCountersClass != null)
            {
                tb_CRCNokFrameCounter.Text = s_FSKMACCountersClass.CrcNOKFramesCounter.ToString();
            }
        }

        private void btn_Reset_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                Reset();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }

        /// <summary>
        /// A successful reset only reports status. The counter controls are not reloaded, so they
        /// keep showing the values read before the reset until each counter is read again.
        /// </summary>
        private void Reset()
        {
            if (s_FSKMACCountersClass != null && dlmsOper != null)
            {
                if (s_FSKMACCountersClass.Reset(dlmsOper))
                {
                    // The message is built from the button caption instead of Const.S_Read or
                    // Const.S_Set, since this operation neither reads nor writes an attribute
                    // value.
                    ShowStatusText(btn_Reset.Text + @" " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(
                        btn_Reset.Text + @" " + Const.S_Fail + @":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Uses the same Start/try/finally bracket as the other DLMS handlers, so the clicked
        /// button is passed to Global.End even when ReadActiveInitiator throws.
        /// </summary>
        private void btn_ReadActiveInitiator_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button) sender, this);
            try
            {
                ReadActiveInitiator();
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button) sender, this);
            }
        }
    }
}
