/*
 * Builds a RoseThresholdListClass whose itemList comes from Global.ParseXml_RoseThresholdClass;
 * both overloads do the same.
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
    public class RoseThresholdListClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The container is created empty and then given the parsed list, so an XML with no
            // threshold entries gives a container holding whatever the parser returns for that
            // case.
            RoseThresholdListClass itemList = new RoseThresholdListClass();
            (itemList as RoseThresholdListClass).itemList = Global.ParseXml_RoseThresholdClass(xmlValue);
            return itemList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload; the meter class does not affect the list.
            RoseThresholdListClass itemList = new RoseThresholdListClass();
            (itemList as RoseThresholdListClass).itemList = Global.ParseXml_RoseThresholdClass(xmlValue);
            return itemList;
        }
    }
}
