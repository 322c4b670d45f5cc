using System.Collections.Generic;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Gives a filter the names of its bits: FilterClass asks it to fill filterBitList.
    /// </summary>
    public interface IFilterBit
    {
        void PopulateBitList(List<StateWordRec> filterBitList);
    }
}
