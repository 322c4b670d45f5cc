using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The over/under voltage threshold editor: the limiter editor.
    /// </summary>
    public class PakistanThresholdForm : AmberThresholdForm
    {
        public PakistanThresholdForm()
        {
        }

        public PakistanThresholdForm(DLMSOperator dlmsoper, LimiterClass limiter)
            : base(dlmsoper, limiter)
        {
        }
    }
}
