/*
 * Opens the Beryl06 display list form. A data object that is not a Beryl06DisplayListClass makes
 * the cast throw.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
	public class Beryl06DisplayListFormFactory:FormFactory
	{
		public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
		{
			return new Beryl06DisplayListForm(dlmsoper,(SmartSet.Forms.ClassTemplate.Beryl06DisplayListClass)baseclass);
		}
	}
}
