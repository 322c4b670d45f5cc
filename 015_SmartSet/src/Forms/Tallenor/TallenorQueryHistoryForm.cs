using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The stored Tallenor readings, queried as the other meters' are.
    /// </summary>
    public class TallenorQueryHistoryForm : QueryHistoryForm
    {
        public TallenorQueryHistoryForm(DLMSOperator dlmsoper, XMLConfig appconfig)
            : base(dlmsoper, appconfig)
        {
            this.Text = "Tallenor history";
        }
    }
}
