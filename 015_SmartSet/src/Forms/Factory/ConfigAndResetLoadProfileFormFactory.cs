/*
 * Opens OpalLoadProfileWithDescShowResetNoCaptureForm with the DLMS operator and the data object
 * cast to LoadProfileExtend. Other types make the cast throw. The range factory opens the same
 * form.
 */
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建 OpalLoadProfileWithDescShowResetNoCaptureForm
    /// </summary>
    public class ConfigAndResetLoadProfileFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Opal.OpalLoadProfileWithDescShowResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
}
