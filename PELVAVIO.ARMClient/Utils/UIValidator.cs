/*
 * Checks the text of TextBox controls as strings, integers or decimals, and collects each failure
 * as a ValidationError in a shared list, setting HasErrors once one is added. Each public overload
 * fills in defaults and hands off to a private Validate method. That method reads the text, strips
 * trailing colons from the field name, and reports a missing required value. It then returns on an
 * empty optional value and otherwise checks format and range. Errors build up across calls until
 * ClearErrors empties the list, so clearing before a new round keeps earlier failures out of it.
 */
using System;
using System.Windows.Forms;

namespace PELVAVIO.ARMClient.Utils
{
	public class UIValidator
	{
		/// <summary>
		/// Holds ValidationError objects from every validator call, as an ArrayList, the type
		/// ErrorSummary.Show takes.
		/// </summary>
		private System.Collections.ArrayList m_errors = new System.Collections.ArrayList();
		private bool m_hasErrors = false;

		/// <summary>
		/// Replacing the list leaves HasErrors as it was, so the flag matches the list only while
		/// changes go through AddErrorSummary and ClearErrors.
		/// </summary>
		public System.Collections.ArrayList Errors
		{
			get
			{
				return m_errors;
			}
			set
			{
				m_errors = value;
			}
		}

		public bool HasErrors
		{
			get
			{
				return m_hasErrors;
			}
			set
			{
				m_hasErrors = value;
			}
		}

		/// <summary>
		/// The same list object is emptied in place, so any reference already taken from Errors
		/// also sees it empty.
		/// </summary>
		public void ClearErrors()
		{
			m_errors.Clear();
			m_hasErrors = false;
		}

		/// <summary>
		/// Records an error tied to no control; trailing colons are stripped, so "Age:" becomes
		/// "Age", and displayFieldName must not be null.
		/// </summary>
		public void AddErrorSummary(string errorDescription, string displayFieldName)
		{
			displayFieldName = displayFieldName.TrimEnd(':');
			m_errors.Add(new ValidationError(errorDescription, displayFieldName, null));

			// The count is at least one after the Add, so HasErrors becomes true here.
			if (m_errors.Count > 0)
				m_hasErrors = true;
		}

		public void AddErrorSummary(string errorDescription, string displayFieldName, Control control)
		{
			displayFieldName = displayFieldName.TrimEnd(':');
			m_errors.Add(new ValidationError(errorDescription, displayFieldName, control));

			if (m_errors.Count > 0)
				m_hasErrors = true;
		}

		/// <summary>
		/// Required, with both length bounds 0, which turns the length check off.
		/// </summary>
		public void StringValidator(Control control, string fieldName) 
		{ 
			ValidateString(control, fieldName, true, 0, 0); 
		}

		public void StringValidator(Control control, string fieldName, bool required) 
		{ 
			ValidateString(control, fieldName, required, 0, 0); 
		}

		public void StringValidator(Control control, string fieldName, bool required, int minLength, int maxLength) 
		{
			ValidateString(control, fieldName, required, minLength, maxLength); 
		}

		/// <summary>
		/// Adds at most one error per call; control and fieldName must not be null. The type test
		/// is an exact match, so a control whose runtime type is not TextBox itself, even a
		/// subclass, throws instead of being recorded.
		/// </summary>
		private void ValidateString(Control control, string fieldName, bool required, int minLength, int maxLength)
		{	
			string controlValue = null;

			if (control.GetType() == typeof(System.Windows.Forms.TextBox))
			{
				System.Windows.Forms.TextBox textbox = control as System.Windows.Forms.TextBox;
				controlValue = control.Text;
			}
			else
				throw(new Exception("Validation Control Type Not Supported!"));

			// Trimmed here too, so a label such as "Age:" yields the message "Age is a required
			// field!".
			fieldName = fieldName.TrimEnd(':');

			if (controlValue == null || controlValue.Length == 0) 
			{
				if (required) 
				{
					this.AddErrorSummary(fieldName + " is a required field!", fieldName, control);
					return;
				}
			}

			// An empty optional field passes with no length check, even when minLength is set.
			if (controlValue == null || controlValue.Length == 0) 
				if (!required)
					return;

			// Setting only maxLength enforces only it, and setting only minLength (maxLength 0)
			// leaves the length without a maximum.
			if ((minLength > 0 || maxLength > 0))
			{
				// For example, min 3 and max 10 with "ab" gives "must be at least 3 characters and
				// at most 10 characters!"; min 5 and max 5 with "abc" gives "must be 5
				// characters!"; min 4 and max 0 with "abc" gives "must be at least 4 characters!".
				if (controlValue.Length < minLength || (maxLength > 0 && controlValue.Length > maxLength))
					if (minLength == maxLength)
						this.AddErrorSummary(fieldName + " must be " + minLength.ToString() + " characters!", fieldName, control);
					else if (maxLength == 0)
						this.AddErrorSummary(fieldName + " must be at least " + minLength.ToString() + " characters!", fieldName, control);
					else
						this.AddErrorSummary(fieldName + " must be at least " + minLength.ToString() + " characters and at most " + maxLength.ToString() + " characters!", fieldName, control);
			}
		}

		/// <summary>
		/// Required, over the full int range, so only a parse failure can add an error.
		/// </summary>
		public void IntegerValidator(Control control, string fieldName) 
		{ 
			ValidateInteger(control, fieldName, true, int.MinValue, int.MaxValue); 
		}

		public void IntegerValidator(Control control, string fieldName, bool required) 
		{ 
			ValidateInteger(control, fieldName, required, int.MinValue, int.MaxValue); 
		}

		public void IntegerValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidateInteger(control, fieldName, required, minValue, maxValue); 
		}

		private void ValidateInteger(Control control, string fieldName, bool required, int minValue, int maxValue)
		{
			string controlValue = null;
			int tempInt = 0;

			if (control.GetType() == typeof(System.Windows.Forms.TextBox))
			{
				System.Windows.Forms.TextBox textbox = control as System.Windows.Forms.TextBox;
				controlValue = control.Text;
			}
			else
				throw(new Exception("Validation Control Type Not Supported!"));

			fieldName = fieldName.TrimEnd(':');

			if (controlValue == null || controlValue.Length == 0)
			{
				if (required)
				{
					this.AddErrorSummary(fieldName + " is a required field!", fieldName, control);
					return;
				}
			}

			if ((controlValue == null || controlValue.Length == 0) && !required)
				return;

			// Convert.ToInt32 parses with the current culture; "3.5" and out-of-range text such as
			// "99999999999" both throw and share the "not a valid integer" message.
			try
			{
				tempInt = Convert.ToInt32(controlValue);

				// Bounds are inclusive: with 1 and 10, "10" passes and "11" adds "must be between
				// the values of 1 and 10!".
				if (tempInt < minValue || tempInt > maxValue)
					this.AddErrorSummary(fieldName + " must be between the values of " + minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
			catch (System.Exception)
			{
				this.AddErrorSummary(fieldName + " is not a valid integer!", fieldName, control);
				return;
			}
		}

		/// <summary>
		/// Required, from 0 to int.MaxValue, so zero is accepted.
		/// </summary>
		public void PositiveIntegerValidator(Control control, string fieldName) 
		{ 
			ValidatePositiveInteger(control, fieldName, true, 0, int.MaxValue); 
		}

		public void PositiveIntegerValidator(Control control, string fieldName, bool required) 
		{ 
			ValidatePositiveInteger(control, fieldName, required, 0, int.MaxValue); 
		}

		public void PositiveIntegerValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidatePositiveInteger(control, fieldName, required, minValue, maxValue); 
		}

		private void ValidatePositiveInteger(Control control, string fieldName, bool required, int minValue, int maxValue)
		{
			string controlValue = null;
			int tempInt = 0;

			if (control.GetType() == typeof(System.Windows.Forms.TextBox))
			{
				System.Windows.Forms.TextBox textbox = control as System.Windows.Forms.TextBox;
				controlValue = control.Text;
			}
			else
				throw(new Exception("Validation Control Type Not Supported!"));

			fieldName = fieldName.TrimEnd(':');

			if (controlValue == null || controlValue.Length == 0) 
			{
				if (required) 
				{
					this.AddErrorSummary(fieldName + " is a required field!", fieldName, control);
					return;
				}
			}

			if ((controlValue == null || controlValue.Length == 0) && !required)
				return;

			try
			{
				tempInt = Convert.ToInt32(controlValue);

				// "-4" gets the positive-integer message whatever minValue is; with bounds 1 and
				// 10, "0" passes this test and fails the range check instead.
				if (tempInt < 0)
					this.AddErrorSummary(fieldName + " is not a valid positive integer!", fieldName, control);
				else
					if (tempInt < minValue || tempInt > maxValue)
						this.AddErrorSummary(fieldName + " must be between the values of " + minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
			catch (System.Exception)
			{
				this.AddErrorSummary(fieldName + " is not a valid integer!", fieldName, control);
				return;
			}
		}

		/// <summary>
		/// The bounds are ints even for decimals, so the defaults still cap the value: "3000000000"
		/// adds a range error naming 2147483647.
		/// </summary>
		public void DecimalValidator(Control control, string fieldName) 
		{ 
			ValidateDecimal(control, fieldName, true, int.MinValue, int.MaxValue); 
		}

		public void DecimalValidator(Control control, string fieldName, bool required) 
		{ 
			ValidateDecimal(control, fieldName, required, int.MinValue, int.MaxValue); 
		}

		public void DecimalValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidateDecimal(control, fieldName, required, minValue, maxValue); 
		}

		/// <summary>
		/// Same flow as ValidateInteger, but Convert.ToDecimal accepts fractions such as "12.5",
		/// which then go to the range check.
		/// </summary>
		private void ValidateDecimal(Control control, string fieldName, bool required, int minValue, int maxValue)
		{
			string controlValue = null;
			decimal tempDecimal = 0;

			if (control.GetType() == typeof(System.Windows.Forms.TextBox))
			{
				System.Windows.Forms.TextBox textbox = control as System.Windows.Forms.TextBox;
				controlValue = control.Text;
			}
			else
				throw(new Exception("Validation Control Type Not Supported!"));

			fieldName = fieldName.TrimEnd(':');

			if (controlValue == null || controlValue.Length == 0)
			{
				if (required)
				{
					this.AddErrorSummary(fieldName + " is a required field!", fieldName, control);
					return;
				}
			}

			if ((controlValue == null || controlValue.Length == 0) && !required)
				return;

			try
			{
				tempDecimal = Convert.ToDecimal(controlValue);

				// Each int bound is converted to decimal for the comparison; with 0 and 10, "10.5"
				// is out of range.
				if (tempDecimal < minValue || tempDecimal > maxValue)
					this.AddErrorSummary(fieldName + " must be between the values of " + minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
			catch (System.Exception)
			{
				this.AddErrorSummary(fieldName + " is not a valid decimal!", fieldName, control);
				return;
			}
		}

		public void PositiveDecimalValidator(Control control, string fieldName) 
		{ 
			ValidatePositiveDecimal(control, fieldName, true, 0, int.MaxValue); 
		}

		public void PositiveDecimalValidator(Control control, string fieldName, bool required) 
		{ 
			ValidatePositiveDecimal(control, fieldName, required, 0, int.MaxValue); 
		}

		public void PositiveDecimalValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidatePositiveDecimal(control, fieldName, required, minValue, maxValue); 
		}

		/// <summary>
		/// A negative value such as "-0.5" gets the positive-decimal message; zero passes that test
		/// and goes to the range check.
		/// </summary>
		private void ValidatePositiveDecimal(Control control, string fieldName, bool required, int minValue, int maxValue)
		{
			string controlValue = null;
			decimal tempDecimal = 0;

			if (control.GetType() == typeof(System.Windows.Forms.TextBox))
			{
				System.Windows.Forms.TextBox textbox = control as System.Windows.Forms.TextBox;
				controlValue = control.Text;
			}
			else
				throw(new Exception("Validation Control Type Not Supported!"));

			fieldName = fieldName.TrimEnd(':');

			if (controlValue == null || controlValue.Length == 0) 
			{
				if (required) 
				{
					this.AddErrorSummary(fieldName + " is a required field!", fieldName, control);
					return;
				}
			}

			if ((controlValue == null || controlValue.Length == 0) && !required)
				return;

			try
			{
				tempDecimal = Convert.ToDecimal(controlValue);

				if (tempDecimal < 0)
					this.AddErrorSummary(fieldName + " is not a valid positive decimal!", fieldName, control);
				else
					if (tempDecimal < minValue || tempDecimal > maxValue)
						this.AddErrorSummary(fieldName + " must be between the values of " + minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
			catch (System.Exception)
			{
				// Text that does not parse as a decimal, such as "abc", or is too large for
				// decimal ends up here.
				this.AddErrorSummary(fieldName + " is not a valid decimal!", fieldName, control);
				return;
			}
		}
	}
}
