/*
 * Opens JadeDateTimeForm with a TimeClock data object and the DLMS operator, in the same argument
 * order as JadeClockExFormFactory.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建JadeClockForm
    /// </summary>
    public class JadeClockFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.Jade.JadeDateTimeForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
