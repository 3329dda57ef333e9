/*
 * Fetches an access token through the current OAuth facade and wraps the library result with an
 * injected factory. Both dependencies are required at construction. The factory decides which
 * IAccessTokenAuthResult implementation comes back.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.AccessToken;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class AccessTokenProvider : IAccessTokenProvider
    {
        private readonly IOAuthClientFacadeSetting<IOAuthClientFacade> _oAuthClientFacadeSetting;
        private readonly Func<OAuthClientResult<ParsedAccessTokenResponse>, IAccessTokenAuthResult> _authTokenResultFactory;
        
        public AccessTokenProvider(
            IOAuthClientFacadeSetting<IOAuthClientFacade> oAuthClientFacadeSetting,
            Func<OAuthClientResult<ParsedAccessTokenResponse>, IAccessTokenAuthResult> authTokenResultFactory)
        {
            _oAuthClientFacadeSetting = oAuthClientFacadeSetting ?? throw new ArgumentNullException(nameof(oAuthClientFacadeSetting));
            _authTokenResultFactory = authTokenResultFactory ?? throw new ArgumentNullException(nameof(authTokenResultFactory));
        }
        
        public virtual async Task<IAccessTokenAuthResult> GetAccessTokenAsync()
        {
            // Value is read on every call, so each request runs on a facade built from whatever
            // client options are set at that moment.
            OAuthClientResult<ParsedAccessTokenResponse> result = await _oAuthClientFacadeSetting.Value.GetAccessTokenAsync();

            // Any error in the result is passed on to the factory rather than thrown here.
            return _authTokenResultFactory(result);
        }
    }
}
