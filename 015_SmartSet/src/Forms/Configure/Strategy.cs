using System;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// How a ConfigureClass item is read from, written to and compared on the meter; each data
    /// type (Register_Unsigned, DataClass_GetOctString ...) is one strategy.
    /// </summary>
    [Serializable]
    public abstract class Strategy
    {
        public abstract object ReadItem(string obis, DLMSOperator dlmsoper);

        public abstract bool SetItem(string obis, object value, DLMSOperator dlmsoper);

        public abstract int Compare(object obj1, object obj2);
    }
}
