using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Watchdog timer of the concentrator.
    /// </summary>
    public class DcuWatchDogTimerForm : DcuParamsTabForm
    {
        public DcuWatchDogTimerForm() { }

        public DcuWatchDogTimerForm(DLMSOperator dlms)
            : base(dlms, true, "watchdog_timer")
        {
        }
    }
}
