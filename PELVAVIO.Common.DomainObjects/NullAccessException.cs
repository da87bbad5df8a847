/*
 * Exception that records a class name and a field name next to its message. Both names are
 * serialized under the keys "ClassName" and "FieldName" and appended to Message.
 */
using System;
using System.Runtime.Serialization;

namespace PELVAVIO.Common.DomainObjects
{
	#region Exception Classes
	[Serializable]
	public class NullAccessException : ApplicationException
	{
		private string m_sClassName;
		private string m_sFieldName;

		/// <summary>
		/// Only this constructor sets both names to empty; the message-only and inner-exception
		/// constructors leave them null.
		/// </summary>
		public NullAccessException() : base()
		{
			m_sClassName = "";
			m_sFieldName = "";
		}

		public NullAccessException(string message) : base(message)
		{
		}

		public NullAccessException(string message, Exception inner) : base(message, inner)
		{
		}

		public NullAccessException(string message, string className, string fieldName):base(message)
		{
			m_sClassName = className;
			m_sFieldName = fieldName;
		}

		public NullAccessException(SerializationInfo serInfo, StreamingContext streamCtx) :base(serInfo, streamCtx)
		{
			m_sClassName = serInfo.GetString("ClassName");
			m_sFieldName = serInfo.GetString("FieldName");
		}

		public override void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			base.GetObjectData (info, context);
			info.AddValue("ClassName", m_sClassName);
			info.AddValue("FieldName", m_sFieldName);
		}

		public override string Message
		{
			get
			{
				// Reading Message turns null names into empty strings, which changes what
				// ClassName and FieldName return afterwards.
				if (m_sClassName == null) m_sClassName = "";
				if (m_sFieldName == null) m_sFieldName = "";

				string message = string.Format("FieldName:  {0}",m_sFieldName);
				message += System.Environment.NewLine + string.Format("ClassName:  {0}", m_sClassName);

				// For example, base message "x", field "Id" and class "Order" give three lines:
				// "x", "FieldName:  Id", "ClassName:  Order".
				return base.Message + System.Environment.NewLine + message;
			}
		}

		public string ClassName
		{
			get { return m_sClassName; }
			set { m_sClassName = value; }
		}

		public string FieldName
		{
			get { return m_sFieldName; }
			set { m_sFieldName = value; }
		}
	}
	#endregion


}
