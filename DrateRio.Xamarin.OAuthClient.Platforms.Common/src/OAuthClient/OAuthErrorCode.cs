/*
 * Error codes of OAuthClientResult and OidcClientException; NoError is zero, the enum's default,
 * and HasError treats it as success.
 */
namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	public enum OAuthErrorCode
	{
		NoError,
		Undefined,
		UserCancel,
		LoginError,
		NoSecureStorage,
		NoRefreshPossible,
		LoggedOutButNotInBrowser,
		AccessTokenParseError,
		SamlRequestError,
		SamlParseError
	}
}
