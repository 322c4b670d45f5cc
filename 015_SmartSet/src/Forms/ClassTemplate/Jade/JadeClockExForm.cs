using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Reads and sets the clock of the Jade meters (the extended function list entry).
    /// </summary>
    public class JadeClockExForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public JadeClockExForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
