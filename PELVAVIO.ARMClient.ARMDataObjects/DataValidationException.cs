/*
 * A serializable ApplicationException subclass for data validation errors, adding nothing beyond
 * the standard base constructors.
 */
using System;

namespace PELVAVIO.ARMClient.ARMDataObjects
{
    [Serializable]
    public class DataValidationException : System.ApplicationException
    {
        public DataValidationException()
        {
        }
        public DataValidationException(string message)
            : base(message)
        {
        }
        /// <summary>
        /// Wraps the underlying exception as InnerException so its original cause remains
        /// available.
        /// </summary>
        public DataValidationException(string message, System.Exception inner)
            : base(message, inner)
        {
        }
    }
}
