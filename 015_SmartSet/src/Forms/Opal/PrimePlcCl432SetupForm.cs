using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC 432 convergence layer setup (device and base node address), each attribute read through its class.
    /// </summary>
    public class PrimePlcCl432SetupForm : ReadSetFieldsForm
    {
        public PrimePlcCl432SetupForm(DLMSOperator dlmsoper, PrimePlcCl432SetupClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
