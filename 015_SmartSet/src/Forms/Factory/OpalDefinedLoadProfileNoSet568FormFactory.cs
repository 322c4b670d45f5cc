/*
 * Opens OpalDefinedLoadProfileNoSet568Form, using the same DLMS operator and LoadProfileExtend
 * cast as OpalDefinedLoadProfileFormFactory.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建OpalDefinedLoadProfileNoSet568Form
	/// </summary>
	public class OpalDefinedLoadProfileNoSet568FormFactory:FormFactory
	{
		public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
		{
			return new SmartSet.Forms.Opal.OpalDefinedLoadProfileNoSet568Form(dlmsoper,(LoadProfileExtend)baseclass);
		}
	}
}
