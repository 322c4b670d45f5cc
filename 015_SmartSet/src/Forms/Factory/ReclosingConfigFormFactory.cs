/*
 * Opens ReclosingConfigForm with the data object cast to Read.DataItem first and the DLMS operator
 * second.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建ReclosingConfigForm
	/// </summary>
	public class ReclosingConfigFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new  SmartSet.Forms.Configure.ReclosingConfigForm ((Forms.Read.DataItem)baseclass, dlmsoper);
        }
	}
}
