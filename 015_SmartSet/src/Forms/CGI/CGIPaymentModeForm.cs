using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The CGI container's payment mode window: the account object (0.0.19.0.0.255), whose mode and status it reads and sets.
    /// </summary>
    public class CGIPaymentModeForm : AccountForm
    {
        public CGIPaymentModeForm()
        {
        }

        public CGIPaymentModeForm(DeviceClass device, DLMSOperator dlms, CGIContainForm container)
            : base(new AccountClass(device, "0000130000FF"), dlms)
        {
            this.Text = "Payment Mode";
        }
    }
}
