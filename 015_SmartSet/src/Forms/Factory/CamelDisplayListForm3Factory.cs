/*
 * Opens the third Camel display list form, which takes the same CamelDisplayListClass2 data object
 * as the second form.
 */
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Camel;            

namespace SmartSet.Forms.Factory
{
	public class CamelDisplayListForm3Factory:FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new SmartSet.Forms.Camel.CamelDisplayListForm3(dlmsoper,  (CamelDisplayListClass2)baseclass);
        }
	}
}
