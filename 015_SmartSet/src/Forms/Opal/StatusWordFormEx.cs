using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The state word form for the extended status word object (StatusWordsClassEx is a GPRSStateWordClass).
    /// </summary>
    public class StatusWordFormEx : GPRSModemStateWordForm
    {
        public StatusWordFormEx(StatusWordsClassEx statusWords, BLL.DLMSOperator dlmsOper)
            : base(statusWords, dlmsOper)
        {
        }
    }
}
