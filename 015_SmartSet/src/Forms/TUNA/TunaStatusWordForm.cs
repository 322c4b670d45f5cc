using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The status word read form of Tuna meters, over their status words (TunaStatusWordClass).
    /// </summary>
    public class TunaStatusWordForm : ReadStatusWord
    {
        public TunaStatusWordForm(BLL.DLMSOperator dlmsoper, StatusWordClass statuswords)
            : base(dlmsoper, statuswords)
        {
        }
    }
}
