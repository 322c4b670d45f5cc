/*
 * Button handlers that read and write data-collector parameters over a DLMS session, each wired to
 * a control laid out in the designer part of this class. Every handler wraps its work in
 * Global.Start and Global.End inside try/finally and sends any exception text to the status bar. A
 * failed read or set therefore leaves the form usable. Single values go through DataItem fields,
 * whose Result string is copied into a text box. The meter connection list and the GPRS parameter
 * go through their own classes, which hold the last value read or the value about to be set. The
 * combined Read button calls each per-item handler in turn, and Load preselects a selector entry
 * so that path does not stop at a prompt.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms
{
    public partial class DCUSelfParamterForm : BasicForm
    {
        /// <summary>
        /// Session supplied by the caller and used by every read and set; after a failed call its
        /// GetClassDLMS.ErrorMessage supplies the text appended to the failure status.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Stored at construction; none of the handlers here read it.
        /// </summary>
        private MeterClass meterClass;

        /// <summary>
        /// Keeps the caller's session and meter references; nothing in this form opens or closes
        /// the connection.
        /// </summary>
        public DCUSelfParamterForm(DLMSOperator dlmsoper, MeterClass meterclass)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.meterClass = meterclass;
        }

        /// <summary>
        /// On an exception the text box keeps its previous text, because Result is copied only
        /// after Read returns.
        /// </summary>
        private void btn_ReadGPRSCommunicationStatics_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                gPRSCommunicationStatistics.Read(dlmsOper, true);
                tb_GprsCommunicationStatics.Text = gPRSCommunicationStatistics.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The six handlers that follow use the same pattern; only the DataItem and the target text
        /// box change.
        /// </summary>
        private void btn_ReadBroadcastContextId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                broadcastContextId.Read(dlmsOper, true);
                tb_BroadcastContextId.Text = broadcastContextId.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadGprsSignal_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                gPRSSignal.Read(dlmsOper, true);
                tb_GprsSignal.Text = gPRSSignal.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadPlcMacAddress_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                pLCMACAddress.Read(dlmsOper, true);
                tb_PlcMacAddress.Text = pLCMACAddress.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadWebUserPassword_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                webUserPassword.Read(dlmsOper, true);
                tb_WebUserPassword.Text = webUserPassword.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadRootPassword_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                rootPassword.Read(dlmsOper, true);
                tb_RootPassword.Text = rootPassword.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadUnreachableTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                unreachableTime.Read(dlmsOper, true);
                tb_UnrearchableTime.Text = unreachableTime.Result;

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_SetUnreachableTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Empty input prompts, puts focus in the box and returns; the return is inside
                // try, so the finally block still calls Global.End.
                if (string.IsNullOrEmpty(tb_UnrearchableTime.Text))
                {
                    DialogForm.Msg("Please enter " + unreachableTime.Name);
                    tb_UnrearchableTime.Focus();
                    return;
                }

                // The typed text is passed as is. A false result is reported with the session's
                // error message rather than thrown.
                if (unreachableTime.Set(dlmsOper, tb_UnrearchableTime.Text, false))
                {
                    ShowStatusText(Const.S_Set + unreachableTime.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + unreachableTime.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_ReadMeterConnectInfo_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // -1 means no entry is chosen. Load selects index 1 when the list has two entries,
                // so this prompt appears only if that selection did not happen.
                if (cb_Selector.SelectedIndex == -1)
                {
                    DialogForm.Msg("Please select Selector option");
                    cb_Selector.Focus();
                    return;
                }

                ReadMeterConnectInfo();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadMeterConnectInfo()
        {
            // The selector index is sent as a byte. With the designer's list this is 0 for "Last
            // day" and 1 for "Current day".
            if (meterConnectInfoClass.Read((byte)cb_Selector.SelectedIndex, dlmsOper))
            {
                // The list view is rebuilt only after a successful read, so a failed read leaves
                // the earlier rows visible.
                ShowMeterConnectInfo();
                ShowStatusText(Const.S_Read + gb_MeterConnectInfo.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_MeterConnectInfo.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void ShowMeterConnectInfo()
        {
            List<MeterConnectInfo> connectInfos = meterConnectInfoClass.meterConnectInfoList;
            // Clearing first makes each successful read replace the rows instead of appending to
            // them.
            lv_MeterConnectInfo.Items.Clear();
            foreach (MeterConnectInfo mmm in connectInfos)
            {
                ListViewItem item = new ListViewItem();
                // The record is kept in Tag so FillListItem can rebuild the row from the item
                // alone.
                item.Tag = mmm;
                lv_MeterConnectInfo.Items.Add(item);
                FillListItem(item);
            }
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                MeterConnectInfo mmm = (MeterConnectInfo)item.Tag;
                // Clearing the cells first means a repeated fill of the same item replaces its
                // cells instead of adding to them.
                item.SubItems.Clear();
                item.Text = mmm.sap_id.ToString();
            }
        }

        private void btn_ReadGprsCommunicationParameter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadGprsCommunicationParameter();

            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadGprsCommunicationParameter()
        {
            if (gPRSCommunicationParameterClass.Read(dlmsOper))
            {
                ShowGprsCommunicationParameter();
                ShowStatusText(Const.S_Read + gb_GprsCommunicationParameter.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + gb_GprsCommunicationParameter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void ShowGprsCommunicationParameter()
        {
            GprsCommunicationParameter gprsCommunicationParameter = gPRSCommunicationParameterClass.gprsCommunicationParameter;
            tb_Channel.Text = gprsCommunicationParameter.Chinnal.ToString();
            // The address is held as an octet string and converted for display here.
            // SetGprsCommunicationParameter converts the typed text back with OBISCode2Hex.
            tb_MasterIPAddress.Text = Global.OctetStringToString(gprsCommunicationParameter.Mast_station_IP_address);
            tb_MasterPort.Text = gprsCommunicationParameter.Mast_station_port.ToString();
            tb_HeartBeatTime.Text = gprsCommunicationParameter.Heart_beat_time.ToString();
        }

        /// <summary>
        /// Each inner handler receives btn_read as sender, so its Start and End calls act on this
        /// button too, nested inside the outer pair. Every inner handler catches its own
        /// exceptions, so one failed item does not stop the rest, and the last status message is
        /// the one left showing.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                this.btn_ReadGPRSCommunicationStatics_Click(sender, e);
                this.btn_ReadBroadcastContextId_Click(sender, e);
                this.btn_ReadGprsSignal_Click(sender, e);
                this.btn_ReadPlcMacAddress_Click(sender, e);
                this.btn_ReadWebUserPassword_Click(sender, e);
                this.btn_ReadRootPassword_Click(sender, e);
                this.btn_ReadUnreachableTime_Click(sender, e);
                this.btn_ReadMeterConnectInfo_Click(sender, e);
                this.btn_ReadGprsCommunicationParameter_Click(sender, e);
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Shared by the unreachable time, channel, port and heartbeat boxes through the designer
        /// wiring. The IP address box is not wired to it.
        /// </summary>
        private void tb_UnrearchableTime_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void btn_SetGprsCommunicationParameter_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Any empty field stops the set before conversion, so nothing is sent to the
                // device.
                if (CheckGprsCommunicationParameterValid())
                {
                    SetGprsCommunicationParameter();
                }
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetGprsCommunicationParameter()
        {
            // Filling runs before Set, so a conversion error throws here and reaches the caller's
            // catch before anything is written to the device.
            FillGprsCommunicationParameter();
            if (gPRSCommunicationParameterClass.Set(dlmsOper))
            {
                ShowStatusText(Const.S_Set + gb_GprsCommunicationParameter.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Set + gb_GprsCommunicationParameter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void FillGprsCommunicationParameter()
        {
            // A local declared without new: all four fields are assigned below before the value is
            // copied, which the compiler requires for a struct local.
            GprsCommunicationParameter gprsCommunicationParameter;

            // Convert.ToByte accepts only "0" to "255". For example, "300" throws
            // OverflowException, and the click handler shows it as an error status.
            gprsCommunicationParameter.Chinnal = Convert.ToByte(tb_Channel.Text);
            gprsCommunicationParameter.Mast_station_IP_address = SmartSet.Common.Common.OBISCode2Hex(tb_MasterIPAddress.Text);
            // Port and heartbeat must each fit 0–65535; "70000" throws here in the same way.
            gprsCommunicationParameter.Mast_station_port = Convert.ToUInt16(tb_MasterPort.Text);
            gprsCommunicationParameter.Heart_beat_time = Convert.ToUInt16(tb_HeartBeatTime.Text);

            // Overwrites whatever the last Read stored, so after a failed Set the class holds the
            // typed values, not the device's.
            gPRSCommunicationParameterClass.gprsCommunicationParameter = gprsCommunicationParameter;
        }

        /// <summary>
        /// Checks only for empty text, field by field in screen order, and stops at the first empty
        /// one. Range and format errors surface later, during conversion.
        /// </summary>
        private bool CheckGprsCommunicationParameterValid()
        {
            if (string.IsNullOrEmpty(tb_Channel.Text))
            {
                DialogForm.Msg("Please enter " + lab_Channel.Text);
                tb_Channel.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_MasterIPAddress.Text))
            {
                DialogForm.Msg("Please enter " + lab_MasterIpAddress.Text);
                tb_MasterIPAddress.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_MasterPort.Text))
            {
                DialogForm.Msg("Please enter " + lab_MasterPort.Text);
                tb_MasterPort.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(tb_HeartBeatTime.Text))
            {
                DialogForm.Msg("Please enter " + lab_HeartBeatTime.Text);
                tb_HeartBeatTime.Focus();
                return false;
            }

            return true;
        }

        private void DCUSelfParamterForm_Load(object sender, EventArgs e)
        {
            // Index 1 is "Current day" in the designer's list. The count check avoids an
            // out-of-range assignment if the list ever has fewer entries.
            if (cb_Selector.Items.Count > 1)
            {
                cb_Selector.SelectedIndex = 1;
            }
        }
    }
}
