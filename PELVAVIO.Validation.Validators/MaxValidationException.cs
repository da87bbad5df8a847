/*
 * Reports a failed maximum check, keeping the bound and the offending value as preformatted
 * strings so one exception type covers every MaxValidator overload.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for MaxValidationException.
	/// </summary>
	[Serializable]
	public class MaxValidationException : ValidationException
	{
		public string MaxValue
		{
			get{ return m_ub; }
		}
		public string Value
		{
			get{ return m_value; }
		}

		public MaxValidationException( string MaxValue, string Value )
			: base( "Value exceeds the maximum." )
		{
			this.m_ub = MaxValue;
			this.m_value = Value;
		}
		/// <summary>
		/// Same as the two-argument form, except the caller's text replaces the default message.
		/// </summary>
		public MaxValidationException( string MaxValue, string Value, string Message)
			: base( Message )
		{
			this.m_ub = MaxValue;
			this.m_value = Value;
		}

		private string m_ub;
		private string m_value;
	}
}
