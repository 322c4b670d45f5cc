using System;
using System.Windows.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    public partial class ContractFunctionalParametersForm
    {
        private void btn_ReadStandingChargeActive_Click(object sender, EventArgs e)
        {
            if (contractFunctionalParametersClass == null)
                return;
            if (contractFunctionalParametersClass.ReadStandingChargeActive(dlmsOper))
                ShowStatusText(Const.S_Read + "Standing_charge_active " + Const.S_Succ + ": " + contractFunctionalParametersClass.Standing_charge_active.Charges
                    + " / " + contractFunctionalParametersClass.Standing_charge_active.Operation_Period, en_state.en_normal);
            else
                ShowStatusText(Const.S_Read + "Standing_charge_active " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }

        private void btn_ReadContractActiveStatus_Click(object sender, EventArgs e)
        {
            if (contractFunctionalParametersClass == null)
                return;
            if (contractFunctionalParametersClass.ReadContractActiveStatus(dlmsOper))
            {
                cb_ContractActiveStatus.SelectedIndex = (int)contractFunctionalParametersClass.Contract_active_status;
                ShowStatusText(Const.S_Read + lab_ContractActiveStatus.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + lab_ContractActiveStatus.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        // The active contract is written only by activating the passive one, so these report it.
        private void SetActiveReadOnly(string name)
        {
            ShowStatusText(Const.S_Set + name + " " + Const.S_Fail + ": read only", en_state.en_error);
        }

        private void btn_SetConsumerNameActive_Click(object sender, EventArgs e) { SetActiveReadOnly("Consumer_name_active"); }
        private void btn_SetSupplierNameActive_Click(object sender, EventArgs e) { SetActiveReadOnly("Supplier_name_active"); }
        private void btn_SetStandingChargeActive_Click(object sender, EventArgs e) { SetActiveReadOnly("Standing_charge_active"); }
        private void btn_SetPaymentModeActive_Click(object sender, EventArgs e) { SetActiveReadOnly("Payment_mode_active"); }
        private void btn_SetTouModeActive_Click(object sender, EventArgs e) { SetActiveReadOnly("Tou_mode_active"); }
    }
}
