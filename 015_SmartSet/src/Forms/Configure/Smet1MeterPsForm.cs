using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter password form of the SMET1 meters.
    /// </summary>
    public class Smet1MeterPsForm : MeterPsForm
    {
        public Smet1MeterPsForm() { }

        public Smet1MeterPsForm(DLMSOperator _dlmsoper, MeterClass _meter) : base(_dlmsoper, _meter) { }
    }
}
