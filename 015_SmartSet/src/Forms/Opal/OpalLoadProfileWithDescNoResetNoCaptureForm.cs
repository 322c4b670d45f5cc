using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description, without the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescNoResetNoCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescNoResetNoCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, false)
        {
        }
    }
}
