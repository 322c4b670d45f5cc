/*
 * Opens the Camel holiday form with the data object cast to Holiday and a fixed true as its third
 * argument.
 */
using Configure = SmartSet.Forms.Configure;   

namespace SmartSet.Forms.Factory
{    
    public class CamelHolidayFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Camel.CamelHolidayForm(dlmsoper, (Holiday)baseclass,true);
        }
    }
}
