using BLL;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// Reads the meter's voltage sag and power failure counters.
    /// </summary>
    public class MarsPowerFailReadForm : DataItemListForm
    {
        public MarsPowerFailReadForm()
        {
        }

        public MarsPowerFailReadForm(MarsMeterClass meter, DLMSOperator dlms)
            : base(dlms, "Power failure", meter.marsPowerFail.Items, false)
        {
        }
    }
}
