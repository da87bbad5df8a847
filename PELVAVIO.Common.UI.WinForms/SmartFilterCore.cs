/*
 * Defines a saved filter that has a name, a category and a public or private type. The filter can
 * be saved, deleted, checked for existence and restored onto a control. Its content is handed to a
 * separate object that writes and reads the filter data as XML and binds it to a control.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace PELVAVIO.Common.UI.WinForms
{
	#region SmartFilterType enum
	public enum SmartFilterType
	{
		PublicFilter,
		PrivateFilter
	}
	#endregion

	#region SmartFilter interface

	public interface ISmartFilter
	{ 
		void Save();
		void Restore(Control control);
		void Delete();
		bool Exists();

		string Name
		{
			get;
			set;
		}

		SmartFilterType Type
		{
			get;
			set;
		}

		string Category
		{
			get;
			set;
		}

		ISmartFilterContents FilterContents
		{
			get;
			set;
		}
	}
	#endregion

	#region ISmartFilterContents interface
	public interface ISmartFilterContents
	{
		void SaveFilterData(System.Xml.XmlWriter writer);
		void LoadFilterData(XmlReader reader);
		void SetControl(Control control);
	}
	#endregion
}
