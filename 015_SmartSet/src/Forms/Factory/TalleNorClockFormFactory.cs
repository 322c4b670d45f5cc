namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建CoCoClockForm
    /// </summary>
    public class TalleNorClockFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // Opens the TalleNor clock form; the data object must be a TimeClock like the other clock
            // factories.
            return new SmartSet.Forms.ClassTemplate.TallenorClockForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
