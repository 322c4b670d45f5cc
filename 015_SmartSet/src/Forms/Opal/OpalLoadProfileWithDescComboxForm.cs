using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the entry choosing the profile from a list), with the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescComboxForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescComboxForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
