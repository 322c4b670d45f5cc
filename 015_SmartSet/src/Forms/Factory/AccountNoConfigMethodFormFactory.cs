/*
 * Builds an AccountNoConfigMethodForm from an AccountClass and the operator; any other BaseClass
 * subtype throws InvalidCastException at the cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class AccountNoConfigMethodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AccountNoConfigMethodForm((AccountClass)baseclass, dlmsoper);
        }

    }

}
