/*
 * Builds an AccountBeryl06Form for the operator; baseclass must be an AccountClass, or the
 * explicit cast throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class AccountBeryl06FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.AccountBeryl06Form((AccountClass)baseclass, dlmsoper);
        }
    }
}
