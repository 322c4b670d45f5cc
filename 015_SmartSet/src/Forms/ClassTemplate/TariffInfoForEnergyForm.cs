using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the extended data object holding the tariff information for energy.
    /// </summary>
    public class TariffInfoForEnergyForm : ExtendedDataForm
    {
        public TariffInfoForEnergyForm(ExtendedDataClass extendedData, DLMSOperator dlms)
            : base(extendedData, dlms)
        {
        }
    }
}
