/*
 * Builds a multi-read object with Global.ParseMultiReadXml, which receives both the XML and the
 * meter class.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class MultiReadClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseMultiReadXml(xmlValue, meterclass);
        }
    }
}
