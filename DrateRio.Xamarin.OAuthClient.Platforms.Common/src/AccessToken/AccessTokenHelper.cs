using System;
using System.Text;
using IdentityModel;
using Newtonsoft.Json.Linq;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken
{
	/// <summary>
	/// Reads the login id, expiry and issuer from the payload of a JWT access token.
	/// </summary>
	public class AccessTokenHelper : IAccessTokenHelper
	{
		public ParsedAccessTokenResponse ParseAccessToken(string encodedAccessToken)
		{
			try
			{
				var payload = JObject.Parse(Encoding.UTF8.GetString(Base64Url.Decode(encodedAccessToken.Split('.')[1])));

				return new ParsedAccessTokenResponse
				{
					EncodedAccessToken = encodedAccessToken,
					AgateNumber = (string)payload["loginid"],
					ValidTo = DateTimeOffset.FromUnixTimeSeconds((long)payload["exp"]).LocalDateTime,
					Issuer = (string)payload["iss"]
				};
			}
			catch (Exception e)
			{
				throw new AccessTokenParseException("The access token is no readable JWT: " + e.Message, e);
			}
		}
	}
}
