/*
 * Holds one set of OAuth client options and fills each new options object with the injected
 * browser and the current UI culture. Options start unset, and reading ClientOptions before a
 * setter runs throws InvalidOperationException, so one of the two setter methods must be called
 * first. Each setter replaces the whole options object rather than changing individual fields.
 */
using System;
using System.Threading;

using Taldara.Components.OAuthClient.Extra.Abs;
using DrateRio.Xamarin.OAuthClient.Platforms.Common.OAuthClient;
using IdentityModel.OidcClient.Browser;

namespace Taldara.Components.OAuthClient.Extra
{
    public class OpenAuthClientOptionsSetting : IOpenAuthClientOptionsSetting<OAuthClientOptions>
    {
        private readonly IBrowser _browser;
        private OAuthClientOptions _clientOptions;

        public OpenAuthClientOptionsSetting(IBrowser browser)
        {
            _browser = browser ?? throw new ArgumentNullException(nameof(browser));
        }
        
        public virtual OAuthClientOptions ClientOptions
        {
            get
            {
                // Throws instead of returning null, so a read before any setter has run fails at
                // once.
                if (_clientOptions == null)
                {
                    throw new InvalidOperationException("Open authentication option is not set.");
                }

                return _clientOptions;
            }
        }
        
        /// <summary>
        /// Uses fixed literal values for the authority, client credentials, endpoints and redirect
        /// URIs; only the browser and the UI locale come from the runtime.
        /// </summary>
        public virtual void SetDefaultOpenAuthClientOptions()
        {
            // Authority and the two SAML addresses pass through Uri and back to string, which
            // throws UriFormatException if a literal is not an absolute URI.
            _clientOptions = new OAuthClientOptions
            {
                Authority = new Uri("https://idp.example/auth/realms/main/").ToString(),
                ClientId = "<client-id>",
                ClientSecret = "<client-secret>",
                SamlTokenUri = new Uri("https://www.this-is-not-used.ch").ToString(),
                LogoutRedirectUri = "ch.taldara.ebdthapp://logout",
                RedirectUri = "ch.taldara.ebdthapp://ACS",
                SamlEndpointAddress = new Uri("https://www.this-is-not-used.ch").ToString(),
                Browser = _browser,
                UiLocales = Thread.CurrentThread.CurrentUICulture.Name
            };
        }
        
        /// <summary>
        /// Stores the given strings as they are, without checking for null or URI format. The
        /// browser and locale are filled in the same way as in the defaults.
        /// </summary>
        public virtual void SetOpenAuthClientOptions(
            string authority,
            string clientId,
            string clientSecret,
            string samlTokenUri,
            string logoutRedirectUri,
            string redirectUri,
            string samlEndpointAddress)
        {
            // UiLocales captures the calling thread's UI culture name at this call; a later
            // culture change has no effect until options are set again.
            _clientOptions = new OAuthClientOptions
            {
                Authority = authority,
                ClientId = clientId,
                ClientSecret = clientSecret,
                SamlTokenUri = samlTokenUri,
                LogoutRedirectUri = logoutRedirectUri,
                RedirectUri = redirectUri,
                SamlEndpointAddress = samlEndpointAddress,
                Browser = _browser,
                UiLocales = Thread.CurrentThread.CurrentUICulture.Name
            };
        }
    }
}
