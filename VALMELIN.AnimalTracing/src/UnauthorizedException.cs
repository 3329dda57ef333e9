/*
 * Exception type carrying a message and a wrapped cause.
 */
using System;

namespace VALMELIN.AnimalTracing
{
    public class UnauthorizedException : Exception
    {
        /// <summary>
        /// Sole constructor, so callers must supply both arguments.
        /// </summary>
        public UnauthorizedException(string message, Exception innerException) : base(message, innerException) { }
    }
}
