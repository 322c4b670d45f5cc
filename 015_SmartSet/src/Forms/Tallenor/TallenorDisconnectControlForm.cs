using BLL;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The disconnect control of Tallenor meters: the switch control form on the meter's
    /// disconnector.
    /// </summary>
    public class TallenorDisconnectControlForm : AmberSwitchControlForm
    {
        public TallenorDisconnectControlForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
