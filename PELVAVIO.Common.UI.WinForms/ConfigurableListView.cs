/*
 * Keeps its own copy of a list view's columns and cell text, so that columns can be hidden and
 * shown without reloading the data. DataLoaded takes a snapshot of the current columns and items.
 * Every invalidation then rebuilds the visible columns and each row's cells from that snapshot.
 * The context-menu command opens a column selector over the same column list.
 */
using System;
using System.Collections;
using System.Windows.Forms;

using PELVAVIO.Common.Drawing;
using PELVAVIO.Common.Drawing.Reports;
using PELVAVIO.Common.UI.WinForms.Dialogs;
using PELVAVIO.Common.UserPreferences;

namespace PELVAVIO.Common.UI.WinForms
{
	public class ConfigurableListView : SortableListView
	{
		protected ArrayList m_columns = null;
		protected ArrayList m_items = null;
		// Each item's cached row, found by the item itself, which a sort does not change.
		private Hashtable m_rows = new Hashtable();

        public ConfigurableListView(ExportFormatFlags exportFormatFlags)
            : base(exportFormatFlags)
		{
			m_columns = new ArrayList();
			m_items = new System.Collections.ArrayList();

			// The configure command is inserted at position 0 of the context menu that the base
			// class supplies, and DefaultItem makes it the menu's default entry.
			string menuTxt = ResourceManager.ResourceMgr.GetString("CONFIGURE_COLUMNS");
			MenuItem mi = new MenuItem(menuTxt, new EventHandler(OnConfigureColumns));
			mi.DefaultItem = true;
            this.ContextMenu.MenuItems.Add(0, mi); 
		}

		/// <summary>
		/// Call this after the columns and items are filled and while all columns are still shown,
		/// because each cell is read by its column position; two columns with the same text make
		/// Hashtable.Add throw.
		/// </summary>
		public void DataLoaded() 
		{
			//convert table into managable data sets
			m_columns.Clear();
			foreach (TypedColumnHeader ch in Columns) 
			{
				m_columns.Add(ch);
			}
			m_items.Clear();
			m_rows.Clear();
			foreach (ListViewItem li in Items) 
			{
				Hashtable h = new Hashtable();
				for (int i=0; i < m_columns.Count; i++) 
				{	
					TypedColumnHeader ch = (TypedColumnHeader)m_columns[i];
					h.Add(ch.Text, li.SubItems[i].Text);
				}
				m_items.Add(h);
				m_rows[li] = h;
			}
			Invalidate();
		}

		public ArrayList AllColumns
		{
			get { return m_columns; }
		}

		protected override void OnInvalidated(InvalidateEventArgs e)
		{
			ShowData();
		}

		private void ShowData() 
		{
			Columns.Clear();
			for (int i=0; i < m_columns.Count; i++) 
			{	
				TypedColumnHeader ch = (TypedColumnHeader)m_columns[i];
				if (ch.Displayed) 
				{
					Columns.Add(ch);
				}
			}

			foreach (ListViewItem li in this.Items) 
			{
				// Cells are rebuilt from the cache, looked up by header text, so a hidden column
				// leaves no cell, and the first shown column's value becomes the item's own Text.
				li.SubItems.Clear();
				bool first = true;
				foreach (TypedColumnHeader ch in Columns) 
				{
					Hashtable h = (Hashtable)m_rows[li];
					string s = (string)h[ch.Text];
					if (first) 
					{
						li.Text = s;
						first = false;
					}
					else 
					{
						li.SubItems.Add(s);
					}
				}
			}
		}
		private void OnConfigureColumns(object sender, System.EventArgs e)
		{
			using (ListViewColumnSelector lvcs = new ListViewColumnSelector(this)) 
			{
				// The dialog receives the cached column list itself, so after OK a redraw is
				// enough to show its changes.
				lvcs.Columns = m_columns;
				if (lvcs.ShowDialog() == DialogResult.OK) 
				{
					Invalidate();
				}
			}
		}
	}
}
