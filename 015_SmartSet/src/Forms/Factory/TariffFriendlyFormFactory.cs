/*
 * Creates TariffFriendlyForm from the DLMS operator only; the data object passed in is not used.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
	public class TariffFriendlyFormFactory:FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new TariffFriendlyForm (dlmsoper);
        }
	}
}
