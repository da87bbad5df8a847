using System.Text.RegularExpressions;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// This class validates email addresses.
	/// </summary>
	public class EmailAddressValidator
	{
		/// <exception cref="ValidationException">Thrown if <paramref name="EmailAddress"/> is determined to be not valid.</exception>
		public static void Validate( string EmailAddress )
		{
			string regex = @"^([\w-\.]+)@((\[[0-9]{1,3}\.[0-9]{1,3}\.[0-9]{1,3}\.)|(([\w-]+\.)+))([a-zA-Z]{2,}|[0-9]{1,3})(\]?)$";

			// A null address makes Regex.IsMatch throw ArgumentNullException rather than
			// ValidationException.
			if( Regex.IsMatch( EmailAddress,regex ) == false )
				throw new ValidationException(string.Format("Invalid email address: {0}.",EmailAddress));
		}
	}
}
