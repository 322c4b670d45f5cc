/*
 * Creates OctopusPowerQualityForm from the DLMS operator alone and ignores the data object.
 * Beryl06PowerQualityDiagramFormFactory opens the same form.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建OctopusPowerQualityForm
    /// </summary>
    public class OctopusPowerQualityFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Octopus03.OctopusPowerQualityForm(dlmsoper);
        }
    }
}
