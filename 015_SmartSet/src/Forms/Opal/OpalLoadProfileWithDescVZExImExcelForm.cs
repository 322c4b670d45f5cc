using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the VZ entry with Excel export), with the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescVZExImExcelForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescVZExImExcelForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
