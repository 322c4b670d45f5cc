using Utils;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// The status words of Tuna meters, from the same config sections as the shared status words.
    /// </summary>
    public class TunaStatusWordClass : StatusWordClass
    {
        public TunaStatusWordClass(MeterClass meter, XMLConfig xmlconfig)
            : base(meter, xmlconfig)
        {
        }
    }
}
