using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// The CGI container's debt configuration window: the second charge object (0.0.19.20.1.255), the one that collects the debt; the first one holds the prices (see SetPriceMatrixForm). The charge carries no rights list here, so every button stays as designed.
    /// </summary>
    public class CGIDebtConfigForm : ChargeForm
    {
        public CGIDebtConfigForm(DLMSOperator dlms, DeviceClass device)
            : base(new ChargeClass(device, "0000131401FF") { lstRight = new System.Collections.Generic.List<RightInfo>() }, dlms)
        {
            this.Text = "Debt Config";
        }
    }
}
