namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建OpalLoadProfileWithDescShowResetNoCaptureForm (its access selector reads by range)
	/// </summary>
	public class ConfigAndResetAndRangeLoadProfileFormFactory:FormFactory
	{
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			// Adds range selection to the reset form, with the same LoadProfileExtend input.
			return new SmartSet.Forms.Opal.OpalLoadProfileWithDescShowResetNoCaptureForm(dlmsoper,(LoadProfileExtend)baseclass);
        }
	}
}
