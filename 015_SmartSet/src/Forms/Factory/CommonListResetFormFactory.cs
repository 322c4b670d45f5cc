/*
 * Opens CommonListWithResetForm with the data object cast to CommonListClass first and the DLMS
 * operator second.
 */
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
	public class CommonListResetFormFactory:FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new CommonListWithResetForm ((CommonListClass)baseclass, dlmsoper);
        }
	}
}
