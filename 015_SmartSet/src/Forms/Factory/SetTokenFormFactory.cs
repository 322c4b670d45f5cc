/*
 * Opens SetTokenForm, passing the data object cast to Read.DataItem before the DLMS operator.
 * Other types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建SetTokenForm
	/// </summary>
	public class SetTokenFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass,BLL.DLMSOperator dlmsoper)
        {
			return new Configure.SetTokenForm((Read.DataItem)baseclass, dlmsoper);
        }
	}
}
