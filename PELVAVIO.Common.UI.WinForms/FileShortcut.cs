using System;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Permissions;

namespace PELVAVIO.Common.UI.WinForms {

	/// <summary>
	/// File Shortcut is our interface to all sorts of Shortcut stuff.
	/// </summary>
	public class FileShortcut
	{
		#region Constants
		private const string shortcutSuffix = ".lnk";

		private const int SW_SHOWNORMAL = 1;
		private const int SW_SHOWMINIMIZED = 2;
		private const int SW_SHOWMAXIMIZED = 3;
		private const int SW_SHOWMINNOACTIVE = 7;
		#endregion

		#region Fields
		private string shortcutFilepath;
		/// <summary>
		/// One buffer is reused for every string Load reads, so each value is copied out with
		/// ToString before the next call overwrites it. Its capacity is the most characters a
		/// single read can return.
		/// </summary>
		private StringBuilder buffer = new StringBuilder(5000);
		private IShellLink shellLink = (IShellLink) new ShellLink();
		private UCOMIPersistFile file;

		/// <summary>
		/// Arguments passed to the Shortcut.
		/// </summary>
		public string	arguments = "";
		/// <summary>
		/// Shortcut Description.
		/// </summary>
		public string	description = "";
		/// <summary>
		/// Shortcut HotKey.
		/// </summary>
		public Keys		hotKey = Keys.None;
		/// <summary>
		/// Icon path.
		/// </summary>
		public string	iconPath = "";
		/// <summary>
		/// Icon Index to be loaded from the icon file.
		/// </summary>
		public int iconIndex = 0;
		/// <summary>
		/// The actual path to the file the shorcut represents.
		/// </summary>
		public string path = "";
		/// <summary>
		/// Window(Process) style in which the file will be opened.
		/// </summary>
		public ProcessWindowStyle showCommand = ProcessWindowStyle.Normal;
		/// <summary>
		/// Working directory of the file.
		/// </summary>
		public string workingDirectory = "";
		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new File Shortcut.
		/// </summary>
		/// <param name="theShortcutFilepath">FilePath of the shortcut.</param>
		public FileShortcut(string theShortcutFilepath)
		{
			shortcutFilepath = theShortcutFilepath;
			if(!shortcutFilepath.EndsWith(shortcutSuffix))
				shortcutFilepath += shortcutSuffix;

			// The shell link object also implements the persist interface, so file and shellLink
			// are two views of one object. Loading through file fills what shellLink returns, and
			// saving through file writes what was set on shellLink.
			file = shellLink as UCOMIPersistFile;
			// An existing shortcut is read at once, so calling Save without changes keeps its
			// current settings.
			if(Exists())
				Load();
		}
		#endregion

		#region Properties
		/// <summary>
		/// Arguments passed to the Shortcut.
		/// </summary>
		public string Arguments
		{
			get { return arguments; }
			set { arguments = value; }
		}

		/// <summary>
		/// Shortcut Description.
		/// </summary>
		public string Description
		{
			get { return description; }
			set { description = value; }
		}

		/// <summary>
		/// Shortcut HotKey.
		/// </summary>
		public Keys Hotkey
		{
			get	{ return hotKey; }
			set { hotKey = value; }
		}

		/// <summary>
		/// Icon Index to be loaded from the icon file.
		/// </summary>
		public int IconIndex
		{
			get { return iconIndex; }
			set	{ iconIndex = value; }
		}

		/// <summary>
		/// Icon path.
		/// </summary>
		public string IconPath
		{
			get { return iconPath; }
			set	{ iconPath = value;}
		}

		/// <summary>
		/// The actual path to the file the shorcut represents.
		/// </summary>
		public string Path
		{
			get	{ return path; }
			set
			{
				// Only this setter rejects a .lnk target; Load writes the field directly.
				if(value.EndsWith(shortcutSuffix))
					throw new ArgumentException("A shortcut can't point to another shortcut.");
				path = value;
			}
		}

		/// <summary>
		/// Window(Process) style in which the file will be opened.
		/// </summary>
		public System.Diagnostics.ProcessWindowStyle ShowCommand
		{
			get { return showCommand; }
			set	{ showCommand = value; }
		}

		/// <summary>
		/// Working directory of the file.
		/// </summary>
		public string WorkingDirectory
		{
			get { return workingDirectory; }
			set { workingDirectory = value; }
		}
		#endregion

		#region Methods

		/// <summary>
		/// Determine whether the shortcut exists.
		/// </summary>
		/// <returns>true, if the shortcut exists,
		/// false otherwise.</returns>
		public bool Exists()
		{
			return File.Exists(shortcutFilepath);
		}

		/// <summary>
		/// Store the shortcut file.
		/// </summary>
		public void Save()
		{
			SaveAs(shortcutFilepath);
		}

		/// <summary>
		/// Store the shortcut file at a specified path.
		/// </summary>
		/// <param name="theFilename">The file path for the shortcut.</param>
		public void SaveAs(string theFilename)
		{
			shellLink.SetArguments(arguments);
			shellLink.SetDescription(description);
			shellLink.SetWorkingDirectory(workingDirectory);
			shellLink.SetPath(this.path);
			shellLink.SetIconLocation(iconPath, iconIndex);
			switch(showCommand)
			{
				// Minimized is written as 7, which shows the window minimized without activating
				// it. Load maps both 2 and 7 back to Minimized. Any other style, such as Hidden,
				// is saved as normal.
				case ProcessWindowStyle.Minimized:
					shellLink.SetShowCmd(SW_SHOWMINNOACTIVE);
					break;
				case ProcessWindowStyle.Maximized:
					shellLink.SetShowCmd(SW_SHOWMAXIMIZED);
					break;
				default:
					shellLink.SetShowCmd(SW_SHOWNORMAL);
					break;
			}
			// Keys holds Shift, Control and Alt at 0x10000, 0x20000 and 0x40000. Shifting right by
			// 8 moves them into the high byte and leaves the virtual key in the low byte. For
			// Ctrl+F5, 0x20000 >> 8 = 0x200, plus 0x74 gives 0x274.
			int hkModifiers = (Int32)(hotKey & Keys.Modifiers) >> 8;
			int hkKeyCode = (Int32)(hotKey & Keys.KeyCode);
			hkKeyCode += hkModifiers;
			// Unchecked so the 16-bit cast cannot throw in a checked build when the value exceeds
			// 0x7FFF.
			Int16 hk = unchecked((Int16)hkKeyCode);
			shellLink.SetHotkey(hk);

			// Same suffix rule as the constructor. SaveAs leaves shortcutFilepath unchanged, so
			// Save and Load keep using the constructor path. The folder is created first so a
			// shortcut can go into a directory that does not exist yet.
			if(!theFilename.EndsWith(shortcutSuffix))
				theFilename += shortcutSuffix;
			FileInfo fi = new FileInfo(theFilename);
			string path = fi.DirectoryName;
			if(!Directory.Exists(path))
				Directory.CreateDirectory(path);
			file.Save(theFilename, false);
		}

		/// <summary>
		/// Load the specified shortcut file.
		/// </summary>
		public void Load()
		{
			// Mode 0 opens the file for reading only.
			file.Load(shortcutFilepath, 0);
			shellLink.GetArguments(buffer, buffer.Capacity);
			arguments = buffer.ToString();
			shellLink.GetDescription(buffer, buffer.Capacity);
			description = buffer.ToString();
			short hk;
			shellLink.GetHotkey(out hk);
			// Reverses the packing in SaveAs by moving the modifier byte back up 8 bits. For
			// example, 0x274 gives 0x20000 | 0x74, which is Keys.Control | Keys.F5.
			int hkl = (hk & 0xFF00) << 8 | (hk & 0xFF);
			hotKey = (Keys)hkl;
			shellLink.GetIconLocation(buffer, buffer.Capacity, out iconIndex);
			iconPath = buffer.ToString();
			WIN32_FIND_DATA fd = new WIN32_FIND_DATA();
			shellLink.GetPath(buffer, buffer.Capacity, out fd, SLGP_FLAGS.SLGP_UNCPRIORITY);
			path = buffer.ToString();
			shellLink.GetWorkingDirectory(buffer, buffer.Capacity);
			workingDirectory = buffer.ToString();
			int showCmd;
			shellLink.GetShowCmd(out showCmd);
			switch(showCmd)
			{
				case SW_SHOWMINIMIZED:
				case SW_SHOWMINNOACTIVE:
					showCommand = ProcessWindowStyle.Minimized;
					break;
				case SW_SHOWMAXIMIZED:
					showCommand = ProcessWindowStyle.Maximized;
					break;
				default:
					showCommand = ProcessWindowStyle.Normal;
					break;
			}
		}
		#endregion
	}
}
