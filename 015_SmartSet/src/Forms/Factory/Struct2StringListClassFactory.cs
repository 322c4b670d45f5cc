/*
 * Builds a Struct2StringListClass whose itemList comes from Global.ParseXml_Struct2StringClass;
 * both overloads return the same kind of container.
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
    public class Struct2StringListClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The list is assigned after construction, so the result holds exactly what the parser
            // returned.
            Struct2StringListClass itemList = new Struct2StringListClass();
            (itemList as Struct2StringListClass).itemList = Global.ParseXml_Struct2StringClass(xmlValue);
            return itemList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload; the same XML gives the same list.
            Struct2StringListClass itemList = new Struct2StringListClass();
            (itemList as Struct2StringListClass).itemList = Global.ParseXml_Struct2StringClass(xmlValue);
            return itemList;
        }
    }
}
