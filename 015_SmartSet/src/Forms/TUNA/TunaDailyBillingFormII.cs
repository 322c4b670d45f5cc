using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The Tuna daily billing read form: the daily billing form over the meter's daily billing profile.
    /// </summary>
    public class TunaDailyBillingFormII : DailyBillingForm
    {
        public TunaDailyBillingFormII(BLL.DLMSOperator dlmsoper, LoadProfileClass billingprofile)
            : base(dlmsoper, billingprofile)
        {
        }
    }
}
