using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The Octopus03 time range tariff table (time range, price), set through its class (which
    /// offers no read); Add appends a range.
    /// </summary>
    public class Octopus03TimeRangeTariffForm : ReadSetFieldsForm
    {
        public Octopus03TimeRangeTariffForm(DLMSOperator dlmsoper, Octopus03TimeRangeTariffClass timeRangeTariff)
            : base(dlmsoper, timeRangeTariff, null, timeRangeTariff.Set)
        {
            AddEntryButton(() => timeRangeTariff.ListAdd(0, 0));
        }
    }
}
