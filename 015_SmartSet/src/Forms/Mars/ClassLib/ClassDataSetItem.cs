using System.Collections.Generic;
using System.Data;

namespace SmartSet.Forms.Mars.ClassLib
{
    /// <summary>
    /// One table handed to the Mars report: Name is the report's dataset name, dtable its rows.
    /// </summary>
    public class ClassDataSetItem
    {
        public string Name;
        public DataTable dtable;

        /// <summary>
        /// Adds a text column per name, in order.
        /// </summary>
        public void AddColums(List<string> names)
        {
            foreach (string name in names)
                dtable.Columns.Add(name, typeof(string));
        }

        /// <summary>
        /// Adds one row; the values fill the columns from the left.
        /// </summary>
        public void AddRows(List<string> values)
        {
            dtable.Rows.Add(values.ToArray());
        }
    }
}
