using System.Windows.Forms;
using System.Drawing;

namespace PELVAVIO.Common.UI.WinForms.Layouts
{
	/// <summary>
	/// Use this interface to define custom layout managers.
	/// Or, specialize AbstractLayoutManager to inherit the
	/// general elements of providing all the required --but
	/// lightly implemented--methods on LayoutManager.
	/// These include:
    ///     PreferedSize()      \ based on members rarely
    ///     MinimumSize()       / called methods on the Container Control
    ///     
    ///     LayoutContainer()   Actually places the elements based on data
    ///     
 	///     UnHookContainer()   Detatch container from the layout manager,
    ///                         note that we wish multiple Containers could
    ///                         be managed by their layout defined by the
    ///                         same LayoutManager.
    ///  Also adds an event mechanism for attribute changes, etc.
    ///  NOTE: AbstractLayoutManager is not quite a pure abstract
    ///        class and could be used directly, but is provided
    ///        for development and testing purposes.  It is expected
    ///        that a solid LayoutManager, such as a horizontal one,
    ///        would be designed by extending AbstractLayoutManager
	/// </summary>
	public interface ILayoutManager
	{
        /// <summary>
        /// Size the manager wants for the container's contents.
        /// </summary>
        Size        PreferredSize();
		Size        MinimumSize();

		/// <summary>
		/// Matches LayoutEventHandler so it can serve as the container's Layout handler.
		/// </summary>
		void LayoutContainer(object sender, LayoutEventArgs e);
        
		/// <summary>
		/// Stops reacting to the container's layout and to attribute changes.
		/// </summary>
		void UnHookContainer(Control container);
	}
}
