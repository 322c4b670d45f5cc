using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Image transfer of one image file, enabling the transfer first.
    /// </summary>
    public class SimpleImageTransferForm : ImageTransferForm
    {
        public SimpleImageTransferForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper)
            : base(ImageTransfer, DlmsOper)
        {
        }
    }
}
