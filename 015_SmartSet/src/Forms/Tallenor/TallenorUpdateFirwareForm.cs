using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The firmware update of Tallenor meters: the image transfer form over the meter's image
    /// transfer object.
    /// </summary>
    public class TallenorUpdateFirwareForm : ImageTransferForm
    {
        public TallenorUpdateFirwareForm(ImageTransferClass imageTransfer, DLMSOperator dlmsOper)
            : base(imageTransfer, dlmsOper)
        {
        }
    }
}
