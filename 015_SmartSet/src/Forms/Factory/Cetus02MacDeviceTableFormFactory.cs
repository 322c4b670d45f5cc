/*
 * Builds a Cetus02MacDeviceTableForm from the operator and the object cast to
 * Cetus02MacDeviceTableClass; mismatched types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class Cetus02MacDeviceTableFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Cetus.Cetus02MacDeviceTableForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02MacDeviceTableClass)baseclass);
        }
    }
}
