using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The tariff editor of prepayment meters: the shared tariff editor.
    /// </summary>
    public class PrepayTariffForm : TariffForm
    {
        public PrepayTariffForm()
        {
        }

        public PrepayTariffForm(DLMSOperator dlmsoper, ActiveCalendar activecalendar)
            : base(dlmsoper, activecalendar)
        {
        }
    }
}
