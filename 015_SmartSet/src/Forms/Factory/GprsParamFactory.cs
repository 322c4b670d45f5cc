/*
 * Returns null whatever XML value and meter class are passed in.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 远传参数配置
    /// </summary>
    public class GprsParamFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return null;
        }
    }
}
