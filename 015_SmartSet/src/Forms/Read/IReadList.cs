/*
 * GetDataItemList returns a list of DataItem; Read takes a DLMSOperator and returns a bool.
 */
using System.Collections.Generic;
using BLL;

namespace SmartSet.Forms.Read
{
    public interface IReadList
    {
        List<DataItem> GetDataItemList();
        bool Read(DLMSOperator dlmsOper);
    }
}
