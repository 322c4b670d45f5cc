using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description, with the capture method only.
    /// </summary>
    public class OpalLoadProfileWithDescNoResetShowCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescNoResetShowCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, true)
        {
        }
    }
}
