using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Reads and sets the clock of the Jade meters.
    /// </summary>
    public class JadeDateTimeForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public JadeDateTimeForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
