using BLL;

namespace SmartSet.Forms.Configure.Crot
{
    /// <summary>
    /// The contract functional parameters editor of these meters: the shared editor.
    /// </summary>
    public class CrotContractFunctionalParamForm : ContractFunctionalParametersWithPaymentBillingForm
    {
        public CrotContractFunctionalParamForm()
        {
        }

        public CrotContractFunctionalParamForm(SmartSet.Forms.ClassTemplate.Jade.ContractFunctionalParametersClass contract, DLMSOperator dlmsoper)
            : base(contract, dlmsoper)
        {
        }
    }
}
