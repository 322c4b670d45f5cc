/*
 * Creates the Bootis power quality form from the DLMS operator only and ignores the data object.
 */
using SmartSet.Forms.Octopus03;

namespace SmartSet.Forms.Factory
{
    public class BootisPowerQualityFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new BootisPowerQualityForm(dlmsoper);
        }
    }
}
