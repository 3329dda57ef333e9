/*
 * Decides whether the current web-service login can be used and, if it cannot, sends the user back
 * to the OAuth login page. CheckOAuthAccessTokenValidityAsync sets IsValid from the configured
 * tracing version. Agate and State count as valid straight away, while OpenAuth asks the login
 * discoverer and, when the token has changed, rebuilds the configuration with the new token.
 * NavigateToLoginAsync resets navigation to the OAuthUserInfo page and then raises
 * InvalidFallbackEvent. Both methods return the helper itself, so a caller can chain them or read
 * IsValid afterwards.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.Factory;
using VALMELIN.Utilities;

namespace VALMELIN.Navigation
{
    public class OpenAuthValidationUiHelper : IOpenAuthValidationUiHelper
    {
        private readonly INamedNavigation _navigator;
        private readonly IOAuthLoginDiscoverer _oAuthLoginDiscoverer;
        private readonly IConfigurationFactory _configurationFactory;
        private readonly ISettings _settings;

        public OpenAuthValidationUiHelper(
            INamedNavigation navigator,
            IOAuthLoginDiscoverer oAuthLoginDiscoverer,
            IConfigurationFactory configurationFactory,
            ISettings settings)
        {
            _navigator = navigator
                         ?? throw new ArgumentNullException(nameof(navigator));

            _oAuthLoginDiscoverer = oAuthLoginDiscoverer
                                    ?? throw new ArgumentNullException(
                                        nameof(oAuthLoginDiscoverer));

            _configurationFactory = configurationFactory
                                    ?? throw new ArgumentNullException(
                                        nameof(configurationFactory));

            _settings = settings
                        ?? throw new ArgumentNullException(nameof(settings));
        }

        /// <summary>
        /// The setter is public, but a value set from outside is overwritten on the next check.
        /// </summary>
        public virtual bool IsValid { get; set; }

        public event EventHandler InvalidFallbackEvent;

        public virtual async Task<IOpenAuthValidationUiHelper> CheckOAuthAccessTokenValidityAsync()
        {
            IWebserviceConfiguration webserviceConfiguration = _configurationFactory.GetConfiguration();

            switch (webserviceConfiguration.AnimalTracingVersion)
            {
                case AnimalTracingVersion.Agate:
                case AnimalTracingVersion.State:
                    IsValid = true;

                    break;
                case AnimalTracingVersion.OpenAuth:
                    // Captured before discovery so that a refreshed token can be detected by
                    // comparing it afterwards.
                    string prevAccessToken = _oAuthLoginDiscoverer.AccessToken;

                    IOAuthLoginDiscoverer oAuthLogic = await _oAuthLoginDiscoverer
                        .DiscoverAccessTokenValidityAsync();

                    IsValid = oAuthLogic.IsLoginDiscover;

                    // For example, if the token is "a" before a successful discovery and "b" after
                    // it, the configuration is recreated with "b" and the stored credentials. An
                    // unchanged token or a failed login leaves the configuration untouched.
                    if (IsValid
                        && !string.Equals(prevAccessToken, _oAuthLoginDiscoverer.AccessToken))
                    {
                        _configurationFactory.CreateConfiguration(
                            webserviceConfiguration.AgateNumber,
                            webserviceConfiguration.AgatePassword,
                            _oAuthLoginDiscoverer.AccessToken,
                            webserviceConfiguration.VALMELINNumber,
                            _settings.ServerEnvironment.ToString().ToLower());
                    }

                    break;
                default:
                    // Any version other than the three handled above throws.
                    throw new ArgumentOutOfRangeException();
            }

            return this;
        }

        public virtual async Task<IOpenAuthValidationUiHelper> NavigateToLoginAsync()
        {
            await _navigator.ResetRootAsync(PageNames.OAuthUserInfo);

            // Raised only after the root reset has completed. The sender is this helper and the
            // event args are null.
            InvalidFallbackEvent?.Invoke(this, null);

            return this;
        }
    }
}
