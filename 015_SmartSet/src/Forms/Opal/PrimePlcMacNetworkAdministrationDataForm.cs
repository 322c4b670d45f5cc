using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC MAC network administration data (multicast entries, switch and direct tables, switches, PHY communication), each attribute read through its class.
    /// </summary>
    public class PrimePlcMacNetworkAdministrationDataForm : ReadSetFieldsForm
    {
        public PrimePlcMacNetworkAdministrationDataForm(DLMSOperator dlmsoper, PrimePlcMacNetworkAdministrationDataClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
