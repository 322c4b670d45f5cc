/*
 * Opens the batch setting export form with the DLMS operator. The data object must be a
 * BatchSettingParamXmlFunClass, or the cast throws.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.BatchSetting;

namespace SmartSet.Forms.Factory
{
	public class BatchSettingParamExportFormFactory:FormFactory
	{
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new  SmartSet.BatchSetting.BatchSettingParamExportForm(dlmsoper, (BatchSettingParamXmlFunClass)baseclass); 
        }
	}
}
