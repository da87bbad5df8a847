/*
 * Shows a modal message form with a title and an optional icon, then disposes the form once the
 * user closes it.
 */
using System.Windows.Forms;
using PELVAVIO.Common.UI.WinForms.Dialogs;

namespace PELVAVIO.Common.UI.WinForms
{
	public class CommonMessageBox
	{
		public static void Show(string Message, string Title)
		{
			CommonMessageBoxForm f = new CommonMessageBoxForm(Message, Title);
			// Blocks until the user closes the form.
			f.ShowDialog();
			f.Dispose();
		}
		public static void Show(string Message, string Title, MessageBoxIcon icon)
		{
			CommonMessageBoxForm f = new CommonMessageBoxForm(Message, Title, icon);
			f.ShowDialog();
			f.Dispose();
		}
	}
}
