using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient
{
	/// <summary>
	/// Builds a facade from the client options; null helpers take the default implementations.
	/// </summary>
	public interface IOAuthClientFacadeFactory
	{
		IOAuthClientFacade CreateOAuthClientFacade(OAuthClientOptions options, ISamlHelper samlHelper = null, IAccessTokenHelper accessTokenHelper = null);
	}
}
