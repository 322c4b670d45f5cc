/*
 * Creates an LWM2MClass by passing the XML, meter class and nameof class name to
 * Global.ObjectCreateByClassName and returning its result.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Class1SelfDefine;

namespace SmartSet.Forms.Factory
{
    public class LWM2MClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(LWM2MClass));
        }
    }
}
