using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Image transfer of the Jade meters.
    /// </summary>
    public class ImageTransferExForm : ImageTransferForm
    {
        public ImageTransferExForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper, bool bSetImageTransferEnabled = true)
            : base(ImageTransfer, DlmsOper, bSetImageTransferEnabled)
        {
        }
    }
}
