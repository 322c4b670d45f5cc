using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The event log reset of Mars meters: the reset form over the meter's event logs.
    /// </summary>
    public class MarsResetEventLogForm : ResetEventLogForm
    {
        public MarsResetEventLogForm(DLMSOperator dlmsoper, EventLogsClass eventlogs)
            : base(dlmsoper, eventlogs)
        {
        }
    }
}
