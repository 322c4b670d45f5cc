using BLL;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// The meter's voltage sag and power failure counters; here they may also be written (set back).
    /// </summary>
    public class MarsPowerFailForm : DataItemListForm
    {
        public MarsPowerFailForm()
        {
        }

        public MarsPowerFailForm(MarsMeterClass meter, DLMSOperator dlms)
            : base(dlms, "Power failure", meter.marsPowerFail.Items, true)
        {
        }
    }
}
