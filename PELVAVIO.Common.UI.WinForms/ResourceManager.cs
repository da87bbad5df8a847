using System.Resources;
using System.Reflection;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// Summary description for ResourceManager.
	/// </summary>
	/// 
	public class ResourceManager
	{
        /// <summary> 
        /// Returns the ResourceManager instance that provides access to all 
        /// the project's internalized resources. <br> 
        /// </summary> 
		public static System.Resources.ResourceManager ResourceMgr
		{
			get
			{
				// Created lazily on first access; this check is not synchronized between threads.
				if (m_resMgr == null)
				{
                    // The base name must match the embedded resource's full name in the assembly
                    // that contains SortableListView.
                    m_resMgr = new System.Resources.ResourceManager("PELVAVIO.Common.UI.WinForms.ProjectResources", typeof(SortableListView).Assembly);
				}
				return m_resMgr;
			}
		}
		static System.Resources.ResourceManager m_resMgr = null;
	}
}
