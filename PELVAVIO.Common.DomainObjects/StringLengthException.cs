/*
 * Signals a string longer than its limit; with max 255 and actual 300 the message reads "String
 * length exceeds max length: max length=255 actual length=300 (type, version, property)".
 */
using System;

namespace PELVAVIO.Common.DomainObjects
{
	[Serializable]
	public class StringLengthException : FieldValidationException
	{
		const string MESSAGE_TEXT = "String length exceeds max length";

		public StringLengthException (string TypeName, string Version, string PropertyName, int MaxLength, int ActualLength) 
			: base(string.Format("{0}: max length={1} actual length={2} ({3}, {4}, {5})", 
			MESSAGE_TEXT, MaxLength, ActualLength, TypeName, Version, PropertyName), PropertyName)
		{}				
	}
}
