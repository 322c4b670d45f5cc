/*
 * Builds a struct object that contains an array by passing the XML to
 * Global.ParseXml_StructIncludeArrayClass; both overloads return its result.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Configure.Rose;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using SmartSet.Common;
using SmartSet.Forms.Camel;

namespace SmartSet.Forms.Factory
{
    public class StructIncludeArrayClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ParseXml_StructIncludeArrayClass(xmlValue);
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same parser as the XML-only overload, so the result depends only on the XML.
            return Global.ParseXml_StructIncludeArrayClass(xmlValue);
        }
    }
}
