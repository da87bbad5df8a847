using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
    public class FlowLayout : AbstractLayoutManager
	{

		#region constructors / destructors
		public FlowLayout(IContainer container)
			  : base(container)
		{
		}
        public FlowLayout()
		{
		}
        public FlowLayout(Control control)
            : base(control)
		{
		}

        #endregion constructors / destructors
        #region LayoutManager implementation

        // this is a simplistic flow control that lays
        // out controls in a horizontal strip, wrapping
        // horizontally and vertically at the boundaries of the
        // encompassing container

        //                      SEE:
        // FlowLayoutPanel a Microsoft implementation that behaves VERY similar to this class at:
        //      "http://tinyurl.com/f9ce6"
        public override void LayoutContainer(object sender, LayoutEventArgs args)
        {
            Control.ControlCollection cc = m_container.Controls;
            int bufferoffsetX = 0;
            int bufferoffsetY = 0;

            Size composite = PreferredSize();  // calculate the size of the panel's interior
                                                // windows

            if (m_container is ScrollableControl)
            {
                ScrollableControl sc = (ScrollableControl)m_container;
                Point pt = sc.AutoScrollPosition;
                bufferoffsetX = pt.X;
                bufferoffsetY = pt.Y;
            }

            // AutoScrollPosition is zero or negative, so scrolling moves the start point up and
            // left.
            int originX = bufferoffsetX + m_attr.LeftMargin + m_container.ClientRectangle.Left;
            int originY = bufferoffsetY + m_attr.TopMargin + m_container.ClientRectangle.Top;
                
            // set up the initial position for the create window
            int clip = m_container.ClientRectangle.Right - m_attr.RightMargin;

            // set up the left boundary for wrap-around
            int cursorWrapX = originX;
            // Unused by the flow placement: it wraps only on width and never aligns children.
            int internalheight = composite.Height - (m_attr.TopMargin + m_attr.BottomMargin);
            int midlineX = originX - m_attr.LeftMargin + (composite.Width / 2);
            int midlineY = originY - m_attr.TopMargin + (composite.Height / 2);

            int rowheight = 0;

            foreach (Control c in cc)
            {
                if (!c.Visible) continue;
                // A child wider than the space left starts a new row at the left margin. A child
                // already at the start of a row is never moved down, even when it alone exceeds
                // the clip edge.
                if ((originX + c.Width) > clip && originX != cursorWrapX)  
                {
                    // Wrap on the right side
                    originY += rowheight + m_attr.VerticalPadding;
                    originX = cursorWrapX;
                    // reset the height for the row
                    rowheight = 0;
                }
                c.Top = originY;
                c.Left = originX;
                originX += c.Width;
                originX += m_attr.HorizontalPadding;
                if (rowheight < c.Height) rowheight = c.Height;
            }
        }
        #endregion LayoutManager implementation
    }
}
