/*
 * Builds a Struct2DecListClass whose itemList comes from Global.ParseXml_Struct2DecClass; both
 * overloads return the same kind of container.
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
    public class Struct2DecListClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The list is assigned after construction, so the result holds exactly what the parser
            // returned.
            Struct2DecListClass itemList = new Struct2DecListClass();
            (itemList as Struct2DecListClass).itemList = Global.ParseXml_Struct2DecClass(xmlValue);
            return itemList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload; the same XML gives the same list.
            Struct2DecListClass itemList = new Struct2DecListClass();
            (itemList as Struct2DecListClass).itemList = Global.ParseXml_Struct2DecClass(xmlValue);
            return itemList;
        }
    }
}
