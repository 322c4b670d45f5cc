using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// A display list (the manual scroll list, or the general readout list) edited as the capture
    /// objects of its profile object; the caller names it and turns off the settings it lacks.
    /// </summary>
    public class MarsManualForm : AmberDefineLoadProfileForm
    {
        public MarsManualForm()
        {
        }

        public MarsManualForm(DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
        }
    }
}
