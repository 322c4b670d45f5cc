/*
 * Builds a ChargeForm from the object cast to ChargeClass and the operator; any other BaseClass
 * subtype throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class ChargeFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ChargeForm((ChargeClass)baseclass, dlmsoper);
        }

    }

}
