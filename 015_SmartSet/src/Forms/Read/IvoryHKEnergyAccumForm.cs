using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Cumulative energy for IvoryHK meters, read as the energy form reads it.
    /// </summary>
    public class IvoryHKEnergyAccumForm : EnergyCumForm
    {
        public IvoryHKEnergyAccumForm(DLMSOperator dlms, MeterClass meter)
            : base(dlms, meter)
        {
        }
    }
}
