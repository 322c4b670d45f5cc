/*
 * Creates a CreditBeryl06_TotalForm from the object cast to CreditClass and the operator; other
 * BaseClass types make the cast throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class CreditBeryl06TotalFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.CreditBeryl06_TotalForm((CreditClass)baseclass, dlmsoper);
        }
    }
}
