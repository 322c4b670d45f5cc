using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The mixed tariff data object the function list names, read and set as one row of the layout
    /// form.
    /// </summary>
    public class MixedTariffForm : LayOutForm
    {
        public MixedTariffForm(DLMSOperator dlmsoper, DataClass mixedTariff)
            : base(ConfigItems.Of(mixedTariff, mixedTariff.Name ?? "Mixed tariff", 1, mixedTariff.AttributeId), dlmsoper)
        {
        }
    }
}
