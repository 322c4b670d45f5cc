/*
 * Adds a list of data items, empty at creation, to BaseClass.
 */
using System.Collections.Generic;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Opal
{
    public class CommonListClass:BaseClass
    {
        public List<DataItem> dataItemList = new List<DataItem>();
    }
}
