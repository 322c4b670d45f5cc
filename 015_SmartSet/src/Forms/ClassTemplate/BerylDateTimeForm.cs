using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the clock of the Beryl meters.
    /// </summary>
    public class BerylDateTimeForm : SmartSet.Forms.Configure.OpalClockForm
    {
        public BerylDateTimeForm(SmartSet.Forms.Configure.TimeClock timeclock, DLMSOperator dlmsoper)
            : base(timeclock, dlmsoper)
        {
        }
    }
}
