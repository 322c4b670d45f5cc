using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the clock of the Tallenor meters.
    /// </summary>
    public class TallenorClockForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public TallenorClockForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
