/*
 * Opens the configure-namespace HolidayForm with a Holiday data object and true as the third
 * argument. The unchecked factory passes false instead.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建HolidayForm - Nomal 数据存在，并且进行了解密校验
	/// </summary>
	public class HolidayFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.HolidayForm(dlmsoper, (Holiday)baseclass,true);
        }
	}
}
