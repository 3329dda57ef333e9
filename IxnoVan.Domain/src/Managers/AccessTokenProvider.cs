/*
 * Gets an access token from the web service by sending an OAuth token together with device, app
 * and manufacturer-key details, then stores the returned token and expiry on this instance.
 * ProvideAsync builds the parameter dictionary, finds the base URI for the current server
 * environment and the user's culture, and times the web-service call through the logging service
 * as user wait time. It then copies the result into Token and ExpireIn. It returns the same
 * instance, so callers read those properties from the result.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Taldara.Components.ApplicationDeployment;
using Taldara.Components;
using VALMELIN.AnimalTracing;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice.Interfaces;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;
using IxnoVan.Common.Interfaces;
using IxnoVan.Common.Enums;

namespace IxnoVan.Domain.Managers
{
    public class AccessTokenProvider : IAccessTokenProvider
    {
        private readonly IIxnoVanWS _ixnoVanWs;
        private readonly IServiceEndpointProvider _serviceEndpointProvider;
        private readonly IServerEnvironmentSetter _serverEnvironmentSetter;
        private readonly IManufacturerKeyProvider _manufacturerKeyProvider;
        private readonly ILocaleManager _localeManager;
        private readonly IApplicationDetails _applicationDetails;
        private readonly IDeviceProperties _deviceProperties;
        private readonly ILoggingService _loggingService;

        public AccessTokenProvider(
            IIxnoVanWS ixnoVanWs,
            IServiceEndpointProvider serviceEndpointProvider,
            IServerEnvironmentSetter serverEnvironmentSetter,
            IManufacturerKeyProvider manufacturerKeyProvider,
            ILocaleManager localeManager,
            IApplicationDetails applicationDetails,
            IDeviceProperties deviceProperties,
            ILoggingService loggingService)
        {
            _ixnoVanWs = ixnoVanWs ?? throw new ArgumentNullException(nameof(ixnoVanWs));
            _serviceEndpointProvider =
                serviceEndpointProvider ?? throw new ArgumentNullException(nameof(serviceEndpointProvider));
            _serverEnvironmentSetter = serverEnvironmentSetter ?? throw new ArgumentNullException(nameof(serverEnvironmentSetter));
            _manufacturerKeyProvider = manufacturerKeyProvider ?? throw new ArgumentNullException(nameof(manufacturerKeyProvider));
            _localeManager = localeManager ?? throw new ArgumentNullException(nameof(localeManager));
            _applicationDetails = applicationDetails ?? throw new ArgumentNullException(nameof(applicationDetails));
            _deviceProperties = deviceProperties ?? throw new ArgumentNullException(nameof(deviceProperties));
            _loggingService = loggingService ?? throw new ArgumentNullException(nameof(loggingService));
        }

        /// <summary>
        /// Set only by ProvideAsync from a non-null response; until then, or after a null response,
        /// it keeps its previous value.
        /// </summary>
        public virtual string Token { get; set; }

        /// <summary>
        /// Copied unchanged from the response's ExpiresIn value.
        /// </summary>
        public virtual int ExpireIn { get; set; }

        /// <summary>
        /// Sends the device and app details along with the OAuth token. The VALMELIN number is sent only
        /// when it is given.
        /// </summary>
        public async Task<IAccessTokenProvider> ProvideAsync(string oAuthToken, int? valmelinNumber)
        {
            // Dictionary.Add throws on a duplicate key, so each parameter name here must be added
            // only once.
            Dictionary<string, string> parameters = new Dictionary<string, string>();

            // The manufacturer key is awaited before anything else is collected; an exception from
            // it ends the method before any web call.
            IManufacturerKeyProvider manufacturerKey = await _manufacturerKeyProvider.ProvideAsync();
            parameters.Add("manufacturerKey", manufacturerKey.Key);

            parameters.Add("AppVersion", _applicationDetails.GetVersionNumber());
            parameters.Add("OperatingSystem", _deviceProperties.OperatingSystem);
            parameters.Add("OperatingSystemVersion", _deviceProperties.OperatingSystemVersion);
            parameters.Add("DeviceManufacturer", _deviceProperties.Manufacturer);
            parameters.Add("DeviceModel", _deviceProperties.Model);

            parameters.Add("AccessToken", oAuthToken);

            if (valmelinNumber.HasValue)
            {
                parameters.Add("ValmelinNumber", valmelinNumber.Value.ToString());
            }

            // The server environment value is turned into its string form to select the host
            // endpoint.
            Uri baseUri =
                _serviceEndpointProvider.GetHostBaseUri(_serverEnvironmentSetter.Environment.ToString()).Endpoint;
            string userCulture = _localeManager.GetAvailableLocale().Culture.Name;

            // The duration is logged only when the call returns; exceptions from
            // GetAccessTokenRequestAsync propagate as thrown, without passing through
            // IxnoVanWSExceptionHandler.
            DateTime startDt = DateTime.Now;
            AuthorizationResponse responseContract = await _ixnoVanWs.GetAccessTokenRequestAsync(parameters, baseUri, userCulture);
            _loggingService.CustomInfo(startDt, DateTime.Now, "Access token", "Getting token webservice call", CustomInfoProcessType.UserWaitTime);

            // A null response returns this instance with Token and ExpireIn unchanged, so the
            // return value alone does not show whether a new token was received.
            if (responseContract == null)
            {
                return this;
            }

            Token = responseContract.AccessToken;
            ExpireIn = responseContract.ExpiresIn;

            return this;
        }
    }
}
