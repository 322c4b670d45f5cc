/*
 * Opens the Camel clock form, passing the data object cast to TimeClock first and the DLMS
 * operator second.
 */
using Configure = SmartSet.Forms.Configure;   

namespace SmartSet.Forms.Factory
{    
    public class CamelClockFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Camel.CamelClockForm((Configure.TimeClock)baseclass, dlmsoper);
        }
    }
}
