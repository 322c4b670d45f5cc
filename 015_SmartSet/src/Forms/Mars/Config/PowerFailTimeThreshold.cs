using BLL;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// Reads and sets the time threshold for a long power failure.
    /// </summary>
    public class PowerFailTimeThreshold : DataItemListForm
    {
        public PowerFailTimeThreshold()
        {
        }

        public PowerFailTimeThreshold(MarsMeterClass meter, DLMSOperator dlms)
            : base(dlms, "Power fail time threshold", new DataItem[] { meter.marsPowerFailTime.marsPowerFailTime }, true)
        {
        }
    }
}
