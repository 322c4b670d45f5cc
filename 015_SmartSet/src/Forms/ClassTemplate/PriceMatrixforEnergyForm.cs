using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the extended data object holding the price matrix for energy.
    /// </summary>
    public class PriceMatrixforEnergyForm : ExtendedDataForm
    {
        public PriceMatrixforEnergyForm(ExtendedDataClass extendedData, DLMSOperator dlms)
            : base(extendedData, dlms)
        {
        }
    }
}
