using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// RF parameters of the concentrator's radio module.
    /// </summary>
    public class RFParamsForm : DcuParamsTabForm
    {
        public RFParamsForm() { }

        public RFParamsForm(DLMSOperator dlms)
            : base(dlms, true, "RF_params")
        {
        }
    }
}
