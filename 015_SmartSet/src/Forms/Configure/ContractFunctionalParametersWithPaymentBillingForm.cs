using BLL;
using SmartSet.Forms.ClassTemplate.Jade;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The contract functional parameters editor (class 253): the active and passive contract, its
    /// billing periods and the activation, read and set through ContractFunctionalParametersClass by
    /// ContractFunctionalParametersForm.
    /// </summary>
    public class ContractFunctionalParametersWithPaymentBillingForm : ContractFunctionalParametersForm
    {
        public ContractFunctionalParametersWithPaymentBillingForm()
        {
        }

        public ContractFunctionalParametersWithPaymentBillingForm(ContractFunctionalParametersClass contract, DLMSOperator dlmsoper)
            : base(contract, dlmsoper)
        {
        }
    }
}
