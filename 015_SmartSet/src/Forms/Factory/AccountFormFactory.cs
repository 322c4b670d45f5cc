/*
 * Wraps the given object, cast to AccountClass, in an AccountForm with the operator; a
 * non-AccountClass object makes the cast throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class AccountFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AccountForm((AccountClass)baseclass, dlmsoper);
        }

    }

}
