/*
 * Opens OpalTariffForm with the DLMS operator and an ActiveCalendar data object. Other types make
 * the cast throw.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建TariffForm
	/// </summary>
	public class TariffFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure.OpalTariffForm(dlmsoper, (ActiveCalendar)baseclass);
        }
	}
}
