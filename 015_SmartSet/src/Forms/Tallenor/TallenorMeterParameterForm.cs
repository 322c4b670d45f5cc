using BLL;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The Tallenor meter parameters: the parameter grid over the meter's parameter object, which
    /// for a Tallenor meter is a TallenorMeterParameter.
    /// </summary>
    public class TallenorMeterParameterForm : MeterNewParamForm
    {
        public TallenorMeterParameterForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter)
        {
        }
    }
}
