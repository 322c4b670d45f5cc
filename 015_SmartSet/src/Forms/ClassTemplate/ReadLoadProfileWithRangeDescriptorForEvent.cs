using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads an event log (a profile generic object) with selective access, by range descriptor
    /// (time) or by entry.
    /// </summary>
    public class ReadLoadProfileWithRangeDescriptorForEvent : SmartSet.Forms.Read.ReadLoadProfileExForm
    {
        public ReadLoadProfileWithRangeDescriptorForEvent(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
