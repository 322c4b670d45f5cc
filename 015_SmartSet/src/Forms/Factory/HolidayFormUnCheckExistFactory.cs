/*
 * Opens the same HolidayForm as HolidayFormFactory, differing only in passing false instead of
 * true as the third argument.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建HolidayForm - Ex 数据不存在，不能进行校验
	/// </summary>
	public class HolidayFormUnCheckExistFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.HolidayForm(dlmsoper, (Holiday)baseclass,false);
        }
	}
}
