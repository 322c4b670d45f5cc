using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Route (path) of a G3-PLC meter as the concentrator keeps it.
    /// </summary>
    public class G3PathForm : DcuParamsTabForm
    {
        public G3PathForm() { }

        public G3PathForm(DLMSOperator dlms)
            : base(dlms, true, "meter_var_path")
        {
        }
    }
}
