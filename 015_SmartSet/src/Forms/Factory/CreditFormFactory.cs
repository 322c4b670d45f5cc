/*
 * Builds a CreditForm from a CreditClass and the operator; the same CreditClass input also feeds
 * the two Beryl06 credit forms.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class CreditFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.CreditForm((CreditClass)baseclass, dlmsoper);
        }

    }

}
