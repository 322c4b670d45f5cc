using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The load control editor of these meters: the IDIS load control editor.
    /// </summary>
    public class ApusLoadControlForm : IDISLoadControlForm
    {
        public ApusLoadControlForm()
        {
        }

        public ApusLoadControlForm(DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
            : base(dlmsoper, loadcontrolclass)
        {
        }
    }
}
