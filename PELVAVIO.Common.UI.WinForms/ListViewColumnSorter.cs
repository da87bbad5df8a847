using System;
using System.Collections;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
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
		/// Listview reference for extended column info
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

        /// <summary>
        /// Get/Set the sort order of this column
        /// </summary>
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
		/// This method is inherited from the IComparer interface.
		/// It compares the two objects passed using a case insensitive comparison.
		/// </summary>
		/// <param name="x">First object to be compared</param>
		/// <param name="y">Second object to be compared</param>
		/// <returns>The result of the comparison. '0' if equal,
		/// negative if 'x' is less than 'y' and positive if 'x' is 
		/// greater than 'y'</returns>
		public int Compare(object x, object y) 
		{
			// With no sort order every pair compares equal, which leaves the existing order as it
			// is.
			if (OrderOfSort == SortOrder.None)
				return 0;
			int compareResult = 0;
			ListViewItem listviewX, listviewY;
			
			// Cast the objects to be compared to ListViewItem objects
			listviewX = (ListViewItem)x;
			string s1 = listviewX.SubItems[ColumnToSort].Text;

			listviewY = (ListViewItem)y;
			string s2 = listviewY.SubItems[ColumnToSort].Text;
	

			// Every sorted column must be a TypedColumnHeader, since its Type selects how the text
			// is parsed.
			if (!(m_listView.Columns[ColumnToSort] is TypedColumnHeader))
				throw new ArgumentException("The SortableListView class expects a TypedColumnHeader");

			// get the type
			TypedColumnHeader tch = m_listView.Columns[ColumnToSort] as TypedColumnHeader;
			Type t = tch.Type;

			if(t == typeof(string))
			{
				//case insensitive comparison
				compareResult = ObjectCompare.Compare(s1, s2);
			}
			else if(t == typeof(DateTime))
			{
				DateTime dt1, dt2;
				
				// Blank cells parse as the type's minimum value, so they come first when ascending
				// and last when descending.
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					dt1 = DateTime.Parse(s1);
				else
					dt1 = DateTime.MinValue;

				if ((s2 != null) && (s2.Trim() != string.Empty))
					dt2 = DateTime.Parse(s2);
				else
					dt2 = DateTime.MinValue;
				//otherwise, compare two values as DateTime
				compareResult = DateTime.Compare(dt1, dt2);
			}
			else if (t == typeof (Int64))
			{
				Int64 i1, i2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					i1 = Int64.Parse(s1);
				else
					i1 = Int64.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					i2 = Int64.Parse(s2);
				else
					i2 = Int64.MinValue;
				// Converting to decimal compares the long values exactly, without any loss.
				compareResult = decimal.Compare(i1, i2);
			}
			else if (t == typeof (Int32))
			{
				Int32 i1, i2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					i1 = Int32.Parse(s1);
				else
					i1 = Int32.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					i2 = Int32.Parse(s2);
				else
					i2 = Int32.MinValue;
				compareResult = decimal.Compare(i1, i2);
			}
			else if (t == typeof (Int16))
			{
				Int16 i1, i2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					i1 = Int16.Parse(s1);
				else
					i1 = Int16.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					i2 = Int16.Parse(s2);
				else
					i2 = Int16.MinValue;
				compareResult = decimal.Compare(i1, i2);
			}
			else if (t == typeof (float))
			{
				float r1, r2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					r1 = float.Parse(s1);
				else
					r1 = float.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					r2 = float.Parse(s2);
				else
					r2 = float.MinValue;
				compareResult = r1.CompareTo(r2);
			}
			else if (t == typeof (double))
			{
				double r1, r2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					r1 = double.Parse(s1);
				else
					r1 = double.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					r2 = double.Parse(s2);
				else
					r2 = double.MinValue;
				compareResult = r1.CompareTo(r2);
			}
			else if (t == typeof (decimal))
			{
				decimal r1, r2;
				if ((s1 != null) && (s1.Trim() != string.Empty)) 
					r1 = decimal.Parse(s1);
				else
					r1 = decimal.MinValue;
				if ((s2 != null) && (s2.Trim() != string.Empty))
					r2 = decimal.Parse(s2);
				else
					r2 = decimal.MinValue;
				compareResult = decimal.Compare(r1, r2);
			}
			else
			{
				throw new NotSupportedException("Data Type is currently not supported!");
			}

			// Check the sort order..
			if (OrderOfSort == SortOrder.Ascending)
			{
				return (compareResult);
			}
			else if (OrderOfSort == SortOrder.Descending)
			{
				return (-compareResult);
			}
			else
			{
				return 0;
			}
		}
        /// <summary>
        /// Get/Set the column to be sorted.
        /// </summary>
		public int SortColumn 
		{ get { return ColumnToSort; } 
		  // The index is not checked here; an index beyond a row's subitems throws inside Compare.
		  set { ColumnToSort = value; }
		}
		
	}
}
