using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// A single action schedule editor (the function list entry that shows the weekday of execution times).
    /// </summary>
    public class OpalSingleActionShowWeekForm : AmberSwitchSingleActionForm
    {
        public OpalSingleActionShowWeekForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }
    }
}
