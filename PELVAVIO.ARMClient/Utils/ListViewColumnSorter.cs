using System;
using System.Collections;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
	/// <summary>
	/// This class is an implementation of the 'IComparer' interface.
	/// </summary>
	public class ListViewColumnSorter : IComparer 
	{
		/// <summary>
		/// Specifies the column to be sorted
		/// </summary>
		private int ColumnToSort;
		/// <summary>
		/// Specifies the order in which to sort (i.e. 'Ascending').
		/// </summary>
		private SortOrder OrderOfSort;
		/// <summary>
		/// Case insensitive comparer object
		/// </summary>
		private CaseInsensitiveComparer ObjectCompare;

        /// <summary>
        /// Needed to look up the header type of the sorted column; every column of this list must
        /// be a TypedColumnHeader.
        /// </summary>
        private SortableListView m_listView;

		/// <summary>
		/// Class constructor.  Initializes various elements
		/// </summary>
        public ListViewColumnSorter(SortableListView listView) 
		{
			// Initialize the column to '0'
			ColumnToSort = 0;

			// Initialize the sort order to 'none'
			OrderOfSort = SortOrder.None;
			
			// Initialize the CaseInsensitiveComparer object
			ObjectCompare = new CaseInsensitiveComparer();

            m_listView = listView;
		}

        public SortOrder Order
        {
            get
            {
                return OrderOfSort;
            }
            set
            {
                OrderOfSort = value;
            }
        }

		/// <summary>
		/// This method is inherited from the IComparer interface.  It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. "0" if equal, negative if 'x' is less than 'y' and positive if 'x' is greater than 'y'</returns>
		public int Compare(object x, object y) 
		{
			// Comparer used by the list view; it reads the text of the sort column and parses it
			// to the header's type before comparing.
			int compareResult = 0;
			string firstString;
			string secondString;
		
			// Cast the objects to be compared to ListViewItem objects
			ListViewItem firstItem = (ListViewItem)x;
			// An item with fewer subitems than the sort column throws here.
			firstString = firstItem.SubItems[ColumnToSort].Text;
			ListViewItem secondItem = (ListViewItem)y;
			secondString = secondItem.SubItems[ColumnToSort].Text;

		    // Any plain ColumnHeader makes the sort throw, even on a string column.
		    if (!(m_listView.Columns[ColumnToSort] is TypedColumnHeader))
		        throw new ArgumentException("The SortableListView class expects a TypedColumnHeader");
            TypedColumnHeader colHeader = m_listView.Columns[ColumnToSort] as TypedColumnHeader;
			Type type = colHeader.Type;

            // Parsing uses the current culture, so cell text must be written in that culture;
            // empty or malformed text throws during the sort.
            if (type == typeof(System.String))
                compareResult = ObjectCompare.Compare(firstString, secondString);
            else if (type == typeof(System.DateTime))
                compareResult = System.DateTime.Compare(System.DateTime.Parse(firstString), System.DateTime.Parse(secondString));
            else if (type == typeof(System.Int64))
                compareResult = System.Int64.Parse(firstString).CompareTo(System.Int64.Parse(secondString));
            else if (type == typeof(System.Int32))
                compareResult = System.Int32.Parse(firstString).CompareTo(System.Int32.Parse(secondString));
            else if (type == typeof(System.Int16))
                compareResult = System.Int16.Parse(firstString) - System.Int16.Parse(secondString);
            else if (type == typeof(System.Single))
                compareResult = Math.Sign(System.Single.Parse(firstString) - System.Single.Parse(secondString));
            else if (type == typeof(System.Double))
                compareResult = Math.Sign(System.Double.Parse(firstString) - System.Double.Parse(secondString));
            else if (type == typeof(System.Decimal))
                compareResult = Math.Sign(System.Decimal.Parse(firstString) - System.Decimal.Parse(secondString));
            else throw new NotSupportedException("Data Type is currently not supported!");

			// Calculate correct return value based on object comparison
			if (OrderOfSort == SortOrder.Ascending) 
			{
				// Ascending sort is selected, return typical result of compare operation
				return compareResult;
			} 
			else if (OrderOfSort == SortOrder.Descending) 
			{
				// Descending sort is selected, return negative result of compare operation
				return (-compareResult);
			} 
			else 
			{
			  	// Return '0' to indicate that they are equal
				return 0;
			}
		}

		/// <summary>
		/// Gets or sets the number of the column to which to apply the sorting operation (Defaults to '0').
		/// </summary>
		public int SortColumn 
		{
			set 
			{
				ColumnToSort = value;
			}
			get 
			{
				return ColumnToSort;
			}
		}
	}
}
