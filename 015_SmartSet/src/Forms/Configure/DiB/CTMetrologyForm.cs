/*
 * Reuses PPMeterologyForm's behaviour unchanged. Its designer part only sets the constant combo
 * box's choices and size and the form size.
 */
namespace SmartSet.Forms.Configure.DiB
{
    public partial class CTMetrologyForm : PPMeterologyForm
    {
        public CTMetrologyForm()
        {
            InitializeComponent();
        }

        public CTMetrologyForm(BLL.DLMSOperator _dlmsoper, MetrologyConfigure _metrology) 
            : base(_dlmsoper, _metrology)
        {
            InitializeComponent();
        }
    }
}
