using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile (the function list entry without access by entry).
    /// </summary>
    public class OpalReadLoadProfileNoEntryForm : SmartSet.Forms.Read.ReadLoadProfileExForm
    {
        public OpalReadLoadProfileNoEntryForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
