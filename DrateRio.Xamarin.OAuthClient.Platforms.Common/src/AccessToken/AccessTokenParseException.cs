using System;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken
{
    /// <summary>
    /// An exception that is thrown when the AccessToken content could not be parsed.
    /// </summary>
    public class AccessTokenParseException : Exception
    {
        /// <summary>
        /// Constructs a new AccessTokenParseException.
        /// </summary>
        public AccessTokenParseException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
