/*
 * Opens BerylDateTimeForm. Unlike the tariff factories, it passes the data object, cast to
 * TimeClock, before the DLMS operator.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建BerylClockForm
    /// </summary>
    public class BerylClockFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.BerylDateTimeForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
