using System;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken
{
	/// <summary>
	/// Thrown when the SAML token endpoint's answer could not be parsed.
	/// </summary>
	public class SamlParseException : Exception
	{
		public SamlParseException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}
}
