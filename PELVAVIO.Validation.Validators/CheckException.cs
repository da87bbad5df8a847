/*
 * Declares the serializable exception types raised by failed validations: ValidationException
 * passes its message straight to its base class, and CheckException adds a detail message field
 * that only the two-string constructor fills, leaving it null otherwise.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for ValidationException.
	/// </summary>
	[Serializable]
	public class ValidationException : Common.ObnoVio.PELVAVIOApplicationException
	{
		public ValidationException( string message ) : base( message )
		{
		}
	}

	/// <summary>
	/// Summary description for CheckException.
	/// </summary>
	[Serializable]
	public class CheckException : ValidationException
	{
		private string m_detailMessage;

		/// <summary>
		/// Used when no text is supplied; the detail message stays null.
		/// </summary>
		public CheckException()
			: base("Check failed.")
		{
			this.m_detailMessage = null;
		}

		public CheckException(string message)
			: base( message )
		{
			this.m_detailMessage = null;
		}

		public CheckException(string message, string detailMessage)
			: base( message )
		{
			this.m_detailMessage = detailMessage;
		}
	}
}
