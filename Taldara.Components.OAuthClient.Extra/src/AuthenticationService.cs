/*
 * Puts log-on, log-out, SAML and access-token operations behind one object by forwarding each call
 * to a separate injected implementation. The class implements each of those interfaces itself,
 * plus IAuthenticationService. It keeps no state beyond the four delegates, so every result and
 * exception comes unchanged from the inner call.
 */
using System;
using System.Threading.Tasks;

using Taldara.Components.OAuthClient.Extra.Abs;

namespace Taldara.Components.OAuthClient.Extra
{
    public class AuthenticationService : IAuthenticationService, ILogOnAuthentication, ILogOutAuthentication, ISamlProvider, IAccessTokenProvider
    {
        private readonly ILogOnAuthentication _logOnAuthentication;
        private readonly ILogOutAuthentication _logOutAuthentication;
        private readonly ISamlProvider _samlProvider;
        private readonly IAccessTokenProvider _accessTokenProvider;

        /// <summary>
        /// All four collaborators are required, and a null one throws at construction rather than
        /// on first use.
        /// </summary>
        public AuthenticationService(
            ILogOnAuthentication logOnAuthentication,
            ILogOutAuthentication logOutAuthentication,
            ISamlProvider samlProvider,
            IAccessTokenProvider accessTokenProvider)
        {
            _logOnAuthentication = logOnAuthentication ?? throw new ArgumentNullException(nameof(logOnAuthentication));
            _logOutAuthentication = logOutAuthentication ?? throw new ArgumentNullException(nameof(logOutAuthentication));
            _samlProvider = samlProvider ?? throw new ArgumentNullException(nameof(samlProvider));
            _accessTokenProvider = accessTokenProvider ?? throw new ArgumentNullException(nameof(accessTokenProvider));
        }

        /// <summary>
        /// Each method awaits the inner task and returns its result without inspecting it. Errors
        /// therefore surface as result fields or as exceptions from the inner implementation.
        /// </summary>
        public virtual async Task<ILoginAuthResult> LoginAsync()
        {
            return await _logOnAuthentication.LoginAsync();
        }

        public virtual async Task<ILogoutAuthResult> LogoutAsync()
        {
            return await _logOutAuthentication.LogoutAsync();
        }

        public virtual async Task<ISamlResult> GetSamlAsync()
        {
            return await _samlProvider.GetSamlAsync();
        }
        
        public virtual async Task<IAccessTokenAuthResult> GetAccessTokenAsync()
        {
            return await _accessTokenProvider.GetAccessTokenAsync();
        }
    }
}
