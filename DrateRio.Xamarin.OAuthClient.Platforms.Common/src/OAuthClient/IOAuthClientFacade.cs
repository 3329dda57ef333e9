/*
 * Contract for login, logout and token access in which each call wraps its value in an
 * OAuthClientResult, whose HasError separates a usable Result from an error code with its message.
 */
using System.Threading.Tasks;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;
using IdentityModel.OidcClient;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	/// <summary>
	/// Login, logout and the stored tokens of the signed-in user.
	/// </summary>
	public interface IOAuthClientFacade
	{
		Task<OAuthClientResult<LoginResult>> LoginAsync();

		Task<OAuthClientResult<bool>> LogoutAsync(bool includingBrowserSession = true);

		Task<OAuthClientResult<ParsedSamlResponse>> GetSamlAsync();

		Task<OAuthClientResult<ParsedAccessTokenResponse>> GetAccessTokenAsync();
	}
}
