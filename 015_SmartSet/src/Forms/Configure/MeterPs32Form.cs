using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter password form for the meters whose keys are 32 characters long.
    /// </summary>
    public class MeterPs32Form : MeterPsForm
    {
        public MeterPs32Form() { }

        public MeterPs32Form(DLMSOperator _dlmsoper, MeterClass _meter) : base(_dlmsoper, _meter) { }
    }
}
