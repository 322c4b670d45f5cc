using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// The connection options of the Amber GPRS main forms; they are the GPRS family's options.
    /// </summary>
    public class AmberOptionGPRSForm : OptionGPRSForm
    {
        public AmberOptionGPRSForm() { }

        public AmberOptionGPRSForm(DLMSOperator _dlmsoper) : base(_dlmsoper) { }
    }
}
