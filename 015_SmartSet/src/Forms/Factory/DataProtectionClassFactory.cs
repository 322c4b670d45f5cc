/*
 * Builds the data object by calling Global.ObjectCreateByClassName with the XML value, the meter
 * class and the name DataProtectionClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建DataProtectionClass类
    /// </summary>
    public class DataProtectionClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "DataProtectionClass");
        }
    }
}
