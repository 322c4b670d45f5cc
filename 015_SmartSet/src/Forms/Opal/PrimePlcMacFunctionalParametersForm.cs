using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC MAC functional parameters (LNID, LSID, SID, SNA, state, beacon slots ...), each attribute read through its class.
    /// </summary>
    public class PrimePlcMacFunctionalParametersForm : ReadSetFieldsForm
    {
        public PrimePlcMacFunctionalParametersForm(DLMSOperator dlmsoper, PrimePlcMacFunctionalParametersClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
