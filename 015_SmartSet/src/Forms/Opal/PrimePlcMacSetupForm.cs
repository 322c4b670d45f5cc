using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC MAC setup parameters, each attribute read through its class.
    /// </summary>
    public class PrimePlcMacSetupForm : ReadSetFieldsForm
    {
        public PrimePlcMacSetupForm(DLMSOperator dlmsoper, PrimePlcMacSetupClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
