/*
 * Column header that also records a data type, which ListViewColumnSorter reads to choose how to
 * parse and compare that column's cells.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
	public class TypedColumnHeader : ColumnHeader
	{
		private Type m_dataType;

		public TypedColumnHeader(Type type, string text, int width, HorizontalAlignment alignment)
		{
			this.Text = text;
			this.Width = width;
			this.TextAlign = alignment;
			m_dataType = type;
		}

		/// <summary>
		/// Columns created without a type compare as String.
		/// </summary>
		public TypedColumnHeader(string text, int width, HorizontalAlignment alignment) : this(typeof(System.String), text, width, alignment)
		{
		}

		public Type Type
		{
			get
			{
				return m_dataType;
			}
		}
	}
}
