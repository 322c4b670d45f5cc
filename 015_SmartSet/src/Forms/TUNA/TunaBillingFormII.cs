using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The Tuna monthly billing read form: the monthly billing form over the meter's billing profile.
    /// </summary>
    public class TunaBillingFormII : MonthlyBillingForm
    {
        public TunaBillingFormII(BLL.DLMSOperator dlmsoper, LoadProfileClass billingprofile)
            : base(dlmsoper, billingprofile)
        {
        }
    }
}
