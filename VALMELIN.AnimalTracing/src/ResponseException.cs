using System;

namespace VALMELIN.AnimalTracing
{
    /// <summary>
    /// represents that a service has been consumed without errors, 
    /// but has returned at least one unsuccessful processing result
    /// </summary>
    public class ResponseException : Exception
    {
        /// <summary>
        /// The title passed as titleForException by the registry, kept apart from the joined error
        /// lines in Message.
        /// </summary>
        public string ShortDescription { get; private set; }

        public ResponseException(string shortDescription, string message, Exception innerException)
            : base(message, innerException)
        {
            this.ShortDescription = shortDescription;
        }
    }
}
