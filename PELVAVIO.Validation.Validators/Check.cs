namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Check will test an expression and if it is false throw an exception.
	/// </summary>
	public class Check
	{
		/// <summary>
		/// Check that a boolean expression equals true.
		/// </summary>
		/// <param name="expression">An expression that should equal true</param>
		/// <exception cref="CheckException">Thrown if the expression does not equal true</exception>
		public static void Validate( bool expression )
		{
			// No comparison is made beyond the boolean itself, so the caller must evaluate the
			// condition before calling; any side effects in the expression have already run.
			if( expression == false )
				throw new CheckException();
		}

		/// <summary>
		/// Check that a boolean expression equals true.
		/// </summary>
		/// <param name="expression">An expression that should equal true</param>
		/// <param name="message">An error message to include in the exception</param>
		/// <exception cref="CheckException">Thrown if the expression does not equal true</exception>
		public static void Validate( bool expression, string message )
		{
			// The message is passed through unchanged, so a null message reaches the exception
			// constructor as null.
			if( expression == false )
				throw new CheckException(message);
		}

		/// <summary>
		/// Check that a boolean expression equals true.
		/// </summary>
		/// <param name="expression">An expression that should equal true</param>
		/// <param name="message">An error message to include in the exception</param>
		/// <param name="detailMessage">A detailed error message to include in the exception.</param>
		/// <exception cref="CheckException">Thrown if the expression does not equal true</exception>
		public static void Validate( bool expression, string message, string detailMessage )
		{
			// The detail message is kept on the exception separately from the main message, which
			// is what the base class receives.
			if( expression == false )
				throw new CheckException(message, detailMessage);
		}
	}
}
