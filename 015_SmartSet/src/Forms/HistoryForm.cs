using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms
{
    /// <summary>
    /// The saved readings of one meter: the history query with the meter number fixed to the
    /// selected meter's.
    /// </summary>
    public class HistoryForm : QueryHistoryForm
    {
        public HistoryForm(MeterClass meter, DLMSOperator dlmsoper, XMLConfig appconfig)
            : base(dlmsoper, appconfig)
        {
            if (meter != null)
            {
                tb_meterno.Text = meter.serialno;
                tb_meterno.ReadOnly = true;
            }
        }
    }
}
