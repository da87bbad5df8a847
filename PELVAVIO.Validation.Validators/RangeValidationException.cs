/*
 * Reports a value outside an inclusive range, holding the lower bound, upper bound and value as
 * strings that RangeValidator formats before throwing; the four-argument constructor swaps the
 * default message for the caller's text.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for RangeValidationException.
	/// </summary>
	[Serializable]
	public class RangeValidationException : ValidationException
	{
		public string LowerBound
		{
			get{ return m_lb; }
		}
		public string UpperBound
		{
			get{ return m_ub; }
		}
		public string Value
		{
			get{ return m_value; }
		}

		public RangeValidationException( string LowerBound, string UpperBound, string Value )
			: base( "Value out of range." )
		{
			this.m_lb = LowerBound;
			this.m_ub = UpperBound;
			this.m_value = Value;
		}
		
		public RangeValidationException( string LowerBound, string UpperBound, string Value, string Message)
			: base( Message )
		{
			this.m_lb = LowerBound;
			this.m_ub = UpperBound;
			this.m_value = Value;
		}

		/// <summary>
		/// Set only in the constructors and exposed read-only through the properties.
		/// </summary>
		private string m_lb;
		private string m_ub;
		private string m_value;
	}
}
