using BLL;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// Reads and sets the clock of the Tuna meters.
    /// </summary>
    public class TunaDateTimeForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public TunaDateTimeForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
