/*
 * Names export targets twice: as single choices and as bit flags that can be combined, with All
 * covering every defined flag.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	#region ExportFormat enum
	public enum ExportFormat
	{
		Excel,
		Word,
		Html,
		PowerPoint,
		Xml
	}
	#endregion

	#region ExportFormatFlags enum
	public enum ExportFormatFlags
	{
		None = 0x00,
		Excel = 0x01,
		Word = 0x02,
		Html = 0x04,
		PowerPoint = 0x08,
		Xml = 0x10,
		All = 0xFF
	}



	#endregion
}
