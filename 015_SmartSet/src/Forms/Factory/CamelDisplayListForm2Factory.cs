/*
 * Opens the second Camel display list form. The data object must be a CamelDisplayListClass2, or
 * the cast throws.
 */
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Camel;            

namespace SmartSet.Forms.Factory
{
	public class CamelDisplayListForm2Factory:FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new SmartSet.Forms.Camel.CamelDisplayListForm2(dlmsoper, (CamelDisplayListClass2)baseclass);
        }
	}
}
