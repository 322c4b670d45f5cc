using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Commands;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The script table that the payment mode scheduler (0.0.15.1.13.255) runs, taken as the
    /// script table of the same group, 0.0.10.1.13.255; shown and executed by the script table
    /// window.
    /// </summary>
    public class CGIPrepaymentModeScript : ScriptTableForm
    {
        public CGIPrepaymentModeScript(DeviceClass device, DLMSOperator dlms, CGIContainForm container)
            : base(new ScriptTableClass(device, "00000A010DFF"), dlms)
        {
            this.Text = "Prepayment Mode Script";
        }
    }
}
