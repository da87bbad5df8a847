using System.Windows.Forms;
using System.Collections;
using PELVAVIO.Common.UI.WinForms.Dialogs;

namespace PELVAVIO.Common.UI.WinForms
{
	public class ErrorSummary
	{		
		/// <summary>
		/// Lists the errors modally, then focuses the field the user chose. The ctrl argument is
		/// not used.
		/// </summary>
		public static void Show(ArrayList Errors, System.Windows.Forms.Control ctrl)
		{
			ErrorSummaryForm f = new ErrorSummaryForm(Errors);
			f.ShowDialog();

			// Check to see if it has a selected control,set the focus to the selected control.
			if(f.SelectedControl != null)
			{
				// Exact type test, so controls derived from TextBox are focused without selecting
				// their text.
				if(f.SelectedControl.GetType() == typeof(System.Windows.Forms.TextBox))
				{
					System.Windows.Forms.TextBox txtBox = f.SelectedControl as System.Windows.Forms.TextBox;
					txtBox.SelectAll();
				}

				f.SelectedControl.Focus();
			}
			f.Dispose();
		}
	}
}
