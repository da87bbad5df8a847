/*
 * Base layout manager that binds a LayoutAttributes set to a WinForms container and lays the
 * container out again whenever either one changes. Setting LayoutManagerContainer hooks the
 * container's Layout event to AbstractLayoutContainer. Setting Attributes subscribes to
 * AttributeChanged, which calls PerformLayout on the container. On each Layout event the container
 * is suspended, optionally resized to PreferredSize, and the subclass's LayoutContainer places the
 * children. Nothing is placed until both a container and attributes are present.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
	public abstract class AbstractLayoutManager : System.ComponentModel.Component, ILayoutManager, IDisposable
	{
		#region Internal members
		private IContainer components;

		/// <summary>
		/// Control whose children are arranged. It is null until LayoutManagerContainer is set, and
		/// PreferredSize and LayoutContainer read its Controls, so they need it set.
		/// </summary>
		protected Control m_container = null;

		protected LayoutAttributes m_attr = null;
        protected HighPerfTimer m_timer = new HighPerfTimer();
		#endregion Internal members

		#region Life and death
		public AbstractLayoutManager(IContainer container)
		{
            m_timer.Start();
            Attributes = new LayoutAttributes();

			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			container.Add(this);
			components = new System.ComponentModel.Container();
		}
		public AbstractLayoutManager()
		{
            m_timer.Start();
			components = new System.ComponentModel.Container();
            Attributes = new LayoutAttributes();
		}

		/// <summary>
		/// The container is assigned before the attributes. The Layout raised inside the setter
		/// therefore finds m_attr null and places nothing, and the later SetAttributes call
		/// triggers the first real layout.
		/// </summary>
		public AbstractLayoutManager(Control container)
		{
            m_timer.Start();
            LayoutManagerContainer = container;
            Attributes             = new LayoutAttributes();
        }

		#endregion Life and death

		#region Geometry Calculations
		/// <summary>
		/// Takes the largest child width and the largest child height separately, over all children
		/// including hidden ones and without margins. Children 50x20 and 30x40 give 50x40, and no
		/// children give 0x0.
		/// </summary>
		public virtual Size PreferredSize()
		{
		    Control.ControlCollection cc = m_container.Controls;
            Size composite = new Size(0, 0);
            foreach (Control c in cc)
			{
                if (composite.Width <= c.Width)
                    composite.Width = c.Width;

                if (composite.Height <= c.Height)
                    composite.Height = c.Height;
			}
            return composite;
		}

		public virtual Size MinimumSize()
		{
		    return PreferredSize();
		}
		#endregion Geometry Calculations

		#region Properties
        [Browsable(false)]
		public LayoutAttributes Attributes
		{
			get
			{
				return m_attr;
			}
			set
			{
				SetAttributes( value );
			}
		}

		/// <summary>
		/// Moves the AttributeChanged subscription from the old set to the new one and lays out the
		/// current container at once. Unsubscribing from the old set first means a replaced set no
		/// longer triggers layouts.
		/// </summary>
		protected void SetAttributes(LayoutAttributes attr)
		{
		    if(m_attr != null)
                m_attr.AttributeChanged -= new EventHandler(AttributeChanged);
            m_attr = attr;
			if(m_container != null)
				m_container.PerformLayout();

			m_attr.AttributeChanged += new EventHandler(AttributeChanged);
		}
		private void AttributeChanged(object sender, EventArgs e)
		{
			if(m_container != null)
				m_container.PerformLayout();
		}
		
		[Browsable(true)]
		public virtual Control LayoutManagerContainer
		{
			get { return m_container; }
			set
			{
				// UnHookContainer also drops the attribute subscription; it is taken up again, so
				// attribute changes still trigger a relayout after a container swap.
				if(m_container != null)
                    UnHookContainer(m_container);
				if(m_container != null && m_attr != null)
					m_attr.AttributeChanged += new EventHandler(AttributeChanged);
                
				m_container = value;
				if(value != null)
				{
				    m_container.Layout += new LayoutEventHandler(AbstractLayoutContainer);
					m_container.PerformLayout();
				}
			}
		}

        /// <summary>
        /// Removes this manager's Layout handler from the held container and its AttributeChanged
        /// handler from the held attribute set.
        /// </summary>
        public virtual void UnHookContainer(Control container)
        {
            if (m_container != null)
                m_container.Layout -= new LayoutEventHandler(AbstractLayoutContainer);
            
            if (m_attr != null)
                m_attr.AttributeChanged -= new EventHandler(AttributeChanged);
        }

        /// <summary>
        /// Layout is suspended while the container is resized and its children are moved, so those
        /// changes do not start nested layouts before ResumeLayout. With SizeContainer on, the
        /// client area is set to PreferredSize before LayoutContainer runs, so the subclass works
        /// with the new size.
        /// </summary>
        protected virtual void AbstractLayoutContainer(object sender, LayoutEventArgs args)
		{
            m_container.SuspendLayout();
            if (m_attr != null)
			{
                if (m_attr.SizeContainer)
				{
                    Size s = PreferredSize();
                    m_container.ClientSize = s;
				}

				LayoutContainer(sender, args);
			}
            m_container.ResumeLayout();
		}
		#endregion Properties

        #region IDisposable Members

        void IDisposable.Dispose()
		{
            UnHookContainer(m_container);

			// Take yourself off the Finalization queue 
			// to prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this);
		}

		#endregion

        #region convenience accessors
		/// <summary>
		/// Each of these forwards to the current Attributes, so a change raises AttributeChanged
		/// and lays out the container again. All of them need Attributes to be set.
		/// </summary>
		[Browsable(true)]
		public int VerticalPadding
		{
			get { return m_attr.VerticalPadding; }
			set { m_attr.VerticalPadding = value; }
		}
		[Browsable(true)]
		public int HorizontalPadding
		{
			get { return m_attr.HorizontalPadding; }
			set { m_attr.HorizontalPadding = value; }
		}
		[Browsable(true)]
		public int LeftMargin
		{
			get { return m_attr.LeftMargin; }
			set { m_attr.LeftMargin = value; }
		}
		[Browsable(true)]
		public int RightMargin
		{
			get { return m_attr.RightMargin; }
			set { m_attr.RightMargin = value; }
		}
		[Browsable(true)]
		public int TopMargin
		{
			get { return m_attr.TopMargin; }
			set { m_attr.TopMargin = value; }
		}
		[Browsable(true)]
		public int BottomMargin
		{
			get { return m_attr.BottomMargin; }
			set { m_attr.BottomMargin = value; }
		}
		[Browsable(true)]
		public bool SizeContainer
		{
			get { return m_attr.SizeContainer; }
			set { m_attr.SizeContainer = value; }
		}
		[Browsable(true)]
		public bool SizeToContainer
		{
			get { return m_attr.SizeToContainer; }
			set { m_attr.SizeToContainer = value; }
		}
		[Browsable(true)]
		public bool MakeSameHeight
		{
			get { return m_attr.MakeSameHeight; }
			set { m_attr.MakeSameHeight = value; }
		}
		[Browsable(true)]
		public bool MakeSameWidth
		{
			get { return m_attr.MakeSameWidth; }
			set { m_attr.MakeSameWidth = value; }
		}
		[Browsable(true)]
		public DockStyle HorizontalAlignment
		{
			get { return m_attr.HorizontalAlignment; }
			set { m_attr.HorizontalAlignment = value; }
		}
		[Browsable(true)]
		public DockStyle VerticalAlignment
		{
			get { return m_attr.VerticalAlignment; }
			set { m_attr.VerticalAlignment = value; }
		}
		[Browsable(true)]
		public ItemAllignment AlignCenters
		{
			get { return m_attr.AlignCenters; }
			set { m_attr.AlignCenters = value; }
		}

        #endregion convenience accessors
        #region Layout implementation
        public abstract void LayoutContainer(object sender, LayoutEventArgs e);
		#endregion Layout implementation

	}
	public class AttributeChangedEventArgs : EventArgs{public AttributeChangedEventArgs(){}}
}
