/*
 * Opens MultiReadForm with the data object cast to MultiReadClass first and the DLMS operator
 * second.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class MultiReadFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MultiReadForm ((MultiReadClass)baseclass,  dlmsoper);
        }
    }
}
