/*
 * Builds a Cetus02MacPOSTableForm from the operator and a Cetus02MacPOSTableClass; a wrong input
 * type throws at the cast.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory
{
    public class Cetus02MacPOSTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Cetus.Cetus02MacPOSTableForm(dlmsoper, (Cetus02MacPOSTableClass)baseclass);
        }
    }
}
