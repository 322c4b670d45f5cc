/*
 * Load profile form that offers Capture but not Reset, reusing every control and behaviour of the
 * inherited descriptive load profile form.
 */
using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class LoadProfileWithCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public LoadProfileWithCaptureForm()
        {
            InitializeComponent();
        }

        public LoadProfileWithCaptureForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            // Capture takes Reset's spot before Reset is hidden, so no gap is left in the button
            // row.
            btn_Capture.Location = btn_Reset.Location;
            btn_Reset.Visible = false;
        }
    }
}
