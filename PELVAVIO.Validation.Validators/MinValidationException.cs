/*
 * Reports a failed minimum check, keeping the bound and the offending value as preformatted
 * strings so one exception type covers every MinValidator overload.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for MinValidationException.
	/// </summary>
	[Serializable]
	public class MinValidationException : ValidationException
	{
		public string MinValue
		{
			get{ return m_lb; }
		}
		public string Value
		{
			get{ return m_value; }
		}

		public MinValidationException( string MinValue, string Value )
			: base( "Value less than minimum." )
		{
			this.m_lb = MinValue;
			this.m_value = Value;
		}
		/// <summary>
		/// Same as the two-argument form, except the caller's text replaces the default message.
		/// </summary>
		public MinValidationException( string MinValue, string Value, string Message)
			: base( Message )
		{
			this.m_lb = MinValue;
			this.m_value = Value;
		}

		private string m_lb;
		private string m_value;
	}
}
