using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The activity calendar editor (the function list entry with calendar names and time status).
    /// </summary>
    public class OpalTariffWithCalNameTimeStatusForm : SmartSet.Forms.Configure.OpalTariffForm
    {
        public OpalTariffWithCalNameTimeStatusForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
