/*
 * Opens Struct2StringForm. The data object must be a Struct2StringListClass and precedes the DLMS
 * operator, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建Struct2StringForm
	/// </summary>
	public class Struct2StringFormFactory : FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new SmartSet.Forms.Configure.Struct2StringForm((Configure.Struct2StringListClass)baseclass, dlmsoper);
        }
	}
}
