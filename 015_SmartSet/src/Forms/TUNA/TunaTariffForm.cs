using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The tariff editor of Tuna meters: the shared tariff editor.
    /// </summary>
    public class TunaTariffForm : TariffForm
    {
        public TunaTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
