/*
 * Opens JadeTariffForm with the DLMS operator and the data object cast to ActiveCalendar. Other
 * types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建TariffForm Ex(Jade)
    /// </summary>
    public class TariffFormExFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.Jade.JadeTariffForm(dlmsoper, (ActiveCalendar)baseclass);
        }
    }
}
