/*
 * Enum ItemAllignment: Center is 0, Left 1 and Right 2, by declaration order.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	#region ItemAllignment enum
	public enum ItemAllignment
	{
		Center,
		Left,
		Right
	}
	#endregion
}
