/*
 * Drives a WinForms page that reads and writes a device's contract parameters through a shared
 * DLMS parameter object (contractFunctionalParametersClass) and connection (dlmsOper). Each
 * setting follows one pattern. A click handler brackets the work with Global.Start and Global.End,
 * a Check method validates the inputs, a Fill method copies controls into the parameter object,
 * the object's Read or Set call talks to the device, and a Show method copies the object's values
 * back into the controls. Results and device errors go to the status bar through ShowStatusText.
 * The shared read and set buttons look at the selected outer and inner tabs and run a whole group
 * of these operations at once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using SmartSet.Common.Forms;

using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// 功能参数合同配置界面
    /// </summary>
    public partial class ContractFunctionalParametersForm : BasicForm
    {
        #region 合同激活状态
        /// <summary>
        /// Validates the combo choice before any write. A validation failure shows a dialog, not a
        /// status-bar error.
        /// </summary>
        private void btn_SetContractActiveStatus_Click(object sender, EventArgs e)
        {
            // Paired with Global.End in the finally block, so the closing call runs even when
            // validation or the write throws.
            Global.Start(sender as Button, this);
            try
            {
                if (CheckContractActiveStatusValid())
                {
                    SetContractActiveStatus();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the device layer, ends up only as error status
                // text; nothing is rethrown.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns false without any device exchange; the click handler ignores the result.
        /// </summary>
        private bool SetContractActiveStatus()
        {
            return false;
        }

        /// <summary>
        /// Casts the combo's SelectedIndex straight to ContractActiveStatus, so the combo items
        /// must be listed in the enum's numeric order. An index of -1 would become an undefined
        /// enum value, which CheckContractActiveStatusValid rejects.
        /// </summary>
        private void FillContractActiveStatus()
        {
            if (contractFunctionalParametersClass != null)
            {
                contractFunctionalParametersClass.Contract_active_status = (ContractActiveStatus)(this.cb_ContractActiveStatus.SelectedIndex);
            }
        }

        private bool CheckContractActiveStatusValid()
        {
            // -1 means nothing is selected. The prompt is built from the label text, and focus
            // moves to the combo so the user can correct that field.
            if (this.cb_ContractActiveStatus.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_ContractActiveStatus.Text);
                this.cb_ContractActiveStatus.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region Consumer Name
        private void btn_ReadConsumerNamePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadConsumerNamePassive();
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

        private bool ReadConsumerNamePassive()
        {
            return false;
        }

        private void ShowConsumerNamePassive()
        {
        }

        private void btn_SetConsumerNamePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckConsumerNamePassiveValid())
                {
                    SetConsumerNamePassive();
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

        private bool SetConsumerNamePassive()
        {
            return false;
        }

        private void FillConsumerNamePassive()
        {
        }

        private bool CheckConsumerNamePassiveValid()
        {
            // IsNullOrEmpty lets a name made only of spaces through; only a fully blank box is
            // rejected.
            if (string.IsNullOrEmpty(this.tb_ConsumerNamePassive.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ConsumerNamePassive.Text);
                this.tb_ConsumerNamePassive.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region Supplier Name
        private void btn_ReadSupplierNamePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadSupplierNamePassive();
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

        private bool ReadSupplierNamePassive()
        {
            return false;
        }

        private void ShowSupplierNamePassive()
        {
        }

        private void btn_SetSupplierNamePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckSupplierNamePassiveValid())
                {
                    SetSupplierNamePassive();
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

        private bool SetSupplierNamePassive()
        {
            return false;
        }

        private void FillSupplierNamePassive()
        {
        }

        private bool CheckSupplierNamePassiveValid()
        {
            // Same rule as the consumer name: text that is only whitespace passes this check.
            if (string.IsNullOrEmpty(this.tb_SupplierNamePassive.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_SupplierNamePassive.Text);
                this.tb_SupplierNamePassive.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region standing charge
        /// <summary>
        /// Also invoked directly by ReadPassiveBasic, with the shared read button as sender, when
        /// this group's button is visible.
        /// </summary>
        private void btn_ReadStandingChargePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadStandingChargePassive();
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
        /// Returns false both when the device read fails and when no parameter object exists; only
        /// the first case writes a status message.
        /// </summary>
        private bool ReadStandingChargePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                // On success the parameter object holds the freshly read values.
                // ShowStandingChargePassive copies them to the controls before the success message
                // is shown.
                if (contractFunctionalParametersClass.ReadStandingChargePassive(dlmsOper))
                {
                    ShowStandingChargePassive();
                    ShowStatusText(Const.S_Read + this.gb_StandingChargePpassive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The status joins the read prefix, the group box title and the DLMS layer's
                    // ErrorMessage, so the message names both the failing group and the reason.
                    ShowStatusText(Const.S_Read + this.gb_StandingChargePpassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowStandingChargePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                // Assigns the enum value's name as the combo's Text, not an index.
                // FillStandingChargePassive later reads SelectedIndex instead, so the two agree
                // only if the item at each index carries the matching OperationPeriod name.
                cb_FrequencyTimePassive.Text = contractFunctionalParametersClass.Standing_charge_passive.Operation_Period.ToString();
                tb_ChargePassive.Text = contractFunctionalParametersClass.Standing_charge_passive.Charges.ToString();
            }
        }

        private void btn_SetStandingChargePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Check runs first so that empty inputs stop before the conversion in
                // FillStandingChargePassive could throw.
                if (CheckStandingChargePassiveValid())
                {
                    SetStandingChargePassive();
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
        /// Returns false with no message when no parameter object exists, and false with the DLMS
        /// error in the status bar when the device write fails.
        /// </summary>
        private bool SetStandingChargePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                // Fill must run before the object's SetStandingChargePassive. That call receives
                // only dlmsOper, so it writes the values held in the object's own fields.
                FillStandingChargePassive();
                if (contractFunctionalParametersClass.SetStandingChargePassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_StandingChargePpassive.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_StandingChargePpassive.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillStandingChargePassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                // SelectedIndex is cast straight to OperationPeriod, so the combo order must match
                // the enum's numbering; for example, index 2 becomes (OperationPeriod)2.
                contractFunctionalParametersClass.Standing_charge_passive.Operation_Period = (OperationPeriod)cb_FrequencyTimePassive.SelectedIndex;
                // Convert.ToUInt16 accepts only 0 to 65535. "70000" and "-1" raise
                // OverflowException and "abc" raises FormatException; the click handler catches
                // these and shows the message in the status bar.
                contractFunctionalParametersClass.Standing_charge_passive.Charges = Convert.ToUInt16(tb_ChargePassive.Text);
            }
        }

        /// <summary>
        /// The period combo is checked before the charge box, so when both are empty only the
        /// period prompt appears.
        /// </summary>
        private bool CheckStandingChargePassiveValid()
        {
            if (this.cb_FrequencyTimePassive.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_FrequencyTimePassive.Text);
                this.cb_FrequencyTimePassive.Focus();
                return false;
            }

            // Only emptiness is checked here; numeric range and format are left to the conversion
            // in FillStandingChargePassive.
            if (string.IsNullOrEmpty(tb_ChargePassive.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ChargePassive.Text);
                this.tb_ChargePassive.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region payment mode
        private void btn_ReadPaymentModePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadPaymentModePassive();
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

        private bool ReadPaymentModePassive()
        {
            return false;
        }

        private void ShowPaymentModePassive()
        {
        }

        private void btn_SetPaymentModePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckPaymentModePassiveValid())
                {
                    SetPaymentModePassive();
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

        private bool SetPaymentModePassive()
        {
            return false;
        }

        private void FillPaymentModePassive()
        {
        }

        private bool CheckPaymentModePassiveValid()
        {
            if (this.cb_PaymentModePassive.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_PaymentModePassive.Text);
                this.cb_PaymentModePassive.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region TOU mode
        private void btn_ReadTOUModePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadTOUModePassive();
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

        private bool ReadTOUModePassive()
        {
            return false;
        }

        private void ShowTOUModePassive()
        {
        }

        private void btn_SetTOUModePassive_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckTOUModePassiveValid())
                {
                    SetTOUModePassive();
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

        private bool SetTOUModePassive()
        {
            return false;
        }

        private void FillTouModePassive()
        {
        }

        private bool CheckTOUModePassiveValid()
        {
            if (this.cb_TOUModePassive.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + this.lab_TOUModePassive.Text);
                this.cb_TOUModePassive.Focus();
                return false;
            }

            return true;
        }
        #endregion

        #region Time
        private void btn_ReadActivatePassiveContractTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadActivatePassiveContractTime();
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

        private bool ReadActivatePassiveContractTime()
        {
            if (contractFunctionalParametersClass != null)
            {
                if (contractFunctionalParametersClass.ReadActivatePassiveContractTime(dlmsOper))
                {
                    ShowActivatePassiveContractTime();
                    ShowStatusText(Const.S_Read + this.gb_ActivatePassiveContractTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_ActivatePassiveContractTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowActivatePassiveContractTime()
        {
            if (contractFunctionalParametersClass != null)
            {
                // Copies the value field by field from the DLMS date-time type into the control's
                // own CustomDateTime type. The two types share component names but are distinct
                // classes.
                CustomDateTime dt = contractFunctionalParametersClass.Activate_passive_contract_time;
                CustomDateTimeCtrl.CustomDateTime customDateTime = new CustomDateTimeCtrl.CustomDateTime(dt.Year, dt.Month, dt.Dayofmonth, dt.Dayofweek, dt.Hour, dt.Minute, dt.Seconds);
                this.cdt_ActivatePassiveContractTime.CustomDateTime = customDateTime;
            }
        }

        /// <summary>
        /// Unlike most set handlers there is no Check step here: whatever the date-time control
        /// holds is written.
        /// </summary>
        private void btn_SetActivatePassiveContractTime_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetActivatePassiveContractTime();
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
        /// Fill runs before the device call so the object carries the control's current value. The
        /// failure path reports the DLMS error the same way as the other groups.
        /// </summary>
        private bool SetActivatePassiveContractTime()
        {
            if (contractFunctionalParametersClass != null)
            {
                FillActivatePassiveContractTime();
                if (contractFunctionalParametersClass.SetActivatePassiveContractTime(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_ActivatePassiveContractTime.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_ActivatePassiveContractTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillActivatePassiveContractTime()
        {
            if (contractFunctionalParametersClass != null)
            {
                CustomDateTimeCtrl.CustomDateTime customDateTime = this.cdt_ActivatePassiveContractTime.CustomDateTime;
                // This is the reverse of ShowActivatePassiveContractTime. Every component,
                // including day of week, is copied unchanged with no range checks here.
                CustomDateTime dt = new CustomDateTime(customDateTime.Year, customDateTime.Month, customDateTime.Dayofmonth, customDateTime.Dayofweek, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);
                contractFunctionalParametersClass.Activate_passive_contract_time = dt;
            }
        }
        #endregion

        #region Billing Passive Period
        private void btn_ReadBillingPassivePeriod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadBillingPassivePeriod();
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
        /// On success the list view is replaced by the periods read from the device, which discards
        /// rows added locally but not yet written.
        /// </summary>
        private bool ReadBillingPassivePeriod()
        {
            if (contractFunctionalParametersClass != null)
            {
                if (contractFunctionalParametersClass.ReadBillingPassivePeriod(dlmsOper))
                {
                    ShowBillingPassivePeriod();
                    ShowStatusText(Const.S_Read + this.gb_BillingPassivePeriod.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_BillingPassivePeriod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void ShowBillingPassivePeriod()
        {
            if (contractFunctionalParametersClass != null)
            {
                // The list view is rebuilt from scratch: existing rows are cleared, then one row
                // per stored period is added in stored order.
                List<CustomDateTime> billingPassivePeriods = contractFunctionalParametersClass.Billing_passive_period;
                this.lv_BillingPassivePeriod.Items.Clear();
                foreach (CustomDateTime billingPassivePeriod in billingPassivePeriods)
                {
                    ListViewItem item = new ListViewItem();
                    // The Tag keeps the actual CustomDateTime, and the visible text is only a
                    // formatted copy. FillBillingPassivePeriod reads the Tag back, never the text.
                    item.Tag = billingPassivePeriod;
                    FillListItem(item);
                    lv_BillingPassivePeriod.Items.Add(item);
                }
            }
        }

        private void btn_SetBillingPassivePeriod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // There is no validation step, so an empty list view is written as an empty list.
                SetBillingPassivePeriod();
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
        /// Writes exactly the rows currently in the list view, so the list must be complete before
        /// setting, including any rows read earlier.
        /// </summary>
        private bool SetBillingPassivePeriod()
        {
            if (contractFunctionalParametersClass != null)
            {
                FillBillingPassivePeriod();
                if (contractFunctionalParametersClass.SetBillingPassivePeriod(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_BillingPassivePeriod.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_BillingPassivePeriod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void FillBillingPassivePeriod()
        {
            if (contractFunctionalParametersClass != null)
            {
                // A new list is built each time and replaces the object's previous list, so
                // removed rows do not linger. Order follows the list view rows from top to bottom.
                List<CustomDateTime> billingPassivePeriods = new List<CustomDateTime>();
                foreach (ListViewItem item in lv_BillingPassivePeriod.Items)
                {
                    // Rows get their Tag from btn_AddBillingPassivePeriod_Click or
                    // ShowBillingPassivePeriod, and both store a CustomDateTime, so the cast holds
                    // for rows added by this form.
                    CustomDateTime dt = (CustomDateTime)item.Tag;
                    billingPassivePeriods.Add(dt);
                }
                contractFunctionalParametersClass.Billing_passive_period = billingPassivePeriods;
            }
        }
        #endregion

        #region Activate Passive Contract
        /// <summary>
        /// Sends the activation command without reading any form inputs; only the outcome is
        /// reported.
        /// </summary>
        private void btn_ActivatePassiveContract_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ActivatePassiveContract();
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

        private bool ActivatePassiveContract()
        {
            if (contractFunctionalParametersClass != null)
            {
                if (contractFunctionalParametersClass.ActivatePassiveContract(dlmsOper))
                {
                    // The button's own caption serves as the action name in the status text.
                    ShowStatusText(this.btn_ActivatePassiveContract.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(this.btn_ActivatePassiveContract.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion

        #region Billing passive period
        /// <summary>
        /// Adds to the list view only; nothing reaches the device until the billing periods are
        /// set. Duplicates and out-of-order entries are accepted as entered.
        /// </summary>
        private void btn_AddBillingPassivePeriod_Click(object sender, EventArgs e)
        {
            // The new period comes from the separate cdt_Time picker, not from the activation-time
            // control.
            CustomDateTimeCtrl.CustomDateTime customDateTime = this.cdt_Time.CustomDateTime;
            CustomDateTime billingPassivePeriod = new CustomDateTime(customDateTime.Year, customDateTime.Month, customDateTime.Dayofmonth, customDateTime.Dayofweek, customDateTime.Hour, customDateTime.Minute, customDateTime.Seconds);
            ListViewItem item = new ListViewItem();
            item.Tag = billingPassivePeriod;
            FillListItem(item);
            this.lv_BillingPassivePeriod.Items.Add(item);
        }

        /// <summary>
        /// Shared by the add button and ShowBillingPassivePeriod so both render a period the same
        /// way. An item with no Tag keeps its existing text.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                CustomDateTime dt = (CustomDateTime)item.Tag;
                item.Text = Global.CustomDateTimeToDateTimeFormatString(dt);
            }
        }

        private void btn_DelBillingPassivePeriod_Click(object sender, EventArgs e)
        {
            // Only the first selected row is removed, even when several are selected. With no
            // selection the click does nothing.
            if (this.lv_BillingPassivePeriod.SelectedItems.Count > 0)
            {
                ListViewItem item = this.lv_BillingPassivePeriod.SelectedItems[0];
                this.lv_BillingPassivePeriod.Items.Remove(item);
            }
        }
        /// <summary>
        /// Keeps the shared buttons in step with the selected tab: set appears only on the passive
        /// tab, and read appears on every tab except the method tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            bool isSetVisible = (tabControl1.SelectedTab == tab_Passive);
            bool isReadVisible = (tabControl1.SelectedTab != tab_Method);
            btn_read.Visible = isReadVisible;
            btn_Set.Visible = isSetVisible;
            // When only read is shown it takes set's slot, leaving no gap. Otherwise it sits 117
            // pixels left of set; for example, set at X=500 puts read at X=383. The else branch
            // also runs on the method tab, where read is hidden.
            if (isReadVisible && !isSetVisible)
            {
                btn_read.Location = btn_Set.Location;
            }
            else
            {
                btn_read.Location = new System.Drawing.Point(btn_Set.Location.X - 117, btn_Set.Location.Y);
            }
        }

        /// <summary>
        /// Dispatches first by outer tab and then by inner tab. A selection that matches none of
        /// the four pairs does nothing.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (tabControl1.SelectedTab == tab_Active)
                {
                    if (tc_Active.SelectedTab == tab_ActiveBasic)
                    {
                        ReadActiveBasic(sender, e);
                    }
                    else if (tc_Active.SelectedTab == tab_ActiveMatrix)
                    {
                        ReadActiveMatrix(sender, e);
                    }
                }
                else if (tabControl1.SelectedTab == tab_Passive)
                {
                    if (tc_Passive.SelectedTab == tab_PassiveBasic)
                    {
                        ReadPassiveBasic(sender, e);
                    }
                    else if (tc_Passive.SelectedTab == tab_PassiveMatrix)
                    {
                        ReadPassiveMatrix(sender, e);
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
        /// Calls Global.Start again with the same sender while btn_read_Click's bracket is still
        /// open, so start and end calls nest. Each level closes its own bracket in finally.
        /// </summary>
        private void ReadPassiveMatrix(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadPriceMatrixPassive();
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

        private bool ReadPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                if (contractFunctionalParametersClass.ReadPriceMatrixPassive(dlmsOper))
                {
                    // The display is refreshed before the success text, so an exception inside the
                    // Show step surfaces as an error message instead of a success report.
                    ShowPriceMatrixPassive();
                    ShowStatusText(Const.S_Read + "Price_matrix" + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Price_matrix" + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// Protected virtual, so a derived form can replace how the passive price matrix is
        /// displayed.
        /// </summary>
        protected virtual void ShowPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {//MatrixType(1,2) cb的index(0,1)
                // MatrixType 0 gives -1, which clears the selection. A value past the last item
                // makes SelectedIndex throw ArgumentOutOfRangeException, which the calling handler
                // catches.
                cb_TOUModePassive.SelectedIndex = contractFunctionalParametersClass.Price_matrix_passive.MatrixType - 1;
                // Any type other than 1, not only 2, takes the block-tariff branch.
                if (contractFunctionalParametersClass.Price_matrix_passive.MatrixType == 1)
                {//tou mode
                    ShowTouPriceMatrixPassive();
                }
                else
                {//block tariff mode
                    ShowBlockPricingMatrixPassive();
                    ShowBlockEnergyThresholdMatrixPassive();
                }
            }
        }

        /// <summary>
        /// Copies the two-dimensional threshold array into the grid cell by cell, with the array's
        /// row index mapped to the grid row and its column index to the grid column.
        /// </summary>
        private void ShowBlockEnergyThresholdMatrixPassive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_passive.BlockEnergyThresholdMatrix != null)
            {
                for (int i = 0; i < contractFunctionalParametersClass.Price_matrix_passive.BlockEnergyThresholdMatrix.GetLength(0); i++)
                {
                    for (int j = 0; j < contractFunctionalParametersClass.Price_matrix_passive.BlockEnergyThresholdMatrix.GetLength(1); j++)
                    {
                        // Cells beyond the grid's rows or columns are skipped, so a larger matrix
                        // is cut off and a smaller one leaves the remaining cells with their old
                        // values. For example, a 3x4 matrix in a 2x4 grid fills only rows 0 and 1.
                        if (gv_BlockThresholdMatrixPassive.Rows.Count > i && gv_BlockThresholdMatrixPassive.Columns.Count > j)
                        {
                            gv_BlockThresholdMatrixPassive.Rows[i].Cells[j].Value = contractFunctionalParametersClass.Price_matrix_passive.BlockEnergyThresholdMatrix[i, j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same truncation rule as the threshold matrix, applied to the pricing array and
        /// its own grid.
        /// </summary>
        private void ShowBlockPricingMatrixPassive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_passive.BlockPricingMatrix != null)
            {
                for (int i = 0; i < contractFunctionalParametersClass.Price_matrix_passive.BlockPricingMatrix.GetLength(0); i++)
                {
                    for (int j = 0; j < contractFunctionalParametersClass.Price_matrix_passive.BlockPricingMatrix.GetLength(1); j++)
                    {
                        if (gv_BlockPriceMatrixPassive.Rows.Count > i && gv_BlockPriceMatrixPassive.Columns.Count > j)
                        {
                            gv_BlockPriceMatrixPassive.Rows[i].Cells[j].Value = contractFunctionalParametersClass.Price_matrix_passive.BlockPricingMatrix[i, j];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Splits the one-dimensional TOU price array across four single-row grids of 12 cells
        /// each: entries 0-11, 12-23, 24-35 and 36-47.
        /// </summary>
        private void ShowTouPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix != null)
            {
                int len = contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix.GetLength(0);

                // A grid is filled only when the array covers its whole block of 12. With 30
                // entries, grids 1 and 2 get entries 0-23, entries 24-29 are not shown, and grids
                // 3 and 4 keep their old values. Entries past 47 are never shown.
                if (len > 11)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        // Row 0 of each grid must already exist with at least 12 cells, because
                        // this indexing is not guarded the way the block grids are.
                        gv_TouPriceMatrixPassive1.Rows[0].Cells[i].Value = contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 23)
                {
                    for (int i = 12; i < 24; i++)
                    {
                        gv_TouPriceMatrixPassive2.Rows[0].Cells[i - 12].Value = contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 35)
                {
                    for (int i = 24; i < 36; i++)
                    {
                        gv_TouPriceMatrixPassive3.Rows[0].Cells[i - 24].Value = contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 47)
                {
                    for (int i = 36; i < 48; i++)
                    {
                        gv_TouPriceMatrixPassive4.Rows[0].Cells[i - 36].Value = contractFunctionalParametersClass.Price_matrix_passive.TouPriceMatrix[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Runs the passive-side reads in a fixed order, each through its click handler with the
        /// read button as sender. The standing-charge, activation-time and billing handlers catch
        /// their own exceptions, so a failure in one of them does not stop the reads after it.
        /// </summary>
        private void ReadPassiveBasic(object sender, EventArgs e)
        {
            btn_ReadConsumerSupplierPartnerPassive_Click(sender, e);
            // A group whose read button is hidden is skipped, so that button's visibility decides
            // whether the bulk read queries the group.
            if (btn_ReadStandingChargePassive.Visible)
            {
                btn_ReadStandingChargePassive_Click(sender, e);
            }
            btn_ReadOperationModePassive_Click(sender, e);
            btn_ReadFundCurrencyPassive_Click(sender, e);
            btn_ReadActivatePassiveContractTime_Click(sender, e);
            if (btn_ReadBillingPassivePeriod.Visible)
            {
                btn_ReadBillingPassivePeriod_Click(sender, e);
            }
        }

        private void ReadActiveMatrix(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadPriceMatrixActive();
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

        private bool ReadPriceMatrixActive()
        {
            if (contractFunctionalParametersClass != null)
            {
                if (contractFunctionalParametersClass.ReadPriceMatrixActive(dlmsOper))
                {
                    ShowPriceMatrixActive();
                    ShowStatusText(Const.S_Read + "Price_matrix" + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Price_matrix" + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// The active price matrix is only displayed; btn_Set_Click offers no write for the active
        /// tab.
        /// </summary>
        protected virtual void ShowPriceMatrixActive()
        {
            if (contractFunctionalParametersClass != null)
            {//MatrixType(1,2) cb的index(0,1)
                // Same index rule as the passive side, applied to the active TOU combo and the
                // active grids.
                cb_TouModeActive.SelectedIndex = contractFunctionalParametersClass.Price_matrix_active.MatrixType - 1;
                if (contractFunctionalParametersClass.Price_matrix_active.MatrixType == 1)
                {//tou mode
                    ShowTouPriceMatrixActive();
                }
                else//block tariff mode
                {
                    ShowBlockPricingMatrixActive();
                    ShowBlockEnergyThresholdMatrixActive();
                }
            }
        }

        private void ShowBlockEnergyThresholdMatrixActive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_active.BlockEnergyThresholdMatrix != null)
            {
                for (int i = 0; i < contractFunctionalParametersClass.Price_matrix_active.BlockEnergyThresholdMatrix.GetLength(0); i++)
                {
                    for (int j = 0; j < contractFunctionalParametersClass.Price_matrix_active.BlockEnergyThresholdMatrix.GetLength(1); j++)
                    {
                        if (gv_BlockThresholdMatrixActive.Rows.Count > i && gv_BlockThresholdMatrixActive.Columns.Count > j)
                        {
                            gv_BlockThresholdMatrixActive.Rows[i].Cells[j].Value = contractFunctionalParametersClass.Price_matrix_active.BlockEnergyThresholdMatrix[i, j];
                        }
                    }
                }
            }
        }

        private void ShowBlockPricingMatrixActive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_active.BlockPricingMatrix != null)
            {
                for (int i = 0; i < contractFunctionalParametersClass.Price_matrix_active.BlockPricingMatrix.GetLength(0); i++)
                {
                    for (int j = 0; j < contractFunctionalParametersClass.Price_matrix_active.BlockPricingMatrix.GetLength(1); j++)
                    {
                        if (gv_BlockPriceMatrixActive.Rows.Count > i && gv_BlockPriceMatrixActive.Columns.Count > j)
                        {
                            gv_BlockPriceMatrixActive.Rows[i].Cells[j].Value = contractFunctionalParametersClass.Price_matrix_active.BlockPricingMatrix[i, j];
                        }
                    }
                }
            }
        }

        private void ShowTouPriceMatrixActive()
        {
            if (contractFunctionalParametersClass != null && contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix != null)
            {
                int len = contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix.GetLength(0);

                if (len > 11)
                {
                    for (int i = 0; i < 12; i++)
                    {
                        gv_TouPriceMatrixActive1.Rows[0].Cells[i].Value = contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 23)
                {
                    for (int i = 12; i < 24; i++)
                    {
                        gv_TouPriceMatrixActive2.Rows[0].Cells[i - 12].Value = contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 35)
                {
                    for (int i = 24; i < 36; i++)
                    {
                        gv_TouPriceMatrixActive3.Rows[0].Cells[i - 24].Value = contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix[i].ToString();
                    }
                }
                if (len > 47)
                {
                    for (int i = 36; i < 48; i++)
                    {
                        gv_TouPriceMatrixActive4.Rows[0].Cells[i - 36].Value = contractFunctionalParametersClass.Price_matrix_active.TouPriceMatrix[i].ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Active-side bulk read. Unlike ReadPassiveBasic it also reads the contract active status,
        /// and it has no activation-time or billing-period reads.
        /// </summary>
        private void ReadActiveBasic(object sender, EventArgs e)
        {
            btn_ReadConsumerSupplierPartnerActive_Click(sender, e);
            if (btn_ReadStandingChargeActive.Visible) 
            {
                btn_ReadStandingChargeActive_Click(sender, e);
            }
            btn_ReadOperationModeActive_Click(sender, e);
            btn_ReadFundCurrencyActive_Click(sender, e);
            btn_ReadContractActiveStatus_Click(sender, e);
        }

        /// <summary>
        /// Only the passive tab's basic and matrix sub-tabs lead to a write; on any other tab the
        /// click does nothing. Unlike btn_read_Click there is no outer Global.Start/End bracket or
        /// try block at this level.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_Passive)
            {
                if (tc_Passive.SelectedTab == tab_PassiveBasic)
                {
                    SetPassiveBasic(sender, e);
                }
                else if (tc_Passive.SelectedTab == tab_PassiveMatrix)
                {
                    SetPassiveMatrix(sender, e);
                }
            }
        }

        private void SetPassiveMatrix(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPriceMatrixPassive();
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
        /// Copies the controls into the parameter object before the write, in the same order as the
        /// other set operations. The status text names the target as Price_matrix rather than a
        /// group box title.
        /// </summary>
        private bool SetPriceMatrixPassive()
        {
            if (contractFunctionalParametersClass != null)
            {
                FillPriceMatrixPassive();
                if (contractFunctionalParametersClass.SetPriceMatrixPassive(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + "Price_matrix" + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "Price_matrix" + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }
        #endregion
    }
}
