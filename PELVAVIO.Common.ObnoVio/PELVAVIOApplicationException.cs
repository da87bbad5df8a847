/*
 * Declares a base application exception and two subclasses that add no members and differ only by
 * type, so a catch block can tell business-rule failures from critical ones or catch the base for
 * both. Each class passes its constructors straight to its base.
 */
using System;
using System.Runtime.Serialization;

namespace PELVAVIO.Common.ObnoVio
{
    [Serializable]
    public class PELVAVIOApplicationException : ApplicationException
    {
        public PELVAVIOApplicationException() { }

        public PELVAVIOApplicationException(string strException) : base(strException) { }

        /// <summary>
        /// Deserialization constructor; the subclasses chain to it so the state stored in
        /// SerializationInfo is restored by ApplicationException.
        /// </summary>
        protected PELVAVIOApplicationException(SerializationInfo serInfo, StreamingContext streamCtx) :
           base(serInfo, streamCtx) { }

        public PELVAVIOApplicationException(string message, Exception innerException) :
          base(message, innerException) { }
    }

    [Serializable]
    public class BusinessRuleException : PELVAVIOApplicationException
    {

        public BusinessRuleException() { }

        public BusinessRuleException(string strException) : base(strException) { }

        protected BusinessRuleException(SerializationInfo serInfo, StreamingContext streamCtx) :
            base(serInfo, streamCtx) { }

        public BusinessRuleException(string message, Exception innerException) :
          base(message, innerException) { }

    }

    /// <summary>
    /// Carries no extra data, so its severity is conveyed only by catching this type.
    /// </summary>
    [Serializable]
    public class CriticalException : PELVAVIOApplicationException
    {
        public CriticalException() { }

        public CriticalException(string strException) : base(strException) { }

        protected CriticalException(SerializationInfo serInfo, StreamingContext streamCtx) :
            base(serInfo, streamCtx) { }

        public CriticalException(string message, Exception innerException) :
          base(message, innerException) { }
    }
}
