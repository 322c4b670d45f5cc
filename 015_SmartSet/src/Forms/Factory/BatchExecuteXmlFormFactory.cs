/*
 * Opens the batch XML execution form. The data object must be a BatchExecuteXmlClass, otherwise
 * the cast throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;


namespace SmartSet.Forms.Factory
{
	public class BatchExecuteXmlFormFactory:FormFactory
	{
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new BatchExecuteXmlForm(dlmsoper, (BatchExecuteXmlClass)baseclass); 
        }
	}
}
