/*
 * Load profile form that offers Reset but not Capture, built entirely on the inherited descriptive
 * load profile form.
 */
using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class LoadProfileWithResetForm : OpalReadLoadProfileWithDescForm
    {
        public LoadProfileWithResetForm()
        {
            InitializeComponent();
        }

        public LoadProfileWithResetForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            // Reset keeps its designer position.
            btn_Capture.Visible = false;
        }
    }
}
