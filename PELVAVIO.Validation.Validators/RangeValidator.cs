/*
 * Checks that a value lies within an inclusive range, with one Validate pair per supported type.
 * Each overload tests the lower bound first and the upper bound second with CompareTo, stopping at
 * the first failure, and throws RangeValidationException carrying both bounds and the value as
 * Convert.ToString text; the Message overloads pass the caller's text instead of the default
 * message. The bounds are not checked against each other.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for RangeValidator.
	/// </summary>
	public class RangeValidator
	{
		#region int
		public static void Validate( int Value, int LowerBound, int UpperBound )
		{
			// Both ends are inclusive: with bounds 1 and 5, values 1 and 5 pass while 0 and 6
			// throw. If LowerBound exceeds UpperBound, say 10 and 5, no value passes: 7 fails the
			// first test and 12 the second.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		/// <summary>
		/// Same tests as above; Message becomes the exception message instead of the default.
		/// </summary>
		public static void Validate( int Value, int LowerBound, int UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion int

		#region double
		public static void Validate( double Value, double LowerBound, double UpperBound )
		{
			// NaN sorts below every double, so a NaN Value fails the lower test unless LowerBound
			// is also NaN, a NaN LowerBound drops the lower test, and a NaN UpperBound rejects
			// every non-NaN value.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( double Value, double LowerBound, double UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion double

		#region float
		public static void Validate( float Value, float LowerBound, float UpperBound )
		{
			// Follows the double overloads exactly, NaN ordering included.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( float Value, float LowerBound, float UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion float

		#region short
		public static void Validate( short Value, short LowerBound, short UpperBound )
		{
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( short Value, short LowerBound, short UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion short

		#region long
		public static void Validate( long Value, long LowerBound, long UpperBound )
		{
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( long Value, long LowerBound, long UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion long

		#region decimal
		public static void Validate( decimal Value, decimal LowerBound, decimal UpperBound )
		{
			// Scale is ignored in the comparison, so 5.000m passes a range of 1m to 5m.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( decimal Value, decimal LowerBound, decimal UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion decimal

		#region string
		public static void Validate( string Value, string LowerBound, string UpperBound )
		{
			// Both tests use culture-sensitive string.CompareTo. A null Value throws
			// NullReferenceException on the first call; a null LowerBound disables the lower test
			// and a null UpperBound rejects every non-null Value, since non-null strings compare
			// greater than null.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( string Value, string LowerBound, string UpperBound, string Message )
		{
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion string

		#region char
		public static void Validate( char Value, char LowerBound, char UpperBound )
		{
			// Chars compare by code unit, so a range of 'a' to 'z' rejects 'A' (0x41) as below the
			// lower bound.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( char Value, char LowerBound, char UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion char

		#region byte
		public static void Validate( byte Value, byte LowerBound, byte UpperBound )
		{
			// A range of 0 to 255 accepts every byte, since no byte can fall outside it.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( byte Value, byte LowerBound, byte UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion byte

		#region DateTime
		public static void Validate( DateTime Value, DateTime LowerBound, DateTime UpperBound )
		{
			// Only ticks are compared, so Kind is ignored; the strings in the exception use the
			// current culture's date format.
			if( Value.CompareTo(LowerBound) < 0 || Value.CompareTo(UpperBound) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( DateTime Value, DateTime LowerBound, DateTime UpperBound, string Message )
		{
			if( Value.CompareTo( LowerBound ) < 0 || Value.CompareTo( UpperBound ) > 0 )
				throw new RangeValidationException( Convert.ToString( LowerBound ), Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion DateTime
	}
}
