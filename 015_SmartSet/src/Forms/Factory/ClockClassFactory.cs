/*
 * Both overloads hand the XML to Global.ParseXml_TimeClock, the one without a meter passing null
 * for it, and return its result.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class ClockClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_TimeClock(xmlValue, null);
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_TimeClock(xmlValue, meterclass);
        }
    }
}
