using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads and sets the meter clock with the Persian date picker.
    /// </summary>
    public class OpalClockForm_FarsiDate : SmartSet.Forms.Commands.DateTimeForm_FarsiDate
    {
        public OpalClockForm_FarsiDate(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
