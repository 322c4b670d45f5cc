using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the entry with Excel export), without the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescExImExcelNoResetNoCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescExImExcelNoResetNoCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, false)
        {
        }
    }
}
