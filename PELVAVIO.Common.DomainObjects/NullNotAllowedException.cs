/*
 * Signals a disallowed null field; the message lists type, version and property, and the base also
 * receives the property name.
 */
using System;

namespace PELVAVIO.Common.DomainObjects
{
	[Serializable]
	public class NullNotAllowedException : FieldValidationException
	{
		const string MESSAGE_TEXT = "Null value not allowed";

		public NullNotAllowedException (string TypeName, string Version, string PropertyName) 
			: base(string.Format("{0}: ({1}, {2}, {3})", MESSAGE_TEXT, TypeName, Version, PropertyName), PropertyName)
		{}				
	}
}
