using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The key transfer (method 2) of a security setup object, with its attributes and policy
    /// activation beside it.
    /// </summary>
    public class SecuritySetupKeyTransferForm : SecuritySetupMethod1_2Form
    {
        public SecuritySetupKeyTransferForm(SecuritySetupClass securitySetup, DLMSOperator dlms)
            : base(securitySetup, dlms)
        {
        }
    }
}
