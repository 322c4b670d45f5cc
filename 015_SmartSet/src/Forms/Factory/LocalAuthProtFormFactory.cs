/*
 * Opens LocalAuthProtForm from the FID2 namespace. The data object must be a LocalAuthProtClass
 * and is passed before the DLMS operator.
 */
using SmartSet.Forms.FID2;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建LocalAuthProtForm
    /// </summary>
    public class LocalAuthProtFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LocalAuthProtForm((LocalAuthProtClass)baseclass, dlmsoper);
        }
    }
}
