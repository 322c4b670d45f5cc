/*
 * Applies a list of per-attribute and per-method rights to the account form, showing or hiding
 * each recognised item's group box and its read and set buttons. While walking the list it records
 * which tabs, global buttons and array items are still granted. After the loop it removes the tabs
 * left with nothing granted and shows the right-hand group only when one of its boxes is visible.
 * It docks the left panel to match, may move the current-credit-status group onto the account-info
 * tab, and sets the global read and set buttons. Dispose releases the component container before
 * the base form cleans up.
 */
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountForm : Read.TabPageForm
    {
        #region 显示/隐藏属性控制
        /// <summary>
        /// Works in two passes over state shared by the whole form: the loop sets control
        /// visibility and raises local flags per entry, then the code after the loop reads those
        /// flags and the final Visible values to restructure tabs and layout. It is protected
        /// virtual, so a derived form can replace or extend this mapping.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list nothing is changed: every tab stays in tabControl2,
            // each control keeps the visibility it already has, and btn_read and btn_Set are not
            // touched.
            if (accountClass.lstRight == null || accountClass.lstRight.Count <= 0)
            {
                return;
            }
            // Each flag starts false and is raised by any entry that grants the matching area.
            // isSellect and isSet drive the global read and set buttons. The four tab flags decide
            // which of tab_AccountInfo, tab_Array, tab_config and tab_Method survive. The three
            // list and status flags feed only the relocation check after the loop.
            bool isSellect = false, isSet = false, isShowTabPage = false, isArrayTabPage = false, isconfigTabPage = false, isMethodTabPage = false
                , iscurrentCreditStatus = false, iscreditReferenceList = false, isChargeReferenceList = false;
            // Entries are applied in list order. For a repeated Id the last entry decides the
            // controls' visibility. Any tab or button flag it raised earlier stays raised, because
            // only the three list and status flags are ever set back to false.
            foreach (RightInfo ri in accountClass.lstRight)
            {
                // Both sides are cast to int before comparing. Entries whose Type is neither the
                // attribute nor the method value match neither branch and are skipped.
                if ((int)ri.Type == (int)en_AttrMethod.en_Attribute)
                {
                    // Attribute Ids 2, 3, 5 to 8 and 13 to 19 belong to tab_AccountInfo. Ids 4, 9
                    // and 10 belong to tab_Array, and Ids 11 and 12 belong to tab_config. Any
                    // other Id matches no case and leaves every control and flag unchanged.
                    switch (ri.Id)
                    {
                        // Every attribute case follows the same four-way pattern on ri.Right. Only
                        // the group box and button names and the tab flag differ, so a new
                        // attribute must raise the flag of the tab that actually holds its group
                        // box, or that tab may be removed.
                        case 2:   //"Account Mode/Account Status:",
                            switch (ri.Right)
                            {
                                // Full rights show the group and both buttons and count toward
                                // both the global read and the global set buttons.
                                case EN_ShowType.ST_All:
                                    gb_accountModeAndStatus.Visible = btn_readModeAndStatus.Visible = btn_setModeAndStatus.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                // Read-only rights show the group with only its read button and
                                // count toward btn_read but not btn_Set.
                                case EN_ShowType.ST_Read:
                                    gb_accountModeAndStatus.Visible = btn_readModeAndStatus.Visible = true;
                                    btn_setModeAndStatus.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                // Set-only rights show the group with only its set button and
                                // count toward btn_Set but not btn_read.
                                case EN_ShowType.ST_Set:
                                    gb_accountModeAndStatus.Visible = btn_setModeAndStatus.Visible = true;
                                    btn_readModeAndStatus.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                // No rights hide all three controls and raise no flag. If no other
                                // granted entry maps to tab_AccountInfo, that tab is removed after
                                // the loop.
                                case EN_ShowType.ST_No:
                                    gb_accountModeAndStatus.Visible = btn_readModeAndStatus.Visible = btn_setModeAndStatus.Visible = false;
                                    break;
                                // Any other right value leaves the controls with whatever
                                // visibility they already had and raises no flag.
                                default:
                                    break;
                            }
                            break;
                        // This group box and the ones for Ids 5 to 8 and 16 to 19 make up the set
                        // whose visibility decides gbRight after the loop.
                        case 3:    //"Current Credit In Use:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbcurrentCreditInUse.Visible = btn_ReadCurrentCreditInUse.Visible = btn_SetCurrentCreditInUse.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbcurrentCreditInUse.Visible = btn_ReadCurrentCreditInUse.Visible = true;
                                    btn_SetCurrentCreditInUse.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbcurrentCreditInUse.Visible = btn_SetCurrentCreditInUse.Visible = true;
                                    btn_ReadCurrentCreditInUse.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbcurrentCreditInUse.Visible = btn_ReadCurrentCreditInUse.Visible = btn_SetCurrentCreditInUse.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // This attribute lives on tab_Array rather than the account-info tab. It
                        // also records iscurrentCreditStatus, which lets the group be moved onto
                        // the account-info panel after the loop.
                        case 4:    //"Current Credit Status:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_CurrentCreditStatus.Visible = btn_ReadCurrentCreditStatus.Visible = btn_SetCurrentCreditStatus.Visible = true;
                                    isSellect = isSet = isArrayTabPage = iscurrentCreditStatus = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gb_CurrentCreditStatus.Visible = btn_ReadCurrentCreditStatus.Visible = true;
                                    btn_SetCurrentCreditStatus.Visible = false;
                                    isSellect = isArrayTabPage = iscurrentCreditStatus = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gb_CurrentCreditStatus.Visible = btn_SetCurrentCreditStatus.Visible = true;
                                    btn_ReadCurrentCreditStatus.Visible = false;
                                    isSet = isArrayTabPage = iscurrentCreditStatus = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_CurrentCreditStatus.Visible = btn_ReadCurrentCreditStatus.Visible = btn_SetCurrentCreditStatus.Visible = false;
                                    // This explicit reset means a later ST_No entry for Id 4
                                    // cancels an earlier grant for the relocation check.
                                    // isArrayTabPage, once raised, stays raised.
                                    iscurrentCreditStatus = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Same pattern as Id 3. This group box is one of the nine that feed
                        // gbRight.
                        case 5:    //"Available Credit:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbavailableCredit.Visible = btn_ReadAvailableCredit.Visible = btn_SetAvailableCredit.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbavailableCredit.Visible = btn_ReadAvailableCredit.Visible = true;
                                    btn_SetAvailableCredit.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbavailableCredit.Visible = btn_SetAvailableCredit.Visible = true;
                                    btn_ReadAvailableCredit.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbavailableCredit.Visible = btn_ReadAvailableCredit.Visible = btn_SetAvailableCredit.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 6:    //"Amount To Clear:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbAmounttoclear.Visible = btn_ReadAmounToClear.Visible = btn_SetAmounToClear.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbAmounttoclear.Visible = btn_ReadAmounToClear.Visible = true;
                                    btn_SetAmounToClear.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbAmounttoclear.Visible = btn_SetAmounToClear.Visible = true;
                                    btn_ReadAmounToClear.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbAmounttoclear.Visible = btn_ReadAmounToClear.Visible = btn_SetAmounToClear.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Same pattern. This group box also counts toward gbRight visibility.
                        case 7:    //"Clearance Threshold:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbClearancethreshold.Visible = btn_ReadClearanceThreshold.Visible = btn_SetClearanceThreshold.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbClearancethreshold.Visible = btn_ReadClearanceThreshold.Visible = true;
                                    btn_SetClearanceThreshold.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbClearancethreshold.Visible = btn_SetClearanceThreshold.Visible = true;
                                    btn_ReadClearanceThreshold.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbClearancethreshold.Visible = btn_ReadClearanceThreshold.Visible = btn_SetClearanceThreshold.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 8:    //"Aggregated Debt:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbAggregateddebt.Visible = btn_ReadAggregatedDebt.Visible = btn_SetAggregatedDebt.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbAggregateddebt.Visible = btn_ReadAggregatedDebt.Visible = true;
                                    btn_SetAggregatedDebt.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbAggregateddebt.Visible = btn_SetAggregatedDebt.Visible = true;
                                    btn_ReadAggregatedDebt.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbAggregateddebt.Visible = btn_ReadAggregatedDebt.Visible = btn_SetAggregatedDebt.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The credit reference list is the second tab_Array item. Granting it in
                        // any form blocks the move of the status group after the loop, so
                        // tab_Array is kept.
                        case 9:    //Credit Reference List
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_creditReferenceList.Visible = btn_ReadCreditReferenceList.Visible = btn_SetCreditReferenceList.Visible = true;
                                    isSellect = isSet = isArrayTabPage = iscreditReferenceList = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gb_creditReferenceList.Visible = btn_ReadCreditReferenceList.Visible = true;
                                    btn_SetCreditReferenceList.Visible = false;

                                    isSellect = isArrayTabPage = iscreditReferenceList = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gb_creditReferenceList.Visible = btn_SetCreditReferenceList.Visible = true;
                                    btn_ReadCreditReferenceList.Visible = false;

                                    isSet = isArrayTabPage = iscreditReferenceList = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_creditReferenceList.Visible = btn_ReadCreditReferenceList.Visible = btn_SetCreditReferenceList.Visible = false;

                                    // Resetting here lets a final ST_No entry for Id 9 re-enable
                                    // the relocation, provided nothing else blocks it.
                                    iscreditReferenceList = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // The charge reference list is the third tab_Array item and plays the same
                        // blocking role as Id 9 in the relocation check.
                        case 10:   //Charge Reference List
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_ChargeReferenceList.Visible = btn_ReadChargeReferenceList.Visible = btn_SetChargeReferenceList.Visible = true;

                                    isSellect = isSet = isArrayTabPage = isChargeReferenceList = true;

                                    break;
                                case EN_ShowType.ST_Read:
                                    gb_ChargeReferenceList.Visible = btn_ReadChargeReferenceList.Visible = true;
                                    btn_SetChargeReferenceList.Visible = false;

                                    isSellect = isArrayTabPage = isChargeReferenceList = true;

                                    break;
                                case EN_ShowType.ST_Set:
                                    gb_ChargeReferenceList.Visible = btn_SetChargeReferenceList.Visible = true;
                                    btn_ReadChargeReferenceList.Visible = false;

                                    isSet = isArrayTabPage = isChargeReferenceList = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_ChargeReferenceList.Visible = btn_ReadChargeReferenceList.Visible = btn_SetChargeReferenceList.Visible = false;

                                    // As with Id 9, a final ST_No entry clears only the list flag.
                                    // isArrayTabPage stays raised if any earlier entry set it.
                                    isChargeReferenceList = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Ids 11 and 12 are the only attributes that raise isconfigTabPage.
                        // tab_config survives only if at least one of them is granted.
                        case 11:   //Credit Charge Configuration
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_CreditChargeConfiguration.Visible = btn_ReadCreditChargeConfiguration.Visible = btn_SetCreditChargeConfiguration.Visible = true;
                                    isSellect = isSet = isconfigTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gb_CreditChargeConfiguration.Visible = btn_ReadCreditChargeConfiguration.Visible = true;
                                    btn_SetCreditChargeConfiguration.Visible = false;
                                    isSellect = isconfigTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gb_CreditChargeConfiguration.Visible = btn_SetCreditChargeConfiguration.Visible = true;
                                    btn_ReadCreditChargeConfiguration.Visible = false;
                                    isSet = isconfigTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_CreditChargeConfiguration.Visible = btn_ReadCreditChargeConfiguration.Visible = btn_SetCreditChargeConfiguration.Visible = false;

                                    break;
                                default:
                                    break;
                            }
                            break;
                        // This attribute drives two group boxes. The edit group follows the set
                        // right, and the other group is shown for every granted right.
                        case 12:   //Token Gateway Config
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_TokenGatewayConfig.Visible = gb_TokenGatewayConfig_Edit.Visible = btn_ReadTokenGatewayConfig.Visible = btn_SetTokenGatewayConfig.Visible = true;

                                    isSellect = isSet = isconfigTabPage = true;
                                    break;
                                // Read-only rights keep the display group but hide the edit group
                                // together with the set button, so values can be read but not
                                // entered.
                                case EN_ShowType.ST_Read:
                                    gb_TokenGatewayConfig.Visible = btn_ReadTokenGatewayConfig.Visible = true;
                                    gb_TokenGatewayConfig_Edit.Visible = btn_SetTokenGatewayConfig.Visible = false;

                                    isSellect = isconfigTabPage = true;
                                    break;
                                // Set-only rights show both groups but hide the read button.
                                case EN_ShowType.ST_Set:
                                    gb_TokenGatewayConfig.Visible = gb_TokenGatewayConfig_Edit.Visible = btn_SetTokenGatewayConfig.Visible = true;
                                    btn_ReadTokenGatewayConfig.Visible = false;

                                    isSet = isconfigTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_TokenGatewayConfig.Visible = gb_TokenGatewayConfig_Edit.Visible = btn_ReadTokenGatewayConfig.Visible = btn_SetTokenGatewayConfig.Visible = false;

                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Ids 13, 14 and 15 keep tab_AccountInfo but are not part of gbRight. If
                        // any of their group boxes ends up visible, the status group is not moved
                        // after the loop.
                        case 13:    //"Account Activation Time:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbAccountActivationTime.Visible = btn_ReadAccountActivationTime.Visible = btn_SetAccountActivationTime.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbAccountActivationTime.Visible = btn_ReadAccountActivationTime.Visible = true;
                                    btn_SetAccountActivationTime.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbAccountActivationTime.Visible = btn_SetAccountActivationTime.Visible = true;
                                    btn_ReadAccountActivationTime.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbAccountActivationTime.Visible = btn_ReadAccountActivationTime.Visible = btn_SetAccountActivationTime.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Same pattern. The visibility of this group box is checked by the
                        // relocation condition after the loop.
                        case 14:    //"Account Closure Time:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbAccountClosureTime.Visible = btn_ReadAccountClosureTime.Visible = btn_SetAccountClosureTime.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbAccountClosureTime.Visible = btn_ReadAccountClosureTime.Visible = true;
                                    btn_SetAccountClosureTime.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbAccountClosureTime.Visible = btn_SetAccountClosureTime.Visible = true;
                                    btn_ReadAccountClosureTime.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbAccountClosureTime.Visible = btn_ReadAccountClosureTime.Visible = btn_SetAccountClosureTime.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Same pattern. gb_currency is the third group box checked by the
                        // relocation condition.
                        case 15: //"Currency:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gb_currency.Visible = btn_ReadCurrency.Visible = btn_SetCurrency.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gb_currency.Visible = btn_ReadCurrency.Visible = true;
                                    btn_SetCurrency.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gb_currency.Visible = btn_SetCurrency.Visible = true;
                                    btn_ReadCurrency.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gb_currency.Visible = btn_ReadCurrency.Visible = btn_SetCurrency.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        // Ids 16 to 19 follow the Id 3 pattern. All of them sit on tab_AccountInfo
                        // and count toward gbRight.
                        case 16:   //"Low Credit Threshold:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbLowcreditthreshold.Visible = btn_ReadLowCrediThreshold.Visible = btn_SetLowCrediThreshold.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbLowcreditthreshold.Visible = btn_ReadLowCrediThreshold.Visible = true;
                                    btn_SetLowCrediThreshold.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbLowcreditthreshold.Visible = btn_SetLowCrediThreshold.Visible = true;
                                    btn_ReadLowCrediThreshold.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbLowcreditthreshold.Visible = btn_ReadLowCrediThreshold.Visible = btn_SetLowCrediThreshold.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 17:  //"Next Credit Avaliable Threshold:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbNextcreditavaliablethreshold.Visible = btn_ReadNextCreditAvaliableThreshold.Visible = btn_SetNextCreditAvaliableThreshold.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbNextcreditavaliablethreshold.Visible = btn_ReadNextCreditAvaliableThreshold.Visible = true;
                                    btn_SetNextCreditAvaliableThreshold.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbNextcreditavaliablethreshold.Visible = btn_SetNextCreditAvaliableThreshold.Visible = true;
                                    btn_ReadNextCreditAvaliableThreshold.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbNextcreditavaliablethreshold.Visible = btn_ReadNextCreditAvaliableThreshold.Visible = btn_SetNextCreditAvaliableThreshold.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 18:   //"Maximum Provision Credit Amount:",
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbMaxprovision.Visible = btn_ReadMaxProvision.Visible = btn_SetMaxProvision.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbMaxprovision.Visible = btn_ReadMaxProvision.Visible = true;
                                    btn_SetMaxProvision.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbMaxprovision.Visible = btn_SetMaxProvision.Visible = true;
                                    btn_ReadMaxProvision.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbMaxprovision.Visible = btn_ReadMaxProvision.Visible = btn_SetMaxProvision.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                        case 19:    //"Maximum Provision  Period:"
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_All:
                                    gbmaxprovisionperiod.Visible = btn_ReadMaxProvisionPeriod.Visible = btn_SetMaxProvisionPeriod.Visible = true;
                                    isSellect = isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Read:
                                    gbmaxprovisionperiod.Visible = btn_ReadMaxProvisionPeriod.Visible = true;
                                    btn_SetMaxProvisionPeriod.Visible = false;
                                    isSellect = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_Set:
                                    gbmaxprovisionperiod.Visible = btn_SetMaxProvisionPeriod.Visible = true;
                                    btn_ReadMaxProvisionPeriod.Visible = false;
                                    isSet = isShowTabPage = true;
                                    break;
                                case EN_ShowType.ST_No:
                                    gbmaxprovisionperiod.Visible = btn_ReadMaxProvisionPeriod.Visible = btn_SetMaxProvisionPeriod.Visible = false;
                                    break;
                                default:
                                    break;
                            }
                            break;
                    }

                }
                else if (ri.Type == en_AttrMethod.en_Method)
                {
                    // Method Ids 1, 2 and 3 are handled, and any other Id is ignored.
                    switch ((int)ri.Id)
                    {
                        case 1:    //Activate Account
                            switch (ri.Right)
                            {
                                // Only an explicit ST_No hides the action button.
                                case EN_ShowType.ST_No:
                                    btn_ActivateAccount.Visible = false;
                                    break;
                                // Every other right value, whether read, set, all or anything
                                // else, shows the button and keeps tab_Method.
                                default:
                                    btn_ActivateAccount.Visible = true;
                                    isMethodTabPage = true;
                                    break;
                            }
                            break;
                        case 2:    //Close Account
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_No:
                                    btn_CloseAccount.Visible = false;
                                    break;
                                default:
                                    btn_CloseAccount.Visible = true;
                                    isMethodTabPage = true;
                                    break;
                            }
                            break;
                        case 3:    //Reset Account
                            switch (ri.Right)
                            {
                                case EN_ShowType.ST_No:
                                    btn_ResetAccount.Visible = false;
                                    break;
                                default:
                                    btn_ResetAccount.Visible = true;
                                    isMethodTabPage = true;
                                    break;
                            }
                            break;
                    }
                }
            }
            // Tab removal waits until the whole list has been read, because a tab must stay if any
            // entry grants one of its items. For example, [Id 2 ST_No, Id 3 ST_Read] keeps
            // tab_AccountInfo because of Id 3.
            if (!isShowTabPage)
            {
                tabControl2.TabPages.Remove(tab_AccountInfo);
            }
            if (!isArrayTabPage)
            {
                tabControl2.TabPages.Remove(tab_Array);
            }
            if (!isconfigTabPage)
            {
                tabControl2.TabPages.Remove(tab_config);
            }
            if (!isMethodTabPage)
            {
                tabControl2.TabPages.Remove(tab_Method);
            }

            // The right-hand group is shown when at least one of these nine group boxes is
            // visible. It reads the Visible values left by the loop, or by the designer for Ids
            // with no entry, so it must run after the loop.
            gbRight.Visible = gbcurrentCreditInUse.Visible
                        || gbavailableCredit.Visible
                        || gbAmounttoclear.Visible
                        || gbClearancethreshold.Visible 
                        || gbAggregateddebt.Visible
                        || gbLowcreditthreshold.Visible
                        || gbNextcreditavaliablethreshold.Visible
                        || gbMaxprovision.Visible 
                        || gbmaxprovisionperiod.Visible
                        ;
            // Depends on gbRight: with the right-hand group shown, the left panel docks to the
            // left beside it; otherwise it fills the whole area.
            pnlLeft.Dock = gbRight.Visible ? DockStyle.Left : DockStyle.Fill;
            // The move below is considered only when the currency, activation-time and
            // closure-time groups are all hidden, leaving room on the left panel.
            if (!gb_currency.Visible && !gbAccountActivationTime.Visible && !gbAccountClosureTime.Visible)
            {
                // For example, [Id 2 ST_Read, Id 4 ST_All] keeps the account-info tab and grants
                // current credit status without either reference list, so the status group moves
                // and tab_Array is dropped. Adding Id 9 ST_Read would leave both where they are.
                if (isShowTabPage && !isChargeReferenceList && !iscreditReferenceList && iscurrentCreditStatus)
                {
                    // A control has a single parent, so adding gb_CurrentCreditStatus to
                    // pnlLeft.Controls takes it off tab_Array.
                    pnlLeft.Controls.Add(gb_CurrentCreditStatus); 
                    // Sets the z-order of the two groups within pnlLeft, with the status group
                    // brought forward last so it ends up in front of the mode-and-status group.
                    gb_accountModeAndStatus.BringToFront();
                    gb_CurrentCreditStatus.BringToFront();
                    // iscurrentCreditStatus can only be true if the last Id 4 entry raised
                    // isArrayTabPage, so tab_Array is still present here. It is removed now
                    // because its only granted item has moved.
                    tabControl2.TabPages.Remove(tab_Array);

                }
            }
             // btn_read is shown when any attribute entry granted reading, and btn_Set when any
             // granted setting. Both are assigned outright, so a list with only method entries
             // hides both.
             btn_read.Visible =  isSellect; //是否显示读取按钮
            btn_Set.Visible =  isSet; //是否显示设置按钮            

        }
        #endregion

        /// <summary>
        /// Standard dispose pattern for the form: managed parts are released only when disposing is
        /// true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null when the form holds no container of non-visual components, so the
            // check avoids a null dereference.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called in both the disposing and the finalizing paths, so the base form always gets
            // to release its own resources.
            base.Dispose(disposing);
        }
    }
}
