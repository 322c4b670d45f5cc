using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Line-loss records the concentrator computes: supplied and consumed energy and the loss.
    /// </summary>
    public class LineLossForm : DcuListTabForm<LineLoss>
    {
        public LineLossForm() { }

        public LineLossForm(DLMSOperator dlms)
            : base(dlms, "line_loss", LineLoss.ListLoadFromXml)
        {
        }
    }
}
