using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads and sets the meter clock (the function list entry for meters without daylight saving).
    /// </summary>
    public class OpalClockNoDaylightForm : OpalClockForm
    {
        public OpalClockNoDaylightForm(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
