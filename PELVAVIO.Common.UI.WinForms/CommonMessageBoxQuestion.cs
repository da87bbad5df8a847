/*
 * Asks a question in a modal form, with an optional Warn flag, and returns the DialogResult the
 * form closed with.
 */
using System.Windows.Forms;
using PELVAVIO.Common.UI.WinForms.Dialogs;

namespace PELVAVIO.Common.UI.WinForms
{
	public class CommonMessageBoxQuestion
	{
		public static DialogResult Show(string Message, string Title)
		{
			using(CommonMessageBoxQuestionForm f = new CommonMessageBoxQuestionForm(Message, Title))
			{
				f.ShowDialog();

				// This is read inside the using block, before the form is disposed.
				return f.DialogResult;
			}
		}

		public static DialogResult Show(string Message, string Title, bool Warn)
		{
			using(CommonMessageBoxQuestionForm f = new CommonMessageBoxQuestionForm(Message, Title, Warn))
			{
				f.ShowDialog();

				return f.DialogResult;
			}
		}

	}
}
