/*
 * Context menu that exports an attached ListView's contents. Setting ExportFlags rebuilds the menu
 * as one localized parent item with a submenu entry per enabled format. Each entry's handler
 * creates a FileExporter and exports the current m_listView under the table name "OmsData". The
 * parameterless constructor attaches no view and builds no items, so ExportFlags and AttachedTo
 * must be set before use.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// Summary description for ListViewExporterContextMenu.
	/// </summary>
	public class ListViewExporterContextMenu: System.Windows.Forms.ContextMenu
	{
		private ListView m_listView = null;
		/// <summary>
		/// Defaults to All, but menu items appear only once the ExportFlags setter runs.
		/// </summary>
		private ExportFormatFlags m_exportFormatFlags = ExportFormatFlags.All;
		
		public ListViewExporterContextMenu()
		{
			if (this.DesignMode)
			{
				// In designer.
				return;
			}
		}

		public ListViewExporterContextMenu(ListView view, ExportFormatFlags flags)
		{
			if (this.DesignMode) 
			{
				// In designer.
				return;
			}
			m_listView = view;
			ExportFlags = flags;
		}

		public ExportFormatFlags ExportFlags
		{
			get {return m_exportFormatFlags;}
			set
			{
				// The value is stored before the DesignMode check, so the designer still keeps the
				// chosen flags.
				m_exportFormatFlags = value;
				// Ignore in designer.
				if (this.DesignMode) 
				{
					return;
				}
				// Clearing first makes each set replace the menu rather than stacking another
				// parent item.
				MenuItems.Clear();
				MenuItem menuItem = GetMenuItems();
				if (menuItem != null)
					MenuItems.Add(menuItem);
			}
		}

		/// <summary>
		/// Setting this does not rebuild the menu; handlers read m_listView at click time, so a new
		/// view redirects later exports.
		/// </summary>
		public ListView AttachedTo
		{
			get { return m_listView; }
			set { m_listView = value; }
		}

		private MenuItem GetMenuItems()
		{
			// None yields no parent item, leaving the menu empty.
			if (m_exportFormatFlags == ExportFormatFlags.None)
				return null;
			string s = ResourceManager.ResourceMgr.GetString("EXPORT_CONTENTS");
			MenuItem menuItem = new MenuItem(s);
			// Each flag is tested by masking, and entries keep this fixed order: Excel,
			// PowerPoint, Word, Html, Xml. For example, Excel|Xml gives a parent with two entries.
			if ((m_exportFormatFlags & ExportFormatFlags.Excel) == ExportFormatFlags.Excel)
			{
				s = ResourceManager.ResourceMgr.GetString("EXPORT_TO_EXCEL");
				MenuItem subMenu = new MenuItem(s, new EventHandler(OnExportToExcel));
				menuItem.MenuItems.Add(subMenu);
			}
			if ((m_exportFormatFlags & ExportFormatFlags.PowerPoint) == ExportFormatFlags.PowerPoint)
			{
				s = ResourceManager.ResourceMgr.GetString("EXPORT_TO_POWERPOINT");
				MenuItem subMenu = new MenuItem(s, new EventHandler(OnExportToPowerPoint));
				menuItem.MenuItems.Add(subMenu);
			}
			if ((m_exportFormatFlags & ExportFormatFlags.Word) == ExportFormatFlags.Word)
			{
				s = ResourceManager.ResourceMgr.GetString("EXPORT_TO_WORD");
				MenuItem subMenu = new MenuItem(s, new EventHandler(OnExportToWord));
				menuItem.MenuItems.Add(subMenu);
			}
			if ((m_exportFormatFlags & ExportFormatFlags.Html) == ExportFormatFlags.Html)
			{
				s = ResourceManager.ResourceMgr.GetString("EXPORT_TO_HTML");
				MenuItem subMenu = new MenuItem(s, new EventHandler(OnExportToHtml));
				menuItem.MenuItems.Add(subMenu);
			}
			if ((m_exportFormatFlags & ExportFormatFlags.Xml) == ExportFormatFlags.Xml)
			{
				s = ResourceManager.ResourceMgr.GetString("EXPORT_TO_XML");
				MenuItem subMenu = new MenuItem(s, new EventHandler(OnExportToXml));
				menuItem.MenuItems.Add(subMenu);
			}
			return menuItem;
		}

		#region Private handlers

		private void OnExportToExcel(Object sender, EventArgs e)
		{
			FileExporter xlsExporter = new FileExporter();
			// "OmsData" becomes the DataSet table name, and so the element name the exporter's
			// stylesheet selects rows by.
			xlsExporter.ExportControlContents(m_listView, ExportFormat.Excel, "OmsData");
		}
		private void OnExportToWord(Object sender, EventArgs e)
		{
			FileExporter wordExporter = new FileExporter();
			wordExporter.ExportControlContents(m_listView, ExportFormat.Word, "OmsData");
		}
		private void OnExportToPowerPoint(Object sender, EventArgs e)
		{
			FileExporter pptExporter = new FileExporter();
			pptExporter.ExportControlContents(m_listView, ExportFormat.PowerPoint, "OmsData");
		}
		private void OnExportToHtml(Object sender, EventArgs e)
		{
			FileExporter htmlExporter = new FileExporter();
			htmlExporter.ExportControlContents(m_listView, ExportFormat.Html, "OmsData");
		}
		private void OnExportToXml(Object sender, EventArgs e)
		{
			FileExporter xmlExporter = new FileExporter();
			xmlExporter.ExportControlContents(m_listView, ExportFormat.Xml, "OmsData");
		}

		#endregion
	}
}
