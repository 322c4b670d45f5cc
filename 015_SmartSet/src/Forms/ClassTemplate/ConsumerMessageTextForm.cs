using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the extended data object holding the consumer message text.
    /// </summary>
    public class ConsumerMessageTextForm : ExtendedDataForm
    {
        public ConsumerMessageTextForm(ExtendedDataClass extendedData, DLMSOperator dlms)
            : base(extendedData, dlms)
        {
        }
    }
}
