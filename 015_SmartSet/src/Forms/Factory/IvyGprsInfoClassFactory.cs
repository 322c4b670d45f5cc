/*
 * Parses the XML into a data item and wraps it with the meter class in an IvyGprsInfoClass.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class IvyGprsInfoClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass dataItem = Global.ParseXmlToDataItem(xmlValue);
            // The as cast passes null if the parsed object is not a DataItem.
            return new IvyGprsInfoClass(meterclass, dataItem as SmartSet.Forms.Read.DataItem);
        }
    }
}
