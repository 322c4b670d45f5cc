/*
 * Yields null for any XML value and meter class, so no data object is ever built.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 设置amber表中有关爆表监控器的参数
    /// </summary>
    public class AmberParamterConfigClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
