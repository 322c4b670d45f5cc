using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Resets the concentrator: writing the reset entry starts it.
    /// </summary>
    public class DcuResetForm : DcuParamsTabForm
    {
        public DcuResetForm() { }

        public DcuResetForm(DLMSOperator dlms)
            : base(dlms, true, "dcu_reset")
        {
        }
    }
}
