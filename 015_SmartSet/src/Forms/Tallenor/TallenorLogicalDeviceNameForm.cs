using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Reads the meter's logical device name (0.0.42.0.0.255), which the meter does not let
    /// anyone write.
    /// </summary>
    public class TallenorLogicalDeviceNameForm : DataItemListForm
    {
        public TallenorLogicalDeviceNameForm()
        {
        }

        public TallenorLogicalDeviceNameForm(TallenorMeterClass meter, DLMSOperator dlms)
            : base(dlms, "Logical device name", new DataItem[] { meter.tallenorMeterParameter.LogicalDeviceName1 }, false)
        {
        }
    }
}
