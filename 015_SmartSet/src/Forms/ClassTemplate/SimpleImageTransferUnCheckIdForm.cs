using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Image transfer without an image identifier check, enabling the transfer first.
    /// </summary>
    public class SimpleImageTransferUnCheckIdForm : SmartSet.Forms.Cetus.CetusImageTransferUnCheckIdForm
    {
        public SimpleImageTransferUnCheckIdForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper)
            : base(ImageTransfer, DlmsOper)
        {
        }
    }
}
