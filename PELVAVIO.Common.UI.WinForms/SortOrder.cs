/*
 * Enum SortOrder: None is 0 and so the default, Ascending 1, Descending 2.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	#region SortOrder enum
	public enum SortOrder
	{
		None,
		Ascending,
		Descending
	}
	#endregion
}
