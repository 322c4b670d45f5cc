/*
 * Returns the object built by Global.ParseXmlToDataItem from the XML as it is.
 */
using SmartSet.Forms;
using SmartSet.Forms.Read;
using System.Windows.Forms;

namespace SmartSet.Forms.Factory
{
    public class DataItemFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ParseXmlToDataItem(xmlValue);
        }

    }
}
