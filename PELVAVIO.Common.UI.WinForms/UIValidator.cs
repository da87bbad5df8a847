/*
 * Collects validation failures from WinForms input controls into one shared list of
 * ValidationError entries. Each public validator forwards to a private check that reads the
 * control and tests the required, parse and range rules in that order. The check stops at the
 * first failure, so each call adds at most one error through AddErrorSummary, which also raises
 * HasErrors. Text-based checks accept only a plain TextBox; date checks read a BinaryDatePicker
 * value and also return whether it passed. Errors accumulate across calls, so a caller runs
 * ClearErrors, calls the validators for a form, then reads HasErrors and Errors.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using Binarymission.WinFormControls;

namespace PELVAVIO.Common.UI.WinForms
{
	/// <summary>
	/// The validators never reset the error list or the flag, so one instance can gather every
	/// error on a form before they are shown together.
	/// </summary>
	public class UIValidator
	{
		/// <summary>
		/// Entries are ValidationError objects in the order they were added. Replacing the list
		/// through the setter leaves HasErrors unchanged, and the list must be non-null because
		/// ClearErrors and every add use it directly.
		/// </summary>
		public ArrayList Errors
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
		
		/// <summary>
		/// Within this class only AddErrorSummary and ClearErrors change this flag; the setter lets
		/// a caller change it without touching Errors, so the two can disagree.
		/// </summary>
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
		/// Validators only append, so call this before each new pass or earlier errors will still
		/// be reported.
		/// </summary>
		public void ClearErrors()
		{
			m_errors.Clear();
		    m_hasErrors = false;
		}

		/// <summary>
		/// Records an error with no control attached, for failures not tied to one input, and marks
		/// HasErrors.
		/// </summary>
		public void AddErrorSummary(string errorDescription, string displayFieldName) 
		{
			m_errors.Add(new ValidationError(errorDescription, displayFieldName, null));

			if(m_errors.Count > 0) 
				m_hasErrors = true;
		}

		/// <summary>
		/// Same as the overload above, but keeps the control so a caller can focus or highlight it.
		/// </summary>
		public void AddErrorSummary(string errorDescription, string displayFieldName, Control control) 
		{
			m_errors.Add(new ValidationError(errorDescription, displayFieldName, control));

			if(m_errors.Count > 0) 
				m_hasErrors = true;
		}

		public void DropdownValidator(ComboBox control, string fieldName) 
		{
			ValidateDropdown(control, fieldName);
		}

		/// <summary>
		/// Only index 0 counts as missing, which suits lists whose first entry is a placeholder; a
		/// SelectedIndex of -1, which ComboBox reports when nothing is selected, adds no error.
		/// </summary>
		private void ValidateDropdown(ComboBox control, string fieldName) 
		{
			int controlItemIndex = 0;

			controlItemIndex = control.SelectedIndex;

			// Trailing colons are stripped for the message, so "Country:" gives "Country is a
			// required field!", while the stored error keeps the raw fieldName.
			string displayName = fieldName.TrimEnd(m_trimChars);

			if(controlItemIndex == 0) 
			{
				AddErrorSummary(displayName + " is a required field!", fieldName, control);
			}
		}

		/// <summary>
		/// Required, with no length limits.
		/// </summary>
		public void StringValidator(Control control, string fieldName) 
		{
			ValidateString(control, fieldName, true, 0, 0);
		}

		public void StringValidator(Control control, string fieldName, bool required) 
		{
			ValidateString(control, fieldName, required, 0, 0);
		}

		/// <summary>
		/// A zero minLength or maxLength means that bound is not checked.
		/// </summary>
		public void StringValidator(Control control, string fieldName, bool required, int minLength, int maxLength) 
		{
			ValidateString(control, fieldName, required, minLength, maxLength);
		}

		/// <summary>
		/// The exact runtime type is compared, so a control derived from TextBox is rejected with
		/// an exception rather than validated.
		/// </summary>
		private void ValidateString(Control control, string fieldName, bool required, int minLength, int maxLength) 
		{
			string controlValue = null;
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);


			// Empty text that is required adds one error and stops; the next check returns early
			// for empty optional text, so length rules never apply to an empty optional field.
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) ||(controlValue.Length == 0)) 
					&& (!required)) 
				return;

			// Length is checked only when a bound is positive; a maxLength of 0 sets no maximum,
			// so with minLength 3 and maxLength 0 any value of 3 or more characters passes.
			if(minLength > 0 || maxLength > 0) 
			{
				if(controlValue.Length < minLength || (maxLength > 0 && controlValue.Length > maxLength)) 
				{
					// With min 5 and max 5 the message is "must be 5 characters"; min 3 and max 0
					// gives the at-least form; min 0, max 10 and 12 characters gives "at least 0
					// characters and at most 10".
					if(minLength == maxLength) 
					{
						AddErrorSummary(displayName + " must be " + minLength.ToString() + " characters!", fieldName, control);
					} 
					else if(maxLength == 0) 
					{
						AddErrorSummary(displayName + " must be at least " + minLength.ToString() + " characters!", fieldName, control);
					} 
					else 
					{
						AddErrorSummary(displayName + " must be at least " +
							minLength.ToString() + " characters and at most " + maxLength.ToString() + " characters!", fieldName, control);
					}

				}
			}

		}

		#region Integer Validator
		/// <summary>
		/// Required, accepting any value that fits an int.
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

		/// <summary>
		/// Runs the required check, then parsing, then an inclusive range check, stopping at the
		/// first failure.
		/// </summary>
		private void ValidateInteger(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			string controlValue = null;
			int value = 0;
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate Integer Conversion
			try 
			{
				// int.Parse uses the current culture and throws both on text that is not a whole
				// number and on values outside the int range, such as "3000000000"; both cases are
				// reported as not a valid integer.
				value = int.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid integer!", fieldName, control);
				return;
			}

			// Validate for Range
			if((value < minValue) || (value > maxValue)) 
			{
				// Both bounds are inclusive: with bounds 1 and 10, 10 passes and 11 fails.
				AddErrorSummary(displayName + " must be between the values of " +
					minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}

		}
		#endregion

		#region Positive Integer Validator
		/// <summary>
		/// The lower bound is 0, so zero counts as valid.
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

		/// <summary>
		/// Follows the same flow as ValidateInteger, with a sign check placed before the range
		/// check.
		/// </summary>
		private void ValidatePositiveInteger(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			string controlValue = null;
			int value = 0;
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate Integer Conversion
			try 
			{
				value = int.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid integer!", fieldName, control);
				return;
			}

			// Validate positive integer
			if(value < 0) 
			{
				// A negative value gets the sign message instead of the range message: with bounds
				// 5 to 10, -2 is reported as not positive and 3 as out of range.
				AddErrorSummary(displayName + " is not a valid positive integer!", fieldName, control);
			}
			else
			{
				// Validate against range
				if((value < minValue) || (value > maxValue)) 
				{
					AddErrorSummary(displayName + " must be between the values of " +
						minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
				}
			}
		}
		#endregion

		#region Decimal Validator
		/// <summary>
		/// The default bounds are the int limits converted to decimal, so 3000000000.5 parses but
		/// fails the range check.
		/// </summary>
		public void DecimalValidator(Control control, string fieldName) 
		{
			ValidateDecimal(control, fieldName, true, new decimal(int.MinValue), new decimal(int.MaxValue));
		}

		public void DecimalValidator(Control control, string fieldName, bool required) 
		{
			ValidateDecimal(control, fieldName, required, new decimal(int.MinValue), new decimal(int.MaxValue));
		}

		/// <summary>
		/// This int overload sits beside the decimal one further down; both reach ValidateDecimal,
		/// with the ints widened to decimal.
		/// </summary>
		public void DecimalValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidateDecimal(control, fieldName, required, minValue, maxValue);
		}

		private void ValidateDecimal(Control control, string fieldName, bool required, decimal minValue, decimal maxValue) 
		{
			string controlValue = null;
			decimal value = new decimal(0);
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate decimal conversion
			try 
			{
				// decimal.Parse follows the current culture, so the accepted decimal separator
				// depends on the user's settings; any text it rejects, including values beyond
				// decimal's range, gives the not-valid message.
				value = decimal.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid decimal!", fieldName, control);
				return;
			}

			// Validate for range
			if((value < minValue) || (value > maxValue)) 
			{
				AddErrorSummary(displayName + " must be between the values of " +
					minValue.ToString() + " and " +	maxValue.ToString() + "!", fieldName, control);
			}
		}
		#endregion

		#region Positive Decimal Validator
		/// <summary>
		/// Defaults to 0 through the int maximum, so zero passes.
		/// </summary>
		public void PositiveDecimalValidator(Control control, string fieldName) 
		{
			ValidatePositiveDecimal(control, fieldName, true, new decimal(0), new decimal(int.MaxValue));
		}

		public void PositiveDecimalValidator(Control control, string fieldName, bool required) 
		{
			ValidatePositiveDecimal(control, fieldName, required, new decimal(0), new decimal(int.MaxValue));
		}

		public void PositiveDecimalValidator(Control control, string fieldName, bool required, int minValue, int maxValue) 
		{
			ValidatePositiveDecimal(control, fieldName, required, minValue, maxValue);
		}
		#endregion

		/// <summary>
		/// Mirrors ValidatePositiveInteger for decimals: required, parse, sign, then the inclusive
		/// range.
		/// </summary>
		private void ValidatePositiveDecimal(Control control, string fieldName, bool required, decimal minValue, decimal maxValue) 
		{
			string controlValue = null;
			decimal value = new decimal(0);
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate decimal conversion
			try 
			{
				value = decimal.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid decimal!", fieldName, control);
				return;
			}

			// Validate positive decimal
			if(value < 0) 
			{
				AddErrorSummary(displayName + " is not a valid positive decimal!", fieldName, control);
			} 
			else
			{
				// Validate for range
				if((value < minValue) || (value > maxValue)) 
				{
					AddErrorSummary(displayName + " must be between the values of " +
						minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
				}
			}
		}

		/// <summary>
		/// Lets callers pass fractional bounds such as 0.5 to 99.99.
		/// </summary>
		public void DecimalValidator(Control control, string fieldName, bool required, decimal minValue, decimal maxValue) 
		{
			ValidateDecimal(control, fieldName, required, minValue, maxValue);
		}

		public void PositiveDecimalValidator(Control control, string fieldName, bool required, decimal minValue, decimal maxValue) 
		{
			ValidatePositiveDecimal(control, fieldName, required, minValue, maxValue);
		}

		#region Double Validator
		/// <summary>
		/// Defaults to the full double range, so any parsed finite value passes the range test.
		/// </summary>
		public void DoubleValidator(Control control, string fieldName) 
		{
			ValidateDouble(control, fieldName, true, double.MinValue, double.MaxValue);
		}

		public void DoubleValidator(Control control, string fieldName, bool required) 
		{
			ValidateDouble(control, fieldName, required, double.MinValue, double.MaxValue);
		}

		public void DoubleValidator(Control control, string fieldName, bool required, double minValue, double maxValue) 
		{
			ValidateDouble(control, fieldName, required, minValue, maxValue);
		}

		private void ValidateDouble(Control control, string fieldName, bool required, double minValue, double maxValue) 
		{
			string controlValue = null;
			double value = 0;
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate double conversion
			try 
			{
				// double.Parse follows the current culture and also accepts exponent forms such as
				// "1e3".
				value = double.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid double!", fieldName, control);
				return;
			}

			// Validate
			if((value < minValue) || (value > maxValue)) 
			{
				AddErrorSummary(displayName + " must be between the values of " +
					minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
		}
		#endregion

		#region Positive Double Validator
		/// <summary>
		/// The lower bound is 0, so zero passes.
		/// </summary>
		public void PositiveDoubleValidator(Control control, string fieldName) 
		{
			ValidatePositiveDouble(control, fieldName, true, 0, double.MaxValue);
		}

		public void PositiveDoubleValidator(Control control, string fieldName, bool required) 
		{
			ValidatePositiveDouble(control, fieldName, required, 0, double.MaxValue);
		}

		public void PositiveDoubleValidator(Control control, string fieldName, bool required, double minValue, double maxValue) 
		{
			ValidatePositiveDouble(control, fieldName, required, minValue, maxValue);
		}

		private void ValidatePositiveDouble(Control control, string fieldName, bool required, double minValue, double maxValue) 
		{
			string controlValue = null;
			double value = 0;
			TextBox textControl;

			if(control.GetType( ) == typeof( TextBox )) 
			{
				textControl = control as TextBox;
				controlValue = control.Text;
			}
			else
				throw new Exception("Validation Control Type Not Supported!");

			string displayName = fieldName.TrimEnd(m_trimChars);

			// Validate required
			if((controlValue == null) || (controlValue.Length == 0)) 
			{
				if(required) 
				{
					AddErrorSummary(displayName + " is a required field!", fieldName, control);
					return;
				}
			}

			if(((controlValue == null) || (controlValue.Length == 0)) 
				&& (!required))
				return;

			// Validate double conversion
			try 
			{
				value = double.Parse(controlValue);
			}
			catch(Exception){
				AddErrorSummary(displayName + " is not a valid double!", fieldName, control);
				return;
			}

			// Validate positive double
			if(value < 0) 
			{
				// As in the other positive validators, a negative value takes precedence over the
				// range check.
				AddErrorSummary(displayName + " is not a valid positive double!", fieldName, control);
			} 
			// Validate for range
			else if((value < minValue) || (value > maxValue)) 
			{
				AddErrorSummary(displayName + " must be between the values of " +
					minValue.ToString() + " and " + maxValue.ToString() + "!", fieldName, control);
			}
			
		}
		#endregion

		/// <summary>
		/// Returns true only when DateTime.Parse succeeds under the UI culture and the text also
		/// has the numeric shape that DateRegExValidator requires, so month names or a time part
		/// make it false.
		/// </summary>
		private bool IsDate(string dateValue) 
		{
			bool isValid = false;

			DateTime odate = DateTime.MinValue;

			try 
			{
				odate = DateTime.Parse(dateValue, Thread.CurrentThread.CurrentUICulture);
				isValid = true;
				return DateRegExValidator(dateValue);
			}
			catch(Exception) 
			{
				isValid = false;
				return isValid;
			}
		}

		/// <summary>
		/// Checks shape only: one or two digits, one or two digits, then one to four digits, or the
		/// same groups with the four-digit group first. Separators may be any of - . , / and may
		/// differ from each other. No value range is checked, so "99.99.9999" matches.
		/// </summary>
		public static bool DateRegExValidator(string dateValue)
		{
			string dateRegExpression = @"^(([0-9]{1,2}[-.,/][0-9]{1,2}[-.,/][0-9]{1,4})|([0-9]{1,4}[-.,/][0-9]{1,2}[-.,/][0-9]{1,2}))$";
			Regex testRegEx = new Regex(dateRegExpression);
			return testRegEx.IsMatch(dateValue);
		}

		/// <summary>
		/// Classifies the picker's value: DBNull gives Null, a value whose cast to DateTime throws
		/// gives Invalid, a year before 1900 gives Before1900, and anything else gives Valid.
		/// </summary>
		private DateInputState GetInputState(BinaryDatePicker control, ref DateTime validatedDateTime)
		{
			DateTime odate = DateTime.MinValue;

			// Handle Null Date case
			if(control.Value is DBNull) 
				return DateInputState.Null;

			try 
			{			
				odate = (DateTime)control.Value;
				// The value is written out before the year check, so the caller also receives a
				// pre-1900 date.
				validatedDateTime = odate;

				// Invalid year
				if(validatedDateTime.Year < 1900) 
					return DateInputState.Before1900;

				// Valid
				return DateInputState.Valid;
			}
			catch(Exception) 
			{
				return DateInputState.Invalid;
			}
		}

		/// <summary>
		/// Required by default; besides recording any error, it returns whether the date passed.
		/// </summary>
		public bool DateValidator(BinaryDatePicker control, string FormFieldDisplayName)
		{
			return ValidateDate(control, FormFieldDisplayName, true);
		}

		public bool DateValidator(BinaryDatePicker control, string FormFieldDisplayName, bool required)
		{
			return ValidateDate(control, FormFieldDisplayName, required);
		}

		private bool ValidateDate(BinaryDatePicker control, string fieldName, bool required)
		{
			DateTime validatedDateTime = DateTime.MinValue;
			return ValidateDate(control, fieldName, required, ref validatedDateTime);
		}

		/// <summary>
		/// Invalid and Before1900 add an error and fail. Null adds an error and fails only when
		/// required, and passes otherwise. Any other state fails without adding an error. When Null
		/// passes, validatedDateTime keeps whatever value the caller passed in.
		/// </summary>
		private bool ValidateDate(BinaryDatePicker control, string fieldName, bool required, ref DateTime validatedDateTime)
		{
			string displayName = fieldName.TrimEnd(m_trimChars);
			switch(GetInputState(control, ref validatedDateTime))
			{
				case DateInputState.Invalid:
					AddErrorSummary(displayName + " please enter a valid date!", fieldName, control);
					return false;
				case DateInputState.Valid:
					return true;
				case DateInputState.Null:
					if(required)
						AddErrorSummary(displayName + " please enter a valid date!", fieldName, control);
					return !required;
				case DateInputState.Before1900:
					AddErrorSummary(displayName + " year cannot be less than 1900!", fieldName, control);
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Both dates are required and the span has no limit.
		/// </summary>
		public bool DateRangeValidator(BinaryDatePicker startControl, string startFormFieldDisplayName, 
										BinaryDatePicker endControl, string endFormFieldDisplayName)
		{
			return ValidateDateRange(startControl, startFormFieldDisplayName, 
									endControl, endFormFieldDisplayName, true, 0);
		}

		public bool DateRangeValidator(BinaryDatePicker startControl, string startFormFieldDisplayName, 
										BinaryDatePicker endControl, string endFormFieldDisplayName, bool required)
		{
			return ValidateDateRange(startControl, startFormFieldDisplayName, 
									endControl, endFormFieldDisplayName, required, 0);
		}

		/// <summary>
		/// A MaxRangeDays of zero or less turns off the span check.
		/// </summary>
		public bool DateRangeValidator(BinaryDatePicker startControl, string startFormFieldDisplayName, 
									BinaryDatePicker endControl, string endFormFieldDisplayName, bool required, int MaxRangeDays)
		{
			return ValidateDateRange(startControl, startFormFieldDisplayName, 
									endControl, endFormFieldDisplayName, required, MaxRangeDays);
		}

		private bool ValidateDateRange(BinaryDatePicker startControl, string startFormFieldDisplayName, 
										BinaryDatePicker endControl, string endFormFieldDisplayName, bool required, int MaxRangeDays)
		{
			DateTime startDate = DateTime.MinValue;
			DateTime endDate = DateTime.MinValue;

			string startFieldDisplayName = startFormFieldDisplayName.TrimEnd(m_trimChars);
			string endFieldDisplayName = endFormFieldDisplayName.TrimEnd(m_trimChars);

			// The && short-circuits, so when the start date fails the end date is not checked and
			// gets no error of its own. ValidateDate receives the raw labels and trims them
			// itself.
			if(ValidateDate(startControl, startFormFieldDisplayName, required, ref startDate) &&
				ValidateDate(endControl, endFormFieldDisplayName, required, ref endDate))
			{
				// check for null cases
				if(startDate > DateTime.MinValue && endDate > DateTime.MinValue)
				{
					// Make sure start <= end
					if(startDate > endDate)
					{
						// Unlike the single-field checks, this stores the trimmed label as the
						// error's DisplayFieldName.
						AddErrorSummary(endFieldDisplayName + " end date cannot be before start date!", endFieldDisplayName, endControl);
						return false;
					}
					// Make sure range limit if any not exceeded
					if(MaxRangeDays > 0 && endDate > startDate.AddDays(MaxRangeDays))
					{
						AddErrorSummary(endFieldDisplayName + " end date exceeds max range of " + 
							MaxRangeDays.ToString(), endFieldDisplayName, endControl);
						return false;
					}
				}
    
				return true;
			}
			else
				return false;

		}

		/// <summary>
		/// Only trailing colons are removed, all of them: "Name::" becomes "Name", while a colon
		/// inside the label stays.
		/// </summary>
		private char m_trimChars = ':';

		private ArrayList m_errors = new ArrayList();
		private bool m_hasErrors = false;
	}
}
