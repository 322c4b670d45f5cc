using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The M-Bus client setup of the Norma16 meters.
    /// </summary>
    public class MBusClientNorma16Form : MBusClientForm
    {
        public MBusClientNorma16Form(SmartSet.Forms.Configure.MBusClientSetupClass mbusclientsetupclass, DLMSOperator dlmsoper)
            : base(mbusclientsetupclass, dlmsoper)
        {
        }
    }
}
