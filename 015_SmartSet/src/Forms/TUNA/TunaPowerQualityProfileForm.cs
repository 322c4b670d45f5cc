using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The power quality profile read form of Tuna meters.
    /// </summary>
    public class TunaPowerQualityProfileForm : ReadPowerQualityForm
    {
        public TunaPowerQualityProfileForm(LoadProfileExtend loadprofile, BLL.DLMSOperator dlmsOper)
            : base(loadprofile, dlmsOper)
        {
        }
    }
}
