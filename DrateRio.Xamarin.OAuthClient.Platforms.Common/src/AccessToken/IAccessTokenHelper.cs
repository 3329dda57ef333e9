/*
 * Contract that turns an encoded access token into its parsed payload values.
 */
namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken
{
	public interface IAccessTokenHelper
	{
		ParsedAccessTokenResponse ParseAccessToken(string encodedAccessToken);
	}
}
