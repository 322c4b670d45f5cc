/*
 * Opens OpalClockForm, passing the data object cast to TimeClock ahead of the DLMS operator. Any
 * other type makes the cast throw.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建ClockForm
	/// </summary>
	public class ClockFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass,BLL.DLMSOperator dlmsoper)
        {
			return new Configure.OpalClockForm((Configure.TimeClock)baseclass, dlmsoper);
        }
	}
}
