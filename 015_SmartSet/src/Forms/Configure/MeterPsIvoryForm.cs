using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter password form of the Ivory editions.
    /// </summary>
    public class MeterPsIvoryForm : MeterPsForm
    {
        public MeterPsIvoryForm() { }

        public MeterPsIvoryForm(DLMSOperator _dlmsoper, MeterClass _meter) : base(_dlmsoper, _meter) { }
    }
}
