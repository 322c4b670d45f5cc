namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建ActivePassiveTariffTimeForm: the tariff form, which edits the active and passive calendars
	/// </summary>
	public class ActivePassiveTariffTimeFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			// Opens the form for active and passive tariff times; the data object must be an
			// ActiveCalendar.
			return new Configure.TariffForm(dlmsoper, (ActiveCalendar)baseclass);
        }
	}
}
