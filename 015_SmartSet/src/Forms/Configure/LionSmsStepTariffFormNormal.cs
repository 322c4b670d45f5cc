using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The Lion step tariff table (threshold, active tariff, price per step), read and set through
    /// its class; Add appends a step.
    /// </summary>
    public class LionSmsStepTariffFormNormal : ReadSetFieldsForm
    {
        public LionSmsStepTariffFormNormal(DLMSOperator dlmsoper, LionSmsStepTariffClass stepTariff)
            : base(dlmsoper, stepTariff, stepTariff.Read, stepTariff.Set)
        {
            AddEntryButton(() => stepTariff.ListAdd(0, 0, 0));
        }
    }

    /// <summary>
    /// The step tariff window opened without an object: the same table over a new class whose
    /// OBIS is typed in the grid's oBis row.
    /// </summary>
    public class LionSmsStepTariffForm : LionSmsStepTariffFormNormal
    {
        public LionSmsStepTariffForm(DLMSOperator dlmsoper)
            : base(dlmsoper, new LionSmsStepTariffClass())
        {
        }
    }
}
