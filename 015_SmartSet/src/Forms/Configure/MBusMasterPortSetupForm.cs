using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The M-Bus master port setup: its communication speed, read and set through its class.
    /// </summary>
    public class MBusMasterPortSetupForm : ReadSetFieldsForm
    {
        public MBusMasterPortSetupForm(DLMSOperator dlmsoper, MBusMasterPortSetupClass portSetup)
            : base(dlmsoper, portSetup, portSetup.ReadCommSpeed, portSetup.SetCommSpeed)
        {
        }
    }
}
