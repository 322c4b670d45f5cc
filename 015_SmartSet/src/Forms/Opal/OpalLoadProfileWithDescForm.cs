using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description, with the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
