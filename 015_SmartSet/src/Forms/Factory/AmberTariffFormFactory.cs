/*
 * Opens an Amber tariff form over the DLMS operator. The data object must be an ActiveCalendar, or
 * the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建AmberTariffForm
    /// </summary>
    public class AmberTariffFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Configure.Amber.AmberTariffForm(dlmsoper, (ActiveCalendar)baseclass);
        }
    }
}
