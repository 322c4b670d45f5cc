using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// G3-PLC parameters of the concentrator: the PAN id.
    /// </summary>
    public class G3ParmetersForm : DcuParamsTabForm
    {
        public G3ParmetersForm() { }

        public G3ParmetersForm(DLMSOperator dlms)
            : base(dlms, true, "g3_pan_id")
        {
        }
    }
}
