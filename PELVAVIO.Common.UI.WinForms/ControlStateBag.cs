/*
 * Saves and restores what the user has entered in a form's controls, keyed by control name, and
 * embeds it in XML. Saving walks the control tree, going into panels, user controls and group
 * boxes, and records one value per recognised control in a shared table. That table is then
 * SOAP-serialized and written out as raw text. Restoring reads the text back into the table, walks
 * the tree the same way, and applies each stored value to the control with the matching name. Keys
 * are bare names, so two controls in different containers that share a name overwrite each other.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Xml;

using PELVAVIO.Common.UI.WinForms;

namespace PELVAVIO.Common.UI.WinForms
{
	[Serializable]
	public class ControlStateBag 
	{
		private Hashtable m_values = new Hashtable();

		public Hashtable ControlValues
		{	
			get { return m_values; }
		}

		public ControlStateBag() 
		{
			m_values.Clear();
		}

		public void Clear() 
		{
			m_values.Clear();
		}

		public void SaveControlState(XmlWriter writer, Control control) 
		{
			// Clearing first keeps values from an earlier save out of this one.
			Clear();
			SaveControlState(control);

			MemoryStream ms = new MemoryStream();
			SoapFormatter formatter = new SoapFormatter();
			formatter.Serialize(ms, m_values);

			// Each byte becomes one char with the same code, so byte 0x3C is written as '<'.
			// RestoreControlState reverses this by keeping each char's low byte.
			byte[] byteData = ms.ToArray();
			char[] charData = new char[byteData.Length];
			for (int i=0; i < byteData.Length; i++) charData[i] = (char)byteData[i];

			writer.WriteRaw(charData, 0, charData.Length);
			ms.Close();
		}

		public void SaveControlState(Control outerControl) 
		{	
			foreach( Control c in outerControl.Controls ) 
			{
				// Panels and user controls are entered before the type chain runs. The chain
				// matches most types exactly, so subclasses of those controls are not saved, while
				// the two list-view classes are matched with is.
				if (c is Panel) SaveControlState(c);
				if (c is UserControl) SaveControlState(c);
				if (c.GetType() == typeof(GroupBox)) 
				{
					SaveControlState(c);
				} else if (c.GetType() == typeof(CheckBox)) {
					SaveCheckBoxState(c);
				} else if (c.GetType() == typeof(RadioButton)) {
					SaveRadioButtonState(c);
				} else if (c.GetType() == typeof(TextBox)) {
					SaveTextBoxState(c);
				} else if (c.GetType() == typeof(DateTimePicker)) {
					SaveDateTimePickerState(c);
				} else if (c.GetType() == typeof(CheckedListBox)) {
					SaveCheckedListBoxState(c);
				} else if (c.GetType() == typeof(ComboBox)) {
					SaveComboBoxState(c);
				} else if (c.GetType() == typeof(ListBox)) {
					SaveListBoxState(c);
				} else if (c.GetType() == typeof(ListView)) {
					SaveListViewState(c);
				} else if (c is ConfigurableListView) {
					SaveConfigurableListViewState(c);
				} else if (c is SortableListView2) {
					SaveSortableListView2State(c);
				}
			}
		}

		public void RestoreControlState(XmlReader reader, Control outerControl) 
		{
			// The reader must be positioned on the element that SaveControlState wrote into. The
			// table read here replaces the current one and is emptied once it has been applied.
			char[] charData = reader.ReadInnerXml().ToCharArray();
			byte[] byteData = new Byte[charData.Length];
			for (int i=0; i < charData.Length; i++) byteData[i] = (byte)charData[i];
			MemoryStream ms = new MemoryStream(byteData);
			SoapFormatter formatter = new SoapFormatter();
			m_values = (Hashtable)formatter.Deserialize(ms);
			RestoreControlState(outerControl);
			Clear();
		}

		//outercontrol is a usrcontrol or a panel
		public void RestoreControlState(Control outerControl) 
		{
			foreach( Control c in outerControl.Controls ) 
			{
				string controlName = c.Name;
				if (c is UserControl) 
				{
					RestoreControlState(c);
				} else if (c is Panel) 
				{
					RestoreControlState(c);
				} else if (c.GetType() == typeof(GroupBox)) 
				{
					RestoreControlState(c);
				} else if (!m_values.ContainsKey(controlName)) {
					// Nothing was saved for this control, so it keeps its state.
				} else if (c.GetType() == typeof(CheckBox)) {
					RestoreCheckBoxState(c, controlName);
				} else if (c.GetType() == typeof(RadioButton)) {
					RestoreRadioButtonState(c, controlName);
				} else if (c.GetType() == typeof(TextBox)) {
					RestoreTextBoxState(c, controlName);
				} else if (c.GetType() == typeof(DateTimePicker)) {
					RestoreDateTimePickerState(c, controlName);
				} else if (c.GetType() == typeof(CheckedListBox)) {
					RestoreCheckedListBoxState(c, controlName);
				} else if (c.GetType() == typeof(ComboBox)) {
					RestoreComboBoxState(c, controlName);
				} else if (c.GetType() == typeof(ListBox)) {
					RestoreListBoxState(c, controlName);
				} else if (c.GetType() == typeof(ListView)) {
					RestoreListViewState(c, controlName);
				} else if (c is ConfigurableListView) {
					RestoreConfigurableListView(c, controlName);
				} else if (c is SortableListView2) {
					RestoreSortableListView2State(c, controlName);
				}
			}
		}

		private void SaveCheckBoxState(Control control) 
		{
			CheckBox b = control as CheckBox;
			if (b != null) 
			{
				bool value = b.Checked;
				string name = b.Name;
				m_values[name] = value;
			}
		}

		private void SaveRadioButtonState(Control control) 
		{
			RadioButton b = control as RadioButton;
			if (b != null) 
			{
				bool value = b.Checked;
				string name = b.Name;
				m_values[name] = value;
			}
		}

		private void SaveTextBoxState(Control control) 
		{
			TextBox b = control as TextBox;
			if (b != null) 
			{
				string value = b.Text;
				string name = b.Name;
				m_values[name] = value;
			}
		}

		private void SaveDateTimePickerState(Control control) 
		{
			DateTimePicker b = control as DateTimePicker;
			if (b != null) 
			{
				System.DateTime value = b.Value;
				string name = b.Name;
				m_values[name] = value;
			}
		}
		private void SaveCheckedListBoxState(Control control) 
		{
			CheckedListBox b = control as CheckedListBox;
			if (b != null) 
			{
				string name = b.Name;
				ArrayList al = new ArrayList();
				CheckedListBox.CheckedItemCollection al2 = b.CheckedItems;
				// Each checked item is cast to string, so this handles only lists that hold
				// strings, and checks are stored by text rather than by position.
				foreach (string s  in al2 ) 
				{
					al.Add(s);
				}

				m_values[name] = al;
			}
		}
		private void SaveComboBoxState(Control control) 
		{
			ComboBox b = control as ComboBox;
			if (b != null) 
			{
				string value = b.Text;
				string name = b.Name;
				m_values[name] = value;
			}
		}

		private void SaveListBoxState(Control control) 
		{
			ListBox b = control as ListBox;
			if (b != null) 
			{
				string name = b.Name;
				ArrayList al = new ArrayList();
				// Selected positions are stored, not item text, so a restore selects whatever
				// items sit at those positions by then.
				foreach (Int32 i  in b.SelectedIndices ) 
				{
					al.Add(i);
				}
				m_values[name] = al;
			}
		}

		private void SaveListViewState(Control control) 
		{
			ListView b = control as ListView;
			if (b != null) 
			{
				string name = b.Name;
				ArrayList al = new ArrayList();
				foreach (Int32 i  in b.SelectedIndices ) 
				{
					al.Add(i);
				}
				m_values[name] = al;
			}
		}

		private void SaveConfigurableListViewState(Control control) 
		{
			ConfigurableListView b = control as ConfigurableListView;
			if (b != null) 
			{
				string name = b.Name;
				// Three entries are stored: [0] the info for every column, shown or hidden; [1]
				// the sorted column's header text, or empty when CurrentSortColumn lies past the
				// shown columns; [2] the sort order. RestoreConfigurableListView reads them in
				// that order.
				ArrayList al = new ArrayList();
				ArrayList al2 = new ArrayList();
				foreach (TypedColumnHeader ch in b.AllColumns) 
				{
					al2.Add(ch.Info);
				}
				al.Add(al2);

				if (b.CurrentSortColumn < b.Columns.Count) 
				{
					al.Add(b.Columns[b.CurrentSortColumn].Text);
				} else 
				{
					al.Add(String.Empty);
				}
				al.Add(b.CurrentSortOrder);
				m_values[name] = al;
			}
		}


		/// <summary>
		/// Each restore method expects the stored value to have the type its matching save method
		/// wrote, so a different type under the same name makes the cast throw.
		/// </summary>
		private void RestoreCheckBoxState(Control control, string controlName) 
		{
			CheckBox b = control as CheckBox;

			if (b != null) 
			{
				bool value = (bool)m_values[controlName];
				b.Checked = value;
			}
		}

		private void RestoreRadioButtonState(Control control, string controlName) 
		{
			RadioButton rb = control as RadioButton;
			if (rb != null) 
			{
				bool value = (bool)m_values[controlName];
				rb.Checked = value;
			}
		}
		private void RestoreTextBoxState(Control control, string controlName) 
		{
			TextBox b = control as TextBox;
			if (b != null) 
			{
				string value = (string)m_values[controlName];
				b.Text = value;
			}
		}

		private void RestoreDateTimePickerState(Control control, string controlName) 
		{
			DateTimePicker b = control as DateTimePicker;
			if (b != null) 
			{
				System.DateTime value = (System.DateTime)m_values[controlName];
				b.Value = value;
			}
		}

		private void RestoreCheckedListBoxState(Control control, string controlName) 
		{
			CheckedListBox b = control as CheckedListBox;
			if (b!= null) 
			{
				ArrayList al = (ArrayList)m_values[controlName];
				// Items are matched by text against the saved checks, so an item that moved gets
				// its check back and a saved text with no item left is ignored.
				for (int i=0; i < b.Items.Count; i++) 
				{
					string s = (string)b.Items[i];
					//ensure that the checkbox is unchecked first
					b.SetItemCheckState(i,CheckState.Unchecked);
					foreach (string s2 in al) 
					{
						if (s2 == s) 
						{
							b.SetItemCheckState(i,CheckState.Checked);
							break;
						}
					}
				}
				control.Invalidate();
			}
		}

		public void RestoreComboBoxState(Control control, string controlName) 
		{
			ComboBox box = control as ComboBox;
			if (box != null) 
			{
				string value = (string)m_values[controlName];
				box.Text = value;
			}
		}

		private void RestoreListBoxState(Control control, string controlName) 
		{
			ListBox lb = control as ListBox;
			if (lb != null) 
			{
				// The existing selection is cleared so that only the saved indices end up
				// selected.
				lb.ClearSelected();

				ArrayList al = (ArrayList)m_values[controlName];
				foreach (int i in al ) 
				{
					lb.SetSelected(i, true);
				}
			}
		}

		private void RestoreListViewState(Control control, string controlName) 
		{
			ListView lv = control as ListView;
			if (lv != null) 
			{
				lv.SelectedItems.Clear();

				ArrayList al = (ArrayList)m_values[controlName];
				foreach (int i in al ) 
				{
					// Saved indices past the current item count are skipped, so a shorter list
					// restores only the positions it still has.
					if (i < lv.Items.Count)
						lv.Items[i].Selected = true;
				}
			}
		}

		private void RestoreConfigurableListView(Control control, string controlName) 
		{
			ConfigurableListView lv = control as ConfigurableListView;
			if (lv != null) 
			{
				ArrayList al = (ArrayList)m_values[controlName];
				ArrayList colInfo = (ArrayList)al[0];
				string currentSortedColumnName = (string)al[1];
				// Both the full column list and the displayed columns are rebuilt from the saved
				// info, each with its own header object.
				lv.AllColumns.Clear();
				lv.Columns.Clear();
				int count = 0;
				// count is the position among shown columns, so the sort index points at the
				// displayed column. For example, with A shown, B hidden and C shown and sorted,
				// count is 1 when C is reached, which is C's place among the shown columns.
				foreach (TypedColumnHeaderInfo inf in colInfo) 
				{
					if (inf.Text == currentSortedColumnName) 
					{
						lv.CurrentSortColumn = count;
					} 
					lv.Columns.Add(new TypedColumnHeader(inf));
					lv.AllColumns.Add(new TypedColumnHeader(inf));
					if (inf.Display) 
					{
						count++;
					}
				}
				lv.CurrentSortOrder = (SortOrder)al[2];
			}
		}

		private void SaveSortableListView2State(Control control) 
		{
			SortableListView2 lv = control as SortableListView2;
			if (lv != null) 
			{
				try 
				{
					// Two entries are stored: [0] the ColumnMap names and [1] the sort column as
					// text, or "0" when it lies past the column count. Any exception leaves this
					// control unrecorded, so its restore is skipped.
					string name = lv.Name;
					ArrayList al = new ArrayList();
					ArrayList al2 = new ArrayList();
					string[] cols = lv.ColumnMap;
					if (al2 != null) 
					{
						foreach (string s in cols) 
						{
							al2.Add(s);
						}
						al.Add(al2);

						if (lv.CurrentSortColumn < lv.Columns.Count) 
						{
							al.Add(lv.CurrentSortColumn.ToString());
						} 
						else 
						{
							al.Add("0");
						}
						m_values[name] = al;
					}
				} 
				catch 
				{
				}
			}
		}

		private void RestoreSortableListView2State(Control control, string controlName) 
		{
			SortableListView2 lv = control as SortableListView2;
			if (lv != null) 
			{
				ArrayList al = (ArrayList)m_values[controlName];
				ArrayList cols = (ArrayList)al[0];

				lv.ColumnMap = cols.ToArray(typeof(string)) as string[];
				try 
				{	
					// A failed parse leaves the current sort column unchanged, after the column
					// map has already been applied.
					lv.CurrentSortColumn = Int32.Parse(al[1].ToString());
				} 
				catch 
				{
				}
			}
		}

	}
}
