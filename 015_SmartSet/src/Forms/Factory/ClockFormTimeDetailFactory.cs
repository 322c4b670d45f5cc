/*
 * Opens OpalClockForm_TimeDetail. The data object must be a TimeClock and is passed before the
 * DLMS operator.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建ClockForm_TimeDetail
	/// </summary>
	public class ClockFormTimeDetailFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.OpalClockForm_TimeDetail((Configure.TimeClock)baseclass, dlmsoper);
        }
	}
}
