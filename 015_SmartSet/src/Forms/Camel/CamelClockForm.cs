using BLL;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// Reads and sets the clock of the Camel meters.
    /// </summary>
    public class CamelClockForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public CamelClockForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
