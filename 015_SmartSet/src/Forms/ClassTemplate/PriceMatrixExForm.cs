using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the extended data object holding the price matrix (the extended function list entry).
    /// </summary>
    public class PriceMatrixExForm : ExtendedDataForm
    {
        public PriceMatrixExForm(ExtendedDataClass extendedData, DLMSOperator dlms)
            : base(extendedData, dlms)
        {
        }
    }
}
