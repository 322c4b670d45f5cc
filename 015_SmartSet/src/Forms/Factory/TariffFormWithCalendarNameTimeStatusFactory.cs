/*
 * Opens OpalTariffWithCalNameTimeStatusForm. The data object must be an ActiveCalendar and follows
 * the DLMS operator, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 显示带Calendar名称的Tariff Form
    /// </summary>
    public class TariffFormWithCalendarNameTimeStatusFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Opal.OpalTariffWithCalNameTimeStatusForm(dlmsoper, (ActiveCalendar)baseclass);
        }
    }
}
