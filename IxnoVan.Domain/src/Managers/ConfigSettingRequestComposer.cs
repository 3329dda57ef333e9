/*
 * Builds a ConfigSettingRequestParam in steps. One of the two Add methods takes the AgateNumber
 * and ValmelinNumber, either from an OAuth user info or from the logged-on user, and starts
 * fetching an access token. The reset and force methods then change that same parameter object,
 * and BuildAsync awaits the token and returns the object. A call chain must start with an Add
 * method, because every other method throws while no parameter exists. The parameter, the pending
 * token task and the remembered VALMELIN number are instance state shared by all methods, so one
 * instance composes one request at a time.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.OAuthClient.Extra.Abs;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using VALMELIN.Domain;
using VALMELIN.Domain.Managers;

namespace IxnoVan.Domain.Managers
{
    public class ConfigSettingRequestComposer : IConfigSettingRequestComposer
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;

        /// <summary>
        /// The parameter under construction; it is null until an Add method runs, and each Add call
        /// replaces it with a new instance.
        /// </summary>
        private ConfigSettingRequestParam _param;
        /// <summary>
        /// Last VALMELIN number for which a new token was flagged; it starts at 0, so the first
        /// ForceRenewTokenOnce with any other number sets IsNewTokenRequest.
        /// </summary>
        private int _prevValmelinNumber;
        /// <summary>
        /// Token fetch started by the most recent Add call; BuildAsync awaits it.
        /// </summary>
        private Task<IAccessTokenAuthResult> _accessTokenTask = Task.FromResult((IAccessTokenAuthResult) null);

        public ConfigSettingRequestComposer(IAuthenticationService authenticationService,
            ICurrentLoginUserInfo currentLoginUserInfo)
        {
            _authenticationService =
                authenticationService ??
                throw new ArgumentNullException(nameof(authenticationService));

            _currentLoginUserInfo =
                currentLoginUserInfo ??
                throw new ArgumentNullException(nameof(currentLoginUserInfo));
        }

        // IConfigSettingRequestComposer
        public virtual IConfigSettingRequestComposer AddOpenAuthUserInfoAsParameter(IOAuthUserInfo oAuthUserInfo)
        {
            if (oAuthUserInfo == null)
                throw new ArgumentNullException(nameof(oAuthUserInfo));

            // Unlike the logged-on-user path, this path sets IsNewTokenRequest to true.
            _param =
                new ConfigSettingRequestParam
                {
                    IsNewTokenRequest = true,
                    AgateNumber = oAuthUserInfo.AgateNumber,
                    ValmelinNumber = oAuthUserInfo.ValmelinNumber
                };

            // The fetch starts here but is awaited only in BuildAsync, so it runs while the caller
            // goes on composing.
            _accessTokenTask = _authenticationService.GetAccessTokenAsync();
            
            return this;
        }
        
        // IConfigSettingRequestComposer
        public virtual IConfigSettingRequestComposer AddCurrentLoginUserInfoAsParameter()
        {
            // Throws when there is no current user or the user's AgateNumber is null or empty.
            if (_currentLoginUserInfo.CurrentUser == null ||
                string.IsNullOrEmpty(_currentLoginUserInfo.CurrentUser.AgateNumber))
                throw new InvalidOperationException("No user is logged on.");

            _param =
                new ConfigSettingRequestParam
                {
                    IsNewTokenRequest = false,
                    AgateNumber = _currentLoginUserInfo.CurrentUser.AgateNumber,
                    ValmelinNumber = _currentLoginUserInfo.CurrentUser.VALMELINNumber
                };

            _accessTokenTask = _authenticationService.GetAccessTokenAsync();
            
            return this;
        }

        // IConfigSettingRequestComposer
        public virtual IConfigSettingRequestComposer ResetValmelinNumber(int valmelinNumber)
        {
            // Needs both a logged-on user and an earlier Add call, even when the parameter came
            // from OAuth user info.
            if (_currentLoginUserInfo.CurrentUser == null ||
                string.IsNullOrEmpty(_currentLoginUserInfo.CurrentUser.AgateNumber))
                throw new InvalidOperationException("No user is logged on.");

            if (_param == null)
                throw new InvalidOperationException("User info is not set.");

            // Changes only the VALMELIN number; the token already being fetched and IsNewTokenRequest
            // stay as they are.
            _param.ValmelinNumber = valmelinNumber;

            return this;
        }

        // IConfigSettingRequestComposer
        public virtual IConfigSettingRequestComposer ForceRenewToken()
        {
            if (_currentLoginUserInfo.CurrentUser == null ||
                string.IsNullOrEmpty(_currentLoginUserInfo.CurrentUser.AgateNumber))
                throw new InvalidOperationException("No user is logged on.");

            if (_param == null)
                throw new InvalidOperationException("User info is not set.");

            // Remembers the current VALMELIN number so a later ForceRenewTokenOnce with the same number
            // clears the flag again.
            _param.IsNewTokenRequest = true;

            // A null ValmelinNumber leaves the remembered number unchanged.
            if (_param.ValmelinNumber.HasValue)
            {
                _prevValmelinNumber = _param.ValmelinNumber.Value;
            }

            return this;
        }

        // IConfigSettingRequestComposer
        public virtual async Task<ConfigSettingRequestParam> BuildAsync()
        {
            // Throws if no Add method has run yet.
            if (_param == null)
                throw new InvalidOperationException("Invalid parameter.");

            // Waits for the token fetch started by the last Add call and copies its Token into the
            // parameter.
            _param.OAuthAccessToken = (await _accessTokenTask).Token;

            // Returns the composer's own parameter object rather than a copy, so later calls on
            // this composer change the instance already returned.
            return _param;
        }

        /// <summary>
        /// If valmelinNumber changes, make new webbconfig.
        /// </summary>
        public virtual IConfigSettingRequestComposer ForceRenewTokenOnce()
        {
            if (_currentLoginUserInfo.CurrentUser == null ||
                string.IsNullOrEmpty(_currentLoginUserInfo.CurrentUser.AgateNumber))
                throw new InvalidOperationException("No user is logged on.");

            if (_param == null)
                throw new InvalidOperationException("User info is not set.");

            // Clears any flag left by an Add call or by ForceRenewToken before the comparison
            // below.
            _param.IsNewTokenRequest = false;

            // A new token is requested only when the VALMELIN number differs from the last one seen.
            // For example, with 0 stored and 1234 set, the first call sets the flag and stores
            // 1234, and the next call with 1234 clears it.
            if (_param.ValmelinNumber.HasValue && _prevValmelinNumber != _param.ValmelinNumber)
            {
                _param.IsNewTokenRequest = true;
                _prevValmelinNumber = _param.ValmelinNumber.Value;
            }

            return this;
        }
    }
}
