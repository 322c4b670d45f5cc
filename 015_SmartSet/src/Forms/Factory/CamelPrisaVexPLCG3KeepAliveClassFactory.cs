/*
 * Creates a CamelPrisaVexPLCG3KeepAliveClass by passing the XML, meter class and class name to
 * Global.ObjectCreateByClassName.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Camel PrisaVexPLCG3KeepAliveClass类的工厂
    /// </summary>
    public class CamelPrisaVexPLCG3KeepAliveClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // The name string comes from nameof, so it stays correct if the class is renamed.
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(CamelPrisaVexPLCG3KeepAliveClass));
        }
    }
}
