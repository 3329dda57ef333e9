using System;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken
{
	/// <summary>
	/// The encoded access token with the values read from its JWT payload.
	/// </summary>
	public class ParsedAccessTokenResponse
	{
		public string EncodedAccessToken { get; set; }

		public string AgateNumber { get; set; }

		public DateTime ValidTo { get; set; }

		public string Issuer { get; set; }
	}
}
