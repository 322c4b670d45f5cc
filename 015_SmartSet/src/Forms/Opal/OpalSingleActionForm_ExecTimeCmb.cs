using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// A single action schedule editor (the function list entry that picks execution times from a list).
    /// </summary>
    public class OpalSingleActionForm_ExecTimeCmb : AmberSwitchSingleActionForm
    {
        public OpalSingleActionForm_ExecTimeCmb(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }
    }
}
