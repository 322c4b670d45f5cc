using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Dcu.Croatia
{
    /// <summary>
    /// Auto-connect page (0.0.2.1.0.255) of the concentrators of the Croatian edition; it shows
    /// the general auto-connect setup.
    /// </summary>
    public class CrotAutoConnectForm : AutoConnectForm
    {
        public CrotAutoConnectForm() { }

        public CrotAutoConnectForm(AutoConnectClass autoConnect, DLMSOperator dlms)
            : base(autoConnect, dlms)
        {
        }
    }
}
