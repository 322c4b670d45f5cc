/*
 * Runs the identity, alarm, status and capture-definition commands for the M-Bus client setup
 * objects held in mbusClientSetupClass2, mbusClientSetupClass3 and mbusClientSetupClass4, all
 * along the same path. A button click handler wraps the work in Global.Start and Global.End,
 * catches any exception and shows its message as an error status. The handler calls a per-channel
 * worker. The worker does nothing when its object field is null; otherwise it calls one method on
 * that object with the shared dlmsOper connection and reports success or failure, taking the
 * failure reason from dlmsOper.GetClassDLMS.ErrorMessage. Read workers copy the object's property
 * into that channel's own text box or list view only after the call returns true. Writing a
 * capture definition runs the other way: the list view rows are put back into the object's
 * CaptureDefinition just before the write call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public partial class MBusClientSetupForm : BasicForm
    {
        #region MBusClientSetupClass 2

        /// <summary>
        /// Resets the alarm of the object in mbusClientSetupClass2 over dlmsOper. When the field is
        /// null it returns without a device call and without any status message. The text comes
        /// from the shared btn_ResetAlarm caption, so the status line does not say which channel
        /// was reset.
        /// </summary>
        private void ResetAlarm2()
        {
            if (mbusClientSetupClass2 != null)
            {
                // A false return carries no reason of its own, so the failure branch reads it from
                // dlmsOper.GetClassDLMS.ErrorMessage. Exceptions are not caught here and go up to
                // whichever caller invoked this method.
                if (mbusClientSetupClass2.ResetAlarm(this.dlmsOper))
                {
                    // The success message is the button caption, one space and Const.S_Succ, e.g.
                    // "<caption> <S_Succ>".
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The failure message is the caption, a space, Const.S_Fail, a colon and the
                    // DLMS error text, e.g. "<caption> <S_Fail>:<error>". en_state.en_error marks
                    // it as an error status.
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler for the reset-alarm command on the object in mbusClientSetupClass3.
        /// Global.Start and Global.End bracket the work, and End sits in finally so it runs whether
        /// ResetAlarm3 returns normally, reports a failure or throws.
        /// </summary>
        private void btn_ResetAlarm3_Click(object sender, EventArgs e)
        {
            // The sender is cast to Button, so this handler is only meant to be wired to Button
            // controls; any other sender type would throw before the try block starts.
            Global.Start((Button)sender, this);
            try
            {
                ResetAlarm3();
            }
            catch (Exception ex)
            {
                // Any exception raised inside ResetAlarm3 is shown on the status line as an error
                // instead of escaping the event handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Same steps as ResetAlarm2, but against mbusClientSetupClass3. A null field silently
        /// skips the call.
        /// </summary>
        private void ResetAlarm3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ResetAlarm(this.dlmsOper))
                {
                    // The status wording is the same for every channel because it uses
                    // btn_ResetAlarm rather than a per-channel button.
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler for resetting the alarm of the object in mbusClientSetupClass4. Its
        /// try/catch/finally shape matches the other handlers, so Global.End always follows
        /// Global.Start.
        /// </summary>
        private void btn_ResetAlarm4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ResetAlarm4();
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
        /// Resets the alarm of mbusClientSetupClass4 through dlmsOper. It reports success or the
        /// DLMS error text and does nothing when the field is null.
        /// </summary>
        private void ResetAlarm4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ResetAlarm(this.dlmsOper))
                {
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_ResetAlarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler for clock synchronisation on the object in mbusClientSetupClass2.
        /// Exceptions from the worker are turned into an error status, and Global.End runs from
        /// finally.
        /// </summary>
        private void btn_SynchronizeClock2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SynchronizeClock2();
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
        /// Asks mbusClientSetupClass2 to synchronise its clock over dlmsOper. No field on the form
        /// is updated, because the call returns only success or failure, which is reported using
        /// the btn_SynchronizeClock caption.
        /// </summary>
        private void SynchronizeClock2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.SynchronizeClock(this.dlmsOper))
                {
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Succ);
                }
                else
                {
                    // On failure the DLMS error text is appended after a colon, giving "<caption>
                    // <S_Fail>:<error>".
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler for clock synchronisation on mbusClientSetupClass3, with the same
        /// Start/End pairing and exception reporting as the other handlers.
        /// </summary>
        private void btn_SynchronizeClock3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SynchronizeClock3();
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
        /// Synchronises the clock of mbusClientSetupClass3. A null field means no call and no
        /// message.
        /// </summary>
        private void SynchronizeClock3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.SynchronizeClock(this.dlmsOper))
                {
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler for clock synchronisation on mbusClientSetupClass4.
        /// </summary>
        private void btn_SynchronizeClock4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SynchronizeClock4();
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
        /// Synchronises the clock of mbusClientSetupClass4 through dlmsOper and reports the outcome
        /// with the shared btn_SynchronizeClock caption.
        /// </summary>
        private void SynchronizeClock4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.SynchronizeClock(this.dlmsOper))
                {
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_SynchronizeClock.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the manufacturer id for channel 2. Any exception from the read
        /// or from updating the text box is shown as an error status.
        /// </summary>
        private void btn_ReadManufacturerId2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadManufacturerId2();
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
        /// Reads the manufacturer id of mbusClientSetupClass2. On success it shows the value in
        /// tb_ManufacturerId2 and then reports. On failure the text box is not touched, so an
        /// earlier value can remain beside the error message.
        /// </summary>
        private void ReadManufacturerId2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadManufacturerId(this.dlmsOper))
                {
                    // ShowManufacturerId2 only copies the object's ManufacturerId property into
                    // the text box and does no device access itself. It is called only on this
                    // successful path.
                    ShowManufacturerId2();
                    // Const.S_Read is joined directly to the lab_ManufacturerId caption with no
                    // space between them, e.g. "<S_Read><label> <S_Succ>".
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Succ);
                }
                else
                {
                    // The failure text keeps the same prefix and adds Const.S_Fail, a colon and
                    // the DLMS error message.
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Checks the field again on its own, so calling it while mbusClientSetupClass2 is null
        /// does nothing. The value is shown in its plain ToString form with no formatting.
        /// </summary>
        private void ShowManufacturerId2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_ManufacturerId2.Text = mbusClientSetupClass2.ManufacturerId.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the manufacturer id for channel 3.
        /// </summary>
        private void btn_ReadManufacturerId3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadManufacturerId3();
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
        /// Reads the manufacturer id of mbusClientSetupClass3. The display is refreshed only when
        /// the read returns true.
        /// </summary>
        private void ReadManufacturerId3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadManufacturerId(this.dlmsOper))
                {
                    // The result goes to tb_ManufacturerId3, the text box for this channel. The
                    // status message still uses the shared lab_ManufacturerId caption.
                    ShowManufacturerId3();
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass3.ManufacturerId into tb_ManufacturerId3 as text. It does
        /// nothing when the field is null.
        /// </summary>
        private void ShowManufacturerId3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_ManufacturerId3.Text = mbusClientSetupClass3.ManufacturerId.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the manufacturer id for channel 4.
        /// </summary>
        private void btn_ReadManufacturerId4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadManufacturerId4();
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
        /// Reads the manufacturer id of mbusClientSetupClass4 and on success shows it before
        /// writing the status message.
        /// </summary>
        private void ReadManufacturerId4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadManufacturerId(this.dlmsOper))
                {
                    ShowManufacturerId4();
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_ManufacturerId.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the ToString form of mbusClientSetupClass4.ManufacturerId into
        /// tb_ManufacturerId4. It does nothing when the field is null.
        /// </summary>
        private void ShowManufacturerId4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_ManufacturerId4.Text = mbusClientSetupClass4.ManufacturerId.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the device type for channel 2.
        /// </summary>
        private void btn_ReadDeviceType2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadDeviceType2();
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
        /// Reads the device type of mbusClientSetupClass2 over dlmsOper. A true result updates
        /// tb_DeviceType2 and reports success; a false result only reports the DLMS error text.
        /// </summary>
        private void ReadDeviceType2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadDeviceType(this.dlmsOper))
                {
                    ShowDeviceType2();
                    // The message uses lab_DeviceType, which every channel shares, so it reads the
                    // same whichever channel was queried.
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass2.DeviceType as text in tb_DeviceType2, guarding against a
        /// null field.
        /// </summary>
        private void ShowDeviceType2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_DeviceType2.Text = mbusClientSetupClass2.DeviceType.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the device type for channel 3.
        /// </summary>
        private void btn_ReadDeviceType3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadDeviceType3();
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
        /// Reads the device type of mbusClientSetupClass3 and updates tb_DeviceType3 only after a
        /// successful read.
        /// </summary>
        private void ReadDeviceType3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadDeviceType(this.dlmsOper))
                {
                    ShowDeviceType3();
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass3.DeviceType in tb_DeviceType3 using ToString.
        /// </summary>
        private void ShowDeviceType3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_DeviceType3.Text = mbusClientSetupClass3.DeviceType.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the device type for channel 4.
        /// </summary>
        private void btn_ReadDeviceType4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadDeviceType4();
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
        /// Reads the device type of mbusClientSetupClass4. A null field skips both the read and the
        /// status message.
        /// </summary>
        private void ReadDeviceType4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadDeviceType(this.dlmsOper))
                {
                    ShowDeviceType4();
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_DeviceType.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass4.DeviceType in tb_DeviceType4 using ToString.
        /// </summary>
        private void ShowDeviceType4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_DeviceType4.Text = mbusClientSetupClass4.DeviceType.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the access number for channel 2.
        /// </summary>
        private void btn_ReadAccessNumber2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccessNumber2();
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
        /// Reads the access number of mbusClientSetupClass2. The display step comes before the
        /// success message, and neither runs if the read returns false.
        /// </summary>
        private void ReadAccessNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadAccessNumber(this.dlmsOper))
                {
                    ShowAccessNumber2();
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass2.AccessNumber into tb_AccessNumber2 as text.
        /// </summary>
        private void ShowAccessNumber2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_AccessNumber2.Text = mbusClientSetupClass2.AccessNumber.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the access number for channel 3.
        /// </summary>
        private void btn_ReadAccessNumber3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccessNumber3();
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
        /// Reads the access number of mbusClientSetupClass3 and reports the result with the shared
        /// lab_AccessNumber caption.
        /// </summary>
        private void ReadAccessNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadAccessNumber(this.dlmsOper))
                {
                    ShowAccessNumber3();
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass3.AccessNumber into tb_AccessNumber3 as text.
        /// </summary>
        private void ShowAccessNumber3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_AccessNumber3.Text = mbusClientSetupClass3.AccessNumber.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the access number for channel 4.
        /// </summary>
        private void btn_ReadAccessNumber4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAccessNumber4();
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
        /// Reads the access number of mbusClientSetupClass4. On failure tb_AccessNumber4 keeps its
        /// previous content.
        /// </summary>
        private void ReadAccessNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadAccessNumber(this.dlmsOper))
                {
                    ShowAccessNumber4();
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_AccessNumber.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass4.AccessNumber into tb_AccessNumber4 as text.
        /// </summary>
        private void ShowAccessNumber4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_AccessNumber4.Text = mbusClientSetupClass4.AccessNumber.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the version for channel 2.
        /// </summary>
        private void btn_ReadVersion2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadVersion2();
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
        /// Reads the version of mbusClientSetupClass2 and, when that succeeds, shows it in
        /// tb_Version2 before the status message.
        /// </summary>
        private void ReadVersion2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadVersion(this.dlmsOper))
                {
                    ShowVersion2();
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass2.Version via ToString. It does nothing when the field is
        /// null.
        /// </summary>
        private void ShowVersion2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_Version2.Text = mbusClientSetupClass2.Version.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the version for channel 3.
        /// </summary>
        private void btn_ReadVersion3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadVersion3();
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
        /// Reads the version of mbusClientSetupClass3. On failure the status shows the lab_Version
        /// caption followed by the DLMS error text.
        /// </summary>
        private void ReadVersion3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadVersion(this.dlmsOper))
                {
                    ShowVersion3();
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass3.Version in tb_Version3.
        /// </summary>
        private void ShowVersion3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_Version3.Text = mbusClientSetupClass3.Version.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the version for channel 4.
        /// </summary>
        private void btn_ReadVersion4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadVersion4();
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
        /// Reads the version of mbusClientSetupClass4 and refreshes tb_Version4 only on success.
        /// </summary>
        private void ReadVersion4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadVersion(this.dlmsOper))
                {
                    ShowVersion4();
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Version.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows mbusClientSetupClass4.Version in tb_Version4.
        /// </summary>
        private void ShowVersion4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_Version4.Text = mbusClientSetupClass4.Version.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the alarm value for channel 2. This only reads the alarm;
        /// clearing it is handled by the reset-alarm methods.
        /// </summary>
        private void btn_ReadAlarm2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAlarm2();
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
        /// Reads the alarm of mbusClientSetupClass2 over dlmsOper and shows it in tb_Alarm2 when
        /// the call returns true.
        /// </summary>
        private void ReadAlarm2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadAlarm(this.dlmsOper))
                {
                    ShowAlarm2();
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the ToString form of mbusClientSetupClass2.Alarm into tb_Alarm2.
        /// </summary>
        private void ShowAlarm2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_Alarm2.Text = mbusClientSetupClass2.Alarm.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the alarm value for channel 3.
        /// </summary>
        private void btn_ReadAlarm3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAlarm3();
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
        /// Reads the alarm of mbusClientSetupClass3. A reset done earlier is not reflected in
        /// tb_Alarm3 until this read runs again.
        /// </summary>
        private void ReadAlarm3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadAlarm(this.dlmsOper))
                {
                    ShowAlarm3();
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the ToString form of mbusClientSetupClass3.Alarm into tb_Alarm3.
        /// </summary>
        private void ShowAlarm3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_Alarm3.Text = mbusClientSetupClass3.Alarm.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the alarm value for channel 4.
        /// </summary>
        private void btn_ReadAlarm4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAlarm4();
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
        /// Reads the alarm of mbusClientSetupClass4 and reports the result with the shared
        /// lab_Alarm caption.
        /// </summary>
        private void ReadAlarm4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadAlarm(this.dlmsOper))
                {
                    ShowAlarm4();
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Alarm.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Writes the ToString form of mbusClientSetupClass4.Alarm into tb_Alarm4.
        /// </summary>
        private void ShowAlarm4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_Alarm4.Text = mbusClientSetupClass4.Alarm.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the status value for channel 2.
        /// </summary>
        private void btn_ReadStatus2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadStatus2();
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
        /// Reads the status of mbusClientSetupClass2. Here ShowStatus2 fills the tb_Status2 text
        /// box with the device value, while ShowStatusText writes the form's status message; the
        /// two are separate.
        /// </summary>
        private void ReadStatus2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadStatus(this.dlmsOper))
                {
                    ShowStatus2();
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass2.Status into tb_Status2 as text. It does nothing when the
        /// field is null.
        /// </summary>
        private void ShowStatus2()
        {
            if (mbusClientSetupClass2 != null)
            {
                tb_Status2.Text = mbusClientSetupClass2.Status.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the status value for channel 3.
        /// </summary>
        private void btn_ReadStatus3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadStatus3();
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
        /// Reads the status of mbusClientSetupClass3 and on success shows it in tb_Status3 before
        /// reporting through ShowStatusText.
        /// </summary>
        private void ReadStatus3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadStatus(this.dlmsOper))
                {
                    ShowStatus3();
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass3.Status into tb_Status3 as text.
        /// </summary>
        private void ShowStatus3()
        {
            if (mbusClientSetupClass3 != null)
            {
                tb_Status3.Text = mbusClientSetupClass3.Status.ToString();
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the status value for channel 4.
        /// </summary>
        private void btn_ReadStatus4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadStatus4();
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
        /// Reads the status of mbusClientSetupClass4. A false return leaves tb_Status4 unchanged
        /// and reports the DLMS error text.
        /// </summary>
        private void ReadStatus4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadStatus(this.dlmsOper))
                {
                    ShowStatus4();
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_Status.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Copies mbusClientSetupClass4.Status into tb_Status4 as text.
        /// </summary>
        private void ShowStatus4()
        {
            if (mbusClientSetupClass4 != null)
            {
                tb_Status4.Text = mbusClientSetupClass4.Status.ToString();
            }
        }

        #endregion
        

        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that reads the capture definition for channel 2 into its list view.
        /// </summary>
        private void btn_ReadCaptureDefinition2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureDefinition2();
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
        /// Reads the capture definition of mbusClientSetupClass2 and, on success, rebuilds
        /// lv_CaptureDefinition2 from the object's CaptureDefinition collection. The status message
        /// uses the gb_CaptureDefinition group box caption.
        /// </summary>
        private void ReadCaptureDefinition2()
        {
            if (mbusClientSetupClass2 != null)
            {
                if (mbusClientSetupClass2.ReadCaptureDefinition(this.dlmsOper))
                {
                    ShowCaptureDefinition2();
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds lv_CaptureDefinition2 from mbusClientSetupClass2.CaptureDefinition. The list is
        /// cleared before the null check, so a null object leaves an empty list rather than stale
        /// rows.
        /// </summary>
        private void ShowCaptureDefinition2()
        {
            lv_CaptureDefinition2.Items.Clear();
            if (this.mbusClientSetupClass2 != null)
            {
                // Each element becomes one row, in the order the collection enumerates. Three
                // elements produce rows 0, 1 and 2 in that order, which is also the order
                // FillCaptureDefinition2 later reads them back.
                foreach (CaptureDefinitionElement defElement in this.mbusClientSetupClass2.CaptureDefinition)
                {
                    ListViewItem item = new ListViewItem();
                    // The element is kept in Tag so FillCaptureDefinition2 can recover it without
                    // parsing the row's text.
                    item.Tag = defElement;

                    // FillListItem receives only the item, so whatever it needs must already be
                    // reachable through it. That is why Tag is assigned before this call.
                    FillListItem(item);

                    lv_CaptureDefinition2.Items.Add(item);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that reads the capture definition for channel 3.
        /// </summary>
        private void btn_ReadCaptureDefinition3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureDefinition3();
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
        /// Reads the capture definition of mbusClientSetupClass3 and refreshes
        /// lv_CaptureDefinition3 only when the read returns true. On failure the list keeps its
        /// previous rows.
        /// </summary>
        private void ReadCaptureDefinition3()
        {
            if (mbusClientSetupClass3 != null)
            {
                if (mbusClientSetupClass3.ReadCaptureDefinition(this.dlmsOper))
                {
                    ShowCaptureDefinition3();
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Clears lv_CaptureDefinition3 and adds one row per element of
        /// mbusClientSetupClass3.CaptureDefinition, with each element stored in the row's Tag.
        /// </summary>
        private void ShowCaptureDefinition3()
        {
            lv_CaptureDefinition3.Items.Clear();
            if (this.mbusClientSetupClass3 != null)
            {
                foreach (CaptureDefinitionElement defElement in this.mbusClientSetupClass3.CaptureDefinition)
                {
                    ListViewItem item = new ListViewItem();
                    // Tag is set before FillListItem so the helper can reach the element through
                    // the item.
                    item.Tag = defElement;

                    FillListItem(item);

                    lv_CaptureDefinition3.Items.Add(item);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 4

        /// <summary>
        /// Click handler that reads the capture definition for channel 4.
        /// </summary>
        private void btn_ReadCaptureDefinition4_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureDefinition4();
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
        /// Reads the capture definition of mbusClientSetupClass4 and rebuilds lv_CaptureDefinition4
        /// on success.
        /// </summary>
        private void ReadCaptureDefinition4()
        {
            if (mbusClientSetupClass4 != null)
            {
                if (mbusClientSetupClass4.ReadCaptureDefinition(this.dlmsOper))
                {
                    ShowCaptureDefinition4();
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Clears lv_CaptureDefinition4 first, then adds one tagged row per element of
        /// mbusClientSetupClass4.CaptureDefinition. A null object leaves the list empty.
        /// </summary>
        private void ShowCaptureDefinition4()
        {
            lv_CaptureDefinition4.Items.Clear();
            if (this.mbusClientSetupClass4 != null)
            {
                foreach (CaptureDefinitionElement defElement in this.mbusClientSetupClass4.CaptureDefinition)
                {
                    ListViewItem item = new ListViewItem();
                    // Tag holds the element so the row can later be turned back into a
                    // CaptureDefinitionElement.
                    item.Tag = defElement;

                    FillListItem(item);

                    lv_CaptureDefinition4.Items.Add(item);
                }
            }
        }

        #endregion


        #region MBusClientSetupClass 2

        /// <summary>
        /// Click handler that writes channel 2's capture definition. CheckCaptureDefinition2 runs
        /// first, and a false result skips the write; Global.End still runs from finally.
        /// </summary>
        private void btn_SetCaptureDefinition2_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The check runs inside the try block, so an exception from it is also reported as
                // an error status.
                if (CheckCaptureDefinition2())
                {
                    SetCaptureDefinition2();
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
        /// Writes the rows in lv_CaptureDefinition2 back to the device through
        /// mbusClientSetupClass2. A null field skips both the fill and the write.
        /// </summary>
        private void SetCaptureDefinition2()
        {
            if (mbusClientSetupClass2 != null)
            {
                // This step must come before SetCaptureDefinition. It replaces the object's
                // CaptureDefinition with the rows now on screen; without it the object would keep
                // whatever collection it held from the last read.
                FillCaptureDefinition2();
                if (mbusClientSetupClass2.SetCaptureDefinition(this.dlmsOper))
                {
                    // The prefix here is Const.S_Set instead of Const.S_Read, giving
                    // "<S_Set><group caption> <S_Succ>".
                    ShowStatusText(Const.S_Set + gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Builds a new list from each row's Tag, in display order, and assigns it to
        /// mbusClientSetupClass2.CaptureDefinition, replacing the previous collection entirely.
        /// </summary>
        private void FillCaptureDefinition2()
        {
            if (mbusClientSetupClass2 != null)
            {
                List<CaptureDefinitionElement> cde = new List<CaptureDefinitionElement>();

                foreach (ListViewItem item in lv_CaptureDefinition2.Items)
                {
                    // Every row's Tag must hold a CaptureDefinitionElement. A Tag of another type
                    // throws InvalidCastException here, which the click handler reports as an
                    // error status.
                    CaptureDefinitionElement defElement = (CaptureDefinitionElement)item.Tag;
                    cde.Add(defElement);
                }

                // The assignment happens only after every row has been cast, so a cast failure
                // partway through leaves the object's earlier CaptureDefinition untouched.
                this.mbusClientSetupClass2.CaptureDefinition = cde;
            }
        }

        /// <summary>
        /// Returns false for an empty list and shows a dialog reading "Please fill " plus the group
        /// box caption. It checks only the row count, not what the rows contain.
        /// </summary>
        private bool CheckCaptureDefinition2()
        {
            if (lv_CaptureDefinition2.Items.Count == 0)
            {
                DialogForm.Msg("Please fill " + gb_CaptureDefinition.Text);
                return false;
            }

            return true;
        }

        #endregion

        #region MBusClientSetupClass 3

        /// <summary>
        /// Click handler that writes channel 3's capture definition. The write runs only when
        /// CheckCaptureDefinition3 returns true, and Global.End always follows Global.Start.
        /// </summary>
        private void btn_SetCaptureDefinition3_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckCaptureDefinition3())
                {
                    SetCaptureDefinition3();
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
        /// Writes channel 3's capture definition. FillCaptureDefinition3 puts the list view rows
        /// into mbusClientSetupClass3.CaptureDefinition before SetCaptureDefinition is called over
        /// dlmsOper.
        /// </summary>
        private void SetCaptureDefinition3()
        {
            if (mbusClientSetupClass3 != null)
            {
                // Placing the fill right before the write means edits in lv_CaptureDefinition3
                // since the last read are what the object holds when SetCaptureDefinition runs.
                FillCaptureDefinition3();
                if (mbusClientSetupClass3.SetCaptureDefinition(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_CaptureDefinition.Text + " " + Const.S_Succ);
                }
                else
                {
                    // A false result reports the DLMS error text after a colon, prefixed with
                    // Const.S_Set and the group box caption.
                    ShowStatusText(Const.S_Set + gb_CaptureDefinition.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }
        #endregion
    }
}
