namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The list view column sorter under the name the Configure, DCU and main forms use.
    /// </summary>
    public class ListViewSorterClass : SmartSet.Forms.Read.ListViewColumnSorter
    {
    }
}
