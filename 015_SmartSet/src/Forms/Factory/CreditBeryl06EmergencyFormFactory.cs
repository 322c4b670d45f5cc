/*
 * Creates a CreditBeryl06_EmergencyForm from a CreditClass and the operator, the same input type
 * that CreditFormFactory and CreditBeryl06TotalFormFactory accept.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class CreditBeryl06EmergencyFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.CreditBeryl06_EmergencyForm((CreditClass)baseclass, dlmsoper);
        }
    }

}
