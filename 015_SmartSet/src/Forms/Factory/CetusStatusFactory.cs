/*
 * Wraps the object cast to CetusStatusClass, together with the operator, in a CetusStatusForm;
 * other BaseClass types throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.Configure;
    public class CetusStatusFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CetusStatusForm((CetusStatusClass)baseclass, dlmsoper);
        }
    }
}
