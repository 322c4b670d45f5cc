using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the entry with Excel export), with the capture method only.
    /// </summary>
    public class OpalLoadProfileWithDescExImExcelNoResetShowCaptureForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescExImExcelNoResetShowCaptureForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, false, true)
        {
        }
    }
}
