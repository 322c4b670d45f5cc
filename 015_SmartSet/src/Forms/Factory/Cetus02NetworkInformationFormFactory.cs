/*
 * Creates a Cetus02NetworkInformationForm from the operator and a Cetus02NetworkInformationClass;
 * a null baseclass reaches the constructor unchanged.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.Cetus;
    public class Cetus02NetworkInformationFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Cetus.Cetus02NetworkInformationForm(dlmsoper, (Cetus02NetworkInformationClass)baseclass);
        }
    }
}
