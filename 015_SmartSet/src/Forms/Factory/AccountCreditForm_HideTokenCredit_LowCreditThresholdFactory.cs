/*
 * Creates the same AccountCreditForm type as AccountCreditFormFactory, but passes false as a
 * second constructor argument; baseclass is not used.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class AccountCreditForm_HideTokenCredit_LowCreditThresholdFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new AccountCreditForm(dlmsoper,false);
        }
    }
}
