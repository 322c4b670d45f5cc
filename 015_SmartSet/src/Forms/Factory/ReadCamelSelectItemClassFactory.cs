/*
 * Returns a CommonListClass, not a type named after this factory, whose dataItemList is filled by
 * Global.ParseXml. It builds the same object as CommonListClassFactory.
 */
using SmartSet.Forms;
using System.Windows.Forms;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Camel;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    public class ReadCamelSelectItemClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // The parsed list is assigned after construction, so the result holds exactly what
            // ParseXml returned.
            CommonListClass commonList = new CommonListClass();
            (commonList as CommonListClass).dataItemList = (Global.ParseXml(xmlValue));
            return commonList;
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Same steps as the XML-only overload.
            CommonListClass commonList = new CommonListClass();
            (commonList as CommonListClass).dataItemList = (Global.ParseXml(xmlValue));
            return commonList;
        }
    }
}
