using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads the load profile without resetting it and keeps what it read in the database.
    /// </summary>
    public class ReadLoadProfileWithoutResetWithDBForm : Beryl06ReadLoadProfileWithoutResetWithDBForm
    {
        public ReadLoadProfileWithoutResetWithDBForm(DLMSOperator dlmsoper, SmartSet.Forms.LoadProfileExtend loadprofile)
            : base(loadprofile, dlmsoper)
        {
        }
    }
}
