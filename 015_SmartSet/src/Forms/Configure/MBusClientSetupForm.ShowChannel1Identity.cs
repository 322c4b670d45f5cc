namespace SmartSet.Forms.Configure
{
    public partial class MBusClientSetupForm
    {
        // Channel 1 shows its values like channels 2 to 4; the M-Bus client forms override these
        // to show them their own way.
        protected virtual void ShowIdentificationNumber()
        {
            if (mbusClientSetupClass != null)
            {
                tb_IdentificationNumber.Text = mbusClientSetupClass.IdentificationNumber.ToString();
            }
        }

        protected virtual void ShowManufacturerId()
        {
            if (mbusClientSetupClass != null)
            {
                tb_ManufacturerId.Text = mbusClientSetupClass.ManufacturerId.ToString();
            }
        }

        protected virtual void ShowDeviceType()
        {
            if (mbusClientSetupClass != null)
            {
                tb_DeviceType.Text = mbusClientSetupClass.DeviceType.ToString();
            }
        }

        protected virtual void ShowVersion()
        {
            if (mbusClientSetupClass != null)
            {
                tb_Version.Text = mbusClientSetupClass.Version.ToString();
            }
        }
    }
}
