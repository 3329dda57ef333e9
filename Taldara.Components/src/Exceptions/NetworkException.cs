using System;

namespace Taldara.Components.Exceptions
{
    /// <summary>
    /// Wraps the network failure (such as a WebException) that stopped a web service call; the
    /// failure itself is the inner exception.
    /// </summary>
    public class NetworkException : Exception
    {
        public NetworkException(Exception innerException)
            : base(innerException?.Message, innerException)
        {
        }
    }
}
