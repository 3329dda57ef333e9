/*
 * Asks the authentication service for an access token and records on itself whether the token is
 * usable and, if so, its value.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Finds out whether the stored sign-in still gives a valid access token, and keeps that
    /// token.
    /// </summary>
    public class OAuthLoginDiscoverer : IOAuthLoginDiscoverer
    {
        private readonly IAuthenticationService _authenticationService;

        public OAuthLoginDiscoverer(IAuthenticationService authenticationService)
        {
            _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
        }

        public virtual bool IsLoginDiscover { get; set; }

        public virtual string AccessToken { get; set; }

        public virtual async Task<IOAuthLoginDiscoverer> DiscoverAccessTokenValidityAsync()
        {
            var accessToken = await _authenticationService.GetAccessTokenAsync();

            // Usable means no error and a credible token. Otherwise AccessToken is set to null, so
            // a token from an earlier call is not kept.
            IsLoginDiscover = !accessToken.HasError && accessToken.IsCredible;
            AccessToken = IsLoginDiscover ? accessToken.Token : null;

            // Returns itself, so callers can read both properties right after awaiting.
            return this;
        }
    }
}
