/*
 * Creates the object through Global.ObjectCreateByClassName with the fixed class name
 * "GSMDiagnosticV1Class".
 */
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class GSMDiagnosticV1ClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "GSMDiagnosticV1Class");
        }
    }
}
