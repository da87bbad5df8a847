/*
 * Shows the given validation errors in a modal ValidationSummary dialog and disposes the dialog
 * once it closes.
 */
using PELVAVIO.ARMClient.ARMDataObjects;
using PELVAVIO.ARMClient.ProxyObjects;
using PELVAVIO.ARMClient.Dialogs;
using log4net;
using System.Media;

namespace PELVAVIO.ARMClient.Utils
{
	public class ValidationErrorSummary
	{
		public ValidationErrorSummary(){}
		public static void Show(ArmDataValidationError[] Errors)
		{
			using(ValidationSummary summary = new ValidationSummary(Errors))
			{
				summary.ShowDialog();
			}
		}
	}
}
