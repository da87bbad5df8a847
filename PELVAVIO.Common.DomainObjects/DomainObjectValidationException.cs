using System;
using System.Runtime.Serialization;

namespace PELVAVIO.Common.DomainObjects
{
    #region Class DomainObjectValidationException
    /// <summary>
    /// General exception thrown by the Validate function of a DomainObject.
    /// </summary>
    [Serializable]
    public class DomainObjectValidationException : ApplicationException
    {
        #region Public Methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public DomainObjectValidationException()
        {
        }

        /// <summary>
        /// Constructor which sets the message.
        /// </summary>
        /// <param name="message">Message.</param>
        public DomainObjectValidationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor which sets the message and inner exception.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public DomainObjectValidationException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="serInfo">SerializationInfo for object.</param>
        /// <param name="streamCtx">StreamingContext.</param>
        public DomainObjectValidationException(SerializationInfo serInfo, StreamingContext streamCtx) : base(serInfo, streamCtx)
        {
        }

        /// <summary>
        /// GetObjectData override.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This type adds no state of its own. FieldValidationException calls this before
            // writing its FieldName entry.
            base.GetObjectData(info, context);
        }
        #endregion
    }
    #endregion

    #region Class FieldValidationException
    /// <summary>
    /// Exception to designate when an imposed field rule is violated.
    /// </summary>
    [Serializable]
    public class FieldValidationException : DomainObjectValidationException
    {
        /// <summary>
        /// Field name.
        /// </summary>
        private string m_sFieldName;

        #region Public Methods
        /// <summary>
        /// Default constructor.
        /// </summary>
        public FieldValidationException()
        {
        }

        /// <summary>
        /// Constructor which sets the exception message.
        /// </summary>
        /// <param name="message">Exception message.</param>
        public FieldValidationException(string message) : base(message)
        {
        }

        /// <summary>
        /// Constructor which sets the message and inner exception.
        /// </summary>
        /// <param name="message">Message.</param>
        /// <param name="inner">Inner exception.</param>
        public FieldValidationException(string message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Constructor which sets message and field name.
        /// </summary>
        /// <param name="message">Exception message.</param>
        /// <param name="fieldName">Field name.</param>
        public FieldValidationException(string message, string fieldName) : base(message)
        {
            // Only this constructor sets the field name. The other constructors leave it null.
            m_sFieldName = fieldName;
        }

        /// <summary>
        /// Deserialization constructor.
        /// </summary>
        /// <param name="serInfo">SerializationInfo for object.</param>
        /// <param name="streamCtx">StreamingContext.</param>
        public FieldValidationException(SerializationInfo serInfo, StreamingContext streamCtx) : base(serInfo, streamCtx)
        {
            // This key must match the one written in GetObjectData. GetString throws
            // SerializationException if the stream has no FieldName entry.
            m_sFieldName = serInfo.GetString("FieldName");
        }

        /// <summary>
        /// GetObjectData override.
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData (info, context);
            // The value is written even when it is null, so a stream produced here always holds
            // the FieldName entry read back on deserialization.
            info.AddValue("FieldName", m_sFieldName);
        }

        /// <summary>
        /// Overridden message property.
        /// </summary>
        /// <remarks>
        /// Overridden to add field name.
        /// </remarks>
        public override string Message 
        {
            get
            {
                // Reading Message turns a null field name into an empty string, so FieldName
                // returns null before the first read and "" afterwards.
                if ( m_sFieldName == null )
                    m_sFieldName = "";

                string msg = String.Format("FieldName:  {0}", m_sFieldName);
                // A base message "Value required" with field "Name" gives "Value required", a
                // newline, then "FieldName:  Name" with two spaces. The line is added even when
                // the field name is empty.
                msg = base.Message + Environment.NewLine + msg;

                return msg;
            }
        }

        /// <summary>
        /// Property which returns the field name.
        /// </summary>
        public string FieldName 
        {
            // This returns null when no field name was given and Message has not yet been read.
            get { return m_sFieldName; }
        }
        #endregion
    }
    #endregion
}
