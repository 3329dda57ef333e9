/*
 * Runs an OpenID Connect login through the OAuth facade and converts the library's LoginResult
 * wrapper into an ILoginAuthResult with an injected factory. Both dependencies must be non-null.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient;

namespace Taldara.Components.OAuthClient.Extra
{
    public class LogOnAuthentication : ILogOnAuthentication
    {
        private readonly IOAuthClientFacadeSetting<IOAuthClientFacade> _oAuthClientFacadeSetting;
        private readonly Func<OAuthClientResult<LoginResult>, ILoginAuthResult> _loginResultFactory;

        public LogOnAuthentication(
            IOAuthClientFacadeSetting<IOAuthClientFacade> oAuthClientFacadeSetting,
            Func<OAuthClientResult<LoginResult>, ILoginAuthResult> loginResultFactory)
        {
            _oAuthClientFacadeSetting = oAuthClientFacadeSetting ?? throw new ArgumentNullException(nameof(oAuthClientFacadeSetting));
            _loginResultFactory = loginResultFactory ?? throw new ArgumentNullException(nameof(loginResultFactory));
        }

        public virtual async Task<ILoginAuthResult> LoginAsync()
        {
            // A facade is taken from the setting on each login, so it reflects the client options
            // current at that moment.
            IOAuthClientFacade oAuthClientFacade = _oAuthClientFacadeSetting.Value;

            OAuthClientResult<LoginResult> result = await oAuthClientFacade.LoginAsync();

            // The wrapper, including any error, goes straight to the factory; nothing is checked
            // or thrown here.
            return _loginResultFactory(result);
        }

    }
}
