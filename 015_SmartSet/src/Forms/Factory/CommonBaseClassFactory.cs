/*
 * Builds the data object by calling Global.ObjectCreateByClassName with the XML value, the meter
 * class and the name CommonBaseClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建CommonBaseClass类
    /// </summary>
    public class CommonBaseClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "CommonBaseClass");
        }
    }
}
