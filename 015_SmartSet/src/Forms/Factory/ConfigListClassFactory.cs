/*
 * Creates a ConfigListClass for the meter and fills its dataItemList with the items
 * Global.ConfigListXml reads from the XML text, then returns it.
 */
using SmartSet.Forms.ClassTemplate.Jade;

namespace SmartSet.Forms.Factory
{
    public class ConfigListClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            ConfigListClass cfgList = new ConfigListClass(meterclass);
            cfgList.dataItemList = Global.ConfigListXml(xmlValue);
            return cfgList;
        }

        #endregion
    }
}
