/*
 * Lists the outcomes of checking a date picker's value, from valid to out of range.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	internal enum DateInputState
	{
		Valid,
		Invalid,
		Null,
		Before1900,
		OutOfRange
	}
}
