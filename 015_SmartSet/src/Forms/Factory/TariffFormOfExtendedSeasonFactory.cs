/*
 * Opens OpalTariffFormWithSeaStatusForm with the DLMS operator and the data object cast to
 * ActiveCalendar. Other types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建专门显示Season ID的TariffForm
	/// </summary>
	public class TariffFormOfExtendedSeasonFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Opal.OpalTariffFormWithSeaStatusForm(dlmsoper, (ActiveCalendar)baseclass);
        }
	}
}
