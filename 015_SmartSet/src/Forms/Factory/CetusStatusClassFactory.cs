/*
 * Parses XML into a BaseClass through Global.ParseXml_CetusStatusClass; the one-argument overload
 * passes a null meter class, and the two-argument one forwards the caller's.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class CetusStatusClassFactory:ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_CetusStatusClass(xmlValue, null);
        }
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXml_CetusStatusClass(xmlValue, meterclass);
        }
    }
}
