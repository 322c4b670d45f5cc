using BLL;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// Reads and sets the GSM/GPRS flag and the baud rate of the meter's modem.
    /// </summary>
    public class MarsGSMFlagForm : DataItemListForm
    {
        public MarsGSMFlagForm()
        {
        }

        public MarsGSMFlagForm(MarsMeterClass meter, DLMSOperator dlms)
            : base(dlms, "GSM flag", new DataItem[] { meter.marsGSMFlag.marsGSMFlag, meter.marsGSMFlag.marsBaudRate }, true)
        {
        }
    }
}
