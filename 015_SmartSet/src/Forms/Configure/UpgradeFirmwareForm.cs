using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The firmware upgrade of these meters: the image transfer of UpdateFirmwareForm.
    /// </summary>
    public class UpgradeFirmwareForm : SmartSet.Forms.UpdateFirmwareForm
    {
        public UpgradeFirmwareForm()
        {
        }

        public UpgradeFirmwareForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter)
        {
        }
    }
}
