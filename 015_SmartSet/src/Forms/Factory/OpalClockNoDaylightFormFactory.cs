/*
 * Opens OpalClockNoDaylightForm, passing the data object cast to TimeClock before the DLMS
 * operator. Other types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建OpalClockNoDaylightForm
    /// </summary>
    public class OpalClockNoDaylightFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Configure.OpalClockNoDaylightForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
