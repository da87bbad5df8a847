using System;
using System.Drawing;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	#region SLGP_FLAGS enum
	/// <summary>
	/// Values combine bitwise.
	/// </summary>
	[Flags]
	public enum SLGP_FLAGS
	{
		SLGP_SHORTPATH = 0x1,
		SLGP_UNCPRIORITY = 0x2,
		SLGP_RAWPATH = 0x4
	}
	#endregion
}

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
	#region LayoutManager
	#region internal enum LayoutAnchor
	internal enum LayoutAnchor
	{
		None,
		Top,
		Left,
		Fill,
		Right,
		Bottom,
		CenterHorizontal,
		CenterVertical
	}
	#endregion

	#region internal enum LayoutFill
	internal enum LayoutFill
	{
		None,
		Vertical,
		Horizontal,
		Both
	}
	#endregion

	#region internal struct LayoutAttributes
	/// <summary>
	/// Row and Col each apply only to one layout direction, as noted on the fields.
	/// </summary>
	internal struct LayoutAttributes 
	{
		public LayoutAnchor Anchor;
		public LayoutFill Fill;
		public Size Size;
		public int Row; // used for vertical layouts
		public int Col; // used for horizontal layouts
	}
	#endregion

	#region interface ILayoutManager
	internal interface ILayoutManager
	{
		/// <summary>
		/// Signature matches a Control.Layout handler so it can be attached directly.
		/// </summary>
		void LayoutContainer(object sender, LayoutEventArgs e);

		Size PreferredSize();

		Size MinimumSize();

		LayoutAttributes Attributes
		{
			get;
			set;
		}
	}
	#endregion
	#endregion
}
