/*
 * Logs out through the OAuth facade and turns the library's boolean result wrapper into an
 * ILogoutAuthResult through an injected factory. Both dependencies must be non-null.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class LogOutAuthentication : ILogOutAuthentication
    {
        private readonly IOAuthClientFacadeSetting<IOAuthClientFacade> _oAuthClientFacadeSetting;
        private readonly Func<OAuthClientResult<bool>, ILogoutAuthResult> _logoutResultFactory;

        public LogOutAuthentication(
            IOAuthClientFacadeSetting<IOAuthClientFacade> oAuthClientFacadeSetting,
            Func<OAuthClientResult<bool>, ILogoutAuthResult> logoutResultFactory)
        {
            _oAuthClientFacadeSetting = oAuthClientFacadeSetting ?? throw new ArgumentNullException(nameof(oAuthClientFacadeSetting));
            _logoutResultFactory = logoutResultFactory ?? throw new ArgumentNullException(nameof(logoutResultFactory));
        }

        public virtual async Task<ILogoutAuthResult> LogoutAsync()
        {
            IOAuthClientFacade oAuthClientFacade = _oAuthClientFacadeSetting.Value;

            // The facade is fetched fresh for this call, and LogoutAsync is always called with
            // true. The result wrapper goes unchecked to the factory, which decides how errors
            // appear.
            OAuthClientResult<bool> result = await oAuthClientFacade.LogoutAsync(true);

            return _logoutResultFactory(result);
        }
    }
}
