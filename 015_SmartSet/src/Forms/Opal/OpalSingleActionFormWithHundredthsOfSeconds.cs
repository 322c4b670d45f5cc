using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// A single action schedule editor (the function list entry with execution times to the hundredth of a second).
    /// </summary>
    public class OpalSingleActionFormWithHundredthsOfSeconds : AmberSwitchSingleActionForm
    {
        public OpalSingleActionFormWithHundredthsOfSeconds(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }
    }
}
