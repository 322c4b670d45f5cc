/*
 * Creates the object by the fixed class name "G3PlcMacSetupClass" through
 * Global.ObjectCreateByClassName and returns it, or null when that call returns null.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class G3PlcMacSetupClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass basicclass = Global.ObjectCreateByClassName(xmlValue, meterclass, "G3PlcMacSetupClass");
            if (basicclass != null)
            {
                return basicclass;
            }
            else return null;
        }
    }
}
