using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile of the Leo meters, without the reset and capture methods.
    /// </summary>
    public class LeoLoadProfileWithDefaultNoResetNoCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public LeoLoadProfileWithDefaultNoResetNoCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, false)
        {
        }
    }
}
