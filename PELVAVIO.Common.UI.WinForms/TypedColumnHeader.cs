/*
 * ColumnHeader that also carries the .NET type of its column's data and a displayed flag.
 * ListViewColumnSorter reads Type to choose how cell text is parsed before comparing. Headers come
 * either from a TypedColumnHeaderInfo, whose type name maps to a Type, or from explicit values;
 * the shorter constructors default to string type and displayed true.
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// Summary description for ExtendedColumnHeader.
	/// </summary>
	[Serializable()]
	public class TypedColumnHeader : ColumnHeader
	{
		private Type m_dataType;
		private bool m_displayed = true;

		public TypedColumnHeaderInfo Info
		{
			// Builds a new snapshot on every read, so changing the returned object does not alter
			// this header.
			get { return new TypedColumnHeaderInfo(Type, Width, Text, TextAlign, Displayed); }
		}

		public TypedColumnHeader(TypedColumnHeaderInfo info)
		{
			Text = info.Text;
			TextAlign = info.Alignment;
			Displayed = info.Display;
			Width = info.Width;

			// Only these lowercase names match, case-sensitively; "String" or any other name
			// throws ArgumentException.
			switch (info.TheType)
			{
				case "string":
					m_dataType = typeof(string);
					break;
				case "double":
					m_dataType = typeof(double);
					break;
				case "single":
					m_dataType = typeof(float);
					break;
				case "int32":
					m_dataType = typeof(int);
					break;
				case "int16":
					m_dataType = typeof(short);
					break;
				case "int64":
					m_dataType = typeof(long);
					break;
				case "datetime":
					m_dataType = typeof(DateTime);
					break;
				case "boolean":
					m_dataType = typeof(bool);
					break;
				default:
					throw new ArgumentException("unexpected type");
			}
		}

		public TypedColumnHeader(Type type, string text, int width, HorizontalAlignment alignment, bool display)
		{
			Text = text;
			Width = width;
			TextAlign = alignment;
			m_dataType = type;
			m_displayed = display;
		}

		public TypedColumnHeader(Type type, string text, int width, HorizontalAlignment alignment)
			: this(type, text, width, alignment ,true)
		{ }

		/// <summary>
		/// Type defaults to string, which the sorter compares case-insensitively.
		/// </summary>
		public TypedColumnHeader(string text, int width, HorizontalAlignment alignment, bool display)
			: this(typeof(string), text, width, alignment, display)
		{
		}

		public TypedColumnHeader(string text, int width, HorizontalAlignment alignment)
			: this(typeof(string), text, width, alignment)
		{
		}

		/// <summary>
		/// The flag is only stored here; setting it changes neither Width nor anything else on the
		/// header.
		/// </summary>
		public bool Displayed
		{
			get { return m_displayed; }
			set { m_displayed = value; }
		}
		/// <summary>
		/// The type of the data that this column contains.
		/// </summary>
		public Type Type
		{
			get { return m_dataType; }
		}
	}
}
