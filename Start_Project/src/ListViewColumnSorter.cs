using System.Collections;
using System.Windows.Forms;

namespace Start_Project
{
    /// <summary>
    /// Sorts the rows of a ListView by the text of one column, in the given order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        public int SortColumn;
        public SortOrder Order = SortOrder.None;

        public int Compare(object x, object y)
        {
            if (Order == SortOrder.None)
                return 0;
            int result = string.Compare(((ListViewItem)x).SubItems[SortColumn].Text, ((ListViewItem)y).SubItems[SortColumn].Text);
            return Order == SortOrder.Descending ? -result : result;
        }
    }
}
