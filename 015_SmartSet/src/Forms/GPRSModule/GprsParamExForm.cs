using BLL;
using SmartSet.Forms.Dcu;

namespace SmartSet.Forms.GPRSModule
{
    /// <summary>
    /// The GPRS module's connection parameters: the modem's APN and PIN code, and the TCP port and
    /// IP address it uses.
    /// </summary>
    public class GprsParamExForm : DcuParamsTabForm
    {
        public GprsParamExForm() { }

        public GprsParamExForm(DLMSOperator dlms)
            : base(dlms, true, "45:0.0.25.4.0.255:2 APN", "45:0.0.25.4.0.255:3 PIN code",
                  "41:0.0.25.0.0.255:2 TCP-UDP port", "42:0.0.25.1.0.255:3 IP address")
        {
        }
    }
}
