/*
 * Sort direction read by ListViewColumnSorter; None makes every comparison equal.
 */
namespace PELVAVIO.ARMClient.Utils
{
	public enum SortOrder
	{
		None = 0,
		Ascending = 1,
		Descending = 2
	}
}
