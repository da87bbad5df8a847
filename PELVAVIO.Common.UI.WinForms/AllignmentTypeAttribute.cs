/*
 * Attribute holding an item alignment and a pixel width, both writable after construction. Without
 * a width argument the width is 80, the same value the field starts with.
 */
using System;

namespace PELVAVIO.Common.UI.WinForms
{
	public class AllignmentTypeAttribute : System.Attribute
	{
        #region data
        private  ItemAllignment m_align = ItemAllignment.Center;
        private  int            m_width = 80;
        #endregion data
        #region constructors
        public AllignmentTypeAttribute(ItemAllignment align)
		{
			m_align = align;
            m_width = 80;
		}
		public AllignmentTypeAttribute(ItemAllignment align, int width)
		{
			m_align = align;
			m_width = width;
        }
        #endregion constructors
        #region accessors
        public ItemAllignment Align
		{
			get { return m_align; }
			set { m_align = value; }
		}
		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}
        #endregion accessors
	}
}
