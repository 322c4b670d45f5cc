/*
 * Opens OpalDefinedLoadProfileForm with the DLMS operator and the data object, which must be a
 * LoadProfileExtend or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// OpalDefinedLoadProfileForm 处理Profile通道源未制定情形
	/// </summary>
	public class OpalDefinedLoadProfileFormFactory:FormFactory
	{
		public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
		{
			return new SmartSet.Forms.Opal.OpalDefinedLoadProfileForm(dlmsoper,(LoadProfileExtend)baseclass);
		}
	}
}
