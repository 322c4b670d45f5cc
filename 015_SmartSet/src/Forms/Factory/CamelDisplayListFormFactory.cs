/*
 * Opens CamelDisplayListForm. Unlike forms 2 and 3, it casts the data object to
 * CamelDisplayListClass, not CamelDisplayListClass2.
 */
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Camel;            

namespace SmartSet.Forms.Factory
{
	public class CamelDisplayListFormFactory:FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new SmartSet.Forms.Camel.CamelDisplayListForm(dlmsoper, (CamelDisplayListClass)baseclass);
        }
	}
}
