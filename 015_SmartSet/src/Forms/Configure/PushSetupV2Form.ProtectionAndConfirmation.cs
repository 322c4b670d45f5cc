/*
 * Lets the user read and write the attributes of a push setup object on a meter: protection
 * parameters, confirmation parameters, push operation method, push client SAP, port reference and
 * last confirmation date-time. Most attributes follow the same path: a Read* helper asks the
 * shared pushSetupClass to read over dlmsOper, reports success or the DLMS error in the status bar
 * and returns a bool, and the click handler copies the value into a control only when that bool is
 * true. Set handlers go the other way, copying control values into pushSetupClass before calling
 * its Set* method. The protection parameter list view is the working copy of that list: each
 * item's Tag holds one element, and add, modify and delete edit only the view until the set button
 * rebuilds the object's list from it. Button handlers that talk to the meter wrap their work in
 * Global.Start and Global.End, the latter in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// PushSetup对象V2表单类
    /// </summary>
    public partial class PushSetupV2Form : BasicForm
    {
        #region 推送完整性/认证保护参数

        /// <summary>
        /// Returns true only when pushSetupClass exists and its read succeeds; a null
        /// pushSetupClass returns false without any status text, and an exception becomes a failure
        /// status with the exception message instead of propagating.
        /// </summary>
        private bool ReadPushProtectionParameters()
        {
            try
            {
                //如果对象已创建
                if (pushSetupClass != null)
                {
                    //读取PUSH数据完整性/认证保护参数
                    if (pushSetupClass.ReadPushProtectionParameters(dlmsOper))
                    {
                        ShowStatusText(Const.S_Read + tab_PushProtectionPara.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                        ShowStatusText(Const.S_Read + tab_PushProtectionPara.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage , en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(Const.S_Read + tab_PushProtectionPara.Text + " " + Const.S_Fail + ":" + ex.Message , en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the list view from pushSetupClass.PushProtectionParameters, numbering rows from
        /// 1 in list order. The view is cleared first, so if pushSetupClass or its list is null the
        /// result is an empty view; exceptions go to the caller.
        /// </summary>
        private bool ShowPushProtectionParameters()
        {
            try
            {
                //清空列表
                lvPushProtectionParameters.Items.Clear();

                if (pushSetupClass != null)
                {
                    //获取对应的保护参数列表
                    List<protection_parameters_element> items = pushSetupClass.PushProtectionParameters;
                    if (items != null)
                    {
                        //逐个显示保护参数
                        foreach (protection_parameters_element item in items)
                        {
                            ListViewItem ltvItem = new ListViewItem();

                            // The element stays in Tag so that the set, modify and fill methods
                            // can read it back from the row.
                            ltvItem.Tag = item;
                            // The row is added before it is filled because IndexOf returns -1 for
                            // a row not yet in the view; once added, the first row gets index 0
                            // and is numbered "1".
                            this.lvPushProtectionParameters.Items.Add(ltvItem);
                            //填充保护参数项
                            FillProtectionParameterItem(ltvItem, lvPushProtectionParameters.Items.IndexOf(ltvItem) + 1);
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Writes one row's columns from the element in its Tag: number, protection type,
        /// transaction id, originator and recipient system titles, other information and key info
        /// type. The key info options are not shown. A null row or Tag leaves the row untouched;
        /// the result is true in every case that does not throw.
        /// </summary>
        private bool FillProtectionParameterItem(ListViewItem item, int index)
        {
            if (item != null && item.Tag != null)
            {
                try
                {
                    protection_parameters_element Para = (protection_parameters_element)item.Tag;

                    // Clearing first means a modified row is rewritten rather than getting a
                    // second set of columns appended.
                    item.SubItems.Clear();
                    item.Text = index.ToString();
                    item.SubItems.Add(Para.protection_type.ToString());
                    item.SubItems.Add(Para.protection_options.transaction_id);
                    item.SubItems.Add(Para.protection_options.originator_system_title);
                    item.SubItems.Add(Para.protection_options.recipient_system_title);
                    item.SubItems.Add(Para.protection_options.other_information);
                    item.SubItems.Add(Para.protection_options.key_info.key_info_type.ToString());
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
            }
            return true;
        }

        /// <summary>
        /// Replaces the object's protection list with the elements held by the view rows, in
        /// display order, and then writes it to the meter.
        /// </summary>
        private void btn_SetPushProtectionParameters_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                //先清空保护参数列表
                pushSetupClass.PushProtectionParameters.Clear();
                //根据列表框对象更新列表中的保护参数
                foreach (ListViewItem item in lvPushProtectionParameters.Items)
                {
                    // The list was cleared just before this loop, so the written list matches the
                    // view exactly; without the clear, rows would be appended after the values
                    // last read from the meter.
                    pushSetupClass.PushProtectionParameters.Add((protection_parameters_element)item.Tag);
                }

                // On failure the status shows the DLMS error message; pushSetupClass keeps the
                // rebuilt list either way.
                if (pushSetupClass.SetPushProtectionParameters(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + tab_PushProtectionPara.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                    ShowStatusText(Const.S_Set + tab_PushProtectionPara.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Builds a new protection element from the input controls and appends it as the last row
        /// of the view; nothing is sent to the meter until the set button is pressed.
        /// </summary>
        private void btn_AddPushProtectionParameter_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                protection_parameters_element protectionPara = new protection_parameters_element();

                // The combo box index is stored directly as the protection type, so the combo
                // items must stay in protection-type order; with nothing selected the index is -1
                // and the byte cast makes it 255.
                protectionPara.protection_type = (byte)cbprotection_type.SelectedIndex;
                protectionPara.protection_options.transaction_id = tbTransactionId.Text;
                protectionPara.protection_options.originator_system_title = tbOriginatorSystemTitle.Text;
                protectionPara.protection_options.recipient_system_title = tbRecipientSystemTitle.Text;
                protectionPara.protection_options.other_information = tbOtherInformation.Text;
                // The key info type is the index of the selected key info tab, and the same index
                // picks which options object is built below: tab 0 stores the combo index as a
                // byte, tab 1 builds wrapped key options, and any other tab builds agreed key
                // options.
                protectionPara.protection_options.key_info.key_info_type = (byte)tabKeyInfoElement.SelectedIndex;

                if (tabKeyInfoElement.SelectedIndex == 0)
                {
                    protectionPara.protection_options.key_info.key_info_options = (byte)cbIdentifiedKeyInfoOptions.SelectedIndex;
                }
                else if (tabKeyInfoElement.SelectedIndex == 1)
                {
                    wrapped_key_info_options options = new wrapped_key_info_options();
                    // The typed key is wrapped with the master key from the current communication
                    // security settings; if wrapping throws, GetKeyWrapValue gives an empty string
                    // and that is stored.
                    options.key_ciphered_data = GetKeyWrapValue(tbWrappedKeyCiphereData.Text, dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey);
                    protectionPara.protection_options.key_info.key_info_options = options;
                }
                else
                {
                    agreed_key_info_options options = new agreed_key_info_options();
                    options.key_parameters = tbKeyParameters.Text;
                    // Agreed key parameters and ciphered data are stored as typed, with no
                    // conversion.
                    options.key_ciphered_data = tbAgreedKeyCipheredData.Text;
                    protectionPara.protection_options.key_info.key_info_options = options;
                }

                ListViewItem item = new ListViewItem();

                item.Tag = protectionPara;
                this.lvPushProtectionParameters.Items.Add(item);
                //填充保护域
                FillProtectionParameterItem(item, lvPushProtectionParameters.Items.IndexOf(item) + 1);
            }
            catch (System.Exception ex)
            {
                //显示状态信息
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Overwrites the first selected row's element with the current input values, using the
        /// same tab-index rules as the add handler, then redraws that row with its existing number.
        /// </summary>
        private void btn_ModifyPushProtectionParameter_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // With no row selected, SelectedItems[0] throws; the catch below turns that into a
                // status message and nothing changes.
                ListViewItem item = lvPushProtectionParameters.SelectedItems[0];
                protection_parameters_element protectionPara = (protection_parameters_element)item.Tag;

                protectionPara.protection_type = (byte)cbprotection_type.SelectedIndex;
                protectionPara.protection_options.transaction_id = tbTransactionId.Text;
                protectionPara.protection_options.originator_system_title = tbOriginatorSystemTitle.Text;
                protectionPara.protection_options.recipient_system_title = tbRecipientSystemTitle.Text;
                protectionPara.protection_options.other_information = tbOtherInformation.Text;
                protectionPara.protection_options.key_info.key_info_type = (byte)tabKeyInfoElement.SelectedIndex;

                if (tabKeyInfoElement.SelectedIndex == 0)
                {
                    protectionPara.protection_options.key_info.key_info_options = (byte)cbIdentifiedKeyInfoOptions.SelectedIndex;
                }
                else if (tabKeyInfoElement.SelectedIndex == 1)
                {
                    wrapped_key_info_options options = new wrapped_key_info_options();
                    options.key_ciphered_data = GetKeyWrapValue(tbWrappedKeyCiphereData.Text, dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey);
                    protectionPara.protection_options.key_info.key_info_options = options;
                }
                else
                {
                    agreed_key_info_options options = new agreed_key_info_options();
                    options.key_parameters = tbKeyParameters.Text;
                    options.key_ciphered_data = tbAgreedKeyCipheredData.Text;
                    protectionPara.protection_options.key_info.key_info_options = options;
                }
                // Writing the element back to Tag keeps the row holding the edited values even if
                // the cast produced a copy.
                item.Tag = protectionPara;
                //填充保护域
                FillProtectionParameterItem(item, lvPushProtectionParameters.Items.IndexOf(item) + 1);

            }
            catch (System.Exception ex)
            {
                //显示状态信息
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Removes every selected row and renumbers the rest; it does not talk to the meter and so
        /// skips Global.Start and Global.End.
        /// </summary>
        private void btn_DelPushProtectionParameter_Click(object sender, EventArgs e)
        {
            if (lvPushProtectionParameters.SelectedItems.Count > 0)
            {
                foreach (ListViewItem SelItem in lvPushProtectionParameters.SelectedItems)
                {
                    if (SelItem != null)
                    {
                        lvPushProtectionParameters.Items.Remove(SelItem);
                    }
                }
                //重定位项的序号
                foreach (ListViewItem item in this.lvPushProtectionParameters.Items)
                {
                    // Only the number column is rewritten: deleting row 2 of 3 turns the old row
                    // "3" into "2".
                    item.Text = (lvPushProtectionParameters.Items.IndexOf(item) + 1).ToString();
                }
            }
        }

        /// <summary>
        /// Converts both the key and the master key from octet-string text to bytes and returns the
        /// AES key-wrap result from EncryptAlgorithm.AESWrapData; any exception during conversion
        /// or wrapping yields an empty string.
        /// </summary>
        private string GetKeyWrapValue(string originalKey, string masterKey)
        {
            try
            {
                byte[] baOriginalKey, baMasterKey;

                baOriginalKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(originalKey));
                baMasterKey = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(masterKey));

                EncryptAlgorithm ea = new EncryptAlgorithm();
                return ea.AESWrapData(baOriginalKey, baMasterKey, null);
            }
            catch (System.Exception)
            {
                return "";
            }
        }
        #endregion 推送完整性/认证保护参数
        /// <summary>
        /// The confirmation controls are filled only when the read succeeds, so after a failed read
        /// they keep their previous values.
        /// </summary>
        private void btn_ReadConfirmationParameters_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadConfirmationParameters())
                {
                    ShowConfirmationParameters();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Same contract as the protection parameter read: true only when the object exists and the
        /// read succeeds, with exceptions turned into a failure status.
        /// </summary>
        private bool ReadConfirmationParameters()
        {
            try
            {
                //如果对象已创建
                if (pushSetupClass != null)
                {
                    //读取确认参数
                    if (pushSetupClass.ReadConfirmationParameters(dlmsOper))
                    {
                        ShowStatusText(Const.S_Read + gbConfirmationParameters.Text + " " + Const.S_Succ);
                        return true;
                    }
                    else
                        ShowStatusText(Const.S_Read + gbConfirmationParameters.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage , en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(Const.S_Read + gbConfirmationParameters.Text + " " + Const.S_Fail + ":" + ex.Message , en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Copies the read confirmation values into the controls; exceptions go to the click
        /// handler, which shows the message.
        /// </summary>
        private bool ShowConfirmationParameters()
        {
            try
            {
                CustomDateTime tempTime = pushSetupClass.ConfirmationParameters.ConfirmationStartDate;
                // The library date-time and the control's date-time are separate types, so fields
                // are copied one by one; clock status is not carried over.
                cdtConfirmationStartDate.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(tempTime.Year, tempTime.Month, tempTime.Dayofmonth,
                    tempTime.Dayofweek, tempTime.Hour, tempTime.Minute, tempTime.Seconds);

                tbConfirmationInterval.Text = pushSetupClass.ConfirmationParameters.ConfirmationInterval.ToString();

            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// Builds the confirmation start date from the date control and the interval from the text
        /// box, then writes both to the meter.
        /// </summary>
        private void btn_SetConfirmationParameters_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                CustomDateTimeCtrl.CustomDateTime tempTime = cdtConfirmationStartDate.CustomDateTime;
                // The start date is stored in pushSetupClass before the interval is parsed, so if
                // parsing fails the object already holds the new date but nothing is written to
                // the meter.
                pushSetupClass.ConfirmationParameters.ConfirmationStartDate = new CustomDateTime(tempTime.Year,tempTime.Month,tempTime.Dayofmonth,tempTime.Dayofweek
                    , tempTime.Hour,tempTime.Minute,tempTime.Seconds);
                //时钟状态默认设置为FF
                pushSetupClass.ConfirmationParameters.ConfirmationStartDate.ClockStatus = "FF";
                //ConfirmationInterval
                pushSetupClass.ConfirmationParameters.ConfirmationInterval = Convert.ToUInt32(tbConfirmationInterval.Text);
                // Convert.ToUInt32 on the line above throws for empty or non-numeric text and for
                // values outside 0 to 4294967295, such as "-1"; either way control jumps to the
                // catch and this write is skipped.
                if (pushSetupClass.SetConfirmationParameters(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + gbConfirmationParameters.Text + " " + Const.S_Succ);
                }
                else ShowStatusText(Const.S_Set + gbConfirmationParameters.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// The read value is used directly as the combo box index.
        /// </summary>
        private void btn_ReadPushOperationMethod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPushOperationMethod())
                {
                    // A value that has no matching combo item makes SelectedIndex throw, and the
                    // catch shows that message.
                    cbPushOperationMethod.SelectedIndex = pushSetupClass.PushOperationMethod;
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Unlike the protection and confirmation reads, this helper has no try block, so
        /// exceptions reach the click handler's catch and show only the raw message.
        /// </summary>
        private bool ReadPushOperationMethod()
        {
            if(pushSetupClass != null)
            {
                if(pushSetupClass.ReadPushOperationMethod(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + labPushOperationMethod.Text + " " + Const.S_Succ);
                    return true;
                }
                else 
                    ShowStatusText(Const.S_Read + labPushOperationMethod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage , en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Stores the combo box index as the push operation method and writes it to the meter.
        /// </summary>
        private void btn_SetPushOperationMethod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // With nothing selected the index is -1 and Convert.ToByte throws an
                // OverflowException, so the catch shows that message and nothing is sent.
                pushSetupClass.PushOperationMethod = Convert.ToByte(cbPushOperationMethod.SelectedIndex);
                if(pushSetupClass.SetPushOperationMethod(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + labPushOperationMethod.Text + " " + Const.S_Succ);
                }
                else ShowStatusText(Const.S_Set + labPushOperationMethod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }

        }

        /// <summary>
        /// Displays the client SAP as a decimal number when the read succeeds.
        /// </summary>
        private void btn_ReadPushClientSAP_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPushClientSAP())
                {
                    tbPushClientSAP.Text = pushSetupClass.PushClientSAP.ToString();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Same pattern as the push operation method read: true only on a successful read of an
        /// existing object, with exceptions left to the caller.
        /// </summary>
        private bool ReadPushClientSAP()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadPushClientSAP(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + labPushClientSAP.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + labPushClientSAP.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// The read port reference is converted with Common.Common.Hex2OBISCode before display, and
        /// the set handler converts back with OBISCode2Hex.
        /// </summary>
        private void btn_ReadPortReference_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadPortReference())
                {
                    tbPortReference.Text = Common.Common.Hex2OBISCode(pushSetupClass.PortReference);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }

        }

        /// <summary>
        /// Same read pattern as the client SAP: true only on success, status text on a failed read,
        /// exceptions left to the caller.
        /// </summary>
        private bool ReadPortReference()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadPortReference(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + labPortReference.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + labPortReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Any exception from OBISCode2Hex or from the write is shown as status text; when the
        /// conversion throws, pushSetupClass keeps its previous port reference.
        /// </summary>
        private void btn_SetPortReference_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                pushSetupClass.PortReference = Common.Common.OBISCode2Hex(tbPortReference.Text);
                if (pushSetupClass.SetPortReference(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + labPortReference.Text + " " + Const.S_Succ);
                }
                else ShowStatusText(Const.S_Set + labPortReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        private void btn_SetPushClientSAP_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Convert.ToSByte accepts only -128 to 127, so text such as "200" throws an
                // OverflowException and the catch shows it before anything is sent.
                pushSetupClass.PushClientSAP = Convert.ToSByte(tbPushClientSAP.Text);
                if (pushSetupClass.SetPushClientSAP(dlmsOper, false))
                {
                    ShowStatusText(Const.S_Set + labPushClientSAP.Text + " " + Const.S_Succ);
                }
                else ShowStatusText(Const.S_Set + labPushClientSAP.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Read-only attribute: the value is shown with its own ToString after a successful read.
        /// </summary>
        private void btnReadLastConfirmationDateTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadLastConfirmationDateTime())
                {
                    tbLastConfirmationDateTime.Text = pushSetupClass.LastConfirmationDateTime.ToString();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        /// <summary>
        /// Same read pattern as the other attributes: true only on success, with exceptions left to
        /// the click handler.
        /// </summary>
        private bool ReadLastConfirmationDateTime()
        {
            if (pushSetupClass != null)
            {
                if (pushSetupClass.ReadLastConfirmationDateTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + labLastConfirmationDateTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText(Const.S_Read + labLastConfirmationDateTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Disposes the form's component container when called from Dispose rather than from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
