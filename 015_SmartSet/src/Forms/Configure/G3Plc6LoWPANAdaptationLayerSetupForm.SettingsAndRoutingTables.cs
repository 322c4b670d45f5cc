/*
 * Reads and writes the G3-PLC 6LoWPAN adaptation-layer attributes of a device, one attribute at a
 * time or in bulk, through the form's shared setup object and its DLMS operation object, dlmsOper.
 * Each scalar attribute follows one chain. A button handler wraps the work in Global.Start and
 * Global.End and turns exceptions into status text. The read method asks the setup object to fetch
 * the value and then copies it into a text box or combo box, and the set method checks the input
 * is not blank, parses it into the setup object and asks it to write. Table attributes are read
 * only, and each entry becomes a ListView row that keeps the entry in its Tag; the bulk Read and
 * Set buttons run the per-attribute methods in a fixed order for the selected tab and stop at the
 * first failure.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

using BLL;
using Utils;
using SmartSet;
using DAL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class G3Plc6LoWPANAdaptationLayerSetupForm : SmartSet.Forms.Read.TabPageForm
    {
        #region AdpPathDiscoveryTime ADP路径发现时间（int16u）
        
        /// <summary>
        /// Returns false after showing a prompt built from the label text and moving focus to the
        /// path-discovery-time box when that box is blank; any non-blank text passes, so number
        /// format and range are not checked here.
        /// </summary>
        private bool CheckAdpPathDiscoveryTime()
        {
            // Trim makes whitespace-only input count as missing, so "   " fails the check just
            // like "".
            if (string.IsNullOrEmpty(tb_AdpPathDiscoveryTime.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpPathDiscoveryTime.Text;
                DialogForm.Msg(msg);
                // Focus goes back to the empty box so the user can type the missing value straight
                // away.
                tb_AdpPathDiscoveryTime.Focus();
                return false;
            }
            return true;
        }
        #endregion AdpPathDiscoveryTime
        #region AdpActiveKeyIndex ADP活动密钥索引（int8u）

        /// <summary>
        /// Read button for the active key index. Global.Start and Global.End bracket the work with
        /// this button and form, and the finally block runs End even when the read throws, so the
        /// pair stays balanced.
        /// </summary>
        private void btn_ReadAdpActiveKeyIndex_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AdpActiveKeyIndex();
            }
            catch (Exception ex)
            {
                // Exceptions from the DLMS read or from updating the control end here and are
                // shown as error status text instead of escaping the event handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Set button for the active key index; parse errors thrown by Convert.ToByte during the
        /// fill step reach the catch below.
        /// </summary>
        private void btn_SetAdpActiveKeyIndex_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The bool result is ignored here because SetAdpActiveKeyIndex has already written
                // a success or failure status.
                SetAdpActiveKeyIndex();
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
        /// Returns false without any message when there is no setup object, so a bulk read stops
        /// silently in that case; otherwise the bool reports whether the device read succeeded,
        /// which btn_read_Click uses to decide whether to go on.
        /// </summary>
        private bool AdpActiveKeyIndex()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            // The setup object reads the attribute over dlmsOper and keeps it in its
            // AdpActiveKeyIndex property; the text box is updated only when this reports success,
            // so a failed read leaves the previous text in place.
            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpActiveKeyIndex(dlmsOper))
            {
                ShowAdpActiveKeyIndex();
                ShowStatusText(Const.S_Read + lb_AdpActiveKeyIndex.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                // On failure the message appends the DLMS layer's error text after the label and
                // the failure word, so the user sees why the device refused.
                ShowStatusText(Const.S_Read + lb_AdpActiveKeyIndex.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Copies the cached property into the text box; it is called only after a successful read,
        /// so the box mirrors the last value fetched.
        /// </summary>
        private void ShowAdpActiveKeyIndex()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }

            tb_AdpActiveKeyIndex.Text = g3Plc6LoWPANAdaptationLayerSetupClass.AdpActiveKeyIndex.ToString();
        }

        /// <summary>
        /// The order matters. Input is checked before the null check, so a blank box prompts the
        /// user even when no setup object exists. The value is then parsed into the setup object
        /// and only afterwards written, because the write sends whatever the property holds.
        /// </summary>
        private bool SetAdpActiveKeyIndex()
        {
            if (!CheckAdpActiveKeyIndex())
            {
                return false;
            }
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            // Convert.ToByte accepts 0 to 255: "300" raises OverflowException and "abc" raises
            // FormatException, and either one skips the write and ends in the click handler's
            // catch.
            FillAdpActiveKeyIndex();

            // Sends the value just stored in the property to the device over dlmsOper.
            if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpActiveKeyIndex(dlmsOper))
            {
                ShowStatusText(Const.S_Set + lb_AdpActiveKeyIndex.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + lb_AdpActiveKeyIndex.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Parses the trimmed text into the setup object's property and does nothing when there is
        /// no setup object; bad text throws instead of returning a status.
        /// </summary>
        private void FillAdpActiveKeyIndex()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }
            g3Plc6LoWPANAdaptationLayerSetupClass.AdpActiveKeyIndex = Convert.ToByte(tb_AdpActiveKeyIndex.Text.Trim());
        }

        /// <summary>
        /// Only rejects blank input; the byte range is enforced later by the parse.
        /// </summary>
        private bool CheckAdpActiveKeyIndex()
        {
            if (string.IsNullOrEmpty(tb_AdpActiveKeyIndex.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpActiveKeyIndex.Text;
                DialogForm.Msg(msg);
                tb_AdpActiveKeyIndex.Focus();
                return false;
            }
            return true;
        }
        #endregion AdpActiveKeyIndex
        #region AdpMetricType ADP度量类型（int8u）

        /// <summary>
        /// Read button for the metric type, bracketed like the other attribute buttons so the
        /// Start/End pair stays balanced and errors become status text.
        /// </summary>
        private void btn_ReadAdpMetricType_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AdpMetricType();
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
        /// Set button for the metric type; a false result from SetAdpMetricType has already been
        /// reported, and only exceptions are handled here.
        /// </summary>
        private void btn_SetAdpMetricType_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetAdpMetricType();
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
        /// Reads the metric type into the setup object and, on success, into the text box. The
        /// status message names the attribute by its label text, so changing the label changes the
        /// message too.
        /// </summary>
        private bool AdpMetricType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpMetricType(dlmsOper))
            {
                ShowAdpMetricType();
                ShowStatusText(Const.S_Read + lb_AdpMetricType.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + lb_AdpMetricType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        /// <summary>
        /// Shows the cached metric type as decimal text, which is the same form FillAdpMetricType
        /// parses back.
        /// </summary>
        private void ShowAdpMetricType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }

            tb_AdpMetricType.Text = g3Plc6LoWPANAdaptationLayerSetupClass.AdpMetricType.ToString();
        }

        /// <summary>
        /// Check, null check, parse, then write; a blank box or a missing setup object returns
        /// false before anything is sent.
        /// </summary>
        private bool SetAdpMetricType()
        {
            if (!CheckAdpMetricType())
            {
                return false;
            }
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            FillAdpMetricType();

            if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpMetricType (dlmsOper))
            {
                ShowStatusText(Const.S_Set + lb_AdpMetricType.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + lb_AdpMetricType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        /// <summary>
        /// Byte parse as for the active key index: "7" becomes 7, while "256" or a negative number
        /// throws OverflowException.
        /// </summary>
        private void FillAdpMetricType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }
            g3Plc6LoWPANAdaptationLayerSetupClass.AdpMetricType = Convert.ToByte(tb_AdpMetricType.Text.Trim());
        }
        
        /// <summary>
        /// Blank or whitespace-only input fails with a prompt, and focus moves to the metric type
        /// box.
        /// </summary>
        private bool CheckAdpMetricType()
        {
            if (string.IsNullOrEmpty(tb_AdpMetricType.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpMetricType.Text;
                DialogForm.Msg(msg);
                tb_AdpMetricType.Focus();
                return false;
            }
            return true;
        }
        #endregion AdpMetricType
        #region AdpDisableDefaultRouting ADP禁用默认路由（布尔）
        
        /// <summary>
        /// Read button for the disable-default-routing attribute, with the same Start/End bracket
        /// and catch as the others.
        /// </summary>
        private void btn_ReadAdpDisableDefaultRouting_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AdpDisableDefaultRouting();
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
        /// Set button for the disable-default-routing attribute; exceptions from the parse or the
        /// write are shown as status text.
        /// </summary>
        private void btn_SetAdpDisableDefaultRouting_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetAdpDisableDefaultRouting();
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
        /// Same read chain as the other scalar attributes: a DLMS read into the setup object, then
        /// the display update and a status message only on success.
        /// </summary>
        private bool AdpDisableDefaultRouting()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDisableDefaultRouting(dlmsOper))
            {
                ShowAdpDisableDefaultRouting();
                ShowStatusText(Const.S_Read + lb_AdpDisableDefaultRouting.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + lb_AdpDisableDefaultRouting.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        private void ShowAdpDisableDefaultRouting()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }

            tb_AdpDisableDefaultRouting.Text = g3Plc6LoWPANAdaptationLayerSetupClass.AdpDisableDefaultRouting.ToString();
        }

        /// <summary>
        /// Check, null check, parse, then write, as for the other scalar attributes; a false return
        /// lets btn_Set_Click stop here.
        /// </summary>
        private bool SetAdpDisableDefaultRouting()
        {
            if (!CheckAdpDisableDefaultRouting())
            {
                return false;
            }
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            FillAdpDisableDefaultRouting();

            if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpDisableDefaultRouting(dlmsOper))
            {
                ShowStatusText(Const.S_Set + lb_AdpDisableDefaultRouting.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + lb_AdpDisableDefaultRouting.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        private void FillAdpDisableDefaultRouting()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }
            // Parsed as a byte, so the box must hold a whole number from 0 to 255; any other text
            // throws and the write is skipped.
            g3Plc6LoWPANAdaptationLayerSetupClass.AdpDisableDefaultRouting = Convert.ToByte(tb_AdpDisableDefaultRouting.Text.Trim());
        }
        
        /// <summary>
        /// Only blank input is rejected here; the content is checked by the byte parse.
        /// </summary>
        private bool CheckAdpDisableDefaultRouting()
        {
            if (string.IsNullOrEmpty(tb_AdpDisableDefaultRouting.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpDisableDefaultRouting.Text;
                DialogForm.Msg(msg);
                tb_AdpDisableDefaultRouting.Focus();
                return false;
            }
            return true;
        }

        #endregion AdpDisableDefaultRouting
        #region AdpDeviceType ADP设备类型（枚举）
        
        /// <summary>
        /// Read handler for the device type; btn_read_Click checks the visibility of
        /// btn_AdpDeviceType to decide whether to include this read.
        /// </summary>
        private void btn_AdpDeviceType_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AdpDeviceType();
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
        /// Set handler for the device type, with the same Start/End bracket and error display as
        /// the other attribute buttons.
        /// </summary>
        private void btn_SetAdpDeviceType_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetAdpDeviceType();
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
        /// Reads the device type and shows it through the combo box's selected index rather than as
        /// text.
        /// </summary>
        private bool AdpDeviceType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpDeviceType(dlmsOper))
            {
                ShowAdpDeviceType();
                ShowStatusText(Const.S_Read + lb_AdpDeviceType.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + lb_AdpDeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        private void ShowAdpDeviceType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }

            // The combo box items must be in the same order as the numeric device type values, so
            // value 1 selects the second item. A value at or beyond the item count makes the
            // SelectedIndex setter throw ArgumentOutOfRangeException, which the calling click
            // handler catches.
            cb_AdpDeviceType.SelectedIndex = (int)g3Plc6LoWPANAdaptationLayerSetupClass.AdpDeviceType;
        }

        /// <summary>
        /// Checks the combo box, then stores the selected index as the device type and writes it to
        /// the device.
        /// </summary>
        private bool SetAdpDeviceType()
        {
            if (!CheckAdpDeviceType())
            {
                return false;
            }
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            FillAdpDeviceType();

            if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpDeviceType(dlmsOper))
            {
                ShowStatusText(Const.S_Set + lb_AdpDeviceType.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + lb_AdpDeviceType.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        private void FillAdpDeviceType()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }
            // The index is turned into text and parsed back as a byte, so index 2 gives device
            // type 2. With no item selected the index is -1, and Convert.ToByte("-1") throws
            // OverflowException before the write.
            g3Plc6LoWPANAdaptationLayerSetupClass.AdpDeviceType = Convert.ToByte(cb_AdpDeviceType.SelectedIndex.ToString());
        }
        
        /// <summary>
        /// Tests the combo box's displayed text, not its selected index, so any non-blank text
        /// passes this step.
        /// </summary>
        private bool CheckAdpDeviceType()
        {
            if (string.IsNullOrEmpty(cb_AdpDeviceType.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpDeviceType.Text;
                DialogForm.Msg(msg);
                cb_AdpDeviceType.Focus();
                return false;
            }
            return true;
        }
        #endregion AdpDeviceType
        #region AdpCoordShortAddress ADP协调器短地址（int16u）

        /// <summary>
        /// Set button for the coordinator short address; SetAdpCoordShortAddress reports its own
        /// status, so only exceptions are handled here.
        /// </summary>
        private void btn_SetAdpCoordShortAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetAdpCoordShortAddress();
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
        /// Read button for the coordinator short address.
        /// </summary>
        private void btn_ReadAdpCoordShortAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AdpCoordShortAddress();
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
        /// Reads the coordinator short address over dlmsOper and, on success, shows it as decimal
        /// text.
        /// </summary>
        private bool AdpCoordShortAddress()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpCoordShortAddress(dlmsOper))
            {
                ShowAdpCoordShortAddress();
                ShowStatusText(Const.S_Read + lb_AdpCoordShortAddress.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + lb_AdpCoordShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        private void ShowAdpCoordShortAddress()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }

            tb_AdpCoordShortAddress.Text = g3Plc6LoWPANAdaptationLayerSetupClass.AdpCoordShortAddress.ToString();
        }

        /// <summary>
        /// Check, null check, parse as a 16-bit value, then write; each early return leaves the
        /// device unchanged.
        /// </summary>
        private bool SetAdpCoordShortAddress()
        {
            if (!CheckAdpCoordShortAddress())
            {
                return false;
            }
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            FillAdpCoordShortAddress();

            // The setup object's write method for this attribute is named
            // SetAdpAdpCoordShortAddress.
            if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpAdpCoordShortAddress(dlmsOper))
            {
                ShowStatusText(Const.S_Set + lb_AdpCoordShortAddress.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Set + lb_AdpCoordShortAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }
        
        /// <summary>
        /// Parsed as UInt16, so the range is 0 to 65535: "65535" is accepted, "65536" throws
        /// OverflowException, and hex text such as "0x1A" throws FormatException because this
        /// overload reads decimal digits only.
        /// </summary>
        private void FillAdpCoordShortAddress()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return;
            }
            g3Plc6LoWPANAdaptationLayerSetupClass.AdpCoordShortAddress = Convert.ToUInt16(tb_AdpCoordShortAddress.Text.Trim());
        }

        /// <summary>
        /// Blank input is rejected with a prompt; the numeric range is left to the UInt16 parse.
        /// </summary>
        private bool CheckAdpCoordShortAddress()
        {
            if (string.IsNullOrEmpty(tb_AdpCoordShortAddress.Text.Trim()))
            {
                string msg = "Please enter " + lb_AdpCoordShortAddress.Text;
                DialogForm.Msg(msg);
                tb_AdpCoordShortAddress.Focus();
                return false;
            }
            return true;
        }
        #endregion AdpCoordShortAddress        
        #region 读取、设置
        
        /// <summary>
        /// Bulk read for the selected tab. Each attribute is read only when its own read button is
        /// visible, in a fixed order, and the first read that returns false ends the run and leaves
        /// later attributes unread. The early return still passes through finally, so Global.End
        /// runs.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // On tabPage1 the scalar attributes are read; on tabArray the tables are read; any
                // other tab reads nothing.
                if (tabControl1.SelectedTab == tabPage1)
                {
                    // The visibility test comes first, and && short-circuits, so a hidden
                    // attribute is skipped without any DLMS traffic.
                    if (btn_ReadAdpMaxHops.Visible && !ReadAdpMaxHops())
                    {
                        return;
                    }
                    if (btn_ReadAdpWeakLqiValue.Visible && !AdpWeakLqiValue())
                    {
                        return;
                    }
                    if (btn_ReadAdpSecurityLevel.Visible && !AdpSecurityLevel())
                    {
                        return;
                    }
                    if (btn_ReadAdpBroadcastLogTableEntryTtl.Visible && !AdpBroadcastLogTableEntryTtl())
                    {
                        return;
                    }
                    if (btn_ReadAdpMaxJoinWaitTime.Visible && !AdpMaxJoinWaitTime())
                    {
                        return;
                    }
                    if (btn_ReadAdpPathDiscoveryTime.Visible && !AdpPathDiscoveryTime())
                    {
                        return;
                    }
                    if (btn_ReadAdpActiveKeyIndex.Visible && !AdpActiveKeyIndex())
                    {
                        return;
                    }
                    if (btn_ReadAdpMetricType.Visible && !AdpMetricType())
                    {
                        return;
                    }
                    if (btn_ReadAdpCoordShortAddress.Visible && !AdpCoordShortAddress())
                    {
                        return;
                    }
                    if (btn_ReadAdpDisableDefaultRouting.Visible && !AdpDisableDefaultRouting())
                    {
                        return;
                    }
                    if (btn_AdpDeviceType.Visible && !AdpDeviceType())
                    {
                        return;
                    }
                    if (btn_ReadAdpDefaultCoordRouteEnabled.Visible && !AdpDefaultCoordRouteEnabled())
                    {
                        return;
                    }
                }
                else if (tabControl1.SelectedTab == tabArray)
                {
                    // Tables are read in this order; a missing setup object makes the first read
                    // return false and ends the run.
                    if (btn_AdpPrefixTable.Visible && !ReadAdpPrefixTable())
                    {
                        return;
                    }
                    if (btn_ReadAdpRoutingConfiguration.Visible && !ReadAdpRoutingConfiguration())
                    {
                        return;
                    }
                    if (btn_ReadAdpRoutingTable.Visible && !ReadAdpRoutingTable())
                    {
                        return;
                    }
                    if (btn_ReadContextInformationTable.Visible && !ReadAdpContextInformationTable())
                    {
                        return;
                    }
                    if (btn_ReadAdpBlacklistTable.Visible && !ReadAdpBlacklistTable())
                    {
                        return;
                    }
                    if (bt_AdpBroadcastLogTable.Visible && !ReadAdpBroadcastLogTable())
                    {
                        return;
                    }
                    if (btn_ReadAdpGroupTable.Visible && !ReadAdpGroupTable())
                    {
                        return;
                    }
                    // The destination address set is read last, so its result is not needed to
                    // decide whether to continue and is not checked.
                    if (btn_AdpDestinationAddressSet.Visible)
                    {
                        ReadAdpDestinationAddressSet();
                    }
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

        /// <summary>
        /// Bulk write for tabPage1 only; on any other tab the button does nothing. Each visible
        /// attribute is checked, parsed and written in turn, and the first one that fails its
        /// check, finds no setup object or is refused by the device stops the run. Attributes
        /// written before it stay written.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
            if (tabControl1.SelectedTab == tabPage1)
            {
                // The write order differs slightly from the read order: the broadcast log entry
                // TTL is written before the security level.
                if (btn_SetAdpMaxHops.Visible && !SetAdpMaxHops())
                {
                    return;
                }
                if (btn_SetAdpWeakLqiValue.Visible && !SetAdpWeakLqiValue())
                {
                    return;
                }
                if (btn_SetAdpBroadcastLogTableEntryTtl.Visible && !SetAdpBroadcastLogTableEntryTtl())
                {
                    return;
                }
                if (btn_SetAdpSecurityLevel.Visible && !SetAdpSecurityLevel())
                {
                    return;
                }
                if (btn_SetAdpMaxJoinWaitTime.Visible && !SetAdpMaxJoinWaitTime())
                {
                    return;
                }
                if (btn_SetAdpPathDiscoveryTime.Visible && !SetAdpPathDiscoveryTime())
                {
                    return;
                }
                if (btn_SetAdpActiveKeyIndex.Visible && !SetAdpActiveKeyIndex())
                {
                    return;
                }
                if (btn_SetAdpMetricType.Visible && !SetAdpMetricType())
                {
                    return;
                }
                if (btn_SetAdpCoordShortAddress.Visible && !SetAdpCoordShortAddress())
                {
                    return;
                }
                if (btn_SetAdpDisableDefaultRouting.Visible && !SetAdpDisableDefaultRouting())
                {
                    return;
                }
                if (btn_SetAdpDeviceType.Visible && !SetAdpDeviceType())
                {
                    return;
                }
            }
            }
            catch (Exception ex)
            {
                // A parse exception from any Fill method ends up here and stops the run at that
                // attribute, just as a false return would.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        #endregion 读取、设置
        #region 数组类型

        /// <summary>
        /// Reads the prefix table into the setup object and refreshes the list; the status message
        /// uses the group box caption as the table's name.
        /// </summary>
        private bool ReadAdpPrefixTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpPrefixTable(dlmsOper))
            {
                ShowAdpPrefixTable();
                ShowStatusText(Const.S_Read + gb_AdpPrefixTable.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_AdpPrefixTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Clears the list first so a repeated read replaces rows rather than appending them; when
        /// the setup object or the table is null or empty, the list is left empty.
        /// </summary>
        private void ShowAdpPrefixTable()
        {
            lv_AdpPrefixTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpPrefixTable != null
                && g3Plc6LoWPANAdaptationLayerSetupClass.AdpPrefixTable.Count > 0)
            {
                foreach (PrefixTableEntry tmpInfo in g3Plc6LoWPANAdaptationLayerSetupClass.AdpPrefixTable)
                {
                    // Each row keeps its table entry in Tag, so FillAdpPrefixTable can redraw the
                    // row from the Tag alone.
                    ListViewItem item = new ListViewItem();
                    item.Tag = tmpInfo;
                    // The row is added before its columns are filled; the fill step needs only the
                    // item and its Tag.
                    lv_AdpPrefixTable.Items.Add(item);
                    FillAdpPrefixTable(item);
                }
            }
        }

        /// <summary>
        /// Rebuilds one row from the entry in its Tag. The prefix goes in the first column and the
        /// other five fields follow in ListView column order, so the column headers must use the
        /// same order; an item without a Tag is left untouched.
        /// </summary>
        private void FillAdpPrefixTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                PrefixTableEntry tmpInfo = (PrefixTableEntry)item.Tag;
                // Clearing the sub-items first means a second call on the same row rewrites its
                // columns instead of adding duplicates.
                item.SubItems.Clear();
                item.Text = tmpInfo.Prefix;
                item.SubItems.Add(tmpInfo.AutoAddrCfg.ToString());
                item.SubItems.Add(tmpInfo.PrefixLength.ToString());
                item.SubItems.Add(tmpInfo.PreferredLifetime.ToString());
                item.SubItems.Add(tmpInfo.ValidLifetime.ToString());
                item.SubItems.Add(tmpInfo.Link.ToString());
            }
        }

        /// <summary>
        /// Read button for the prefix table; it calls the same ReadAdpPrefixTable that the bulk
        /// read uses, so both show the same rows.
        /// </summary>
        private void btn_AdpPrefixTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadAdpPrefixTable();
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
        /// Read button for the routing configuration, with the usual Start/End bracket and
        /// exception display.
        /// </summary>
        private void btn_AdpRoutingConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadAdpRoutingConfiguration();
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
        /// Reads the routing configuration list; unlike the scalar reads, success rebuilds every
        /// row of its ListView.
        /// </summary>
        private bool ReadAdpRoutingConfiguration()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpRoutingConfiguration(dlmsOper))
            {
                ShowAdpRoutingConfiguration();
                ShowStatusText(Const.S_Read + gb_AdpRoutingConfiguration.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_AdpRoutingConfiguration.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Same clear-then-fill pattern as the prefix table, so a null or empty configuration list
        /// leaves the view empty.
        /// </summary>
        private void ShowAdpRoutingConfiguration()
        {
            lv_AdpRoutingConfiguration.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingConfiguration != null
                && g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingConfiguration.Count > 0)
            {
                foreach (RoutingConfiguration tmpInfo in g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingConfiguration)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = tmpInfo;
                    lv_AdpRoutingConfiguration.Items.Add(item);
                    FillAdpRoutingConfiguration(item);
                }
            }
        }

        /// <summary>
        /// Writes fourteen values per row, starting with the net traversal time in the first column
        /// and ending with AdpAddRevLinkCost; the ListView headers must follow this order.
        /// </summary>
        private void FillAdpRoutingConfiguration(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                RoutingConfiguration tmpInfo = (RoutingConfiguration)item.Tag;
                item.SubItems.Clear();
                item.Text = tmpInfo.AdpNetTraversalTime.ToString();
                item.SubItems.Add(tmpInfo.AdpRoutingTableEntryTtl.ToString());
                item.SubItems.Add(tmpInfo.AdpKr.ToString());
                item.SubItems.Add(tmpInfo.AdpKm.ToString());
                item.SubItems.Add(tmpInfo.AdpKc.ToString());
                item.SubItems.Add(tmpInfo.AdpKq.ToString());
                item.SubItems.Add(tmpInfo.AdpKh.ToString());
                item.SubItems.Add(tmpInfo.AdpKrt.ToString());
                item.SubItems.Add(tmpInfo.AdpRreqRetries.ToString());
                item.SubItems.Add(tmpInfo.AdpRreqRerrWait.ToString());
                item.SubItems.Add(tmpInfo.AdpBlackListTableEntryTtl.ToString());
                item.SubItems.Add(tmpInfo.AdpUnicastRreqGenEnable.ToString());
                item.SubItems.Add(tmpInfo.AdpRlcEnabled.ToString());
                item.SubItems.Add(tmpInfo.AdpAddRevLinkCost.ToString());
            }
        }

        /// <summary>
        /// Read button for the routing table.
        /// </summary>
        private void btn_ReadAdpRoutingTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadAdpRoutingTable();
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
        /// Reads the routing table into the setup object and redraws its list on success; on
        /// failure the list keeps the rows from the last successful read.
        /// </summary>
        private bool ReadAdpRoutingTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpRoutingTable(dlmsOper))
            {
                ShowReadAdpRoutingTable();
                ShowStatusText(Const.S_Read + gb_AdpRoutingTable.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_AdpRoutingTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Clears and refills the routing table view, one row per entry with the entry stored in
        /// Tag.
        /// </summary>
        private void ShowReadAdpRoutingTable()
        {
            lv_AdpRoutingTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingTable != null
                && g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingTable.Count > 0)
            {
                foreach (RoutingTableItem tmpInfo in g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingTable)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = tmpInfo;
                    lv_AdpRoutingTable.Items.Add(item);
                    FillReadAdpRoutingTable(item);
                }
            }
        }

        /// <summary>
        /// The destination address goes in the first column, followed by next hop, route cost, hop
        /// count, weak link count and valid time, six columns in all, matching the header order.
        /// </summary>
        private void FillReadAdpRoutingTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                RoutingTableItem tmpInfo = (RoutingTableItem)item.Tag;
                item.SubItems.Clear();
                item.Text = tmpInfo.DestinationAddress.ToString();
                item.SubItems.Add(tmpInfo.NextHopAddress.ToString());
                item.SubItems.Add(tmpInfo.RouteCost.ToString());
                item.SubItems.Add(tmpInfo.HopCount.ToString());
                item.SubItems.Add(tmpInfo.WeakLinkCount.ToString());
                item.SubItems.Add(tmpInfo.ValidTime.ToString());
            }
        }

        /// <summary>
        /// Read button for the context information table; the bulk read checks
        /// btn_ReadContextInformationTable's visibility to include the same read.
        /// </summary>
        private void btn_ReadAdpContextInformationTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadAdpContextInformationTable();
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
        /// Reads the context information table and shows it; the status message names it by the
        /// group box caption.
        /// </summary>
        private bool ReadAdpContextInformationTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass == null)
            {
                return false;
            }

            if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpContextInformationTable(dlmsOper))
            {
                ShowAdpContextInformationTable();
                ShowStatusText(Const.S_Read + gb_AdpContextInformationTable.Text + " " + Const.S_Succ);
                return true;
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_AdpContextInformationTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
        }

        /// <summary>
        /// Same clear-then-fill pattern as the other tables, so repeated reads never duplicate
        /// rows.
        /// </summary>
        private void ShowAdpContextInformationTable()
        {
            lv_AdpContextInformationTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpContextInformationTable != null
                && g3Plc6LoWPANAdaptationLayerSetupClass.AdpContextInformationTable.Count > 0)
            {
                foreach (ContextInformationTableItem tmpInfo in g3Plc6LoWPANAdaptationLayerSetupClass.AdpContextInformationTable)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = tmpInfo;
                    lv_AdpContextInformationTable.Items.Add(item);
                    FillAdpContextInformationTable(item);
                }
            }
        }

        /// <summary>
        /// Context and Cid are added as they are, without ToString, while the other three fields
        /// are converted; the row has five columns.
        /// </summary>
        private void FillAdpContextInformationTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                ContextInformationTableItem tmpInfo = (ContextInformationTableItem)item.Tag;
                item.SubItems.Clear();
                item.Text = tmpInfo.Context;
                item.SubItems.Add(tmpInfo.Cid);
                item.SubItems.Add(tmpInfo.ContextLength.ToString());
                item.SubItems.Add(tmpInfo.C.ToString());
                item.SubItems.Add(tmpInfo.ValidLifeTime.ToString());
            }
        }

        /// <summary>
        /// Read button for the blacklist table; it calls the same ReadAdpBlacklistTable that
        /// btn_read_Click uses on tabArray, so a single read and a bulk read behave the same.
        /// </summary>
        private void btn_ReadAdpBlacklistTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadAdpBlacklistTable();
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
        #endregion 数组类型
    }
}
