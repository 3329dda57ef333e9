using System;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.Oidc
{
	/// <summary>
	/// A call on the OAuth server that threw (provider unreachable, discovery failed) instead of
	/// returning an error result.
	/// </summary>
	public class OidcClientException : Exception
	{
		public OidcClientException(OAuthErrorCode errorCode, string message, Exception innerException)
			: base(message, innerException)
		{
			ErrorCode = errorCode;
		}

		public OAuthErrorCode ErrorCode { get; }
	}
}
