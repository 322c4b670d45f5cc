using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC MAC counters (data/control packets sent and received, CSMA failures), each attribute read through its class.
    /// </summary>
    public class PrimePlcMacCountersForm : ReadSetFieldsForm
    {
        public PrimePlcMacCountersForm(DLMSOperator dlmsoper, PrimePlcMacCountersClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
