using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The activity calendar editor (the function list entry with season status).
    /// </summary>
    public class OpalTariffFormWithSeaStatusForm : SmartSet.Forms.Configure.OpalTariffForm
    {
        public OpalTariffFormWithSeaStatusForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
