using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The single action schedule that switches the payment mode at a set time (the container
    /// builds it on 0.0.15.1.13.255); reading and setting it is the single action window's own.
    /// </summary>
    public class PaymentModeActivateTimeSchedulerForm : MBusSingleActionForm
    {
        public PaymentModeActivateTimeSchedulerForm()
        {
        }

        public PaymentModeActivateTimeSchedulerForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
            this.Text = "Payment Mode Activate Time Scheduler";
        }
    }
}
