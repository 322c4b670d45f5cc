/*
 * Parses the XML into a data item with Global.ParseXmlToDataItem, then wraps it with the meter
 * class in a Class1_ArrayOfSimpleDataClass.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class Class1_ArrayOfSimpleDataClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass dataItem = Global.ParseXmlToDataItem(xmlValue);
            // The as cast yields null when the parsed object is not a DataItem, and the
            // constructor then receives null.
            return new Class1_ArrayOfSimpleDataClass(meterclass, dataItem as SmartSet.Forms.Read.DataItem);
        }
    }
}
