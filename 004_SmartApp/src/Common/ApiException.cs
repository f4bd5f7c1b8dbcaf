/*
 * Abstract base for API errors; subclasses supply a message and optional inner cause.
 */
using System;

namespace SmartApp.Common
{
    public abstract class ApiException : Exception
    {
        /// <summary>
        /// Cause defaults to null, so subclasses may omit an inner exception.
        /// </summary>
        protected ApiException(string Message, Exception cause = null) : base(Message, cause)
        {
        }
    }
}
