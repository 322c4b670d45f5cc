using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The modem setup editor for CDMA modems: APN, PIN and quality of service of a modem setup
    /// object (class 45), edited as GPRSModemSetupForm edits the GPRS modem's.
    /// </summary>
    public class CDMAModemSetupForm : GPRSModemSetupForm
    {
        public CDMAModemSetupForm()
        {
        }

        public CDMAModemSetupForm(GPRSModernSetupClass gprsmodemsetup, DLMSOperator dlmsoper)
            : base(gprsmodemsetup, dlmsoper)
        {
        }
    }
}
