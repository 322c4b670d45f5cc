/*
 * Opens TunaDateTimeForm, passing the data object cast to TimeClock before the DLMS operator.
 * Other types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建TunaClockForm
    /// </summary>
    public class TunaClockFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.TUNA.TunaDateTimeForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
