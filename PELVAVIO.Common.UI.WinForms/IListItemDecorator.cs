/*
 * Declares the display settings for one list item, each readable and writable: background and
 * foreground colors, two image indexes and a checked state.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	#region IListItemDecorator class
	
	public interface IListItemDecorator
	{
		System.Drawing.Color Background
		{
			get;
			set;
		}

		System.Drawing.Color Foreground
		{
			get;
			set;
		}

		int ImageIndex
		{
			get;
			set;
		}

		int StateImageIndex
		{
			get;
			set;
		}

		bool Checked
		{
			get;
			set;
		}
	}

    #endregion
}
