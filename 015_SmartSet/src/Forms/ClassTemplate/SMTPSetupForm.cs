using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The SMTP setup object (class 46): server port, user name, login password, server address and
    /// sender address, one row each of the layout form.
    /// </summary>
    public class SMTPSetupForm : LayOutForm
    {
        public SMTPSetupForm(DLMSOperator dlmsoper, SMTPSetupClass smtpSetup)
            : base(ConfigItems.Of(smtpSetup, "SMTP setup", 46, 2, 3, 4, 5, 6), dlmsoper)
        {
        }
    }
}
