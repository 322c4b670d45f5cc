using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// Reads the Tuna meter's energy load profile; the profile screen's own reading and display.
    /// </summary>
    public class TunaReadEnergyLoadProfileForm : ReadProfleForm
    {
        public TunaReadEnergyLoadProfileForm()
        {
        }

        public TunaReadEnergyLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
        }
    }
}
