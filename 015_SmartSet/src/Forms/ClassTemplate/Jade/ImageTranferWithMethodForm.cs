using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Image transfer of the Jade meters with its methods (initiate, transfer, verify, activate) on the image transfer form.
    /// </summary>
    public class ImageTranferWithMethodForm : ImageTransferForm
    {
        public ImageTranferWithMethodForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper)
            : base(ImageTransfer, DlmsOper)
        {
        }
    }
}
