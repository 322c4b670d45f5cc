using BLL;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The tariff editor of these meters: the shared tariff editor.
    /// </summary>
    public class AmberTariffForm : TariffForm
    {
        public AmberTariffForm()
        {
        }

        public AmberTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
