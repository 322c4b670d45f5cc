/*
 * Drives an M-Bus client setup object model over a DLMS connection from a Windows Forms page: each
 * button handler reads or writes one attribute, or invokes one method, of a setup object through
 * `dlmsOper`, then reports the outcome in the status bar. The main `mbusClientSetupClass` carries
 * alarm, configuration, encryption key status, capture period, primary address, identification
 * number, capture definition and the install, deinstall, capture, reset-alarm and clock actions,
 * while `mbusClientSetupClass2` to `mbusClientSetupClass4` carry port reference, capture period
 * and primary address. Handlers follow one chain: `Global.Start`, an optional input check, a
 * `Fill` step that copies text into the object, the device call, then a `Show` step on success.
 * Every step first tests its setup object for null, so an unassigned object makes the button do
 * nothing and show no message.
 */
#region REFERENCE

using System;
using System.Collections.Generic;
using System.Windows.Forms;
 
using SmartSet.Common;
using SmartSet.Common.Forms;

using Melsazo.DLMS;

#endregion

namespace SmartSet.Forms.Configure
{
	/// <summary>
	/// Summary description for MBusClientSetup.
	/// </summary>
 
	public partial class MBusClientSetupForm : BasicForm
	{
        /// <summary>
        /// Reads the alarm attribute from the device into the main setup object. On success it
        /// refreshes the text box from the object; on failure it reports the DLMS layer's error
        /// message and leaves the box as it was.
        /// </summary>
        private void ReadAlarm()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.ReadAlarm(this.dlmsOper))
                {
                    // The display is refreshed only after a successful read, so a failed read
                    // never overwrites the value shown earlier.
                    this.ShowAlarm();
                    this.ShowStatusText(Const.S_Read + this.lab_Alarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The failure text appends `ErrorMessage` from the connection's DLMS class, so
                    // the message shows whatever the last DLMS exchange left there.
                    this.ShowStatusText(Const.S_Read + this.lab_Alarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the object's cached `Alarm` value into the text box, formatted with `ToString`,
        /// without any device access.
        /// </summary>
        private void ShowAlarm()
        {
            if (this.mbusClientSetupClass != null)
            {
                this.tb_Alarm.Text = this.mbusClientSetupClass.Alarm.ToString();
            }
        }

        /// <summary>
        /// Runs the configuration read between `Global.Start` and `Global.End`. Any exception, from
        /// the device layer or from the status display, is turned into an error status line instead
        /// of reaching the UI thread.
        /// </summary>
        private void btn_ReadConfiguration_Click(object sender, EventArgs e)
        {
            // `Global.End` sits in `finally`, so it runs whether the read succeeds, fails or
            // throws; any state `Start` sets for the button is always undone.
            Global.Start((Button)sender, this);
            try { this.ReadConfiguration(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Same read-then-show sequence as `ReadAlarm`, applied to the configuration attribute; the
        /// success and failure texts use the configuration label's caption.
        /// </summary>
        private void ReadConfiguration()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.ReadConfiguration(this.dlmsOper))
                {
                    this.ShowConfiguration();
                    this.ShowStatusText(Const.S_Read + this.lab_Configuration.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lab_Configuration.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows the cached `Configuration` value as text; nothing is parsed or reformatted beyond
        /// `ToString`.
        /// </summary>
        private void ShowConfiguration()
        {
            if (this.mbusClientSetupClass != null)
            {
                this.tb_Configuration.Text = this.mbusClientSetupClass.Configuration.ToString();
            }
        }

        /// <summary>
        /// Wraps the encryption key status read in the common start, try and end pattern, so
        /// exceptions end up as status text.
        /// </summary>
        private void btn_ReadEncryptionKeyStatuss_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadEncryptionKeyStatuss(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Reads the encryption key status attribute and, only on success, maps it onto the combo
        /// box through `ShowEncryptionKeyStatus`.
        /// </summary>
        private void ReadEncryptionKeyStatuss()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.ReadEncryptionKeyStatus(this.dlmsOper))
                {
                    this.ShowEncryptionKeyStatus();
                    this.ShowStatusText(Const.S_Read + this.lab_EncryptionKeyStatus.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + this.lab_EncryptionKeyStatus.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Treats the status value as an index into the combo box items when it fits and falls back
        /// to showing the raw number otherwise.
        /// </summary>
        private void ShowEncryptionKeyStatus()
        {
            if (this.mbusClientSetupClass != null)
            {
                // Both bounds are checked so the value can be used as `SelectedIndex` without an
                // out-of-range exception. Example: with four items, a status of 2 selects the
                // third item.
                if (this.mbusClientSetupClass.EncryptionKeyStatus < this.cb_EncryptionKeyStatus.Items.Count
                    && this.mbusClientSetupClass.EncryptionKeyStatus >= 0)
                {
                    // The cast to `int` runs only after the range test, so the value is known to
                    // lie between 0 and the item count minus one.
                    this.cb_EncryptionKeyStatus.SelectedIndex = (int)this.mbusClientSetupClass.EncryptionKeyStatus;
                }
                else
                {
                    // An out-of-range status, for example 7 with four items, is written into the
                    // combo text as "7", so the user still sees what the device returned.
                    this.cb_EncryptionKeyStatus.Text = this.mbusClientSetupClass.EncryptionKeyStatus.ToString();
                }
            }
        }

        /// <summary>
        /// Accepts only digit keys and backspace (0x08) in the capture period box; every other key
        /// is marked handled and never reaches the text.
        /// </summary>
        private void tb_CapturePeriod_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control keys other than backspace are blocked as well, because only `IsDigit` and
            // 0x08 pass the test.
            if ((!char.IsDigit(e.KeyChar)) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Setting the capture period needs non-empty input first; the device write runs only when
        /// `CheckCapturePeriodValid` returns true.
        /// </summary>
        private void btn_SetCapturePeriod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // When the check fails, it has already shown its own message and focused the box,
                // so this handler adds nothing to the status bar.
                if (this.CheckCapturePeriodValid())
                {
                    this.SetCapturePeriod();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Rejects blank input (empty or spaces only), tells the user which field is missing
        /// through the label caption, and moves focus to the box. It does not test that the text is
        /// numeric; `FillCapturePeriod` handles that by throwing.
        /// </summary>
        private bool CheckCapturePeriodValid()
        {
            // Trimming only affects this test; the untrimmed text is what `FillCapturePeriod`
            // later converts.
            if (string.IsNullOrEmpty(this.tb_CapturePeriod.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_CapturePeriod.Text);
                this.tb_CapturePeriod.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies the entered period into the setup object and then writes it to the device,
        /// reporting success or the DLMS error.
        /// </summary>
        private void SetCapturePeriod()
        {
            if (this.mbusClientSetupClass != null)
            {
                // The fill must come before the device call; without it the object would send
                // whatever `CapturePeriod` it held before. If conversion throws here, no device
                // call is made.
                this.FillCapturePeriod();
                if (this.mbusClientSetupClass.SetCapturePeriod(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Converts the capture period text to an unsigned 32-bit value and stores it on the main
        /// setup object.
        /// </summary>
        private void FillCapturePeriod()
        {
            if (this.mbusClientSetupClass != null)
            {
                // `Convert.ToUInt32` throws on non-numeric text or on values beyond 4294967295;
                // the click handler's catch turns that into an error status.
                this.mbusClientSetupClass.CapturePeriod = Convert.ToUInt32(this.tb_CapturePeriod.Text);
            }
        }

        /// <summary>
        /// Same check, fill and write chain as the capture period, applied to the primary address.
        /// </summary>
        private void btn_SetPrimaryAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckPrimaryAddressValid())
                {
                    this.SetPrimaryAddress();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Stores the typed primary address on the setup object, then writes it to the device and
        /// reports the outcome using the primary address label.
        /// </summary>
        private void SetPrimaryAddress()
        {
            if (this.mbusClientSetupClass != null)
            {
                this.FillPrimaryAddress();
                if (this.mbusClientSetupClass.SetPrimaryAddress(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Parses the primary address text as a single byte.
        /// </summary>
        private void FillPrimaryAddress()
        {
            if (this.mbusClientSetupClass != null)
            {
                // Only 0 to 255 fit; for example "300" throws an `OverflowException`, which aborts
                // the set before any device access and appears as an error status.
                this.mbusClientSetupClass.PrimaryAddress = Convert.ToByte(this.tb_PrimaryAddress.Text);
            }
        }

        /// <summary>
        /// Blank input check for the primary address, matching the capture period check: it shows a
        /// message, focuses the box and returns false.
        /// </summary>
        private bool CheckPrimaryAddressValid()
        {
            if (string.IsNullOrEmpty(this.tb_PrimaryAddress.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_PrimaryAddress.Text);
                this.tb_PrimaryAddress.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same check, fill and write chain for the identification number.
        /// </summary>
        private void btn_SetIdentificationNumber_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckIdentificationNumberValid())
                {
                    this.SetIdentificationNumber();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Stores the identification number text on the setup object and writes it, reporting
        /// success or the DLMS error message.
        /// </summary>
        private void SetIdentificationNumber()
        {
            if (this.mbusClientSetupClass != null)
            {
                this.FillIdentificationNumber();
                if (this.mbusClientSetupClass.SetIdentificationNumber(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_IdentificationNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_IdentificationNumber.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Virtual so a derived form can change how the identification number is taken from the UI.
        /// By default the text box content is copied unchanged, with no trimming or parsing.
        /// </summary>
        protected virtual void FillIdentificationNumber()
        {
            if (this.mbusClientSetupClass != null)
            {
                // The string goes to the object as typed, including any leading or trailing spaces
                // that the blank check ignored.
                this.mbusClientSetupClass.IdentificationNumber = this.tb_IdentificationNumber.Text;
            }
        }

        /// <summary>
        /// Only rejects blank input; the length and content of the identification number are left
        /// to the setup object and the device.
        /// </summary>
        private bool CheckIdentificationNumberValid()
        {
            if (string.IsNullOrEmpty(this.tb_IdentificationNumber.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_IdentificationNumber.Text);
                this.tb_IdentificationNumber.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the whole list view as the capture definition; the list is built by
        /// `FillCaptureDefinition` at click time.
        /// </summary>
        private void btn_SetCaptureDefinition_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckCaptureDefinition())
                {
                    this.SetCaptureDefinition();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Rebuilds the object's capture definition from the list view, then writes it, reporting
        /// with the group box caption.
        /// </summary>
        private void SetCaptureDefinition()
        {
            if (this.mbusClientSetupClass != null)
            {
                this.FillCaptureDefinition();
                if (this.mbusClientSetupClass.SetCaptureDefinition(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Collects the `CaptureDefinitionElement` stored in each row's `Tag`, in display order,
        /// and hands the new list to the setup object.
        /// </summary>
        private void FillCaptureDefinition()
        {
            if (this.mbusClientSetupClass != null)
            {
                // A fresh list is built on every call, so rows removed from the view are no longer
                // sent.
                List<CaptureDefinitionElement> captureDefinitionElements = new List<CaptureDefinitionElement>();
                if (this.lv_CaptureDefinition.Items.Count > 0)
                {
                    foreach (ListViewItem item in this.lv_CaptureDefinition.Items)
                    {
                        // Each row's `Tag` must hold a `CaptureDefinitionElement`, as set by the
                        // add handler; any other tag type makes the cast throw and the set aborts.
                        CaptureDefinitionElement captureDefinitionElement = (CaptureDefinitionElement)item.Tag;
                        captureDefinitionElements.Add(captureDefinitionElement);
                    }
                }
                // With no rows the property receives an empty list rather than null, so an empty
                // definition is written.
                this.mbusClientSetupClass.CaptureDefinition = captureDefinitionElements;
            }
        }

        /// <summary>
        /// Puts no condition on the capture definition, so every click goes on to the write, even
        /// with an empty list.
        /// </summary>
        private bool CheckCaptureDefinition()
        {
            return true;
        }

        /// <summary>
        /// Deletes the selected rows from the capture definition list only; nothing is sent to the
        /// device until the set button is used.
        /// </summary>
        private void btn_DelCaptureDefinition_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // With nothing selected the handler does nothing and shows no message.
                if (this.lv_CaptureDefinition.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem listviewitem in this.lv_CaptureDefinition.SelectedItems)
                    {
                        if (listviewitem != null)
                        {
                            this.lv_CaptureDefinition.Items.Remove(listviewitem);
                        }
                    }
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Builds an element from the two information block text boxes and appends it as a new row.
        /// The text is taken as typed, with no validation, and no device call is made.
        /// </summary>
        private void btn_AddCaptureDefinition_Click(object sender, EventArgs e)
        {
            CaptureDefinitionElement captureDefinitionElement = new CaptureDefinitionElement();
            captureDefinitionElement.DataInformationBlock = this.tb_DataInformationBlock.Text;
            captureDefinitionElement.ValueInformationBlock = this.tb_ValueInformationBlock.Text;
            ListViewItem listViewItem = new ListViewItem();
            // The element is stored in `Tag` before `FillListItem` runs and before the row is
            // added, so `FillCaptureDefinition` can later read it back from the row.
            listViewItem.Tag = captureDefinitionElement;
            this.FillListItem(listViewItem);
            this.lv_CaptureDefinition.Items.Add(listViewItem);
        }

        /// <summary>
        /// Checks the optional install address, then runs the install action on the device.
        /// </summary>
        private void btn_SlaveInstall_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckSlaveInstallValid())
                {
                    this.SlaveInstall();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Blank input is allowed and means install without an address. Non-blank input must parse
        /// as an integer from 0 to 250 and pass `InstallAddressValid`.
        /// </summary>
        private bool CheckSlaveInstallValid()
        {
            // Blank text skips every test and returns true, which `SlaveInstall` then treats as
            // the no-address case.
            if (!String.IsNullOrEmpty(this.tb_SlaveInstall.Text.Trim()))
            {
                try
                {
                    int SlaveInstallValue = Convert.ToInt32(this.tb_SlaveInstall.Text.Trim());
                    // Example: "251" fails here and "-1" fails here; "0" and "250" pass on to the
                    // in-use test.
                    if (SlaveInstallValue < 0 || SlaveInstallValue > 250)
                    {
                        DialogForm.Msg("Install address should between 1 and 250.");
                        this.tb_SlaveInstall.Focus();
                        return false;
                    }

                    // A false result from `InstallAddressValid` is reported to the user as an
                    // address that has been used.
                    if (!InstallAddressValid(SlaveInstallValue))
                    {
                        DialogForm.Msg("Install address has been used.");
                        this.tb_SlaveInstall.Focus();
                        return false;
                    }
                }
                catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); return false; }
            }

            // Parse errors are caught inside the check, shown as status text, and turned into a
            // false result, so the click handler's own catch does not see them.
            return true;
        }

        /// <summary>
        /// Calls one of two install overloads depending on whether an address was typed, then
        /// reports with the button caption.
        /// </summary>
        private void SlaveInstall()
        {
            if (this.mbusClientSetupClass != null)
            {
                bool ret = false;
                // This blank test must match the one in `CheckSlaveInstallValid`, which only
                // validates non-blank text.
                if (string.IsNullOrEmpty(this.tb_SlaveInstall.Text.Trim()))
                {
                    ret = this.mbusClientSetupClass.SlaveInstall(this.dlmsOper);
                }
                else
                {
                    // The range check limits the value to 0 to 250, so `Convert.ToByte` cannot
                    // overflow here.
                    ret = this.mbusClientSetupClass.SlaveInstall(this.dlmsOper, Convert.ToByte(this.tb_SlaveInstall.Text));
                }

                // Both overloads report through the same boolean, so the status line does not say
                // which form of install was used.
                if (ret)
                {
                    this.ShowStatusText(btn_SlaveInstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_SlaveInstall.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Runs the deinstall action inside the common start, try and end wrapper; no input is
        /// needed.
        /// </summary>
        private void btn_SlaveDeinstall_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.SlaveDeinstall(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Invokes deinstall on the main setup object and reports success or the DLMS error with
        /// the button caption.
        /// </summary>
        private void SlaveDeinstall()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.SlaveDeinstall(this.dlmsOper))
                {
                    this.ShowStatusText(btn_SlaveDeinstall.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_SlaveDeinstall.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Triggers the capture action on the device through the common wrapper.
        /// </summary>
        private void btn_Capture_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.Capture(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Calls `Capture` on the main setup object; no value is read back or shown, only the
        /// success or failure status.
        /// </summary>
        private void Capture()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.Capture(this.dlmsOper))
                {
                    this.ShowStatusText(btn_Capture.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_Capture.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Runs the reset-alarm action through the common wrapper.
        /// </summary>
        private void btn_ResetAlarm_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ResetAlarm(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Asks the device to reset its alarm. The alarm text box is not refreshed afterwards, so
        /// it keeps the last value read until the alarm is read again.
        /// </summary>
        private void ResetAlarm()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.ResetAlarm(this.dlmsOper))
                {
                    this.ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Runs clock synchronization through the common wrapper.
        /// </summary>
        private void btn_SynchronizeClock_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.SynchronizeClock(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Invokes `SynchronizeClock` on the main setup object; only the boolean outcome is
        /// reported.
        /// </summary>
        private void SynchronizeClock()
        {
            if (this.mbusClientSetupClass != null)
            {
                if (this.mbusClientSetupClass.SynchronizeClock(this.dlmsOper))
                {
                    this.ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Reads the port reference of the second setup object through the common wrapper.
        /// </summary>
        private void btn_ReadMBusPortRefer2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadMBusPortRefer2(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Reads the port reference into `mbusClientSetupClass2` and, on success, shows it. The
        /// status text uses the shared port reference label, so the message does not say which
        /// object was read.
        /// </summary>
        private void ReadMBusPortRefer2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                if (this.mbusClientSetupClass2.ReadMBusPortRefer(this.dlmsOper))
                {
                    this.ShowMBusPortRefer2();
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies the second object's `MBusPortReference` string straight into its own text box.
        /// </summary>
        private void ShowMBusPortRefer2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                this.tb_MBusPortRefer2.Text = this.mbusClientSetupClass2.MBusPortReference;
            }
        }

        /// <summary>
        /// The third-object version of the port reference read, with the same wrapper and
        /// reporting.
        /// </summary>
        private void btn_ReadMBusPortRefer3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadMBusPortRefer3(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadMBusPortRefer3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                if (this.mbusClientSetupClass3.ReadMBusPortRefer(this.dlmsOper))
                {
                    this.ShowMBusPortRefer3();
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowMBusPortRefer3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                this.tb_MBusPortRefer3.Text = this.mbusClientSetupClass3.MBusPortReference;
            }
        }

        /// <summary>
        /// The fourth-object version of the port reference read; the three variants differ only in
        /// which setup object and text box they use.
        /// </summary>
        private void btn_ReadMBusPortRefer4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadMBusPortRefer4(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadMBusPortRefer4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                if (this.mbusClientSetupClass4.ReadMBusPortRefer(this.dlmsOper))
                {
                    this.ShowMBusPortRefer4();
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_MBusPortRefer.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowMBusPortRefer4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                this.tb_MBusPortRefer4.Text = this.mbusClientSetupClass4.MBusPortReference;
            }
        }

        /// <summary>
        /// Reads the capture period of the second setup object through the common wrapper.
        /// </summary>
        private void btn_ReadCapturePeriod2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadCapturePeriod2(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Same read-then-show order as the main capture period path, but stored on
        /// `mbusClientSetupClass2` and shown in `tb_CapturePeriod2`.
        /// </summary>
        private void ReadCapturePeriod2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                if (this.mbusClientSetupClass2.ReadCapturePeriod(this.dlmsOper))
                {
                    this.ShowCapturePeriod2();
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows the second object's cached capture period as decimal text.
        /// </summary>
        private void ShowCapturePeriod2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                this.tb_CapturePeriod2.Text = this.mbusClientSetupClass2.CapturePeriod.ToString();
            }
        }

        /// <summary>
        /// The third-object capture period read; it reports with the same shared capture period
        /// label.
        /// </summary>
        private void btn_ReadCapturePeriod3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadCapturePeriod3(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadCapturePeriod3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                if (this.mbusClientSetupClass3.ReadCapturePeriod(this.dlmsOper))
                {
                    this.ShowCapturePeriod3();
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowCapturePeriod3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                this.tb_CapturePeriod3.Text = this.mbusClientSetupClass3.CapturePeriod.ToString();
            }
        }

        /// <summary>
        /// The fourth-object capture period read; it reports with the same shared capture period
        /// label.
        /// </summary>
        private void btn_ReadCapturePeriod4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadCapturePeriod4(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadCapturePeriod4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                if (this.mbusClientSetupClass4.ReadCapturePeriod(this.dlmsOper))
                {
                    this.ShowCapturePeriod4();
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowCapturePeriod4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                this.tb_CapturePeriod4.Text = this.mbusClientSetupClass4.CapturePeriod.ToString();
            }
        }

        /// <summary>
        /// Check, fill and write chain for the second object's capture period.
        /// </summary>
        private void btn_SetCapturePeriod2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckCapturePeriod2Valid())
                {
                    this.SetCapturePeriod2();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Blank test on `tb_CapturePeriod2`. The prompt reuses the shared capture period label,
        /// but focus goes to the second object's box.
        /// </summary>
        private bool CheckCapturePeriod2Valid()
        {
            if (string.IsNullOrEmpty(this.tb_CapturePeriod2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_CapturePeriod.Text);
                this.tb_CapturePeriod2.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Copies `tb_CapturePeriod2` into the second object and writes it; the order matches
        /// `SetCapturePeriod`.
        /// </summary>
        private void SetCapturePeriod2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                // The fill runs first, so a conversion exception stops the write before any device
                // access.
                this.FillCapturePeriod2();
                if (this.mbusClientSetupClass2.SetCapturePeriod(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Converts the second box's text with `Convert.ToUInt32`; non-numeric text or a value
        /// above 4294967295 throws and is reported by the click handler.
        /// </summary>
        private void FillCapturePeriod2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                // No key filter appears here for `tb_CapturePeriod2`, so this conversion is the
                // only numeric check on that box.
                this.mbusClientSetupClass2.CapturePeriod = Convert.ToUInt32(this.tb_CapturePeriod2.Text);
            }
        }

        /// <summary>
        /// Same check, fill and write chain for the third object's capture period, using
        /// `tb_CapturePeriod3`.
        /// </summary>
        private void btn_SetCapturePeriod3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckCapturePeriod3Valid())
                {
                    this.SetCapturePeriod3();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private bool CheckCapturePeriod3Valid()
        {
            if (string.IsNullOrEmpty(this.tb_CapturePeriod3.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_CapturePeriod.Text);
                this.tb_CapturePeriod3.Focus();
                return false;
            }
            return true;
        }

        private void SetCapturePeriod3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                this.FillCapturePeriod3();
                if (this.mbusClientSetupClass3.SetCapturePeriod(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCapturePeriod3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                this.mbusClientSetupClass3.CapturePeriod = Convert.ToUInt32(this.tb_CapturePeriod3.Text);
            }
        }

        /// <summary>
        /// Same check, fill and write chain for the fourth object's capture period, using
        /// `tb_CapturePeriod4`.
        /// </summary>
        private void btn_SetCapturePeriod4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckCapturePeriod4Valid())
                {
                    this.SetCapturePeriod4();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private bool CheckCapturePeriod4Valid()
        {
            if (string.IsNullOrEmpty(this.tb_CapturePeriod4.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + this.lab_CapturePeriod.Text);
                this.tb_CapturePeriod4.Focus();
                return false;
            }
            return true;
        }

        private void SetCapturePeriod4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                this.FillCapturePeriod4();
                if (this.mbusClientSetupClass4.SetCapturePeriod(this.dlmsOper))
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Set + this.lab_CapturePeriod.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillCapturePeriod4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                this.mbusClientSetupClass4.CapturePeriod = Convert.ToUInt32(this.tb_CapturePeriod4.Text);
            }
        }

        /// <summary>
        /// Reads the second object's primary address through the common wrapper.
        /// </summary>
        private void btn_ReadPrimaryAddress2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadPrimaryAddress2(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        /// <summary>
        /// Reads `PrimaryAddress` into `mbusClientSetupClass2` and shows it only if the read
        /// succeeds.
        /// </summary>
        private void ReadPrimaryAddress2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                if (this.mbusClientSetupClass2.ReadPrimaryAddress(this.dlmsOper))
                {
                    this.ShowPrimaryAddress2();
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows the second object's cached primary address as a decimal number.
        /// </summary>
        private void ShowPrimaryAddress2()
        {
            if (this.mbusClientSetupClass2 != null)
            {
                this.tb_PrimaryAddress2.Text = this.mbusClientSetupClass2.PrimaryAddress.ToString();
            }
        }

        /// <summary>
        /// The third-object primary address read, with the same wrapper and reporting.
        /// </summary>
        private void btn_ReadPrimaryAddress3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadPrimaryAddress3(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadPrimaryAddress3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                if (this.mbusClientSetupClass3.ReadPrimaryAddress(this.dlmsOper))
                {
                    this.ShowPrimaryAddress3();
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPrimaryAddress3()
        {
            if (this.mbusClientSetupClass3 != null)
            {
                this.tb_PrimaryAddress3.Text = this.mbusClientSetupClass3.PrimaryAddress.ToString();
            }
        }

        /// <summary>
        /// The fourth-object primary address read, with the same wrapper and reporting.
        /// </summary>
        private void btn_ReadPrimaryAddress4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try { this.ReadPrimaryAddress4(); }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }

        private void ReadPrimaryAddress4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                if (this.mbusClientSetupClass4.ReadPrimaryAddress(this.dlmsOper))
                {
                    this.ShowPrimaryAddress4();
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText(Const.S_Read + lab_PrimaryAddress.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ShowPrimaryAddress4()
        {
            if (this.mbusClientSetupClass4 != null)
            {
                this.tb_PrimaryAddress4.Text = this.mbusClientSetupClass4.PrimaryAddress.ToString();
            }
        }

        /// <summary>
        /// Starts the check-then-set chain for the second object's primary address, wrapped like
        /// the other setters so errors become status text and `Global.End` always runs.
        /// </summary>
        private void btn_SetPrimaryAddress2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.CheckPrimaryAddress2Valid())
                {
                    this.SetPrimaryAddress2();
                }
            }
            catch (Exception ex) { this.ShowStatusText(ex.Message, en_state.en_error); }
            finally { Global.End((Button)sender, this); }
        }
    }
}
