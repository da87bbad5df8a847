using System.Collections;
using System.Windows.Forms;
using PELVAVIO.ARMClient.Dialogs;

namespace PELVAVIO.ARMClient.Utils
{
	/// <summary>
	/// Shows collected errors and moves focus to the field chosen in the dialog.
	/// </summary>
	public class ErrorSummary
	{
		/// <summary>
		/// Shows a validation errors summary dialog box
		/// </summary>
		/// <param name="Errors">The errors that need to be shown to the user</param>
		public static void Show(ArrayList Errors)
		{
			ErrorSummaryForm errorDlg = new ErrorSummaryForm(Errors);
			errorDlg.ShowDialog();

			// Null when the user closed the dialog without choosing an error, or chose one added
			// without a control.
			if (errorDlg.SelectedControl != null)
			{
				// Only an exact TextBox has its text selected, so typing replaces the bad value.
				if (errorDlg.SelectedControl.GetType() == typeof(System.Windows.Forms.TextBox))
				{
					System.Windows.Forms.TextBox selectedTextbox = errorDlg.SelectedControl as System.Windows.Forms.TextBox;
					selectedTextbox.SelectAll();
				}

				// Focus is set after the modal dialog closes, so it lands on the owning form's
				// control.
				errorDlg.SelectedControl.Focus();
			}
			errorDlg.Dispose();
		}
	}
}
