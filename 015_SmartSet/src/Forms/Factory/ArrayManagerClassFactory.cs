/*
 * Builds a data object by handing the XML value and the meter to Global.ObjectCreateByClassName
 * with the name ArrayManagerClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建ArrayManagerClass类
    /// </summary>
    public class ArrayManagerClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "ArrayManagerClass");
        }
    }
}
