/*
 * Offers a static Validate overload pair per supported type, each comparing the value to an
 * inclusive upper bound through the type's CompareTo and throwing MaxValidationException only when
 * the value sorts above it. The bound and value are turned into strings with Convert.ToString
 * before being handed to the exception, and the Message overloads pass the caller's text on in
 * place of the default.
 */
using System;

namespace PELVAVIO.Validation.Validators
{
	/// <summary>
	/// Summary description for MaxValidator.
	/// </summary>
	public class MaxValidator
	{
		#region int
		public static void Validate( int Value, int UpperBound )
		{
			// Equality passes: Validate(10, 10) returns, while Validate(11, 10) throws with
			// MaxValue "10" and Value "11".
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( int Value, int UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion int

		#region double
		/// <summary>
		/// double.CompareTo orders NaN below every other value, so a NaN Value never exceeds a
		/// bound and passes, while a NaN UpperBound makes every non-NaN value fail.
		/// </summary>
		public static void Validate( double Value, double UpperBound )
		{
			// Convert.ToString on a double uses the current culture, so the strings in the
			// exception can read "1,5" rather than "1.5" on some systems.
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( double Value, double UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion double

		#region float
		/// <summary>
		/// Same NaN ordering as the double overloads: a NaN Value passes and a NaN UpperBound
		/// rejects every other value.
		/// </summary>
		public static void Validate( float Value, float UpperBound )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( float Value, float UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion float

		#region short
		public static void Validate( short Value, short UpperBound )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( short Value, short UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion short

		#region long
		public static void Validate( long Value, long UpperBound )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( long Value, long UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion long

		#region decimal
		/// <summary>
		/// Decimal comparison ignores trailing zeros, so 1.00m against a bound of 1.0m passes,
		/// while the string built for the exception keeps the value's own scale.
		/// </summary>
		public static void Validate( decimal Value, decimal UpperBound )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( decimal Value, decimal UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion decimal

		#region string
		public static void Validate( string Value, string UpperBound )
		{
			// Uses string.CompareTo, a culture-sensitive comparison rather than ordinal order. A
			// null Value fails here with NullReferenceException before any check, while a null
			// UpperBound makes CompareTo return 1, so every non-null Value throws with a null
			// MaxValue.
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( string Value, string UpperBound, string Message )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion string

		#region char
		public static void Validate( char Value, char UpperBound )
		{
			// Chars compare by UTF-16 code unit, so 'a' (0x61) exceeds the bound 'Z' (0x5A) and
			// throws.
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( char Value, char UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion char

		#region byte
		public static void Validate( byte Value, byte UpperBound )
		{
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( byte Value, byte UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion byte

		#region DateTime
		public static void Validate( DateTime Value, DateTime UpperBound )
		{
			// DateTime.CompareTo compares ticks only and ignores Kind, so a UTC and a local time
			// with the same clock reading count as equal.
			if( Value.CompareTo(UpperBound) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ) );
		}
		public static void Validate( DateTime Value, DateTime UpperBound, string Message )
		{
			if( Value.CompareTo( UpperBound ) > 0 )
				throw new MaxValidationException( Convert.ToString( UpperBound ), Convert.ToString( Value ), Message );
		}
		#endregion DateTime
	}
}
