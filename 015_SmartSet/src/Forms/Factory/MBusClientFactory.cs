/*
 * Builds the data object by calling Global.ObjectCreateByClassName with the XML value, the meter
 * class and the name MBusClientSetupClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建MBusClientSetupClass类
    /// </summary>
    public class MBusClientFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "MBusClientSetupClass");
        }
    }
}
