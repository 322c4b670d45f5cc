/*
 * Creates the object for an XML description through Global.ObjectCreateByClassName, always with
 * the class name "CDMADiagnosticClass".
 */
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms;

namespace SmartSet.Forms.Factory
{
    public class CDMADiagnosticClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "CDMADiagnosticClass");
        }
    }
}
