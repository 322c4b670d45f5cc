/*
 * Shows a limiter through the inherited threshold form; the designer part shrinks the tab headers
 * to one fixed pixel.
 */
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class LimiterForm : AmberThresholdForm
    {
        public LimiterForm()
        {
            InitializeComponent();
        }

        public LimiterForm(BLL.DLMSOperator dlmsoper, LimiterClass limiter)
            : base(dlmsoper, limiter)
        {
            InitializeComponent();
        }
    }
}
