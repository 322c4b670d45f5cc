using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads the load profile without resetting it; the capture method is offered.
    /// </summary>
    public class ReadLoadProfileWithoutResetForm : OpalReadLoadProfileWithDescForm
    {
        public ReadLoadProfileWithoutResetForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, true)
        {
        }
    }
}
