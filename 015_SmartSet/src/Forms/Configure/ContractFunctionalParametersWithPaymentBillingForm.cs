using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The contract functional parameters editor (class 1, attribute 2).
    /// </summary>
    public class ContractFunctionalParametersWithPaymentBillingForm : LayOutForm
    {
        public ContractFunctionalParametersWithPaymentBillingForm()
        {
        }

        public ContractFunctionalParametersWithPaymentBillingForm(SmartSet.Forms.ClassTemplate.Jade.ContractFunctionalParametersClass contract, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(contract, "Contract functional parameters", 1, 2), dlmsoper)
        {
        }
    }
}
