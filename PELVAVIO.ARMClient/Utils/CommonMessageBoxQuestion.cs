using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
	/// <summary>
	/// Yes/no prompt through the client's own dialog form.
	/// </summary>
	public class CommonMessageBoxQuestion
	{
		/// <summary>
		/// Shows a common question dialog box
		/// </summary>
		/// <param name="Title">The dialog box title</param>
		/// <param name="Message">The message to show to the user</param>
		/// <returns>The dialog box result (DialogResult.Yes, DialogResult.No, et cetera)</returns>
		public static DialogResult Show(string Title, string Message)
		{
			using(PELVAVIO.Common.UI.WinForms.Dialogs.CommonMessageBoxQuestionForm messageDlg = new PELVAVIO.Common.UI.WinForms.Dialogs.CommonMessageBoxQuestionForm(Message, Title))
			{
				messageDlg.ShowDialog();
				// DialogResult is read after ShowDialog returns; the form sets which buttons give Yes
				// or No.
				return messageDlg.DialogResult;
			}
		}
	}
}
