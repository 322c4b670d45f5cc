/*
 * Opens JadeClockExForm, passing the data object cast to TimeClock before the DLMS operator. Other
 * types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建JadeClockExForm
    /// </summary>
    public class JadeClockExFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.Jade.JadeClockExForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
