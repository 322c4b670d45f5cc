using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The activity calendar (tariff) window the Opal function lists open; the calendar window's
    /// own reading, editing and writing.
    /// </summary>
    public class OpalTariffForm : TariffForm
    {
        public OpalTariffForm()
        {
        }

        public OpalTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
