using BLL;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The meter number form for this meter family, read-only as the read tree opens it.
    /// </summary>
    public class AmberMeterNoForm : MeterNOForm
    {
        public AmberMeterNoForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter, true)
        {
        }
    }
}
