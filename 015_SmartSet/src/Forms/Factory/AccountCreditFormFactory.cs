/*
 * Creates an AccountCreditForm from only the operator; the supplied baseclass is not read, so any
 * value, including null, is accepted.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class AccountCreditFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AccountCreditForm(dlmsoper);
        }

    }

}
