/*
 * Orders list view rows by comparing the text in column ColumnToSort of each row, then applies
 * OrderOfSort as the direction.
 */
namespace SmartSet.Forms.Configure
{
    #region //************************ class AKUPPDisplayListSorter ***********************

    public class AKUPPDisplayListSorter : SmartSet.Forms.Read.ListViewColumnSorter
    {

        //**************************** Compare ************************
        public override int Compare(object x, object y)
        {
            int result;
            System.Windows.Forms.ListViewItem listItem;
            System.Windows.Forms.ListViewItem listItem1;


            // These casts sit outside the try, so a non-ListViewItem argument throws instead of
            // comparing as equal.
            listItem = (System.Windows.Forms.ListViewItem)x;
            listItem1 = (System.Windows.Forms.ListViewItem)y;



            // Any exception, such as a row with fewer than ColumnToSort + 1 subitems, makes the
            // pair count as equal.
            try
            {
                result = ObjectCompare.Compare(listItem.SubItems[ColumnToSort].Text, listItem1.SubItems[ColumnToSort].Text);
            }
            catch
            {
                result = 0;
            }

            if (OrderOfSort == System.Windows.Forms.SortOrder.Ascending)
            {
                return result;
            }
            // Descending negates the result, so 1 becomes -1. Any other order returns 0, which
            // leaves every pair equal.
            if (OrderOfSort == System.Windows.Forms.SortOrder.Descending)
            {
                return -result;
            }
            return 0;
        } //public int Compare(object x, object y)
    }

    #endregion
}
