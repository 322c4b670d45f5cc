/*
 * Hands the raw XML and the meter class straight to the EventLogFilterDetailClass constructor,
 * with no parsing done here.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class EventLogFilterDetailClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return new EventLogFilterDetailClass(meterclass, xmlValue);
        }
    }
}
