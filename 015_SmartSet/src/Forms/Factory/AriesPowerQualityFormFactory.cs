/*
 * Creates the Aries power quality form from the DLMS operator alone and ignores the data object
 * that is passed in.
 */
using SmartSet.Forms.Aries;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建AriesPowerQualityForm
    /// </summary>
    public class AriesPowerQualityFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new AriesPowerQualityForm(dlmsoper);
        }
    }
}
