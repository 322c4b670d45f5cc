using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// TCP-UDP setup of the concentrator's GPRS channel (class 41): port, IP reference, MSS, connections, inactivity time-out.
    /// </summary>
    public class GPRSTcpParamsForm : DcuParamsTabForm
    {
        public GPRSTcpParamsForm() { }

        public GPRSTcpParamsForm(DLMSOperator dlms)
            : base(dlms, true, "41:0.0.25.0.0.255:2 port", "41:0.0.25.0.0.255:3 IP reference", "41:0.0.25.0.0.255:4 MSS", "41:0.0.25.0.0.255:5 nb of sim conn", "41:0.0.25.0.0.255:6 inactivity time out")
        {
        }
    }
}
