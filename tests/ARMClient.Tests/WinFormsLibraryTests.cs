/*
 * Exercises the shared WinForms library without showing a window: list view sorting and export,
 * the layout managers and UIValidator. Column clicks are simulated through the protected
 * OnColumnClick, and layout managers are made without their constructors, so the tests reach only
 * the logic behind them.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Xsl;
using Binarymission.WinFormControls;
using PELVAVIO.Common.UI.WinForms;
using PELVAVIO.Common.UI.WinForms.Layouts;
using Xunit;
using SortOrder = PELVAVIO.Common.UI.WinForms.SortOrder;

namespace ARMClient.Tests
{
	/// <summary>
	/// 008: the sortable list view and its export menu, the layout managers, UIValidator and the
	/// message boxes.
	/// </summary>
	public class WinFormsLibraryTests
	{
		/// <summary>
		/// Calls the protected OnColumnClick by reflection, the path a header click takes, since no
		/// mouse input reaches the list in a test.
		/// </summary>
		private static void ClickColumn(ListView list, int column)
		{
			typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(list, new object[] { new ColumnClickEventArgs(column) });
		}

		/// <summary>
		/// Reads one column's text row by row in the list's current order, so it shows the result
		/// of the last sort.
		/// </summary>
		private static string[] Column(ListView list, int column)
		{
			return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
		}

		[Fact]
		public void The_list_sorts_by_the_clicked_columns_type_reverses_on_a_second_click_and_puts_blanks_first()
		{
			SortableListView list = new SortableListView();
			list.View = View.Details;
			list.Columns.Add(new TypedColumnHeader("Part", 80, HorizontalAlignment.Left));
			list.Columns.Add(new TypedColumnHeader(typeof(int), "Qty", 80, HorizontalAlignment.Right));
			list.Columns.Add(new TypedColumnHeader(typeof(DateTime), "Date", 80, HorizontalAlignment.Right));
			list.Columns.Add(new TypedColumnHeader(typeof(double), "Weight", 80, HorizontalAlignment.Right));
			list.Items.Add(new ListViewItem(new[] { "b", "10", "12/01/2026", "1E+30" }));
			list.Items.Add(new ListViewItem(new[] { "C", "9", "", "2.5" }));
			list.Items.Add(new ListViewItem(new[] { "a", "100", "01/15/2026", "" }));
			// A list sorts once it has its window, as it has on screen.
			Assert.NotEqual(IntPtr.Zero, list.Handle);

			// The quantity column is typed int, so 9, 10, 100 sort by value; as text, 10 and 100
			// would come before 9.
			ClickColumn(list, 1);
			Assert.Equal(new[] { "9", "10", "100" }, Column(list, 1));
			Assert.Equal(1, list.CurrentSortColumn);
			Assert.Equal(SortOrder.Ascending, list.CurrentSortOrder);
			ClickColumn(list, 1);
			Assert.Equal(new[] { "100", "10", "9" }, Column(list, 1));
			// The untyped column compares text without case: a, b, C rather than C, a, b.
			ClickColumn(list, 0);
			Assert.Equal(new[] { "a", "b", "C" }, Column(list, 0));
			// Blank cells sort first in the date and double columns, and 1E+30 is read as a number
			// larger than 2.5.
			ClickColumn(list, 2);
			Assert.Equal(new[] { "", "01/15/2026", "12/01/2026" }, Column(list, 2));
			ClickColumn(list, 3);
			Assert.Equal(new[] { "", "2.5", "1E+30" }, Column(list, 3));
		}

		[Fact]
		public void The_export_menu_has_one_entry_per_format_set_and_none_for_none()
		{
			// Two flags set give two entries under one Export Contents item.
			SortableListView list = new SortableListView(ExportFormatFlags.Excel | ExportFormatFlags.Html);
			Menu.MenuItemCollection entries = list.ContextMenu.MenuItems[0].MenuItems;
			Assert.Equal("Export Contents", list.ContextMenu.MenuItems[0].Text);
			Assert.Equal(new[] { "Export to Excel", "Export to HTML" }, entries.Cast<MenuItem>().Select(m => m.Text).ToArray());

			// With no format left, the whole Export Contents item goes, not just its entries.
			list.ExportFormatFlags = ExportFormatFlags.None;
			Assert.Equal(0, list.ContextMenu.MenuItems.Count);

			// The exported table keeps headings and values of columns whose names are no XML names.
			list.Columns.Add(new TypedColumnHeader("Qty (pcs)", 80, HorizontalAlignment.Left));
			list.Columns.Add(new TypedColumnHeader("1st & <last>", 80, HorizontalAlignment.Left));
			list.Items.Add(new ListViewItem(new[] { "24", "SN1" }));
			FileExporter exporter = new FileExporter();
			// The list becomes a DataSet, a stylesheet is generated from its first table and
			// applied to the data; the heading's ampersand and angle brackets must come out
			// escaped in the HTML.
			DataSet data = exporter.ToDataSet(list, "Unit Loads");
			XmlDocument xsl = new XmlDocument();
			xsl.LoadXml(exporter.GenerateXSLStylesheet(data.Tables[0]));
			XslTransform transform = new XslTransform();
			transform.Load(xsl, null, null);
			StringWriter html = new StringWriter();
			transform.Transform(new XmlDataDocument(data), null, html, null);
			Assert.Contains(">1st &amp; &lt;last&gt;<", html.ToString());
			Assert.Contains(">24<", html.ToString());
			Assert.Contains(">SN1<", html.ToString());
		}

		/// <summary>
		/// The managers start a kernel32 timer in their constructors, which Mono lacks; the
		/// placement is tested on an instance made without them.
		/// </summary>
		private static Panel LaidOut<T>(int width, Action<LayoutAttributes> attributes, params Size[] sizes) where T : AbstractLayoutManager
		{
			Panel panel = new Panel();
			panel.Size = new Size(width, 200);
			foreach (Size size in sizes)
			{
				Button b = new Button();
				b.Size = size;
				panel.Controls.Add(b);
			}
			// The manager is made without running its constructor, so no timer starts, and its
			// attributes and container are set by hand; the defaults pin the layout to the top
			// left.
			T manager = (T)FormatterServices.GetUninitializedObject(typeof(T));
			LayoutAttributes attr = new LayoutAttributes();
			attr.VerticalAlignment = DockStyle.Top;
			attr.HorizontalAlignment = DockStyle.Left;
			attr.AlignCenters = ItemAllignment.Left;
			attributes(attr);
			manager.Attributes = attr;
			manager.LayoutManagerContainer = panel;
			panel.PerformLayout();
			return panel;
		}

		private static Point[] Places(Panel panel)
		{
			return panel.Controls.Cast<Control>().Select(c => c.Location).ToArray();
		}

		[Fact]
		public void The_layout_managers_place_children_as_their_attributes_say()
		{
			// With 40 by 20 buttons the managers leave 2 pixels at the edge and between items:
			// vertically 2, 2+20+2 = 24, 46; horizontally 2, 2+40+2 = 44, 86.
			Size s = new Size(40, 20);
			Assert.Equal(new[] { new Point(2, 2), new Point(2, 24), new Point(2, 46) },
				Places(LaidOut<VerticalLayout>(200, delegate { }, s, s, s)));
			Assert.Equal(new[] { new Point(2, 2), new Point(44, 2), new Point(86, 2) },
				Places(LaidOut<HorizontalLayout>(200, delegate { }, s, s, s)));
			// In a 100-wide panel a third button would end at 86+40 = 126, so it wraps to the next
			// row at y 24.
			Assert.Equal(new[] { new Point(2, 2), new Point(44, 2), new Point(2, 24) },
				Places(LaidOut<FlowLayout>(100, delegate { }, s, s, s)));
			// A horizontal padding of 12 replaces the 2-pixel gap: 2+40+12 = 54.
			Assert.Equal(new[] { new Point(2, 2), new Point(54, 2) },
				Places(LaidOut<FlowLayout>(200, delegate(LayoutAttributes a) { a.HorizontalPadding = 12; }, s, s)));
			// Centred on the 200-wide panel, the 40-wide button sits at (200-40)/2 = 80 and the
			// 60-wide one at (200-60)/2 = 70.
			Assert.Equal(new[] { new Point(80, 2), new Point(70, 24) },
				Places(LaidOut<VerticalLayout>(200, delegate(LayoutAttributes a) { a.HorizontalAlignment = DockStyle.Fill; a.AlignCenters = ItemAllignment.Center; }, s, new Size(60, 20))));
		}

		[Fact]
		public void The_ui_validator_reports_missing_and_out_of_range_input_and_empty_or_reversed_dates()
		{
			// Each validator call appends its error to Errors, in call order, until ClearErrors;
			// the label's trailing colon is dropped, so Name: gives Name is a required field!
			UIValidator validator = new UIValidator();
			TextBox name = new TextBox(), qty = new TextBox(), weight = new TextBox();
			BinaryDatePicker start = new BinaryDatePicker(), end = new BinaryDatePicker();

			name.Text = "";
			qty.Text = "15";
			weight.Text = "12.5";
			validator.StringValidator(name, "Name:", true);
			validator.IntegerValidator(qty, "Quantity:", true, 1, 10);
			validator.DecimalValidator(weight, "Weight:", true, 1m, 10m);
			// The pickers are left untouched, and the start one is reported as having no valid
			// date.
			validator.DateRangeValidator(start, "Start:", end, "End:");
			string[] errors = validator.Errors.Cast<ValidationError>().Select(e => e.ErrorDescription).ToArray();
			Assert.Equal(4, errors.Length);
			Assert.Equal("Name is a required field!", errors[0]);
			Assert.StartsWith("Quantity must be between", errors[1]);
			Assert.StartsWith("Weight must be between", errors[2]);
			Assert.Equal("Start please enter a valid date!", errors[3]);

			validator.ClearErrors();
			start.Value = new DateTime(2026, 12, 14);
			end.Value = new DateTime(2026, 12, 1);
			// With the end before the start the check returns false and the message uses the end
			// label.
			Assert.False(validator.DateRangeValidator(start, "Start:", end, "End:"));
			Assert.Equal("End end date cannot be before start date!", ((ValidationError)validator.Errors[0]).ErrorDescription);

			validator.ClearErrors();
			name.Text = "Jim";
			qty.Text = "5";
			weight.Text = "2.5";
			// Moving the end past the start makes the range valid, and with every field in bounds
			// HasErrors stays false.
			end.Value = new DateTime(2026, 12, 20);
			validator.StringValidator(name, "Name:", true);
			validator.IntegerValidator(qty, "Quantity:", true, 1, 10);
			validator.DecimalValidator(weight, "Weight:", true, 1m, 10m);
			Assert.True(validator.DateRangeValidator(start, "Start:", end, "End:"));
			Assert.False(validator.HasErrors);
		}
	}
}
