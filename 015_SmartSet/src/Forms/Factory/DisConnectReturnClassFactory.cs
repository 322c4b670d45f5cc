/*
 * Parses the XML into a data item and wraps it with the meter class in a DisConnectReturnClass.
 */
using SmartSet.Forms.IVY;

namespace SmartSet.Forms.Factory
{
    public class DisConnectReturnClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass dataItem = Global.ParseXmlToDataItem(xmlValue);
            // The as cast passes null if the parsed object is not a DataItem.
            return new DisConnectReturnClass(meterclass, dataItem as SmartSet.Forms.Read.DataItem);
        }
    }
}
