using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Builds the item list that LayOutForm shows for a COSEM object: one row per attribute, each
    /// read from and written to the meter through DataItem.
    /// </summary>
    internal static class ConfigItems
    {
        public static CommonListClass Of(BaseClass obj, string name, int classId, params int[] attributes)
        {
            return Of(obj == null ? null : obj.oBis, name, classId, attributes);
        }

        public static CommonListClass Of(string obis, string name, int classId, params int[] attributes)
        {
            CommonListClass list = new CommonListClass();
            if (string.IsNullOrEmpty(obis))
                return list;
            foreach (int attr in attributes)
                list.dataItemList.Add(new DataItem(name + " (attribute " + attr + ")", obis, classId, attr, RegisterType.Undefined, "--"));
            return list;
        }

        public static CommonListClass Join(params CommonListClass[] lists)
        {
            CommonListClass all = new CommonListClass();
            foreach (CommonListClass l in lists)
                all.dataItemList.AddRange(l.dataItemList);
            return all;
        }

        public static CommonListClass Items(params DataItem[] items)
        {
            CommonListClass list = new CommonListClass();
            foreach (DataItem di in items)
                if (di != null) list.dataItemList.Add(di);
            return list;
        }
    }
}
