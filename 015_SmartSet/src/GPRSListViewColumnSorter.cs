/*
 * Compares two ListView rows by the column in ColumnToSort. Column 5 is compared as integers by
 * subtraction, other columns through ObjectCompare, and the result is negated for descending
 * order.
 */
using SmartSet.Forms.Read;
using System;
using System.Windows.Forms;

namespace SmartSet
{
    internal class GPRSListViewColumnSorter : ListViewColumnSorter
    {
        public override int Compare(object x, object y)
        {
            int num;
            var item = (ListViewItem)x;
            var lviy = (ListViewItem)y;
            // A column index of -1 makes every pair compare equal.
            if (base.ColumnToSort == -1)
            {
                return 0;
            }
            if (base.ColumnToSort == 5)
            {
                try
                {
                    // For "12" and "7" this gives 5, so 12 sorts after 7 when ascending. Text that
                    // is not an integer throws, and the pair then counts as equal.
                    num = Convert.ToInt32(item.SubItems[base.ColumnToSort].Text) -  Convert.ToInt32(lviy.SubItems[base.ColumnToSort].Text);
                }
                catch
                {
                    num = 0;
                }
            }
            else
            {
                num =  ObjectCompare.Compare(item.SubItems[base.ColumnToSort].Text, lviy.SubItems[base.ColumnToSort].Text);
            }
            if (base.OrderOfSort == SortOrder.Ascending)
            {
                return num;
            }
            if (base.OrderOfSort == SortOrder.Descending)
            {
                return -num;
            }
            // Any order other than Ascending or Descending treats all rows as equal.
            return 0;
        }
    }
}
