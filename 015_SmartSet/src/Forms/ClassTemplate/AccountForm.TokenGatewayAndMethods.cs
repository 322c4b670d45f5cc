/*
 * Edits, reads and writes an account's token gateway configuration, runs the tab-wide read and set
 * buttons, edits credit and charge configuration rows, and sends account activate, close and reset
 * commands. Every meter call goes through accountClass with dlmsOper and reports its outcome
 * through ShowStatusText. The token gateway list view is the working copy: each row's Tag holds a
 * TokenGatewayConfigurationItem. Reading from the meter refills the rows from accountClass, the
 * add and modify handlers change rows and their Tags locally, and setting rebuilds
 * accountClass.TokenGatewayConfigurationList from the Tags before writing. Nothing reaches the
 * meter until a set runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using DateFormt;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountForm : Read.TabPageForm
    {
        /// <summary>
        /// Removes the first selected token gateway row from the view only; the meter is not
        /// touched until the list is set.
        /// </summary>
        private void btn_SetTokenProportionConfig_Click(object sender, EventArgs e)
        {
            // Global.Start is paired with Global.End in the finally block, so End runs whether the
            // body finishes or throws.
            Global.Start(sender as Button, this);
            try
            {

                // With no row selected, the handler does nothing.
                if (this.lv_TokenGatewayConfig.SelectedIndices.Count > 0)
                {
                    ListViewItem currItem = this.lv_TokenGatewayConfig.SelectedItems[0];
                    this.lv_TokenGatewayConfig.Items.Remove(currItem);
                }
            }
            catch (Exception ex)
            {
                // Exceptions are shown in the status bar rather than propagated out of the event
                // handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads the token gateway configuration from the meter into accountClass and redraws the
        /// list view from it. Without an account object or a DLMS connection, nothing happens and
        /// no status is shown.
        /// </summary>
        private void btn_ReadTokenGatewayConfig_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (this.accountClass != null && this.dlmsOper != null)
                {
                    if (this.accountClass.ReadTokenGatewayConfiguration(this.dlmsOper))
                    {
                        // The view is refilled only after a successful read, so a failed read
                        // leaves the rows already on screen.
                        this.FillTokenGatewayConfiguration();
                        // The status text is built from the group box caption in lower case
                        // between the read and success constants.
                        ShowStatusText(SmartSet.Const.S_Read + " " +  this.gb_TokenGatewayConfig.Text.ToLower() + " " + SmartSet.Const.S_Succ);
                    }
                    else
                    {
                        // On failure, the DLMS layer's ErrorMessage is appended after a colon, so
                        // the user sees why the read failed.
                        ShowStatusText(SmartSet.Const.S_Read + " " + this.gb_TokenGatewayConfig.Text.ToLower() + " " + SmartSet.Const.S_Fail+ ":"+this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        /// Rebuilds every row of lv_TokenGatewayConfig from
        /// accountClass.TokenGatewayConfigurationList. This replaces any local additions or edits
        /// that were not set.
        /// </summary>
        private void FillTokenGatewayConfiguration()
        {
            if (this.accountClass != null)
            {
                // The view is cleared first, so an empty list read from the meter leaves no rows
                // on screen.
                this.lv_TokenGatewayConfig.Items.Clear();
                // With an empty list the loop is skipped, and the view stays empty after the Clear
                // above.
                if (this.accountClass.TokenGatewayConfigurationList.Count > 0)
                {
                    foreach (Melsazo.DLMS.TokenGatewayConfigurationItem item in this.accountClass.TokenGatewayConfigurationList)
                    {
                        ListViewItem lvi = new ListViewItem();
                        // The first column is a 1-based running number taken from the current row
                        // count. For example, with two rows already added, the third row gets "3".
                        lvi.Text = (this.lv_TokenGatewayConfig.Items.Count + 1).ToString();
                        // The credit reference is stored in the item's raw form and converted to
                        // OBIS text only for display.
                        lvi.SubItems.Add(Common.Common.Hex2OBISCode(item.CreditReference));
                        lvi.SubItems.Add(item.TokenProportion.ToString());
                        
                        // The Tag holds the same item object from the account's list, so later
                        // edits to the Tag change that object.
                        lvi.Tag = item;
                        this.lv_TokenGatewayConfig.Items.Add(lvi);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the list view's rows to the meter, but only when CheckTokenGatewayConfig returns
        /// true.
        /// </summary>
        private void btn_SetTokenGatewayConfig_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (this.CheckTokenGatewayConfig()) 
                {
                    this.SetTokenGatewayConfig();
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

        private bool CheckTokenGatewayConfig()
        {
            return true;
        }

        /// <summary>
        /// Replaces the account's list with one built from the view's row Tags, then writes it to
        /// the meter. This reuses the same success and failure status format as the read.
        /// </summary>
        private void SetTokenGatewayConfig()
        {
            if (this.accountClass != null)
            {
                // The assignment comes before the write, so the account object holds the view's
                // list even when the write fails.
                this.accountClass.TokenGatewayConfigurationList = this.GetTokenGatewayConfigurationList();
                if (this.accountClass.SetTokenGatewayConfiguration(this.dlmsOper))
                {
                    ShowStatusText(SmartSet.Const.S_Set + " " + this.gb_TokenGatewayConfig.Text.ToLower() + " " + SmartSet.Const.S_Succ);
                }
                else 
                {
                    ShowStatusText(SmartSet.Const.S_Set + " " + this.gb_TokenGatewayConfig.Text.ToLower() + " " + SmartSet.Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Collects the Tag of every row in view order. Rows whose Tag is not a
        /// TokenGatewayConfigurationItem are skipped, and the `is` test also rejects null. Without
        /// an account object, an empty list is returned.
        /// </summary>
        private List<TokenGatewayConfigurationItem> GetTokenGatewayConfigurationList()
        {
            List<TokenGatewayConfigurationItem> items = new List<TokenGatewayConfigurationItem>();
            if (this.accountClass != null)
            {
                foreach (ListViewItem item in lv_TokenGatewayConfig.Items)
                {
                    if (item.Tag != null && item.Tag is Melsazo.DLMS.TokenGatewayConfigurationItem)
                    {
                        items.Add((Melsazo.DLMS.TokenGatewayConfigurationItem)item.Tag);
                    }
                }
            }
            return items;
        }

        /// <summary>
        /// Reads every field on the selected tab whose individual read button is visible. Hiding a
        /// button therefore also excludes its field from this bulk read. The calls run in order
        /// inside one try block, so an exception stops the remaining reads on that tab.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (this.tabControl2.SelectedTab == this.tab_AccountInfo)
                {
                    if (this.btn_readModeAndStatus.Visible)
                    {
                        ReadModeAndStatus();
                    }

                    if (this.btn_ReadCurrency.Visible)
                    {
                        ReadCurrency();
                    }

                    if (this.btn_ReadAccountActivationTime.Visible)
                    {
                        ReadAccountActivationTime();
                    }

                    if (this.btn_ReadAccountClosureTime.Visible)
                    {
                        ReadAccountClosureTime();
                    }

                    if (this.btn_ReadCurrentCreditInUse.Visible)
                    {
                        ReadCurrentCreditInUse();
                    }

                    if (this.btn_ReadAvailableCredit.Visible)
                    {
                        ReadAvailableCredit();
                    }

                    if (this.btn_ReadAmounToClear.Visible)
                    {
                        ReadAmounToClear();
                    }

                    if (this.btn_ReadClearanceThreshold.Visible)
                    {
                        ReadClearanceThreshold();
                    }

                    if (this.btn_ReadAggregatedDebt.Visible)
                    {
                        ReadAggregatedDebt();
                    }

                    if (this.btn_ReadLowCrediThreshold.Visible)
                    {
                        ReadLowCrediThreshold();
                    }

                    if (this.btn_ReadNextCreditAvaliableThreshold.Visible)
                    {
                        ReadNextCreditAvaliableThreshold();
                    }

                    if (this.btn_ReadMaxProvision.Visible)
                    {
                        ReadMaxProvision();
                    }

                    if (this.btn_ReadMaxProvisionPeriod.Visible)
                    {
                        ReadMaxProvisionPeriod();
                    }

                    // On the account info tab, current credit status is read only when its group
                    // box sits in pnlLeft. On the array tab it is gated by the button's visibility
                    // alone.
                    if (this.pnlLeft.Controls.Contains(this.gb_CurrentCreditStatus) && this.btn_ReadCurrentCreditStatus.Visible)
                    {
                        ReadCurrentCreditStatus();
                    }
                }
                else if (this.tabControl2.SelectedTab == this.tab_Array)
                {
                    if (this.btn_ReadCreditReferenceList.Visible)
                    {
                        ReadCreditReferenceList();
                    }

                    if (this.btn_ReadChargeReferenceList.Visible)
                    {
                        ReadChargeReferenceList();
                    }

                    if (this.btn_ReadCurrentCreditStatus.Visible)
                    {
                        ReadCurrentCreditStatus();
                    }
                }
                else if (this.tabControl2.SelectedTab == this.tab_config)
                {
                    if (this.btn_ReadCreditChargeConfiguration.Visible)
                    {
                        this.ReadCreditChargeConfiguration();
                    }

                    if (this.btn_ReadTokenGatewayConfig.Visible)
                    {
                        // The token gateway read goes through its click handler with the same
                        // sender and event arguments, so its own Start, End and status handling
                        // apply inside this bulk read.
                        this.btn_ReadTokenGatewayConfig_Click(sender, e);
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
        /// Mirrors btn_read_Click for writing: each visible set button's field is written, in
        /// order, for the selected tab. An exception ends the remaining writes.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (this.tabControl2.SelectedTab == this.tab_AccountInfo)
                {
                    if (this.btn_setModeAndStatus.Visible)
                    {
                        SetModeAndStatus();
                    }

                    if (this.btn_SetCurrency.Visible)
                    {
                        SetCurrency();
                    }

                    if (this.btn_SetAccountActivationTime.Visible)
                    {
                        SetAccountActivationTime();
                    }

                    if (this.btn_SetAccountClosureTime.Visible)
                    {
                        SetAccountClosureTime();
                    }

                    if (this.btn_SetCurrentCreditInUse.Visible)
                    {
                        SetCurrentCreditInUse();
                    }

                    if (this.btn_SetAvailableCredit.Visible)
                    {
                        SetAvailableCredit();
                    }

                    if (this.btn_SetAmounToClear.Visible)
                    {
                        SetAmountToClear();
                    }

                    if (this.btn_SetClearanceThreshold.Visible)
                    {
                        SetClearanceThreshold();
                    }

                    if (this.btn_SetAggregatedDebt.Visible)
                    {
                        SetAggregatedDebt();
                    }

                    if (this.btn_SetLowCrediThreshold.Visible)
                    {
                        SetLowCrediThreshold();
                    }

                    if (this.btn_SetNextCreditAvaliableThreshold.Visible)
                    {
                        SetNextCreditAvaliableThreshold();
                    }

                    if (this.btn_SetMaxProvision.Visible)
                    {
                        SetMaxProvision();
                    }

                    if (this.btn_SetMaxProvisionPeriod.Visible)
                    {
                        SetMaxProvisionPeriod();
                    }

                    if (this.pnlLeft.Controls.Contains(this.gb_CurrentCreditStatus) && this.btn_SetCurrentCreditStatus.Visible)
                    {
                        SetCurrentCreditStatus();
                    }
                }
                else if (this.tabControl2.SelectedTab == this.tab_Array)
                {
                    if (this.btn_SetCreditReferenceList.Visible)
                    {
                        SetCreditReferenceList();
                    }

                    if (this.btn_SetChargeReferenceList.Visible)
                    {
                        SetChargeReferenceList();
                    }

                    if (this.btn_SetCurrentCreditStatus.Visible)
                    {
                        SetCurrentCreditStatus();
                    }
                }
                else if (this.tabControl2.SelectedTab == this.tab_config)
                {
                    if (this.btn_SetCreditChargeConfiguration.Visible)
                    {
                        this.SetCreditChargeConfiguration();
                    }

                    if (this.btn_SetTokenGatewayConfig.Visible)
                    {
                        // This calls SetTokenGatewayConfig directly and so skips the
                        // CheckTokenGatewayConfig step used by the token gateway set button.
                        this.SetTokenGatewayConfig();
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

        private void groupBox11_Enter(object sender, EventArgs e)
        {
        }

        private void panel2_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Opens AccountEditForm on the selected credit and charge row's item. On OK, it copies the
        /// edited credit reference, charge reference and collection back into that item and
        /// refreshes columns 1 to 3. A cancelled dialog leaves the item and row unchanged.
        /// </summary>
        private void btn_ModifyChargeCreditConfig_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lv_CreditChargeConfiguration.SelectedItems.Count > 0)
                {
                    // The cast assumes the row's Tag is a CreditChargeConfigurationItem; any other
                    // Tag throws, and the catch below reports it.
                    CreditChargeConfigurationItem currItem = (CreditChargeConfigurationItem)this.lv_CreditChargeConfiguration.SelectedItems[0].Tag;

                    AccountEditForm frm = new AccountEditForm(currItem);
                    frm.StartPosition = FormStartPosition.CenterParent;
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // These fields are written onto the object held in the Tag, so the change
                        // is visible to anything else holding that item.
                        currItem.ChargeReference = frm.ChargeReference;
                        currItem.CollectionConfiguration = frm.Collection;
                        currItem.CreditReference = frm.CreditReference;

                        this.lv_CreditChargeConfiguration.SelectedItems[0].SubItems[1].Text = Common.Common.Hex2OBISCode(currItem.CreditReference);
                        this.lv_CreditChargeConfiguration.SelectedItems[0].SubItems[2].Text = Common.Common.Hex2OBISCode(currItem.ChargeReference);
                        // Column 3 shows the collection configuration as text produced by
                        // GetCollection.
                        String collection = this.GetCollection(currItem.CollectionConfiguration);
                        this.lv_CreditChargeConfiguration.SelectedItems[0].SubItems[3].Text = collection;

                        this.lv_CreditChargeConfiguration.SelectedItems[0].Tag = currItem;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// A double-click on a row runs the same edit as the modify button, with the mouse
        /// arguments passed as the event arguments.
        /// </summary>
        private void lv_CreditChargeConfiguration_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.btn_ModifyChargeCreditConfig_Click(sender, e);
        }

        /// <summary>
        /// Adds a new token gateway row from the credit reference and token proportion editors.
        /// Either editor being empty shows a prompt naming the missing field's label and adds
        /// nothing.
        /// </summary>
        private void btn_AddTokenGatewayConfig_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(this.txtOBISCreditReference.Text))
            {
                DialogForm.Msg("Please fill " + lb_Creditreference.Text.ToLower());
                return;
            }

            if (String.IsNullOrEmpty(this.tb_TokenProportion.Text))
            {
                DialogForm.Msg("Please fill " + this.lb_TokenProportion.Text.ToLower());
                return;
            }

            try
            {
                Melsazo.DLMS.TokenGatewayConfigurationItem currItem = new Melsazo.DLMS.TokenGatewayConfigurationItem();
                // The OBIS text entered is converted to the stored form, and the row then displays
                // it converted back, so the shown text is the round-tripped value.
                currItem.CreditReference = Common.Common.OBISCode2Hex(this.txtOBISCreditReference.Value);
                // Convert.ToByte limits the proportion to 0 to 255. For example, "300" throws an
                // overflow exception, which the catch shows, and no row is added.
                currItem.TokenProportion = Convert.ToByte(this.tb_TokenProportion.Text);

                ListViewItem lvi = new ListViewItem();
                // Numbering follows the same 1-based row-count rule used when filling from the
                // meter.
                lvi.Text = (this.lv_TokenGatewayConfig.Items.Count + 1).ToString();
                lvi.SubItems.Add(Common.Common.Hex2OBISCode(currItem.CreditReference));
                lvi.SubItems.Add(currItem.TokenProportion.ToString());
                lvi.Tag = currItem;

                this.lv_TokenGatewayConfig.Items.Add(lvi);
            }
            catch (Exception ex) 
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            
        }

        /// <summary>
        /// Overwrites the selected row's item with the editor values and refreshes its two data
        /// columns. The row keeps its number.
        /// </summary>
        private void btn_ModifyTokenGatewayConfig_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.lv_TokenGatewayConfig.SelectedItems.Count > 0)
                {
                    Melsazo.DLMS.TokenGatewayConfigurationItem currItem = (Melsazo.DLMS.TokenGatewayConfigurationItem)this.lv_TokenGatewayConfig.SelectedItems[0].Tag;
                    // Both values are parsed before either field is assigned, so an invalid
                    // proportion throws before the item is changed.
                    var creditReference = Common.Common.OBISCode2Hex(this.txtOBISCreditReference.Value);
                    byte tokenProportion = Convert.ToByte(this.tb_TokenProportion.Text);
                    currItem.CreditReference = creditReference;
                    currItem.TokenProportion = tokenProportion;

                    // The Tag already references currItem; reassigning it keeps the same object.
                    this.lv_TokenGatewayConfig.SelectedItems[0].Tag = currItem;

                    this.lv_TokenGatewayConfig.SelectedItems[0].SubItems[1].Text = Common.Common.Hex2OBISCode(currItem.CreditReference);
                    this.lv_TokenGatewayConfig.SelectedItems[0].SubItems[2].Text = currItem.TokenProportion.ToString();
                }
            }
            catch (Exception ex) 
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Removes the first selected row from the view, as btn_SetTokenProportionConfig_Click
        /// does, but without Global.Start, Global.End or exception handling.
        /// </summary>
        private void btn_DelTokenProportionConfig_Click(object sender, EventArgs e)
        {
            if (this.lv_TokenGatewayConfig.SelectedItems.Count > 0)
            {
                this.lv_TokenGatewayConfig.Items.Remove(this.lv_TokenGatewayConfig.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Copies the selected row's values into the editors, so the modify button starts from the
        /// row's current credit reference and proportion.
        /// </summary>
        private void lv_TokenGatewayConfig_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lv_TokenGatewayConfig.SelectedItems.Count > 0)
            {
                // The cast assumes the Tag is a TokenGatewayConfigurationItem, which holds for
                // every row added by this form.
                Melsazo.DLMS.TokenGatewayConfigurationItem currItem = (Melsazo.DLMS.TokenGatewayConfigurationItem)this.lv_TokenGatewayConfig.SelectedItems[0].Tag;
                this.txtOBISCreditReference.Value =  Common.Common.Hex2OBISCode(currItem.CreditReference);
                this.tb_TokenProportion.Text = currItem.TokenProportion.ToString();
            }
        }

        /// <summary>
        /// Accepts only digit keys and backspace, which is character code 8, so the proportion box
        /// receives no letters or signs from typing.
        /// </summary>
        private void tb_TokenProportion_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( !Char.IsDigit(e.KeyChar) && Convert.ToInt32(e.KeyChar) != 8 )
            {
                e.Handled = true;
            }
        }

        private void groupBox4_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Asks the meter to activate the account and reports the result, with exceptions shown in
        /// the status bar.
        /// </summary>
        private void btn_ActivateAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ActivateAccount();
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
        /// Without an account object or DLMS connection, nothing is sent and no status appears. The
        /// failure message here carries no DLMS error text, unlike the configuration reads and
        /// sets.
        /// </summary>
        private void ActivateAccount()
        {
            if (this.accountClass != null && this.dlmsOper != null)
            {
                if (this.accountClass.ActivateAccount(this.dlmsOper))
                {
                    this.ShowStatusText("Activate account " + SmartSet.Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Activate account " + SmartSet.Const.S_Fail);
                }
            }
        }

        /// <summary>
        /// Asks the meter to close the account, with the same Start, End and exception handling as
        /// activation.
        /// </summary>
        private void btn_CloseAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.CloseAccount();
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
        /// Follows the same pattern as ActivateAccount, using the close command and "Close account"
        /// messages.
        /// </summary>
        private void CloseAccount()
        {
            if (this.accountClass != null && this.dlmsOper != null)
            {
                if (this.accountClass.CloseAccount(this.dlmsOper))
                {
                    this.ShowStatusText("Close account " + SmartSet.Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Close account " + SmartSet.Const.S_Fail);
                }
            }
        }

        /// <summary>
        /// Asks the meter to reset the account, with the same Start, End and exception handling as
        /// activation.
        /// </summary>
        private void btn_ResetAccount_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ResetAccount();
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
        /// Follows the same pattern as ActivateAccount, using the reset command and "Reset account"
        /// messages.
        /// </summary>
        private void ResetAccount()
        {
            if (this.accountClass != null && this.dlmsOper != null)
            {
                if (this.accountClass.ResetAccount(this.dlmsOper))
                {
                    this.ShowStatusText("Reset account " + SmartSet.Const.S_Succ);
                }
                else
                {
                    this.ShowStatusText("Reset account " + SmartSet.Const.S_Fail);
                }
            }
        }

        /// <summary>
        /// DesignMode is true when the form is hosted in the Windows Forms designer, so
        /// DoComponentRights runs only when the form is loaded at runtime.
        /// </summary>
        private void AccountForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                this.DoComponentRights();
            }
        }
    }
}
