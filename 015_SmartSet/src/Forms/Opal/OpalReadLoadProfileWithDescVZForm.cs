using BLL;
namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile with its description (the VZ function list entry), with the reset and capture methods.
    /// </summary>
    public class OpalReadLoadProfileWithDescVZForm : OpalReadLoadProfileWithDescForm
    {
        public OpalReadLoadProfileWithDescVZForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
