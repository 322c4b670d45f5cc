using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms
{
    /// <summary>
    /// The billing data of a meter's billing profile, by history entry.
    /// </summary>
    public class BillingDataForm : BasicForm
    {
        protected DLMSOperator dlmsoper;
        protected LoadProfileClass billingprofile;

        public BillingDataForm() { }

        public BillingDataForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
        {
            dlmsoper = _dlmsoper;
            billingprofile = _billingprofile;
        }
    }
}
