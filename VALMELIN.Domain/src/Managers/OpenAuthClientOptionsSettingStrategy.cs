/*
 * Chooses the OAuth client options for a server environment and hands them to the injected options
 * setting. Only the authority, client id and client secret differ between environments. The SAML
 * token address, logout redirect, redirect and SAML endpoint address are the same for every
 * environment.
 */
using System;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using Taldara.Components.OAuthClient.Extra.Abs;

namespace VALMELIN.Domain.Managers
{
    /// <summary>
    /// Supplies the sign-in client with its id, secret, authority and redirect addresses for the
    /// selected server environment: production values for Prod, test values otherwise.
    /// </summary>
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
        /// Both redirect addresses use the app's custom URI scheme, so the sign-in flow returns to
        /// the app. Under OAuth, a redirect must match one that is registered for the client.
        /// </summary>
        private const string LogoutRedirectUrl = "ch.taldara.ebdthapp://logout";
        private const string RedirectUrl = "ch.taldara.ebdthapp://ACS";
        private const string SamlEndpointAddressUrl = "https://www.this-is-not-used.ch";

        private readonly IOpenAuthClientOptionsSetting<OAuthClientOptions> _openAuthClientOptionsSetting;

        public OpenAuthClientOptionsSettingStrategy(IOpenAuthClientOptionsSetting<OAuthClientOptions> openAuthClientOptionsSetting)
        {
            _openAuthClientOptionsSetting = openAuthClientOptionsSetting ?? throw new ArgumentNullException(nameof(openAuthClientOptionsSetting));
        }

        public virtual void SetOpenAuthClientOptions(ServerEnvironment environment)
        {
            // Any enum value other than Prod gets the test authority, id and secret.
            var isProd = environment == ServerEnvironment.Prod;
            // The arguments are positional strings, so their order must follow the setting's
            // parameter list; swapping two of them would still compile.
            _openAuthClientOptionsSetting.SetOpenAuthClientOptions(
                isProd ? AuthorityUrlProd : AuthorityUrlTest,
                isProd ? ClientIdProd : ClientIdTest,
                isProd ? ClientSecretProd : ClientSecretTest,
                SamlTokenUrl,
                LogoutRedirectUrl,
                RedirectUrl,
                SamlEndpointAddressUrl);
        }
    }
}
