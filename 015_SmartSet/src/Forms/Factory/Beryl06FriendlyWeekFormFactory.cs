/*
 * Builds a Beryl06FriendlyWeekForm from the operator and a Beryl06FriendlyWeekClass; an object of
 * another type makes the cast throw.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure.Beryl06;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class Beryl06FriendlyWeekFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Beryl06.Beryl06FriendlyWeekForm(dlmsoper, (Beryl06FriendlyWeekClass)baseclass);
        }
    }
}
