/*
 * Stacks the container's visible children top to bottom, in Controls order, with VerticalPadding
 * between them. PreferredSize gives the column's total size including margins. LayoutContainer
 * places the column by HorizontalAlignment and VerticalAlignment, then sets each child's left edge
 * by AlignCenters and optionally its width. Hidden children take no space and are not moved.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
    public class VerticalLayout : AbstractLayoutManager
    {
        #region constructors / destructors
        public VerticalLayout()
        {
        }
        public VerticalLayout(IContainer container)
            : base(container)
        {
        }
        public VerticalLayout(Control control)
            : base(control)
        {
        }
        #endregion constructors / destructors
        #region Geometry Calculations
        /// <summary>
        /// Height is the top and bottom margins plus each visible child's height and one padding,
        /// less the trailing padding; width is the widest visible child plus both side margins.
        /// Children 50x20 and 30x40 with margins and padding 2 give width 54 and height 4+22+42-2 =
        /// 66.
        /// </summary>
        public override Size PreferredSize()
        {
            Control.ControlCollection cc = m_container.Controls;
            Size composite = new Size(m_attr.LeftMargin + m_attr.RightMargin, m_attr.TopMargin + m_attr.BottomMargin);
            // add the padding between members and the borders
          
            // calculate the total internal width
            int margins = m_attr.LeftMargin + m_attr.RightMargin;
            foreach (Control c in cc)
            {
                if (!c.Visible) continue;
                composite.Height += (c.Height + m_attr.VerticalPadding);
                if (composite.Width < (c.Width + margins)) composite.Width = c.Width + margins;
            }
            composite.Height -= m_attr.VerticalPadding;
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
            int originX = bufferoffsetX + m_attr.LeftMargin + m_container.ClientRectangle.Left;
            int originY = bufferoffsetY + m_attr.TopMargin  + m_container.ClientRectangle.Top;

            int internalwidth = composite.Width - (m_attr.LeftMargin + m_attr.RightMargin);
            // SizeToContainer makes children as wide as the client area less the margins and
            // forces left placement; each write raises AttributeChanged and requests another
            // layout. Setting SizeToContainer has already turned MakeSameWidth on, so the stretch
            // applies.
            if (m_attr.SizeToContainer)
            {
                internalwidth = m_container.ClientRectangle.Width - (m_attr.LeftMargin + m_attr.RightMargin);
                m_attr.AlignCenters = ItemAllignment.Left;
                m_attr.HorizontalAlignment = DockStyle.Left;
            }

            // Horizontal alignment first, this modifies the column positions
            // and is independant of the vertical positioning
            switch (m_attr.HorizontalAlignment)
            {
                // None, Top, Bottom, Left and any other value keep the left-margin origin.
                case DockStyle.None:
                    break;
                case DockStyle.Top:
                    break;
                case DockStyle.Bottom:
                    break;
                case DockStyle.Left:
                default: // default is left (top left is default)
                    break;
                // Places the column so its content ends at the right margin. Client width 200 and
                // composite width 54 give 200-54+2 = 148.
                case DockStyle.Right:
                    originX = bufferoffsetX + m_container.ClientRectangle.Width - composite.Width;
                    originX += m_attr.LeftMargin;
                    break;
                // Fill centers the column: 100-27+2 = 75 for the same sizes.
                case DockStyle.Fill: // center it
                    originX = bufferoffsetX + ((m_container.ClientRectangle.Width / 2) - (composite.Width / 2));
                    originX += m_attr.LeftMargin;
                    break;
            }


            int ClientHeight, whitespace;
            // The vertical position uses ClientSize. Fill adds half the free height and Bottom
            // adds all of it, so client height 100 and column height 66 make Fill add 17 and
            // Bottom add 34.
            switch (m_attr.VerticalAlignment)
            {
                case DockStyle.Top:
                    break;
                case DockStyle.Fill: // center it
                    ClientHeight = m_container.ClientSize.Height;
                    ClientHeight -= composite.Height;
                    ClientHeight /= 2;
                    originY += ClientHeight;
                    break;
                case DockStyle.Bottom:
                    whitespace = m_container.ClientSize.Height - composite.Height;
                    originY += whitespace;
                    break;
            }

            // midlineX is the horizontal middle of the composite box. With originX 148 and width
            // 54 it is 173, so a centered 30-wide child gets Left 158.
            int midlineX = originX - m_attr.LeftMargin + (composite.Width / 2);
            int midlineY = originY - m_attr.TopMargin + (composite.Height / 2);

            foreach (Control c in cc)
            {
                if (!c.Visible) continue;
                c.Top = originY;

                switch (m_attr.AlignCenters)
                {
                    case ItemAllignment.Center:
                        c.Left = midlineX - (c.Width / 2);
                        break;
                    case ItemAllignment.Left:
                        c.Left = originX;
                        break;
                    case ItemAllignment.Right:
                        // Aligns the child's right edge with the composite right less RightMargin:
                        // 148-2+54-2-30 = 168 for a 30-wide child, which then ends at 198.
                        c.Left = originX - m_attr.LeftMargin + composite.Width - m_attr.RightMargin - c.Width;
                        break;
                }
                if (m_attr.MakeSameWidth)
                    if(c.Width != internalwidth)
                        c.Width = internalwidth;

                // Each child's top is the running originY, which advances by the child's height
                // plus VerticalPadding.
                originY += (c.Height);

                originY += m_attr.VerticalPadding;
            }
        }
        #endregion LayoutManager implementation
        
    }
}
