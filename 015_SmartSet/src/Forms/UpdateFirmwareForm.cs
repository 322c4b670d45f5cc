using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms
{
    /// <summary>
    /// Firmware upgrade page of a meter, concentrator or module: the image transfer of its image
    /// transfer object 0.0.44.0.0.255.
    /// </summary>
    public class UpdateFirmwareForm : ImageTransferForm
    {
        public UpdateFirmwareForm() { }

        public UpdateFirmwareForm(DLMSOperator dlms, MeterClass meter, bool bSetImageTransferEnabled = true)
            : base(new ImageTransferClass(meter, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255")), dlms, bSetImageTransferEnabled)
        {
        }
    }
}
