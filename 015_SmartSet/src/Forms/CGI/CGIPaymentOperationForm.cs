using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The CGI container's payment operation window: activates, closes or resets the account object (0.0.19.0.0.255).
    /// </summary>
    public class CGIPaymentOperationForm : AccountForm
    {
        public CGIPaymentOperationForm()
        {
        }

        public CGIPaymentOperationForm(DeviceClass device, DLMSOperator dlms, CGIContainForm container)
            : base(new AccountClass(device, "0000130000FF"), dlms)
        {
            this.Text = "Payment Operation";
        }
    }
}
