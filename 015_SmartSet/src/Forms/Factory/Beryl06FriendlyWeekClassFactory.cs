/*
 * Creates a Beryl06FriendlyWeekClass by passing the XML, meter class and class name to
 * Global.ObjectCreateByClassName.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Camel;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure.Beryl06;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Beryl06 FriendlyWeek类 的工厂
    /// </summary>
    public class Beryl06FriendlyWeekClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // The name string comes from nameof, so it follows the class if it is renamed.
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(Beryl06FriendlyWeekClass));
        }
    }
}
