/*
 * Builds the data object by calling Global.ObjectCreateByClassName with the XML value, the meter
 * class and the name CreditClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建CreditClass类
    /// </summary>
    public class CreditFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "CreditClass");
        }
    }
}
