/*
 * Opens the same layout form as CommonListFormFactory, but passes false as a third constructor
 * argument.
 */
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
	public class CommonListFormWithoutSaveImportFactory:FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new Configure .LayOutForm ((CommonListClass)baseclass, dlmsoper,false);
        }
	}
}
