using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// GPRS modem setup of the concentrator: APN and PIN code (class 45).
    /// </summary>
    public class GprsParamForm : DcuParamsTabForm
    {
        public GprsParamForm() { }

        public GprsParamForm(DLMSOperator dlms)
            : base(dlms, true, "45:0.0.25.4.0.255:2 APN", "45:0.0.25.4.0.255:3 PIN code")
        {
        }
    }
}
