/*
 * Creates a LionSmsTariffClass by passing the XML, meter class and nameof class name to
 * Global.ObjectCreateByClassName.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class LionSmsTariffClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(LionSmsTariffClass));
        }
    }
}
