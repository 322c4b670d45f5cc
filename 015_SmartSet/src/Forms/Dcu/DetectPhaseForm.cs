using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Phase detection of the concentrator's meters.
    /// </summary>
    public class DetectPhaseForm : DcuParamsTabForm
    {
        public DetectPhaseForm() { }

        public DetectPhaseForm(DLMSOperator dlms)
            : base(dlms, true, "detect_phase")
        {
        }
    }
}
