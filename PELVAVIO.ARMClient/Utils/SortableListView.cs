using System;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
    /// <summary>
    /// List view that sorts by the clicked column, using the column's declared type.
    /// </summary>
    public class SortableListView : ListView
    {
        private ListViewColumnSorter m_sorter;

        public SortableListView()
        {
            // The sorter keeps this list so it can read column headers; every column added must be
            // a TypedColumnHeader.
            m_sorter = new ListViewColumnSorter(this);

            this.ListViewItemSorter = m_sorter;
        }

        protected override void OnColumnClick(ColumnClickEventArgs e)
        {
            // Clicking the same column again flips the order; None also becomes Ascending.
            if (e.Column == m_sorter.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (m_sorter.Order == SortOrder.Ascending)
                    m_sorter.Order = SortOrder.Descending;
                else
                    m_sorter.Order = SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                m_sorter.SortColumn = e.Column;
                // A new column always starts ascending, whatever the previous order was.
                m_sorter.Order = SortOrder.Ascending;
            }

            // Perform the sort with these new sort options.
            this.Sort();
            // The base call raises ColumnClick after sorting, so handlers see the sorted list.
            base.OnColumnClick(e);
        }
        
    }

}
