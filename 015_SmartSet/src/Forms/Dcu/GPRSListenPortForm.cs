using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Listening port of the concentrator (TCP-UDP setup port) and the servers it pings and takes its time from.
    /// </summary>
    public class GPRSListenPortForm : DcuParamsTabForm
    {
        public GPRSListenPortForm() { }

        public GPRSListenPortForm(DLMSOperator dlms)
            : base(dlms, true, "41:0.0.25.0.0.255:2 listen port", "ping_server", "sntp_server")
        {
        }
    }
}
