using System;

namespace IxnoVan.Webservice.Exceptions
{
    /// <summary>
    /// Exception that is thrown if the app was outdated and the user doesn't give his consent.
    /// </summary>
    public class WebServiceAppVersionException : Exception
    {
        /// <summary>
        /// Carries only a message for the caller.
        /// </summary>
        public WebServiceAppVersionException(string message) : base(message)
        {
        }
    }
}
