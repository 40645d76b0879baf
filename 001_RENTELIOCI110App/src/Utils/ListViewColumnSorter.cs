using System;
using System.Collections;
using System.Windows.Forms;

namespace RENTELIO.CI110.App.Utils
{
    /// <summary>
    /// Orders list view items by the text of one column, ignoring case. The review list writes
    /// dates as "yy/MM/dd HH:mm:ss", so their text order is their time order.
    /// </summary>
    public class ListViewColumnSorter : IComparer
    {
        /// <summary>
        /// Index of the column compared; 0 is the item's own text.
        /// </summary>
        public int SortColumn = 0;

        /// <summary>
        /// Ascending or Descending; None leaves the items in the order they came.
        /// </summary>
        public SortOrder Order = SortOrder.None;

        public int Compare(object aFirst, object aSecond)
        {
            int lResult = string.Compare(ColumnText(aFirst), ColumnText(aSecond), StringComparison.CurrentCultureIgnoreCase);
            if (Order == SortOrder.Ascending)
            {
                return lResult;
            }
            if (Order == SortOrder.Descending)
            {
                return -lResult;
            }
            return 0;
        }

        /// <summary>
        /// The item's text in the sort column, empty where the item has no such column.
        /// </summary>
        private string ColumnText(object aItem)
        {
            ListViewItem lItem = (ListViewItem)aItem;
            return SortColumn < lItem.SubItems.Count ? lItem.SubItems[SortColumn].Text : "";
        }
    }
}
