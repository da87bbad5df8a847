/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace PELVAVIO.Common.UI.WinForms
{
	public class Statics
	{
		public Statics()
		{
		}
	}
}
