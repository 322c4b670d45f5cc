/*
 * Builds the data object by calling Global.ObjectCreateByClassName with the XML value, the meter
 * class and the name ChargeClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建ChargeClass类
    /// </summary>
    public class ChargeFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "ChargeClass");
        }
    }
}
