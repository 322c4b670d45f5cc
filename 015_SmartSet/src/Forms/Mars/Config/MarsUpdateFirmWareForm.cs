using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The firmware update of Mars meters: the image transfer form over the meter's image
    /// transfer object.
    /// </summary>
    public class MarsUpdateFirmWareForm : ImageTransferForm
    {
        public MarsUpdateFirmWareForm(ImageTransferClass imageTransfer, DLMSOperator dlmsOper)
            : base(imageTransfer, dlmsOper)
        {
        }
    }
}
