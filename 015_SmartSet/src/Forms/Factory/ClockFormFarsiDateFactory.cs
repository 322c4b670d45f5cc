/*
 * Opens OpalClockForm_FarsiDate with the same arguments and the same TimeClock cast as the plain
 * Opal clock factory.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建ClockForm_FarsiDate
	/// </summary>
	public class ClockFormFarsiDateFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.OpalClockForm_FarsiDate((Configure.TimeClock)baseclass, dlmsoper);
        }
	}
}
