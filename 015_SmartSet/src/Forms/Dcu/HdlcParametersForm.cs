using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// IEC HDLC setup of the concentrator's serial channel (class 23).
    /// </summary>
    public class HdlcParametersForm : DcuParamsTabForm
    {
        public HdlcParametersForm() { }

        public HdlcParametersForm(DLMSOperator dlms)
            : base(dlms, true, "23:0.0.22.0.0.255:2 comm speed", "23:0.0.22.0.0.255:3 window size transmit", "23:0.0.22.0.0.255:4 window size receive", "23:0.0.22.0.0.255:5 max info field length transmit", "23:0.0.22.0.0.255:6 max info field length receive", "23:0.0.22.0.0.255:7 inter octet time out", "23:0.0.22.0.0.255:8 inactivity time out", "23:0.0.22.0.0.255:9 device address")
        {
        }
    }
}
