/*
 * Creates a ChangeHLSKeyClass from the meter and the key data Global.ParseChangeKeyXml reads from
 * the XML, then runs InitClass on it before returning it.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class ChangeHLSKeyFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            ChangeHLSKeyClass changeclass = new ChangeHLSKeyClass(meterclass, Global.ParseChangeKeyXml(xmlValue));
            changeclass.InitClass();
            return changeclass;
        }
    }
}
