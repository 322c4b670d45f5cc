using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads the load profile (the function list entry without access by time or entry).
    /// </summary>
    public class OpalReadLoadProfileEx_NoAccessByTimeEntryForm : SmartSet.Forms.Read.ReadLoadProfileExForm
    {
        public OpalReadLoadProfileEx_NoAccessByTimeEntryForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
