using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads (and sets) a status word data object of the meter.
    /// </summary>
    public class ReadStatusWordsForm : SmartSet.Forms.PLCModule.SetRegisterTabForm
    {
        public ReadStatusWordsForm(DataItem data, DLMSOperator dlms)
            : base(dlms, data)
        {
        }
    }
}
