using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description, with the reset method only.
    /// </summary>
    public class OpalLoadProfileWithDescShowResetNoCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescShowResetNoCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, false)
        {
        }
    }
}
