/*
 * Opens OpalTariffWithCalNameForm with the DLMS operator and an ActiveCalendar data object, as the
 * cast requires.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 显示带Calendar名称的Tariff Form
	/// </summary>
	public class TariffFormWithCalendarNameFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Opal.OpalTariffWithCalNameForm(dlmsoper, (ActiveCalendar)baseclass);
        }
	}
}
