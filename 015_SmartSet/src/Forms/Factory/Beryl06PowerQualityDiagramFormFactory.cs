
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建Beryl06PowerQualityDiagramForm: the three-phase power quality form with its phasor diagram (OctopusPowerQualityForm)
    /// </summary>
    public class Beryl06PowerQualityDiagramFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            // The diagram form takes only the operator; the data object passed to the factory is
            // ignored.
            return new SmartSet.Forms.Octopus03.OctopusPowerQualityForm(dlmsoper);
        }
    }
}
