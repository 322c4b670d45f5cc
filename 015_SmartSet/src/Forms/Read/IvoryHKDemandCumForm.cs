using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Maximum demand for IvoryHK meters, read as the demand form reads it.
    /// </summary>
    public class IvoryHKDemandCumForm : DemandCumForm
    {
        public IvoryHKDemandCumForm(DLMSOperator dlms, MeterClass meter)
            : base(dlms, meter)
        {
        }
    }
}
