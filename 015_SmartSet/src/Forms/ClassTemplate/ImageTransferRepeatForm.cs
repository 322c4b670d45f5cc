using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Image transfer that can be run again on the same object (the transfer, verify and activate steps of the image transfer form).
    /// </summary>
    public class ImageTransferRepeatForm : ImageTransferForm
    {
        public ImageTransferRepeatForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper, bool bSetImageTransferEnabled = true)
            : base(ImageTransfer, DlmsOper, bSetImageTransferEnabled)
        {
        }
    }
}
