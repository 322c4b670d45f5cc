using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the VZ function list entry), with the reset and capture methods.
    /// </summary>
    public class OpalLoadProfileWithDescVZForm : OpalReadLoadProfileWithDescForm
    {
        public OpalLoadProfileWithDescVZForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
