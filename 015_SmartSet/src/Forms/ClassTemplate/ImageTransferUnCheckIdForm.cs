using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Image transfer for meters that take an image without an identifier: only the image file must be given.
    /// </summary>
    public class ImageTransferUnCheckIdForm : SmartSet.Forms.Cetus.CetusImageTransferUnCheckIdForm
    {
        public ImageTransferUnCheckIdForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper, bool bSetImageTransferEnabled = true)
            : base(ImageTransfer, DlmsOper, bSetImageTransferEnabled)
        {
        }
    }
}
