using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the extended data object holding the tariff rate labels for energy.
    /// </summary>
    public class TariffRateLabelforEnergyForm : ExtendedDataForm
    {
        public TariffRateLabelforEnergyForm(ExtendedDataClass extendedData, DLMSOperator dlms)
            : base(extendedData, dlms)
        {
        }
    }
}
