namespace PELVAVIO.ARMClient.Utils
{
	/// <summary>
	/// Shows a message in the client's own dialog form rather than the system message box.
	/// </summary>
	public class CommonMessageBox
	{
		/// <summary>
		/// Shows a common message dialog box
		/// </summary>
		/// <param name="Title">The dialog box title</param>
		/// <param name="Message">The message to show to the user</param>
		public static void Show(string Title, string Message)
		{
			using(PELVAVIO.Common.UI.WinForms.Dialogs.CommonMessageBoxForm messageDlg = new PELVAVIO.Common.UI.WinForms.Dialogs.CommonMessageBoxForm(Message, Title))
			{
				// Modal and without an owner, so the caller blocks until the dialog closes.
				messageDlg.ShowDialog();
			}
		}
	}
}
