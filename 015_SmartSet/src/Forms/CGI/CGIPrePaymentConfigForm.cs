using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The CGI container's prepayment configuration window: the token credit object (0.0.19.10.0.255).
    /// </summary>
    public class CGIPrePaymentConfigForm : CreditForm
    {
        public CGIPrePaymentConfigForm(DeviceClass device, DLMSOperator dlms, CGIContainForm container)
            : base(new CreditClass(device, "0000130A00FF"), dlms)
        {
            this.Text = "Prepayment Config";
        }
    }
}
