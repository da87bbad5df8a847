/*
 * Mirrors MaxValidator for lower bounds: each type gets a Validate pair that compares the value to
 * an inclusive lower bound through CompareTo and throws MinValidationException only when the value
 * sorts below it. Both values are converted with Convert.ToString for the exception, and the
 * Message overloads replace its default text with the caller's.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for MinValidator.
	/// </summary>
	public class MinValidator
	{
		#region int
		public static void Validate( int Value, int LowerBound )
		{
			// Equality passes: Validate(0, 0) returns, while Validate(-1, 0) throws with MinValue
			// "0" and Value "-1".
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( int Value, int LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion int

		#region double
		public static void Validate( double Value, double LowerBound )
		{
			// double.CompareTo orders NaN below everything, so a NaN Value fails against any
			// non-NaN bound, while a NaN LowerBound lets every value pass, NaN included, since NaN
			// compared with NaN gives 0.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( double Value, double LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion double

		#region float
		public static void Validate( float Value, float LowerBound )
		{
			// Same NaN ordering as the double overloads, with the same culture-dependent strings
			// from Convert.ToString in the exception.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( float Value, float LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion float

		#region short
		public static void Validate( short Value, short LowerBound )
		{
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( short Value, short LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion short

		#region long
		public static void Validate( long Value, long LowerBound )
		{
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( long Value, long LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion long

		#region decimal
		public static void Validate( decimal Value, decimal LowerBound )
		{
			// Trailing zeros do not affect the comparison: 2.50m against a bound of 2.5m is equal
			// and passes.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( decimal Value, decimal LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion decimal

		#region string
		public static void Validate( string Value, string LowerBound )
		{
			// Culture-sensitive string comparison. A null Value throws NullReferenceException from
			// this call, and a null LowerBound never fails because any non-null string compares
			// greater than null. An empty Value fails against a bound such as "a".
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( string Value, string LowerBound, string Message )
		{
			if( Value.CompareTo(LowerBound) < 0)
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion string

		#region char
		public static void Validate( char Value, char LowerBound )
		{
			// Chars compare by code unit, so '0' (0x30) against a lower bound of 'A' (0x41)
			// throws.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( char Value, char LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion char

		#region byte
		public static void Validate( byte Value, byte LowerBound )
		{
			// Bytes cannot go below 0, so a LowerBound of 0 accepts every byte.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( byte Value, byte LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion byte

		#region DateTime
		public static void Validate( DateTime Value, DateTime LowerBound )
		{
			// Ticks alone are compared and DateTime.Kind takes no part; the exception strings
			// follow the current culture's date format.
			if( Value.CompareTo(LowerBound) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ) );
		}
		public static void Validate( DateTime Value, DateTime LowerBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 )
				throw new MinValidationException( Convert.ToString( LowerBound ), Convert.ToString( Value ), Message );
		}
		#endregion DateTime
	}
}
