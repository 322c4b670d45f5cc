/*
 * Builds a Struct4DecListClass whose itemList comes from Global.ParseXml_Struct4DecClass; both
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
    public class Struct4DecListClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The list is assigned after construction, so the result holds exactly what the parser
            // returned.
            Struct4DecListClass itemList = new Struct4DecListClass();
            (itemList as Struct4DecListClass).itemList = Global.ParseXml_Struct4DecClass(xmlValue);
            return itemList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload; the same XML gives the same list.
            Struct4DecListClass itemList = new Struct4DecListClass();
            (itemList as Struct4DecListClass).itemList = Global.ParseXml_Struct4DecClass(xmlValue);
            return itemList;
        }
    }
}
