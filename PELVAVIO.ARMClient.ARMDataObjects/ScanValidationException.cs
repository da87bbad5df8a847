/*
 * Declares a serializable exception derived from ApplicationException; its constructors only pass
 * an optional message and inner exception to the base.
 */
using System;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
    [Serializable]
    public class ScanValidationException : System.ApplicationException
    {
        public ScanValidationException()
        {
        }

        public ScanValidationException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so the underlying failure stays visible.
        /// </summary>
        public ScanValidationException(string message, Exception inner)
            : base(message, inner)
        {
        }

    }
}
