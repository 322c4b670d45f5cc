using BLL;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The output (relay) command form: the switch control form on the meter's disconnect control
    /// (class 70, 0.0.96.3.10.255): output state, control state, control mode, remote disconnect
    /// and reconnect.
    /// </summary>
    public class OutputForm : AmberSwitchControlForm
    {
        public OutputForm()
        {
        }

        public OutputForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
