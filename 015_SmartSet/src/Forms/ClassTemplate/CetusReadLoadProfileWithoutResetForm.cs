using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads the load profile of the Cetus meters without resetting it; the capture method is offered.
    /// </summary>
    public class CetusReadLoadProfileWithoutResetForm : OpalReadLoadProfileWithDescForm
    {
        public CetusReadLoadProfileWithoutResetForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper, false, true)
        {
        }
    }
}
