/*
 * Opens Configure.TariffForm with the DLMS operator and an ActiveCalendar data object.
 * ActivePassiveTariffTimeFormFactory opens the same form.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 修改费率模式
	/// </summary>
	public class TariffModeFormFactory:FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.TariffForm(dlmsoper, (ActiveCalendar)baseclass);
        }
	}
}
