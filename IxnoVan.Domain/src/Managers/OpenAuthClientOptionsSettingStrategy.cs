/*
 * Chooses the OAuth client options for a server environment and passes them to the injected
 * options setting in a single call. Prod selects the production client id, secret and authority,
 * and every other ServerEnvironment value selects the test ones. The token, endpoint and redirect
 * values are the same for both environments.
 */
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using Taldara.Components.OAuthClient.Extra.Abs;
using System;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class OpenAuthClientOptionsSettingStrategy : IOpenAuthClientOptionsSettingStrategy
    {
        private const string ClientIdTest = "CLIENT_ID_TEST_PLACEHOLDER";
        private const string ClientIdProd = "CLIENT_ID_PROD_PLACEHOLDER";

        private const string ClientSecretTest = "CLIENT_SECRET_TEST_PLACEHOLDER";
        private const string ClientSecretProd = "CLIENT_SECRET_PROD_PLACEHOLDER";

        private const string AuthorityUrlTest = "https://idp-rf.agate.ch/auth/realms/agate/";
        private const string AuthorityUrlProd = "https://idp.agate.ch/auth/realms/agate/";

        private const string SamlTokenUrl = "https://www.this-is-not-used.ch";
        /// <summary>
        /// Both redirect values use the app's own URI scheme and are passed on as plain strings.
        /// Unlike the other URLs, they are not wrapped in Uri.
        /// </summary>
        private const string LogoutRedirectUrl = "ch.aldero.ixnovan://logout";
        private const string RedirectUrl = "ch.aldero.ixnovan://login";
        private const string SamlEndpointAddressUrl = "https://www.this-is-not-used.ch";

        readonly IOpenAuthClientOptionsSetting<OAuthClientOptions> _openAuthClientOptionsSetting;

        /// <summary>
        /// Initializes a new instance of the <see cref="OpenAuthClientOptionsSettingStrategy"/> class.
        /// </summary>
        /// <param name="openAuthClientOptionsSetting">The open auth client options setting.</param>
        /// <exception cref="ArgumentNullException">openAuthClientOptionsSetting</exception>
        public OpenAuthClientOptionsSettingStrategy(IOpenAuthClientOptionsSetting<OAuthClientOptions> openAuthClientOptionsSetting)
        {
            _openAuthClientOptionsSetting = openAuthClientOptionsSetting ?? throw new ArgumentNullException(nameof(openAuthClientOptionsSetting));
        }

        /// <summary>
        /// Sets the open auth client options.
        /// </summary>
        /// <param name="environment">The environment.</param>
        public virtual void SetOpenAuthClientOptions(ServerEnvironment environment)
        {
            // Only ServerEnvironment.Prod maps to the production values, and any other value falls
            // back to the test values. All three choices use the same test, so the id, the secret
            // and the authority always come from the same environment.
            var clientId = environment == ServerEnvironment.Prod ? ClientIdProd : ClientIdTest;
            var clientSecret = environment == ServerEnvironment.Prod ? ClientSecretProd : ClientSecretTest;
            var authorityUrl = environment == ServerEnvironment.Prod ? AuthorityUrlProd : AuthorityUrlTest;

            // Wrapping the URL strings in Uri makes an invalid string throw UriFormatException
            // before the setting is called, and ToString returns Uri's normalized form. The
            // arguments are positional strings, so swapping clientId and clientSecret would still
            // compile.
            _openAuthClientOptionsSetting.SetOpenAuthClientOptions(new Uri(authorityUrl).ToString(),
                                                                   clientId,
                                                                   clientSecret,
                                                                   new Uri(SamlTokenUrl).ToString(),
                                                                   LogoutRedirectUrl,
                                                                   RedirectUrl,
                                                                   new Uri(SamlEndpointAddressUrl).ToString());
        }
    }
}
