/*
 * Gives a form for reading and writing a ZigBee trust-centre control object and for invoking its
 * methods over a DLMS link. Every button handler follows the same path: it wraps the work in
 * Global.Start and Global.End, copies control values into the shared zigBeeSETCControlClass, calls
 * one of its methods with dlmsOper, and reports success or the DLMS error text through
 * ShowStatusText. Read operations work in the other direction: the object is filled by the call
 * and then copied back into the controls. The Attribute tab's values can also be read or set in
 * one batch through btn_read and btn_Set. Those two buttons are visible only while that tab is
 * selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using System.Management;

namespace SmartSet.Forms.ClassTemplate.ZigBee
{
    public partial class ZigBeeSETCControlForm : BasicForm
    {
        /// <summary>
        /// Holds the object that every read, set and method call goes through. Read results are
        /// stored on it and set values are staged on it before sending. When it is null, each
        /// operation returns false without sending anything or showing any status.
        /// </summary>
        private ZigBeeSETCControlClass zigBeeSETCControlClass = null;
        /// <summary>
        /// The DLMS connection passed to every zigBeeSETCControlClass call. Its
        /// GetClassDLMS.ErrorMessage supplies the text shown after any failed call.
        /// </summary>
        DLMSOperator dlmsOper = null;

        /// <summary>
        /// Leaves both zigBeeSETCControlClass and dlmsOper null. With this constructor the form
        /// only shows its controls, and every button's work is skipped by the null checks.
        /// </summary>
        public ZigBeeSETCControlForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the object to edit and the DLMS connection; InitializeComponent must run first so
        /// the controls exist before the form is used.
        /// </summary>
        public ZigBeeSETCControlForm(ZigBeeSETCControlClass zigBeeSETCControl, DLMSOperator dlms)
        {
            InitializeComponent();
            this.zigBeeSETCControlClass = zigBeeSETCControl;
            dlmsOper = dlms;
        }

        #region attribute

        #region EnableDisableJoining
        /// <summary>
        /// Handler pattern repeated for every button: any exception from the work, such as a
        /// conversion error, is caught and shown as an error status instead of escaping the UI
        /// event. The bool result of the work method is discarded here.
        /// </summary>
        private void btn_ReadEnableDisableJoining_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadEnableDisableJoining();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even after an exception, so Global.End is always paired with the
                // Global.Start call above for the same button.
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Asks the device for the joining flag; only on success is the checkbox refreshed from the
        /// object, so a failed read leaves the previously shown state untouched.
        /// </summary>
        private bool ReadEnableDisableJoining()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.ReadEnableDisableJoining(this.dlmsOper))//读成功
                {
                    ShowEnableDisableJoining();
                    ShowStatusText(Const.S_Read + ck_EnableDisableJoining.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The failure text is built from Const.S_Read, the checkbox caption,
                    // Const.S_Fail and the DLMS layer's last error message.
                    ShowStatusText(Const.S_Read + ck_EnableDisableJoining.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示 EnableDisable_Joining
        /// </summary>
        private void ShowEnableDisableJoining()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Copies the flag that ReadEnableDisableJoining stored on the object into the
                // checkbox.
                ck_EnableDisableJoining.Checked = zigBeeSETCControlClass.EnableDisableJoining;
            }
        }

        private void btn_SetEnableDisableJoining_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetEnableDisableJoining();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Stages the checkbox state on the object first, because SetEnableDisableJoining sends
        /// whatever value the object currently holds.
        /// </summary>
        private bool SetEnableDisableJoining()
        {
            if (zigBeeSETCControlClass != null)
            {
                FillEnableDisableJoining();
                if (zigBeeSETCControlClass.SetEnableDisableJoining(this.dlmsOper))//写成功
                {
                    ShowStatusText(Const.S_Set + ck_EnableDisableJoining.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + ck_EnableDisableJoining.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillEnableDisableJoining()
        {
            if (zigBeeSETCControlClass != null)
            {
                zigBeeSETCControlClass.EnableDisableJoining = ck_EnableDisableJoining.Checked;
            }
        }
        #endregion

        #region JoinTimeout
        private void btn_ReadJoinTimeout_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadJoinTimeout();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Same read-then-display flow as the joining flag, but the value goes into tb_JoinTimeout
        /// as decimal text.
        /// </summary>
        private bool ReadJoinTimeout()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.ReadJoinTimeout(this.dlmsOper))//读成功
                {
                    ShowJoinTimeout();
                    ShowStatusText(Const.S_Read + lab_JoinTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_JoinTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示 Join_Timeout
        /// </summary>
        private void ShowJoinTimeout()
        {
            if (zigBeeSETCControlClass != null)
            {
                // JoinTimeout is shown with its plain ToString form; FillJoinTimeout parses the
                // same decimal text back, so the two stay round-trippable.
                this.tb_JoinTimeout.Text = zigBeeSETCControlClass.JoinTimeout.ToString();
            }
        }

        private void btn_SetJoinTimeout_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // An empty text box stops the set with a prompt before any DLMS traffic; other bad
                // input is only caught later, when FillJoinTimeout converts it.
                if (CheckJoinTimeoutValid())
                {
                    this.SetJoinTimeout();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool SetJoinTimeout()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Must run before the send so that the object carries the text box value rather
                // than the last value read.
                this.FillJoinTimeout();
                if (zigBeeSETCControlClass.SetJoinTimeout(this.dlmsOper))//写成功
                {
                    ShowStatusText(Const.S_Set + lab_JoinTimeout.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_JoinTimeout.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillJoinTimeout()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Convert.ToUInt16 accepts 0 to 65535 only. For example "70000" throws
                // OverflowException, which the click handler catches and shows, and the set is
                // then never sent.
                zigBeeSETCControlClass.JoinTimeout = Convert.ToUInt16(this.tb_JoinTimeout.Text);
            }
        }

        /// <summary>
        /// Checks only for emptiness. On failure it prompts with the label caption and puts focus
        /// back on the box so the user can type at once.
        /// </summary>
        private bool CheckJoinTimeoutValid()
        {
            if (string.IsNullOrEmpty(this.tb_JoinTimeout.Text))
            {
                DialogForm.Msg("Please enter " + lab_JoinTimeout.Text);
                this.tb_JoinTimeout.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region ActiveDevices

        private void btn_ReadActiveDevices_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadActiveDevices();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads the full device list into the object; on success the grid is rebuilt from it, and
        /// on failure the grid keeps its old rows.
        /// </summary>
        private bool ReadActiveDevices()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.ReadActiveDevices(this.dlmsOper))//读成功
                {
                    ShowActiveDevices();
                    ShowStatusText(Const.S_Read + gb_ActiveDevices.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_ActiveDevices.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// 显示 Active_Devices
        /// </summary>
        private void ShowActiveDevices()
        {
            if (zigBeeSETCControlClass != null)
            {
                // The grid columns are filled in the order of Column1 to Column14, and
                // FillActiveDevices reads them back by the same indices 0 to 13. Reordering the
                // columns means changing both methods together.
                List<NetworkDevice> activeDevices = zigBeeSETCControlClass.ActiveDevices;
                // Clears the old rows first so that a shorter list from the device does not leave
                // stale rows behind.
                this.gv_ActiveDevices.Rows.Clear();
                foreach (NetworkDevice item in activeDevices)
                {
                    // Each value is written as a string; the last-communication time is formatted
                    // by Global.CustomDateTimeToDateTimeFormatString so that FillActiveDevices can
                    // parse it back with the matching Global function.
                    gv_ActiveDevices.Rows.Add(new string[]
                    {
                        item.MacAddress,
                        item.Status,
                        item.MaxRssi.ToString(),
                        item.AverageRssi.ToString(),
                        item.MinRssi.ToString(),
                        item.MaxLqi.ToString(),
                        item.AverageLqi.ToString(),
                        item.MinLqi.ToString(),
                        Global.CustomDateTimeToDateTimeFormatString(item.LastCommunicationDateTime),
                        item.NumberOfHope.ToString(),
                        item.TransmissionFailure.ToString(),
                        item.TransmissionSusses.ToString(),
                        item.ApplicationVersion.ToString(),
                        item.StackVersion.ToString()
                    });
                }
            }
        }

        private void btn_SetActiveDevices_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Validation runs over every row before anything is converted, so a blank cell or
                // a badly formed time stops the whole set with a prompt.
                if (CheckActiveDevicesValid())
                {
                    this.SetActiveDevices();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool SetActiveDevices()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Rebuilds the object's device list from the grid just before sending. A
                // conversion exception inside it aborts the set before anything is sent.
                this.FillActiveDevices();
                if (zigBeeSETCControlClass.SetActiveDevices(this.dlmsOper))//写成功
                {
                    ShowStatusText(Const.S_Set + gb_ActiveDevices.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_ActiveDevices.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillActiveDevices()
        {
            if (zigBeeSETCControlClass != null)
            {
                List<NetworkDevice> activeDevices = new List<NetworkDevice>();
                // Skips the grid's trailing new-entry row; every other row becomes one
                // NetworkDevice, kept in grid order.
                foreach (DataGridViewRow row in this.gv_ActiveDevices.Rows)
                {
                    if (!row.IsNewRow)
                    {
                        NetworkDevice networkDevice = new NetworkDevice();
                        // The MAC address and status are taken as raw strings with no format check
                        // beyond the non-empty test in CheckActiveDevicesValid.
                        networkDevice.MacAddress = row.Cells[0].Value.ToString();
                        networkDevice.Status = row.Cells[1].Value.ToString();
                        // The three RSSI columns are signed bytes (-128 to 127). A cell holding
                        // "-130" or "200" throws OverflowException, and the click handler shows
                        // it.
                        networkDevice.MaxRssi = Convert.ToSByte(row.Cells[2].Value);
                        networkDevice.AverageRssi = Convert.ToSByte(row.Cells[3].Value);
                        networkDevice.MinRssi = Convert.ToSByte(row.Cells[4].Value);
                        // The LQI, hop, failure, success and version columns are unsigned bytes (0
                        // to 255). For example "256" or "-1" throws, and the set is abandoned.
                        networkDevice.MaxLqi = Convert.ToByte(row.Cells[5].Value);
                        networkDevice.AverageLqi = Convert.ToByte(row.Cells[6].Value);
                        networkDevice.MinLqi = Convert.ToByte(row.Cells[7].Value);
                        // Parses the column 8 text back into the device time type with the inverse
                        // of the formatter used in ShowActiveDevices.
                        networkDevice.LastCommunicationDateTime = Global.DateTimeFormatStringToCustomDateTime(row.Cells[8].Value.ToString());
                        networkDevice.NumberOfHope = Convert.ToByte(row.Cells[9].Value);
                        networkDevice.TransmissionFailure = Convert.ToByte(row.Cells[10].Value);
                        networkDevice.TransmissionSusses = Convert.ToByte(row.Cells[11].Value);
                        networkDevice.ApplicationVersion = Convert.ToByte(row.Cells[12].Value);
                        networkDevice.StackVersion = Convert.ToByte(row.Cells[13].Value);
                        activeDevices.Add(networkDevice);
                    }
                }
                // Replaces the whole list on the object, so rows deleted from the grid are dropped
                // from what gets sent.
                zigBeeSETCControlClass.ActiveDevices = activeDevices;
            }
        }

        /// <summary>
        /// Checks each row cell by cell, left to right, and stops at the first problem. It checks
        /// only that cells are present and that column 8 has the right shape; numeric ranges are
        /// left to the conversions in FillActiveDevices.
        /// </summary>
        private bool CheckActiveDevicesValid()
        {
            foreach (DataGridViewRow row in gv_ActiveDevices.Rows)
            {
                if (!row.IsNewRow)
                {
                    for (int i = 0; i < gv_ActiveDevices.Columns.Count; i++)
                    {
                        // A null cell value, from a cell the user never touched, and an empty
                        // string are treated the same way.
                        if (row.Cells[i].Value == null || string.IsNullOrEmpty(row.Cells[i].Value.ToString()))
                        {
                            // Uses the column header as the field name, and the row number is
                            // 1-based for the user. For example, the first grid row has Index 0
                            // and is reported as Row:1.
                            DialogForm.Msg("Please fill " + gv_ActiveDevices.Columns[i].HeaderCell.Value.ToString() + " on Row:" + (row.Index + 1));
                            row.Cells[i].Selected = true;
                            return false;
                        }
                        if (i == 8)//CommunicationDateTime
                        {
                            // Requires the whole cell to be a four-character year, one or two
                            // characters each for month and day, one or two for the day of week,
                            // then hour:minute:second with one or two digits each. The date and
                            // week fields also accept the letter F, which the column 8 key filter
                            // does not let the user type, though such values can arrive from
                            // ShowActiveDevices.
                            if (!System.Text.RegularExpressions.Regex.IsMatch(row.Cells[i].Value.ToString(), "^((?<year>[0-9F]{4})-(?<month>[0-9F]{1,2})-(?<day>[0-9F]{1,2}) (?<week>[0-7F]{1,2}) (?<hour>\\d{1,2}):(?<minute>\\d{1,2}):(?<second>\\d{1,2}))$"))
                            {
                                DialogForm.Msg("The date time format is invalid.");
                                row.Cells[i].Selected = true;
                                return false;
                            }
                        }
                    }
                }
            }
            return true;
        }
        #endregion

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is delegated to the onDelagateClose callback; if nothing is assigned to it,
            // the button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        #endregion

        #region method

        #region IdentifyDevice
        private void btn_IdentifyDevice_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                IdentifyDevice();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool IdentifyDevice()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Sends the IEEE address text as typed, with no validation, which is why hovering
                // this button outlines the address panel.
                if (zigBeeSETCControlClass.IdentifyDevice(this.tb_IeeeAddress.Text, dlmsOper))
                {
                    ShowStatusText(btn_IdentifyDevice.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_IdentifyDevice.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region UnregisterAllDevices
        private void btn_UnregisterAllDevices_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                UnregisterAllDevices();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool UnregisterAllDevices()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Takes no input from the form; the call acts on the device alone.
                if (zigBeeSETCControlClass.UnregisterAllDevices(dlmsOper))
                {
                    ShowStatusText(btn_UnregisterAllDevices.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_UnregisterAllDevices.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        #endregion

        #region UnregisterDevice
        private void btn_UnregisterDevice_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                UnregisterDevice();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool UnregisterDevice()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Uses the same IEEE address box as IdentifyDevice and UpdateLinkKey, passing the
                // text unchecked.
                if (zigBeeSETCControlClass.UnregisterDevice(this.tb_IeeeAddress.Text, dlmsOper))
                {
                    ShowStatusText(btn_UnregisterDevice.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_UnregisterDevice.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region RegisterDevice
        private void btn_RegisterDevice_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckDeviceParamValid())
                {
                    RegisterDevice();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool CheckDeviceParamValid()
        {
            // Only the device type is checked, because it is the one field converted to a number.
            // The IEEE address and link key go through as text even when empty.
            if (string.IsNullOrEmpty(this.tb_DeviceType.Text))
            {
                DialogForm.Msg("Please enter " + lab_DeviceType.Text);
                this.tb_DeviceType.Focus();
                return false;
            }
            return true;
        }

        private bool RegisterDevice()
        {
            if (zigBeeSETCControlClass != null)
            {
                DeviceParams deviceParams = new DeviceParams();
                deviceParams.IeeeAddress = tb_IeeeAddress.Text;
                deviceParams.PreconfiguredLinkKey = tb_PreconfiguredLinkKey.Text;
                // Convert.ToByte limits the device type to 0 to 255. For example "300" throws
                // OverflowException, the click handler reports it, and RegisterDevice is not
                // called.
                deviceParams.DeviceType =Convert.ToByte(tb_DeviceType.Text);
                if (zigBeeSETCControlClass.RegisterDevice(deviceParams, dlmsOper))
                {
                    ShowStatusText(btn_RegisterDevice.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RegisterDevice.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region UpdateLinkKey
        private void btn_UpdateLinkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                UpdateLinkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool UpdateLinkKey()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.UpdateLinkKey(this.tb_IeeeAddress.Text, dlmsOper))
                {
                    ShowStatusText(btn_UpdateLinkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_UpdateLinkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region UpdateNetworkKey
        private void btn_UpdateNetworkKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                UpdateNetworkKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool UpdateNetworkKey()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Needs no form input; the result is shown only as a status line.
                if (zigBeeSETCControlClass.UpdateNetworkKey(dlmsOper))
                {
                    ShowStatusText(btn_UpdateNetworkKey.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_UpdateNetworkKey.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region CreateHan
        private void CreateHan_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                CreateHan();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool CreateHan()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Needs no form input. Nothing on the Method tab is refreshed after the call.
                if (zigBeeSETCControlClass.CreateHan(this.dlmsOper))
                {
                    ShowStatusText(btn_CreateHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_CreateHan.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region RemoveHan
        private void btn_RemoveHan_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                RemoveHan();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool RemoveHan()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.RemoveHan(this.dlmsOper))
                {
                    ShowStatusText(btn_RemoveHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RemoveHan.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region BackupHan
        private void btn_BackupHan_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                BackupHan();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool BackupHan()
        {
            if (zigBeeSETCControlClass != null)
            {
                // A fresh instance is passed by ref, so the call may fill it or replace it; the
                // grid shows whatever the variable refers to after the call returns.
                BackupDevices backupDevices=new BackupDevices(); 
                if (zigBeeSETCControlClass.BackupHan(ref backupDevices,this.dlmsOper))//读成功
                {
                    ShowBackupDevices(backupDevices);
                    ShowStatusText(btn_BackupHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_BackupHan.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowBackupDevices(BackupDevices backupDevices)
        {
            CustomDateTime customDateTime = backupDevices.BackupDateTime;
            // Copies the backup time field by field into the date-time control's own type, in the
            // order year, month, day of month, day of week, hour, minute, seconds.
            CustomDateTimeCtrl.CustomDateTime dateTime = new CustomDateTimeCtrl.CustomDateTime(
                customDateTime.Year,customDateTime.Month,customDateTime.Dayofmonth,customDateTime.Dayofweek,
                customDateTime.Hour,customDateTime.Minute,customDateTime.Seconds);
            this.cdt_DateTime.CustomDateTime = dateTime;
            this.tb_ExtendedPanID.Text = backupDevices.ExtendedPanId;
            List<DeviceBackup> deviceBackupList = backupDevices.DevicesBackup;
            // Clears the previous backup rows before adding one row per device; column 0 is the
            // MAC address and column 1 is the hashed key, the same indices that
            // GetDeviceBackupList reads.
            this.gv_BackupDevices.Rows.Clear();
            foreach (DeviceBackup item in deviceBackupList)
            {
                this.gv_BackupDevices.Rows.Add(new string[]{item.MacAddress,item.HashedTCLinkKey});
            }
        }
        #endregion

        #region RestoreHan
        /// <summary>
        /// Turns every grid row except the new-entry row into a DeviceBackup. There is no
        /// validation step for this grid.
        /// </summary>
        private List<DeviceBackup> GetDeviceBackupList()
        {
            List<DeviceBackup> deviceBackupList = new List<DeviceBackup>();
            foreach (DataGridViewRow row in this.gv_BackupDevices.Rows)
            {
                if (!row.IsNewRow)
                {
                    DeviceBackup deviceBackup = new DeviceBackup();
                    // A cell the user left untouched has a null Value, so ToString throws
                    // NullReferenceException here; the RestoreHan click handler catches it and
                    // shows it as an error.
                    deviceBackup.MacAddress = row.Cells[0].Value.ToString();
                    deviceBackup.HashedTCLinkKey = row.Cells[1].Value.ToString();
                    deviceBackupList.Add(deviceBackup);
                }
            }
            return deviceBackupList;
        }
        private void btn_RestoreHan_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                RestoreHan();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool RestoreHan()
        {
            if (zigBeeSETCControlClass != null)
            {
                RestoreDevice restoreDevice = new RestoreDevice();
                restoreDevice.DevicesBackup = GetDeviceBackupList();
                // Only the grid rows and the extended PAN ID are sent; the backup time shown in
                // cdt_DateTime is not read back for the restore.
                restoreDevice.ExtendedPanId = tb_ExtendedPanID.Text;
                if (zigBeeSETCControlClass.RestoreHan(restoreDevice,this.dlmsOper))
                {
                    ShowStatusText(btn_RestoreHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RestoreHan.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region RemoveMirror
        private void btn_RemoveMirror_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                RemoveMirror();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private bool RemoveMirror()
        {
            if (zigBeeSETCControlClass != null)
            {
                // Both mirror fields are passed as raw text from the two boxes, without checks.
                ZigBeeMirror mirror = new ZigBeeMirror();
                mirror.MacAddress = tb_MacAddress.Text;
                mirror.MirrorControl=tb_MirrorControl.Text;
                if (zigBeeSETCControlClass.RemoveMirror(mirror,this.dlmsOper))
                {
                    ShowStatusText(btn_RemoveMirror.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(btn_RemoveMirror.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #endregion

        #region 界面校验

        private void tb_JoinTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Filters keystrokes in the join timeout box through Global.CheckNumber, so the usual
            // input path gives FillJoinTimeout digit text.
            Global.CheckNumber(sender,e);
        }

        //在 DataGridView 控件中显示一点 TextBox 特定的功能:   
        //http://msdn.microsoft.com/zh-cn/library/h8swyz9x(v=vs.80).aspx
        private void gv_ActiveDevices_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text cells get the selection and key filter; each time editing starts, the
            // whole cell text is selected so that typing replaces it.
            if (e.Control is DataGridViewTextBoxEditingControl)
            {
                DataGridViewTextBoxEditingControl txtBox = e.Control as DataGridViewTextBoxEditingControl;
                txtBox.SelectAll();
                // The handler is attached to the shared editing control, so cellEdit_KeyPress sees
                // keystrokes for whichever cell is being edited and must check the current column
                // itself.
                txtBox.KeyPress += new KeyPressEventHandler(cellEdit_KeyPress);
            }
        }

        void cellEdit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The column index decides the filter. Column 0 (MAC address) and column 1 (status)
            // are left unfiltered, column 8 gets a date-time filter, and all the rest are numeric.
            if (gv_ActiveDevices.CurrentCellAddress.X ==0 )
            {
            }else if(gv_ActiveDevices.CurrentCellAddress.X == 1)
            {
            }
            else if (gv_ActiveDevices.CurrentCellAddress.X == 8)
            {
                // For the communication time, only digits, '-', space, ':' and backspace (char 8)
                // are let through. Setting Handled drops any other key, for example a letter.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar!='-' && e.KeyChar!=' ' && e.KeyChar!=':' && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
            else 
            {
                // All the byte and signed-byte columns share Global.CheckNumber, the same filter
                // used for the join timeout box.
                Global.CheckNumber(sender, e);
            }
        }
        #endregion

        private void btn_IdentifyDevice_MouseEnter(object sender, EventArgs e)
        {
            // Outlines the IEEE address panel while the pointer is over Identify_device, to show
            // which input the button uses; MouseLeave removes the outline.
            this.pnl_IeeeAddress.BorderStyle = BorderStyle.FixedSingle;
        }

        private void btn_IdentifyDevice_MouseLeave(object sender, EventArgs e)
        {
            this.pnl_IeeeAddress.BorderStyle = BorderStyle.None;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Runs the three attribute reads in turn, each with its own try/catch, so a failure in
            // one still lets the later ones run. btn_read is passed as the sender, so Global.Start
            // and Global.End receive this button rather than the individual Read buttons.
            if (this.tabControl1.SelectedTab == this.tab_Attribute)
            {
                this.btn_ReadEnableDisableJoining_Click(sender, e);
                this.btn_ReadJoinTimeout_Click(sender, e);
                this.btn_ReadActiveDevices_Click(sender, e);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tab_Attribute)
            {
                // Each set is independent. For example, an empty join timeout shows a prompt and
                // skips only that write, while the joining flag before it and the device list
                // after it are still sent.
                this.btn_SetEnableDisableJoining_Click(sender, e);
                this.btn_SetJoinTimeout_Click(sender, e);
                this.btn_SetActiveDevices_Click(sender, e);
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The batch buttons only act on the Attribute tab, so they are hidden on the Method
            // tab; both start visible because tab index 0 is selected at load.
            this.btn_read.Visible = this.tabControl1.SelectedTab == this.tab_Attribute;
            this.btn_Set.Visible = this.tabControl1.SelectedTab == this.tab_Attribute;
        }
    }
}
