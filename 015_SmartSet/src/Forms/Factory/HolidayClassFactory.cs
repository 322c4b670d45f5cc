/*
 * Both overloads parse the XML with Global.ParseXml_Holiday and return its result; the one without
 * a meter passes null for it.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    public class HolidayClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_Holiday(xmlValue, null);
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_Holiday(xmlValue, meterclass);
        }
    }
}
