using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The activity calendar editor (the function list entry with calendar names).
    /// </summary>
    public class OpalTariffWithCalNameForm : SmartSet.Forms.Configure.OpalTariffForm
    {
        public OpalTariffWithCalNameForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
