/*
 * Creates a Cetus02MacDeviceTableClass by passing the XML, meter class and nameof class name to
 * Global.ObjectCreateByClassName and returning its result.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory
{
    public class Cetus02MacDeviceTableClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(Cetus02MacDeviceTableClass));
        }
    }
}
