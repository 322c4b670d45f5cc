using BLL;
using SmartSet.Forms.Factory;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The PRIME PLC application identification (firmware version, vendor id, product id), each attribute read through its class.
    /// </summary>
    public class PrimePlcApplicationIdentificationForm : ReadSetFieldsForm
    {
        public PrimePlcApplicationIdentificationForm(DLMSOperator dlmsoper, PrimePlcApplicationIdentificationClass data)
            : base(dlmsoper, data, All(data, "Read"), null)
        {
        }
    }
}
