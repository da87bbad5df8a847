/*
 * Places the container's visible children side by side in one row, in Controls order, with
 * HorizontalPadding between them. PreferredSize gives the row's total size including margins.
 * LayoutContainer uses that size to place the whole row in the client area by HorizontalAlignment
 * and VerticalAlignment, then sets each child's top by AlignCenters. Hidden children take no space
 * and are not moved.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
    public class HorizontalLayout : AbstractLayoutManager
    {

        #region constructors / destructors
        public HorizontalLayout(IContainer container)
            : base(container)
        {
        }
        public HorizontalLayout()
        {
        }
        public HorizontalLayout(Control control)
            : base(control)
        {
        }
                
        #endregion constructors / destructors
        #region Geometry Calculations
        /// <summary>
        /// Width is both side margins plus each visible child's width and one padding, less the
        /// trailing padding; height is the tallest visible child plus the top and bottom margins.
        /// With margins 2, padding 2 and children 50x20 and 30x40, width is 4+52+32-2 = 86 and
        /// height is 40+4 = 44.
        /// </summary>
        public override Size PreferredSize()
        {
            Control.ControlCollection cc = m_container.Controls;
            Size composite = new Size(m_attr.LeftMargin + m_attr.RightMargin ,m_attr.TopMargin + m_attr.BottomMargin);
            // add the padding between members and the borders
            int margins = m_attr.TopMargin + m_attr.BottomMargin;
            foreach (Control c in cc)
            {
                if (!c.Visible) continue;
                composite.Width += (c.Width + m_attr.HorizontalPadding);
                if (composite.Height < (c.Height + margins)) 
                    composite.Height = c.Height + margins;
            }
            composite.Width -= m_attr.HorizontalPadding;
            return composite;
        }
        #endregion Geometry Calculations
        #region LayoutManager implementation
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

            // AutoScrollPosition is zero or negative when scrolled, so adding it moves the row
            // along with the scrolled content.
            int originX = bufferoffsetX + m_attr.LeftMargin + m_container.ClientRectangle.Left;
            int originY = bufferoffsetY + m_attr.TopMargin + m_container.ClientRectangle.Top;

            int internalheight = composite.Height - (m_attr.TopMargin + m_attr.BottomMargin);
            // SizeToContainer stretches children to the client height less the margins and forces
            // top placement. These writes go through the attribute setters, so each one raises
            // AttributeChanged and requests another layout.
            if (m_attr.SizeToContainer)
            {
                internalheight = m_container.ClientRectangle.Height - (m_attr.TopMargin + m_attr.BottomMargin);
                m_attr.AlignCenters = ItemAllignment.Left;
                m_attr.VerticalAlignment = DockStyle.Top;
            }

            // Vertical alignment first, this modifies the row positions
            switch (m_attr.VerticalAlignment)
            {
                // Fill centers the row vertically. Client height 100 and composite height 44 give
                // 50-22+2 = 30 for the children's top.
                case DockStyle.Fill: // center it
                    originY = bufferoffsetY + ((m_container.ClientRectangle.Height / 2) - (composite.Height / 2));
                    originY += m_attr.TopMargin;
                    break;
                case DockStyle.Bottom:
                    originY = bufferoffsetY + m_container.ClientRectangle.Height - composite.Height;
                    originY += m_attr.TopMargin;
                    break;
            }
            int clientwidth, whitespace;
            // Left keeps the margin origin. Fill adds half the free width, so client width 200 and
            // row width 86 give 2+57 = 59. Right adds all of it, giving 116, so the last child
            // ends at 198, which is the right margin.
            switch (m_attr.HorizontalAlignment)
            {
                case DockStyle.Left:
                    break;
                case DockStyle.Fill: // center it
                    clientwidth = m_container.ClientRectangle.Width;
                    clientwidth -= composite.Width;
                    clientwidth /= 2;
                    originX += clientwidth;
                    break;
                case DockStyle.Right:
                    whitespace = m_container.ClientRectangle.Width - composite.Width;
                    originX += whitespace;
                    break;
            }

            // set up the horizontal starting position for the strip of control windows
            int cursorPositionX = originX;

            // midlineY is the vertical middle of the composite box and is used by Center
            // alignment. With originY 2 and height 44 it is 22, so a 20-high child gets top 12.
            int midlineX = originX - m_attr.LeftMargin + (composite.Width / 2);
            int midlineY = originY - m_attr.TopMargin + (composite.Height / 2);

            foreach (Control c in cc)
            {
                if (!c.Visible) continue;
                switch (m_attr.AlignCenters)
                {
                    case ItemAllignment.Center:
                        c.Top = midlineY - (c.Height / 2);
                        break;
                    case ItemAllignment.Left:
                        c.Top = originY;
                        break;
                    case ItemAllignment.Right:
                        // Aligns the child's bottom with the composite bottom less BottomMargin:
                        // 2-2+44-2-20 = 22 for a 20-high child, which then ends at 42.
                        c.Top = originY - m_attr.TopMargin + composite.Height - m_attr.BottomMargin - c.Height;
                        break;
                }
                c.Left = cursorPositionX;

                // internalheight is the tallest child's height, or the client height less the
                // margins under SizeToContainer.
                if (m_attr.MakeSameHeight)
                    if(c.Height != internalheight)
                        c.Height = internalheight;

                cursorPositionX += (c.Width);

                cursorPositionX += m_attr.HorizontalPadding;
            }
        }
        #endregion LayoutManager implementation

    }
}
