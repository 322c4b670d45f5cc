using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter number editor of these meters: the shared meter number editor.
    /// </summary>
    public class PakistanMeterNoForm : MeterNOForm
    {
        public PakistanMeterNoForm()
        {
        }

        public PakistanMeterNoForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter)
        {
        }

        public PakistanMeterNoForm(DLMSOperator dlmsoper, MeterClass meter, bool onlyread)
            : base(dlmsoper, meter, onlyread)
        {
        }
    }
}
