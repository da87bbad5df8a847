/*
 * Holds the spacing, margin, alignment and sizing options the layout managers read. Every property
 * setter raises AttributeChanged, even when the value is unchanged, so a subscribed manager lays
 * out its container again.
 */
using System;
using System.Windows.Forms;  // for DockStyle enumeration only:
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
	public class LayoutAttributes
	{
		#region Constants
		public enum HAlignment : int{LEFT, MIDDLE, RIGHT}
		public enum VAlignment : int{TOP,  MIDDLE, BOTTOM }
		/// <summary>
		/// Indexes into m_margins; the four margin properties read and write these slots.
		/// </summary>
		public const int LEFT=0, RIGHT=1, TOP=2, BOTTOM=3;
		#endregion

		public event EventHandler AttributeChanged;

		#region public Data
		protected int       m_vPad=2;
		protected int       m_hPad=2;

		/// <summary>
		/// Margins in LEFT, RIGHT, TOP, BOTTOM order, each set to 2 by the constructor.
		/// </summary>
		protected int[]     m_margins = new int[4];

		/// <summary>
		/// These two are public fields, so writing them directly changes the alignment without
		/// raising AttributeChanged; the HorizontalAlignment and VerticalAlignment properties do
		/// raise it. VerticalAlignment starts as Fill, which the layouts treat as centering.
		/// </summary>
		public DockStyle    m_horzAlign   = DockStyle.Left;
        public DockStyle m_vertAlign = DockStyle.Fill;

		protected bool      m_sizeContainer = false;

		protected bool      m_sizeToContainer = false;
	    protected ItemAllignment    m_alignCenters=ItemAllignment.Center;
        protected bool      m_sameWidth = false;
        protected bool      m_sameHeight = false;
		#endregion publicData

		#region constructors
		public LayoutAttributes()
		{
			for(int i=0; i<m_margins.Length; i++) m_margins[i] = 2;
		}
        #endregion constructors
        
        #region implementation
        [Browsable(true)]
		public int VerticalPadding
		{
			get { return m_vPad; }
			set { m_vPad = value;
				  this.FireAttributeChanged(); }
		}

        [Browsable(true)]
		public int HorizontalPadding
		{
			get { return m_hPad; }
			set { m_hPad = value;
				  this.FireAttributeChanged(); }
		}
		
        [Browsable(true)]
		public int LeftMargin
		{
			get { return m_margins[LEFT]; }
			set { m_margins[LEFT] = value;
				  this.FireAttributeChanged(); }
		}
		
        [Browsable(true)]
		public int RightMargin
		{
			get { return m_margins[RIGHT]; }
			set { m_margins[RIGHT] = value;
				  this.FireAttributeChanged(); }
		}

		[Browsable(true)]
		public int TopMargin
		{
			get { return m_margins[TOP]; }
			set { m_margins[TOP] = value;
				  this.FireAttributeChanged(); }
		}

        [Browsable(true)]
		public int BottomMargin
		{
			get { return m_margins[BOTTOM]; }
			set { m_margins[BOTTOM] = value;
				  this.FireAttributeChanged(); }
		}
		
                
        [Browsable(true)]
		public bool SizeContainer
		{
			get { return m_sizeContainer; }
			set { m_sizeContainer = value;
				  this.FireAttributeChanged(); }
		}
        [Browsable(true)]
		public bool MakeSameHeight
		{
			get { return m_sameHeight; }
			set { m_sameHeight = value;
				  this.FireAttributeChanged(); }
		}
        [Browsable(true)]
		public bool MakeSameWidth
		{
			get { return m_sameWidth; }
			set { m_sameWidth = value;
				  this.FireAttributeChanged(); }
		}   
 
        [Browsable(true)]
		public DockStyle HorizontalAlignment
		{
			get { return m_horzAlign; }
			set { m_horzAlign = value;
				  this.FireAttributeChanged(); }
		}
        [Browsable(true)]
		public DockStyle VerticalAlignment
		{
			get { return m_vertAlign; }
			set { m_vertAlign = value;
				  this.FireAttributeChanged(); }
		}
		
        [Browsable(true)]
		public ItemAllignment AlignCenters
		{
			get { return m_alignCenters; }
			set { m_alignCenters = value;
				  this.FireAttributeChanged(); }
		}	
        
        /// <summary>
        /// Turning this on also clears SizeContainer and turns on MakeSameWidth by writing the
        /// fields directly, so all three changes raise only one AttributeChanged. Turning it off
        /// leaves those two settings as they are.
        /// </summary>
        [Browsable(true)]
        public bool SizeToContainer
        {
            get { return m_sizeToContainer; }
            set { m_sizeToContainer = value;
                if (value)
                {
                    m_sizeContainer = false;
                    m_sameWidth = true;
                }
                  this.FireAttributeChanged(); }
        }
        #endregion implementation

        #region Event Firing
        /// <summary>
        /// Raises AttributeChanged with an empty AttributeChangedEventArgs when there are
        /// subscribers. Exceptions from handlers are caught and dropped, so a setter never fails
        /// because of a relayout, but handlers after a throwing one in the chain are not called.
        /// </summary>
        private void FireAttributeChanged()
		{
		    try
		    {
		        if (AttributeChanged != null)
		        {
                    AttributeChangedEventArgs args = new AttributeChangedEventArgs();
                    AttributeChanged(this, args);
                }
		    }
		    catch {}
		    finally{}
		}

		#endregion Event Firing

	}
}
