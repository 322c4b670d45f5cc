/*
 * Creates an AccountCreditFormCusk from the operator alone; baseclass is never read, so its type
 * or nullness does not matter here.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class AccountCreditFormCuskFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AccountCreditFormCusk(dlmsoper);
        }

    }

}
