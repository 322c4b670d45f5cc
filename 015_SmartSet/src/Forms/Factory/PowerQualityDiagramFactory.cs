/*
 * A factory whose ObjectCreate returns null for every input.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class PowerQualityDiagramFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
