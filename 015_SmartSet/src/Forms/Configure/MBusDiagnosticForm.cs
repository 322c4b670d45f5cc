using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The M-Bus diagnostic object (signal strength, channel, link status, frame counters, capture
    /// time), each attribute read through its class.
    /// </summary>
    public class MBusDiagnosticForm : ReadSetFieldsForm
    {
        public MBusDiagnosticForm(DLMSOperator dlmsoper, MBusDiagnosticClass diagnostic)
            : base(dlmsoper, diagnostic, All(diagnostic, "Read"), null)
        {
        }
    }
}
