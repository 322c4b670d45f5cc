using BLL;

namespace SmartSet.Forms.Configure.Crot
{
    /// <summary>
    /// The payment configuration editor of these meters: the shared payment configuration editor.
    /// </summary>
    public class CrotPaymentConfigForm : PaymentConfigForm
    {
        public CrotPaymentConfigForm()
        {
        }

        public CrotPaymentConfigForm(SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentconfig, DLMSOperator dlmsoper)
            : base(paymentconfig, dlmsoper)
        {
        }
    }
}
