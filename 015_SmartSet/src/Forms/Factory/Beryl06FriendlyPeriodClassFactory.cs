/*
 * Creates a Beryl06FriendlyPeriodClass by passing the XML, the meter class and the class name to
 * Global.ObjectCreateByClassName.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Beryl06 FriendlyPeriod类 的工厂
    /// </summary>
    public class Beryl06FriendlyPeriodClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // nameof yields the bare class name, so renaming the class changes the string passed
            // here.
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(Beryl06FriendlyPeriodClass));
        }
    }
}
