/*
 * Creates a Beryl06FriendlyPeriodForm, passing the operator first and the
 * Beryl06FriendlyPeriodClass second, the reverse of the order several other factories here use.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure.Beryl06;
using SmartSet.Forms.ClassTemplate;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class Beryl06FriendlyPeriodFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Beryl06.Beryl06FriendlyPeriodForm(dlmsoper, (Beryl06FriendlyPeriodClass)baseclass);
        }
    }
}
