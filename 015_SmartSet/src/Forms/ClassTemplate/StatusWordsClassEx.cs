using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// A status word read from one data item and decoded bit by bit: the state word class under
    /// the name the class factories, forms and batch export use.
    /// </summary>
    public class StatusWordsClassEx : GPRSStateWordClass
    {
        public StatusWordsClassEx()
        {
        }

        public StatusWordsClassEx(MeterClass meter, DataItem dataItem)
            : base(meter, dataItem)
        {
        }
    }
}
