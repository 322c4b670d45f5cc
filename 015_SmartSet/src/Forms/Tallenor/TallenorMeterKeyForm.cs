using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The meter key window a level 2 user gets for a Tallenor meter.
    /// </summary>
    public class TallenorMeterKeyForm : MeterPsForm
    {
        public TallenorMeterKeyForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter)
        {
            this.Text = "Meter key";
        }
    }
}
