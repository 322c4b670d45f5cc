using BLL;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Reads the daily billing profile; it is read and shown as the monthly one is.
    /// </summary>
    public class TallenorDailyBillingDataForm : TallenorMonthlyBillingDataForm
    {
        public TallenorDailyBillingDataForm()
        {
        }

        public TallenorDailyBillingDataForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            this.Load += delegate { Title = "daily billing data"; };
        }
    }
}
