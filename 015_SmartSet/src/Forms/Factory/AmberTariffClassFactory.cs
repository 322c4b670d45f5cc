/*
 * Turns an XML description into a calendar object through Global.ParseXml_ActiveCalendar; the
 * overload without a meter passes null for the meter and returns the same kind of result.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    public class AmberTariffClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_ActiveCalendar(xmlValue, null);
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_ActiveCalendar(xmlValue, meterclass);
        }
    }
}
