using System;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.LabelBaseService.Interfaces;
using IxnoVan.LabelBaseService.Requests;
using IxnoVan.Webservice.Interfaces;
using IxnoVan.Webservice.Values;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Configures the shared web service client for an agate and VALMELIN number, keeps one cached
    /// access token, and also obtains the label base token and stores the membership profile
    /// setting.
    /// </summary>
    public class WebserviceConfigurator : IWebserviceConfigurator, IStrategyGettingAccessToken
    {
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly ILocaleManager _localeManager;
        private readonly IServerEnvironmentSetter _serverEnvironmentSetter;
        private readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        private readonly IServiceEndpointProvider _serviceEndpointProvider;
        private readonly IRepository<AccessTokenDataObject> _accessTokenRepository;
        private readonly IAccessTokenProvider _accessTokenProvider;
        private readonly IConfigSettingRequestComposer _configSettingRequestComposer;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly ILabelBaseServiceSettings _labelBaseServiceSettings;
        private readonly ILabelBaseTokenService _labelBaseTokenService;
        private readonly ILabelBaseProfileManager _labelBaseProfileManager;
        private readonly ISeldaDexProfileSettingFacadeManager _seldaDexProfileSettingFacadeManager;

        public WebserviceConfigurator(
            IIxnoVanWS ixnoVanWs,
            ILocaleManager localeManager,
            IServerEnvironmentSetter serverEnvironmentSetter,
            IManufacturerKeyProvider manufacturerKeyProvider,
            IServiceEndpointProvider serviceEndpointProvider,
            IRepository<AccessTokenDataObject> accessTokenRepository,
            IAccessTokenProvider accessTokenProvider,
            IConfigSettingRequestComposer configSettingRequestComposer,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
            ILabelBaseServiceSettings labelBaseServiceSettings,
            ILabelBaseTokenService labelBaseTokenService,
            ILabelBaseProfileManager labelBaseProfileManager,
            ISeldaDexProfileSettingFacadeManager seldaDexProfileSettingFacadeManager)

        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));
            _accessTokenProvider = accessTokenProvider ?? throw new ArgumentNullException(nameof(accessTokenProvider));
            _configSettingRequestComposer = configSettingRequestComposer ?? throw new ArgumentNullException(nameof(configSettingRequestComposer));
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _labelBaseServiceSettings = labelBaseServiceSettings ?? throw new ArgumentNullException(nameof(labelBaseServiceSettings));
            _labelBaseTokenService = labelBaseTokenService ?? throw new ArgumentNullException(nameof(labelBaseTokenService));
            _labelBaseProfileManager = labelBaseProfileManager ?? throw new ArgumentNullException(nameof(labelBaseProfileManager));
            _seldaDexProfileSettingFacadeManager = seldaDexProfileSettingFacadeManager ?? throw new ArgumentNullException(nameof(seldaDexProfileSettingFacadeManager));
            _serverEnvironmentSetter = serverEnvironmentSetter ?? throw new ArgumentNullException(nameof(serverEnvironmentSetter));
            _manufacturerKeyProvider = manufacturerKeyProvider ?? throw new ArgumentNullException(nameof(manufacturerKeyProvider));
            _serviceEndpointProvider = serviceEndpointProvider ?? throw new ArgumentNullException(nameof(serviceEndpointProvider));
            _accessTokenRepository = accessTokenRepository ?? throw new ArgumentNullException(nameof(accessTokenRepository));
        }

        /// <summary>
        /// Set configuration using provided param <see cref="ConfigSettingRequestParam"/>
        /// </summary>
        /// <param name="param"></param>
        public virtual async Task SetConfigAsync(ConfigSettingRequestParam param)
        {
            await SetDefaultConfigAsync(param);
        }
        /// <summary>
        /// Set configuration using provided param <see cref="ConfigSettingRequestParam"/> and Lbs Config
        /// </summary>
        /// <param name="param"></param>
        public virtual async Task SetLabelBaseConfigAsync(ConfigSettingRequestParam param)
        {
            await SetDefaultConfigAsync(param);
            await ConfigureLabelBaseServiceSettings(param);
        }

        /// <summary>
        /// Sets the configuration using user infomration.
        /// </summary>
        /// <param name="isHusbandrySelectedValmelinNumberRespected">Husbandry selected valmelin number has priority.</param>
        public virtual async Task ResetDefaultConfigAsync(bool isHusbandrySelectedValmelinNumberRespected = false)
        {
            var param = await GetConfigSettingRequestParam(isHusbandrySelectedValmelinNumberRespected);
            await SetDefaultConfigAsync(param);
        }

        /// <summary>
        /// Get config setting request parameter
        /// </summary>
        /// <param name="isHusbandrySelectedValmelinNumberRespected">Husbandry selected valmelin number was respected</param>
        /// <returns></returns>
        internal async Task<ConfigSettingRequestParam> GetConfigSettingRequestParam(bool isHusbandrySelectedValmelinNumberRespected)
        {
            // Default parameters come from the logged-in user; they are replaced only when all
            // three checks below pass.
            var param = await this._configSettingRequestComposer.AddCurrentLoginUserInfoAsParameter()
                .BuildAsync();

            if (isHusbandrySelectedValmelinNumberRespected)
            {
                // A selected VALMELIN number that is not the primary one needs a token issued for that
                // number, hence the forced renewal.
                if (_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary == false)
                {
                    // With no current VALMELIN number there is nothing to switch to, and the default
                    // parameters are kept.
                    if (_valmelinNumberSelectionStatus.CurrentValmelinNumber.HasValue)
                    {
                        param = await _configSettingRequestComposer
                            .AddCurrentLoginUserInfoAsParameter()
                            .ResetValmelinNumber(_valmelinNumberSelectionStatus.CurrentValmelinNumber.Value)
                            .ForceRenewTokenOnce()
                            .BuildAsync();
                    }
                }
            }

            return param;
        }

        /// <summary>
        /// Resets the label base config async.
        /// </summary>
        /// <param name="isHusbandrySelectedValmelinNumberRespected">Husbandry's selected valmelin number is respected.</param>
        public virtual async Task ResetLabelBaseConfigAsync(bool isHusbandrySelectedValmelinNumberRespected)
        {
            var param = await GetConfigSettingRequestParam(isHusbandrySelectedValmelinNumberRespected);

            await SetDefaultConfigAsync(param);
            await ConfigureLabelBaseServiceSettings(param);
        }

        /// <summary>
        /// Configures the label base service settings based on the given manufacturer key, husbandry's prime number, authorization key, and toke type.
        /// </summary>
        /// <param name="param">Config setting request param</param>
        internal async Task ConfigureLabelBaseServiceSettings(ConfigSettingRequestParam param)
        {
            // The base URL follows the server environment, so the environment must be set before
            // this runs.
            var baseUrl = GetLabelBaseUrl();

            // Pre compose LbsServiceSettings to achieve getting LbsToken.
            _labelBaseServiceSettings.Configure(baseUrl, param.OAuthAccessToken);

            // Any failure while fetching the token or saving the profile is rethrown as
            // LabelBaseConfigurationException, and the original exception is dropped.
            try
            {
                var tokenResponse = await this._labelBaseTokenService.GetTokenAsync(
                    new TokenRequest(
                        3,
                        (await this._manufacturerKeyProvider.ProvideAsync()).Key,
                        this._valmelinNumberSelectionStatus.CurrentValmelinNumber));

                // The settings are configured a second time with the label base token; a failed
                // token response leaves the token as an empty string.
                _labelBaseServiceSettings.Configure(
                    baseUrl, param.OAuthAccessToken,
                    tokenResponse.Success
                        ? tokenResponse.Token
                        : string.Empty);

                await UpdateLabelBaseUserProfileSettingAsync(param, tokenResponse);
            }
            catch (Exception)
            {
                // Something goes wrong such as network or service issues, however it doesn't
                // hamper main functionality of this apps.
                throw new LabelBaseConfigurationException();
            }
        }

        private async Task UpdateLabelBaseUserProfileSettingAsync(ConfigSettingRequestParam param,
            IxnoVan.LabelBaseService.Responses.TokenResponse tokenResponse)
        {
            var ipsActivatedSetting = await this._seldaDexProfileSettingFacadeManager
                .GetSeldaDexProfileSettingAsync(param.AgateNumber, param.ValmelinNumber);

            // The existing functionality flag is carried into both branches, so saving here never
            // changes the user's own on/off choice.
            var existingIpsSetting = ipsActivatedSetting.IsIpsSuisseFunctionalityEnabled;

            if (tokenResponse.Success)
            {
                var labelBaseProfile = await _labelBaseProfileManager.GetProfileAsync();

                // Check LbsProfileKey has value. If NOT, it must be new user signed without LBS.
                // Sometimes, new profile will be created on server when LBS BOX product was purchased.
                // In this case we must null check on GetProfileAsync() and use Default label settings instead of.

                await this._seldaDexProfileSettingFacadeManager
                    .SaveSeldaDexProfileSettingAsync(
                        new IpsSuisseProfile()
                        {
                            LabelBaseToken = tokenResponse.Token,
                            AgateNumber = param.AgateNumber,
                            ValmelinNumber = param.ValmelinNumber,
                            LabelBaseProfileKey = labelBaseProfile?.ProfileKey,
                            IsMembershipActivated = labelBaseProfile?.ProfileKey != null,
                            IsIpsSuisseFunctionalityEnabled = existingIpsSetting
                        });
            }
            else
            {
                // Without a token, the saved profile holds no token, no profile key and no
                // membership.
                await this._seldaDexProfileSettingFacadeManager
                    .SaveSeldaDexProfileSettingAsync(
                        new IpsSuisseProfile()
                        {
                            IsIpsSuisseFunctionalityEnabled = existingIpsSetting,
                            AgateNumber = param.AgateNumber,
                            ValmelinNumber = param.ValmelinNumber
                        });
            }
        }

        /// <summary>
        /// Retrieves the environment specific-labelbase url from field <see cref="_serverEnvironmentSetter"/>.
        /// PROD = https://api.labelbase.ch
        /// QS = https://qs-api.labelbase.ch
        /// TEST = https://test-api.labelbase.ch
        /// </summary>
        /// <returns></returns>
        internal string GetLabelBaseUrl()
        {
            // Any unlisted environment falls through to the production address.
            switch (this._serverEnvironmentSetter.Environment)
            {
                case ServerEnvironment.Test:
                    return "https://test-api.labelbase.ch";
                case ServerEnvironment.Qs:
                    return "https://qs-api.labelbase.ch";
                case ServerEnvironment.Prod:
                default:
                    return "https://api.labelbase.ch";
            }
        }


        /// <summary>
        /// A new token is requested when the caller asks for one, when the stored token has
        /// expired, or when nothing is stored; otherwise the cached token is reused.
        /// </summary>
        public virtual async Task<string> GetAccessTokenAsync(ConfigSettingRequestParam param)
        {
            // The repository is filtered by agate number and the last match is taken, so a token
            // stored for a different agate number counts as missing and forces a renewal.
            string token = await GetTokenFromRepoAsync(async () =>
                (await _accessTokenRepository.GetAsync(at => at.AgateNumber == param.AgateNumber))?.LastOrDefault());

            var isAccessTokenExpired = await IsAccessTokenExpiredAsync(async () =>
                (await _accessTokenRepository.GetAsync(at => at.AgateNumber == param.AgateNumber))?.LastOrDefault());


            if (param.IsNewTokenRequest || isAccessTokenExpired || string.IsNullOrEmpty(token))
            {
                // The token returned here is used for the configuration, while the cache is filled
                // from the provider's own Token and ExpireIn properties afterwards.
                token = (await _accessTokenProvider.ProvideAsync(param.OAuthAccessToken, param.ValmelinNumber)).Token;

                await CacheAccessTokenAsync(param);
            }

            return token;
        }

        protected virtual async Task CacheAccessTokenAsync(ConfigSettingRequestParam param)
        {
            // All stored tokens are deleted before inserting, so the table holds at most one
            // token, the one for the agate number most recently renewed.
            await _accessTokenRepository.DeleteAllAsync();
            AccessTokenDataObject accessTokenModel = new AccessTokenDataObject
            {
                AgateNumber = param.AgateNumber,
                DateTimeAccessGranted = DateTime.Now,
                ExpireIn = _accessTokenProvider.ExpireIn,
                Token = _accessTokenProvider.Token
            };
            await _accessTokenRepository.CreateAsync(accessTokenModel);
        }

        /// <summary>
        /// Gets the stored access token.
        /// </summary>
        /// <returns>The stored access token, or an empty string if none is stored.</returns>
        protected virtual async Task<string> GetTokenFromRepoAsync(Func<Task<AccessTokenDataObject>> getFunc)
        {
            var accessTokenDataObject = await getFunc();
            return accessTokenDataObject != null ? accessTokenDataObject.Token : string.Empty;
        }

        /// <summary>
        /// Checks to see if the access token currently in use is expired.
        /// </summary>
        /// <returns>true if the access token is expired, false otherwise.</returns>
        protected virtual async Task<bool> IsAccessTokenExpiredAsync(Func<Task<AccessTokenDataObject>> getFunc)
        {
            var accessTokenDataObject = await getFunc();
            // A missing row or an empty token counts as expired, which makes an empty cache always
            // lead to a fresh request.
            if (string.IsNullOrEmpty(accessTokenDataObject?.Token ?? string.Empty)) return true;
            return accessTokenDataObject?.IsAccessTokenExpired ?? true;
        }

        /// <summary>
        /// Sets the configuration of the IServiceEndpoint so that all requests to the web service API are at a default environment.
        /// </summary>
        private async Task SetDefaultConfigAsync(ConfigSettingRequestParam param)
        {
            // The manufacturer key is fetched before the access token, and the token step may call
            // the token provider and rewrite the cache.
            var manufacturerKey = (await _manufacturerKeyProvider.ProvideAsync()).Key;
            var accessToken = await GetAccessTokenAsync(param);
            var culture = _localeManager.GetAvailableLocale().Culture.Name;
            var uri = _serviceEndpointProvider.GetHostBaseUri(_serverEnvironmentSetter.Environment.ToString()).Endpoint;
            var wsConfiguration = new DefaultIxnoVanWsConfiguration(
                accessToken,
                manufacturerKey,
                param.AgateNumber,
                string.Empty,
                param.ValmelinNumber,
                uri,
                culture,
                param.OAuthAccessToken);

            // This replaces the configuration of the shared client, so every later call on it uses
            // this token, agate number and VALMELIN number.
            _ixnoVanWs.SetConfiguration(wsConfiguration);
        }
    }
}
