using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC physical layer counters (CRC incorrect/failed, Tx/Rx drops), each attribute read through its class.
    /// </summary>
    public class PrimePlcPhysicalLayerCountersForm : ReadSetFieldsForm
    {
        public PrimePlcPhysicalLayerCountersForm(DLMSOperator dlmsoper, PrimePlcPhysicalLayerCountersClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
