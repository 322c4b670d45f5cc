/*
 * Builds a Cetus02PANConnectionStatusForm from the operator and a Cetus02PANConnectionStatusClass;
 * other BaseClass subtypes fail the explicit cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class Cetus02PANConnectionStatusFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Cetus.Cetus02PANConnectionStatusForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02PANConnectionStatusClass)baseclass);
        }
    }
}
