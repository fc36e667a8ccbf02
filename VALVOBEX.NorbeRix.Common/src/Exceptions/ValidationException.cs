/*
 * Exception type carrying only a message, passed to the base Exception.
 */
using System;

namespace VALVOBEX.NorbeRix.Common.Exceptions
{
    public class ValidationException : Exception
    {
        public ValidationException(string message)
            : base(message)
        {
        }
    }
}
