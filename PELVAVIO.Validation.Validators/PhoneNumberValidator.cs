using System.Text.RegularExpressions;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// This class validates phone numbers.  These phone numbers are determined to involve a phone number that has an extension.
	/// </summary>
	public class PhoneNumberValidator
	{
		/// <summary>
		/// Validates that a given phonenumber conforms to a valid phone number pattern.
		/// </summary>
		/// <param name="PhoneNumber">The phone number to validate against.</param>
		/// <exception cref="ValidationException">Thrown when the <paramref name="PhoneNumber"/> is determined to be not valid.</exception>
		public static void Validate( string PhoneNumber )
		{
			// Every group is optional, so an empty string matches and passes. Parentheses need not
			// pair up, and "x" may appear once to mark an extension, as in "(555) 123-4567 x89".
			string regex = "^([\\d\\s\\-]*)([\\(]?)([\\d\\s\\-]*)([\\)]?)([\\d\\s\\-]*)([xX]?)([\\d\\s\\-]*)$";

			// A null number makes Regex.IsMatch throw ArgumentNullException rather than
			// ValidationException.
			if( Regex.IsMatch( PhoneNumber,regex ) == false )
				throw new ValidationException(string.Format("Invalid phone number: {0}.",PhoneNumber));
		}
	}
}
