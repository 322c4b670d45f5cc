using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads and sets the meter clock (the time detail entry of the function list).
    /// </summary>
    public class OpalClockForm_TimeDetail : OpalClockForm
    {
        public OpalClockForm_TimeDetail(TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
