using BLL;

namespace SmartSet.Forms.Read.Amber
{
    /// <summary>
    /// Load profile read for this meter family: the profile read form, whose column and channel
    /// steps the families below override.
    /// </summary>
    public class AmberReadLoadProfileForm : ReadProfleForm
    {
        public AmberReadLoadProfileForm()
        {
        }

        public AmberReadLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
        }
    }
}
