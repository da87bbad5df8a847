using System;
using System.Windows.Forms;
using System.Xml;
using PELVAVIO.Common.UserPreferences;

using PELVAVIO.Common.UI.WinForms.Dialogs;
using System.IO;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// Implements Smart Filter Interface.
	/// </summary>
	public class SmartFilter : ISmartFilter
	{
		//////////////////////////////////////////////////////////////////////
		#region Private Constants

		private const string SMART_FILTER_DIRECTORY = "SmartFilters";

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Private Fields

		private string m_name;
		/// <summary>
		/// Only PrivateFilter is handled. Save, Restore, Exists, GetCategories and GetFilterList
		/// throw NotImplementedException for any other type, and Delete does nothing.
		/// </summary>
		private SmartFilterType m_type;
		private string m_category;

		/// <summary>
		/// Writes and reads the filter body; Restore binds it to a control before loading.
		/// </summary>
		private ISmartFilterContents m_contents;

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Constructor

		/// <summary>
		/// Create a new Filter.
		/// </summary>
		/// <param name="type">The SmartFilterType filter type.</param>
		/// <param name="category">The category name.</param>
		/// <param name="name">The filter name.</param>
		/// 
		public SmartFilter(ISmartFilterContents contents, SmartFilterType type, string category, string name)
		{
			m_contents = contents;
			m_category = category;
			m_name = name;
			m_type = type;
		}

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Instance Methods

		/// <summary>
		/// Save Smart Filter.
		/// </summary>
		public void Save()
		{
			if(Type == SmartFilterType.PrivateFilter)
			{
				// A private filter is one isolated-storage stream named after the filter, inside
				// the category folder given by DirectoryName. The handler key must match the one
				// Restore registers.
				UserPreferencesIsolatedStorage store = new UserPreferencesIsolatedStorage(DirectoryName, Name);
				store.RegisterPersistHandler("SmartFilter" + m_name,new UserPreferencesPersistHandler(this.OnPersist));
				store.SavePrefences();
			}
			else
				throw new NotImplementedException("This feature is not yet implemented");
		}

		/// <summary>
		/// Restore Smart Filter.
		/// </summary>
		/// <param name="control">The control on which it needs to be applied.</param>
		public void Restore(Control control)
		{
			// Bound before loading so LoadFilterData can apply to the control. This happens even
			// when the type then throws.
			m_contents.SetControl(control);

			if(Type == SmartFilterType.PrivateFilter)
			{
				UserPreferencesIsolatedStorage store = new UserPreferencesIsolatedStorage(DirectoryName, Name);
				store.RegisterRestoreHandler("SmartFilter" + m_name,new UserPreferencesRestoreHandler(this.OnRestore));
				store.LoadPreferences();
			}
			else
				throw new NotImplementedException("This feature is not yet implemented");
		}

		public bool Exists()
		{
			if(Type == SmartFilterType.PrivateFilter)
			{
				UserPreferencesIsolatedStorage store = new UserPreferencesIsolatedStorage(DirectoryName, Name);
				return store.StreamExists();
			}
			else
				throw new NotImplementedException("This feature is not yet implemented");
		}


		public void Delete()
		{
			//If Stream to delete is private, Resolve the Saved Directory from Category Name.
			if(Type == SmartFilterType.PrivateFilter)
			{
				// Same folder and stream name that Save uses, joined as folder\name.
				string filePath = this.DirectoryName + @"\" + Name;
				UserPreferencesIsolatedStorage.DeleteStream(filePath);
			}
		}

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Properties

		public string Category
		{
			get {return m_category;}
			set {m_category = value;}
		}


		public string Name
		{
			get {return m_name;}
			set {m_name = value;}
		}

		public SmartFilterType Type
		{
			get {return m_type;}
			set {m_type = value;}
		}

		public ISmartFilterContents FilterContents
		{
			get {return m_contents;}
			set {m_contents = value;}
		}

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Static Methods

		public static string[] GetCategories(SmartFilterType type)
		{
			if(type == SmartFilterType.PrivateFilter)
			{
				string[] dirNames = UserPreferencesIsolatedStorage.GetDirectories(SMART_FILTER_DIRECTORY);

				// Category folders are named SmartFilters_<category>, so 'SmartFilters_Orders'
				// yields 'Orders'. Folders without the prefix are skipped.
				string prefix = SMART_FILTER_DIRECTORY + "_";
				System.Collections.ArrayList names = new System.Collections.ArrayList();
				int index;
				string catName;

				//Strip From Category Directory the Filter prefix
				foreach(string dirName in dirNames)
				{
					index = dirName.IndexOf(prefix);
					if(index != -1)
					{
						catName = dirName.Substring(prefix.Length);
						names.Add(catName);
					}
				}
				return (string[])names.ToArray(typeof(string));
			}
			else
				throw new NotImplementedException("This feature is not yet implemented");
		}

		/// <summary>
		/// Simple UI Wrapper to Select a Smart Filter.
		/// </summary>
		/// <param name="categoryName">The initial categoryName to load from.</param>
		/// <param name="control">The control on which the filter needs to be applied.</param>
		/// <param name="contents">The contents that the smart filter can saves.</param>
		/// <param name="type">The type of filter to load.</param>
		/// <returns>An instance of SmartFilter if the function succeeded,
		/// null otherwise.</returns>
		public static SmartFilter SelectSmartFilterUI(string categoryName, Control control, ISmartFilterContents contents, SmartFilterType type)
		{
			SmartFilter filter = null;

			using(SmartFilterLoad smartFilterForm = new SmartFilterLoad())
			{
				smartFilterForm.FilterList = GetFilterList(categoryName, type);
				// An empty name counts like Cancel and returns null. The filter is only named
				// here; nothing is loaded until Restore is called.
				if(smartFilterForm.ShowDialog() == DialogResult.OK && smartFilterForm.FilterName.Length > 0)
					filter = new SmartFilter(contents, type, categoryName, smartFilterForm.FilterName);
			}
			
			return filter;
		}


		/// <summary>
		/// Simple UI Wrapper to Save a Smart Filter.
		/// </summary>
		/// <param name="categoryName">The initial categoryName to load from.</param>
		/// <param name="control">The control on which the filter needs to be applied to.</param>
		/// <param name="contents">The contents that the smart filter can saves.</param>
		/// <param name="type">The type of filter to load.</param>
		/// <returns>An instance of SmartFilter if the function succeeded,
		/// null otherwise.</returns>
		public static SmartFilter SaveSmartFilterUI(string categoryName, Control control, ISmartFilterContents contents, SmartFilterType type)
		{
			SmartFilter filter = null;

			using(SmartFilterSave smartFilterForm = new SmartFilterSave())
			{
				DialogResult result;
				// Loops until a name is accepted or Cancel is chosen. OK on a new name returns the
				// filter. For an existing name, Yes overwrites, No shows the dialog again, and
				// Cancel ends with null. The filter is returned unsaved, so the caller must call
				// Save.
				do
				{
					result = smartFilterForm.ShowDialog();
					if(result == DialogResult.OK)
					{
						// Always creates a private filter, whatever type was passed.
						filter = new SmartFilter(contents, SmartFilterType.PrivateFilter, categoryName, smartFilterForm.FilterName);
						if(filter.Exists())
						{
							string str = string.Format("The Smart Filter with Name: {0} already Exists. Do you want to override it?",filter.Name);
							result = MessageBox.Show(control, str, "Save Smart Filter", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
						}
					}

					if(result == DialogResult.OK || result == DialogResult.Yes)
						if(filter != null)
							return filter;

				} while (result != DialogResult.Cancel);
			}

			return null;
		}

			/// <summary>
		/// Load a list of filters from the specified location.
		/// </summary>
		/// <param name="category">The category name from where to load the
		/// list of filters.</param>
		/// <param name="type">SmartFilterType type.</param>
		/// <returns>An array of filternames.</returns>
		public static string[] GetFilterList(string category, SmartFilterType type)
		{
			if(type == SmartFilterType.PrivateFilter)
				return UserPreferencesIsolatedStorage.GetStreamsForDirectory("SmartFilters_" + category);
			else
				throw new NotImplementedException("This feature is not yet implemented");
		}

		#endregion

		//////////////////////////////////////////////////////////////////////
		#region Private Methods

		private void OnPersist(object sender, UserPreferencesPersistEventArgs e)
		{
			XmlWriter xmlWriter = e.XmlWriter;

			// OnRestore looks for this element name, so both must change together.
			xmlWriter.WriteStartElement("FilterContents");
			m_contents.SaveFilterData(xmlWriter);
			xmlWriter.WriteEndElement();

		}

		private void OnRestore(object sender, UserPreferencesRestoreEventArgs e)
		{
			XmlReader xmlReader = e.XmlReader;
			XmlTextReader xmlTextReader = (XmlTextReader) xmlReader;

			// Reads forward to the first FilterContents element and hands the reader over while it
			// is positioned on it. If none is found, the contents are left as they were.
			while (xmlReader.Read())
			{
				if (xmlReader.NodeType == XmlNodeType.Element)
				{
					if (xmlReader.Name == "FilterContents")
					{
						m_contents.LoadFilterData(xmlReader);
						break;
					}
				}
			}
		}

		#endregion

		#region Private Properties
		private string DirectoryName
		{
			get
			{
				// Category 'Orders' gives 'SmartFilters_Orders'; a null category gives
				// 'SmartFilters_'.
				return SMART_FILTER_DIRECTORY + "_" + m_category;
			}
		}


		#endregion
	}
}
