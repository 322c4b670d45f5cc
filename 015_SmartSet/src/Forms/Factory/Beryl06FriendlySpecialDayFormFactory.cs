/*
 * Builds a Beryl06FriendlySpecialDayForm, passing the operator first and the object cast to
 * Beryl06FriendlySpecialDayClass second; a wrong type throws.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure.Beryl06;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class Beryl06FriendlySpecialDayFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Beryl06.Beryl06FriendlySpecialDayForm(dlmsoper, (Beryl06FriendlySpecialDayClass)baseclass);
        }
    }
}
