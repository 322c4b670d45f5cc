using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The tariff editor of these meters: the shared tariff editor.
    /// </summary>
    public class LionTariffForm : TariffForm
    {
        public LionTariffForm()
        {
        }

        public LionTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
