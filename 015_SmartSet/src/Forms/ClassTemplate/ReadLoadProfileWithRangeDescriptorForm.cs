using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads the load profile with selective access, by range descriptor (time) or by entry.
    /// </summary>
    public class ReadLoadProfileWithRangeDescriptorForm : SmartSet.Forms.Read.ReadLoadProfileExForm
    {
        public ReadLoadProfileWithRangeDescriptorForm(SmartSet.Forms.LoadProfileExtend loadprofile, DLMSOperator dlmsoper)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
