/*
 * Opens RoseThresholdForm. The data object must be a RoseThresholdListClass and goes before the
 * DLMS operator, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建RoseThresholdForm
    /// </summary>
    public class RoseThresholdFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Rose.RoseThresholdForm((SmartSet.Forms.Configure.Rose.RoseThresholdListClass)baseclass, dlmsoper);
        }
    }
}
