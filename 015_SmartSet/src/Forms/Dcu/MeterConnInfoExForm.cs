using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Meter connection statistics of one concentrator, named in the page title.
    /// </summary>
    public class MeterConnInfoExForm : MeterConnectInfoForm
    {
        public MeterConnInfoExForm() { }

        public MeterConnInfoExForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms)
        {
            if (device != null)
                tabPage1.Text += " " + device.DeviceNo;
        }
    }
}
