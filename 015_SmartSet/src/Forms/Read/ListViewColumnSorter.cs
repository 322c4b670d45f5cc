using System;
using System.Collections;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
	 /// <summary>
	 /// ListView row comparer that sorts column 0 as integers, column 1 as dates and the rest as
	 /// case-insensitive text.
	 /// </summary>
	 public class ListViewColumnSorter : IComparer
	{
		/// <summary>
		/// Specifies the column to be sorted
		/// </summary>
		protected int ColumnToSort;
		protected SortOrder OrderOfSort;
		protected CaseInsensitiveComparer ObjectCompare;

		/// <summary>
		/// Class constructor.  Initializes various elements
		/// </summary>
		public  ListViewColumnSorter()
		{
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = SortOrder.None;

			// Initialize the CaseInsensitiveComparer object  
			ObjectCompare = new CaseInsensitiveComparer();
		}

		/// <summary>
		/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public virtual int Compare(object x, object y)
		{
			int compareResult;
			ListViewItem listviewX, listviewY;

			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem) x;
			listviewY = (ListViewItem) y;

            if (ColumnToSort == 0)
            {
                try
                {
                    // Unparsable text in either cell makes the pair compare equal instead of
                    // stopping the sort. Subtracting can overflow for values far apart, e.g.
                    // int.MaxValue - (-1) wraps to a negative result.
                    compareResult = Convert.ToInt32(listviewX.SubItems[ColumnToSort].Text) - Convert.ToInt32(listviewY.SubItems[ColumnToSort].Text); 
                }
                catch
                {
                    compareResult = 0;
                }
            }
            else if (ColumnToSort == 1)
            {
                try
                {
                    // Dates are parsed before comparing so that, for example, "10/1" does not sort
                    // before "9/30" as text would; a parse failure counts as equal.
                    compareResult = ObjectCompare.Compare(
                        Global.ParseToUniversalDate(listviewX.SubItems[ColumnToSort].Text), 
                        Global.ParseToUniversalDate(listviewY.SubItems[ColumnToSort].Text));
                }
                catch
                {
                    compareResult = 0;
                }
            }
            else
            {
                // Text columns compare case-insensitively, so "ABC" and "abc" are equal.
                compareResult = ObjectCompare.Compare(
                        listviewX.SubItems[ColumnToSort].Text,
                        listviewY.SubItems[ColumnToSort].Text);
            }

			// Calculate correct return value based on object comparison
			if (OrderOfSort == SortOrder.Ascending)
			{
				// Ascending sort is selected, return normal result of compare operation
				return compareResult;
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				// Descending sort is selected, return negative result of compare operation
				return (-compareResult);
			}
			else
			{
				// Return '0' to indicate they are equal
				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn
		{
			// Changing the column does not re-sort by itself; the list must be sorted again.
			set
			{
				ColumnToSort = value;
			}
			get
			{
				return ColumnToSort;
			}
		}

		/// <summary>
		/// Gets or sets the order of sorting to apply (for example, 'Ascending' or 'Descending').
		/// </summary>
		public SortOrder Order
		{
			// With SortOrder.None, Compare always returns 0, so no order is applied.
			set
			{
				OrderOfSort = value;
			}
			get
			{
				return OrderOfSort;
			}
		}
	}
}
