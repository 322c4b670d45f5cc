using BLL;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The clock editor of these meters: the shared clock editor.
    /// </summary>
    public class AmberDateTimeForm : SmartSet.Forms.Commands.DateTimeForm
    {
        public AmberDateTimeForm()
        {
        }

        public AmberDateTimeForm(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
