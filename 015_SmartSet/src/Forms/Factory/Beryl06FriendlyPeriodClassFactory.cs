using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Common;
using SmartSet.Forms.Camel;
using SmartSet.Forms.Velnotix;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.ClassTemplate.Beryl06Class;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Beryl06 FriendlyPeriod类 的工厂
    /// </summary>
    public class Beryl06FriendlyPeriodClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // The object is created by class name; nameof keeps that name in step if the class is
            // renamed.
            return Global.ObjectCreateByClassName(xmlValue, meterclass, nameof(Beryl06FriendlyPeriodClass));
        }
    }
}
