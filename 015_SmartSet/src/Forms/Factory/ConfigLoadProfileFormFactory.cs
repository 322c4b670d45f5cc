/*
 * Opens OpalLoadProfileWithDescNoResetNoCaptureForm with the DLMS operator and a LoadProfileExtend
 * data object. It differs from the reset factory only in the form class it chooses.
 */
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建 OpalLoadProfileWithDescNoResetNoCaptureForm
    /// </summary>
    public class ConfigLoadProfileFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Opal.OpalLoadProfileWithDescNoResetNoCaptureForm(dlmsoper, (LoadProfileExtend)baseclass);
        }
    }
}
