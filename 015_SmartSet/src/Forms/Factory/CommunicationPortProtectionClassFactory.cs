/*
 * Builds the data object through Global.ObjectCreateByClassName, passing the XML value, the meter
 * class and the name CommunicationPortProtectionClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建CommunicationPortProtectionClass类
    /// </summary>
    public class CommunicationPortProtectionClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "CommunicationPortProtectionClass");
        }
    }
}
