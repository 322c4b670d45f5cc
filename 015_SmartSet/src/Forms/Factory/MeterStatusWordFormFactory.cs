/*
 * Creates MeterStatusWordForm from the DLMS operator only; the data object is not used.
 */
using SmartSet.Forms.ClassTemplate;


namespace SmartSet.Forms.Factory
{
	public class MeterStatusWordFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new MeterStatusWordForm (dlmsoper);
        }
	}
}
