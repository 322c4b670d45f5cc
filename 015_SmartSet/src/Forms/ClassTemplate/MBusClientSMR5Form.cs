using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The M-Bus client setup of the SMR5 meters.
    /// </summary>
    public class MBusClientSMR5Form : MBusClientForm
    {
        public MBusClientSMR5Form(SmartSet.Forms.Configure.MBusClientSetupClass mbusclientsetupclass, DLMSOperator dlmsoper)
            : base(mbusclientsetupclass, dlmsoper)
        {
        }
    }
}
