using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// List view that sorts by the clicked column, using the column's declared type, and offers
	/// its contents for export through its context menu.
	/// </summary>
	public class SortableListView : ListView
	{
		private ListViewColumnSorter m_sorter;
		private ExportFormatFlags m_exportFormatFlags = ExportFormatFlags.None;

		public SortableListView() : this(ExportFormatFlags.None)
		{
		}

		public SortableListView(ExportFormatFlags flags)
		{
			// The sorter keeps this list so it can read column headers; every column added must be
			// a TypedColumnHeader.
			m_sorter = new ListViewColumnSorter(this);
			this.ListViewItemSorter = m_sorter;
			ExportFormatFlags = flags;
		}

		public int CurrentSortColumn
		{
			get { return m_sorter.SortColumn; }
			set { m_sorter.SortColumn = value; }
		}

		public SortOrder CurrentSortOrder
		{
			get { return m_sorter.Order; }
			set { m_sorter.Order = value; }
		}

		/// <summary>
		/// Setting the flags gives the list a new export context menu with one entry per format.
		/// </summary>
		public ExportFormatFlags ExportFormatFlags
		{
			get { return m_exportFormatFlags; }
			set
			{
				m_exportFormatFlags = value;
				this.ContextMenu = new ListViewExporterContextMenu(this, value);
			}
		}

		protected override void OnColumnClick(ColumnClickEventArgs e)
		{
			// Clicking the same column again flips the order; None also becomes Ascending.
			if (e.Column == m_sorter.SortColumn)
			{
				if (m_sorter.Order == SortOrder.Ascending)
					m_sorter.Order = SortOrder.Descending;
				else
					m_sorter.Order = SortOrder.Ascending;
			}
			else
			{
				// A new column always starts ascending, whatever the previous order was.
				m_sorter.SortColumn = e.Column;
				m_sorter.Order = SortOrder.Ascending;
			}

			this.Sort();
			base.OnColumnClick(e);
		}
	}
}
