using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile by time or by entry.
    /// </summary>
    public class OpalReadLoadProfileExForm : SmartSet.Forms.Read.ReadLoadProfileExForm
    {
        public OpalReadLoadProfileExForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
