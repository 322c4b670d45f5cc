using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// Reads the load profile of the Camel meters with its description (the entry with Excel export), with the reset and capture methods.
    /// </summary>
    public class CamelLoadProfileWithDescExImExcelForm : OpalReadLoadProfileWithDescForm
    {
        public CamelLoadProfileWithDescExImExcelForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper, true, true)
        {
        }
    }
}
