/*
 * Gives callers outside this library an IOAuthClientFacade, built on the options and the optional
 * helpers, since they cannot call the facade's internal constructors themselves.
 */
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.SamlToken;

namespace DrateRio.Xamarin.OAuthClient.Platforms.Common
{
	/// <summary>
	/// Creates the facade, whose constructors are internal to this library.
	/// </summary>
	public class OAuthClientFacadeFactory : IOAuthClientFacadeFactory
	{
		public IOAuthClientFacade CreateOAuthClientFacade(OAuthClientOptions options, ISamlHelper samlHelper = null, IAccessTokenHelper accessTokenHelper = null)
		{
			// The helpers are handed on exactly as given, null included.
			return new OAuthClientFacade(options, samlHelper, accessTokenHelper);
		}
	}
}
