using BLL;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The connection options of the Opal-family main forms.
    /// </summary>
    public class OpalOptionGPRSForm : OptionGPRSForm
    {
        public OpalOptionGPRSForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
