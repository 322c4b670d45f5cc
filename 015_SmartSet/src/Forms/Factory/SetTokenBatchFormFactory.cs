/*
 * Opens SetTokenBatchForm with the DLMS operator first and the data object cast to
 * ClassTemplate.SetTokenBatchClass second.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建SetTokenBatchForm
	/// </summary>
	public class SetTokenBatchFormFactory : FormFactory
	{
		public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
		{
			return new Configure.SetTokenBatchForm(dlmsoper, (ClassTemplate.SetTokenBatchClass)baseclass);
		}
	}
}
