/*
 * A front for login, logout, initialization, login confirmation, working-focus lookup and
 * environment selection, each delegated to an injected implementation of the same interface.
 * Around those calls it keeps the current user in ICurrentLoginUserInfo in step with the OAuth
 * user info. After a confirmed login it rebuilds the web service configuration with the token and
 * announces the new VALMELIN number on the message hub. Null arguments raise ArgumentNullException
 * before any work starts, and failures inside the guarded calls are rethrown as domain exceptions
 * that carry only the original message. Confirmation and working-focus lookup return null when the
 * login is not credible.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.OAuthClient.Extra.Abs;
using Taldara.Components.Utilities;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Utilities;

namespace VALMELIN.Domain.Managers
{
    public class UserInfoManager : IUserInfoManager, IUserInfoLogin, IUserInfoLogout, IUserInfoInitializer, IUserInfoLoginValidation, IWorkFocusListProvider, IServerEnvironmentSetter, IServerEnvironmentSetting
    {
        private readonly IWorkFocusListProvider _workFocusListProvider;
        private readonly IUserInfoLogin _userInfoLogin;
        private readonly IUserInfoLogout _userInfoLogout;
        private readonly IUserInfoLoginValidation _userInfoLoginValidation;
        private readonly IUserInfoInitializer _userInfoInitializer;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IMessageHub _messageHub;
        private readonly IServerEnvironmentSetter _serverEnvironmentSetter;
        private readonly IOpenAuthClientOptionsSettingStrategy _openAuthClientOptionsSettingStrategy;
        private readonly IConfigurationFactory _factory;

        public UserInfoManager(
            IConfigurationFactory factory,
            IWorkFocusListProvider workFocusListProvider,
            IUserInfoLogin userInfoLogin,
            IUserInfoLogout userInfoLogout,
            IUserInfoLoginValidation userInfoLoginValidation,
            IUserInfoInitializer userInfoInitializer,
            ICurrentLoginUserInfo currentLoginUserInfo,
            IMessageHub messageHub,
            IServerEnvironmentSetter serverEnvironmentSetter,
            IOpenAuthClientOptionsSettingStrategy openAuthClientOptionsSettingStrategy

            )
        {
            _workFocusListProvider = workFocusListProvider ?? throw new ArgumentNullException(nameof(workFocusListProvider));
            _userInfoLoginValidation = userInfoLoginValidation ?? throw new ArgumentNullException(nameof(userInfoLoginValidation));
            _userInfoInitializer = userInfoInitializer ?? throw new ArgumentNullException(nameof(userInfoInitializer));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _serverEnvironmentSetter = serverEnvironmentSetter ?? throw new ArgumentNullException(nameof(serverEnvironmentSetter));
            _openAuthClientOptionsSettingStrategy = openAuthClientOptionsSettingStrategy ?? throw new ArgumentNullException(nameof(openAuthClientOptionsSettingStrategy));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _userInfoLogin = userInfoLogin ?? throw new ArgumentNullException(nameof(userInfoLogin));
            _userInfoLogout = userInfoLogout ?? throw new ArgumentNullException(nameof(userInfoLogout));
            _factory = factory ?? throw new ArgumentNullException(nameof(factory));
        }

        /// <summary>
        /// Both properties read through on every access, so they reflect later changes made by the
        /// delegates.
        /// </summary>
        public virtual UserInfo CurrentUser => _currentLoginUserInfo.CurrentUser;

        public virtual ServerEnvironment Environment => _serverEnvironmentSetter.Environment;

        public virtual async Task<ILogoutAuthResult> LogoutUserAsync(IOAuthUserInfo oAuthUserInfo)
        {
            // The check sits outside the try, so callers get ArgumentNullException rather than the
            // wrapped domain exception; the other methods follow the same pattern.
            if (oAuthUserInfo == null)
            {
                throw new ArgumentNullException(nameof(oAuthUserInfo));
            }

            try
            {
                var logoutAuthResult = await _userInfoLogout.LogoutUserAsync(oAuthUserInfo);

                if (!logoutAuthResult.HasError)
                {
                    // The stored current user is cleared only after a successful logout; on an
                    // error result it stays set.
                    await _currentLoginUserInfo.SetCurrentUserAsync(null);
                }

                return logoutAuthResult;
            }
            catch (Exception e)
            {
                // Any failure, including one from clearing the current user, becomes an
                // OAuthLogoutDomainException that keeps only the message text.
                throw new OAuthLogoutDomainException(e.Message);
            }
        }

        public virtual async Task<ILoginAuthResult> LoginUserAsync(IOAuthUserInfo oAuthUserInfo)
        {
            if (oAuthUserInfo == null)
            {
                throw new ArgumentNullException(nameof(oAuthUserInfo));
            }

            try
            {
                var loginAuthResult = await _userInfoLogin.LoginUserAsync(oAuthUserInfo);

                // The inner login may update the passed object; IsLogin and the user fields are
                // read after it returns, and only when IsLogin is true is a UserInfo built from
                // them and stored.
                if (oAuthUserInfo.IsLogin == true)
                {
                    UserInfo userInfo = new UserInfo
                    {
                        AgateNumber = oAuthUserInfo.AgateNumber,
                        Name = oAuthUserInfo.Name,
                        VALMELINNumber = oAuthUserInfo.ValmelinNumber,
                    };

                    await _currentLoginUserInfo.SetCurrentUserAsync(userInfo);
                }

                // The login result is returned whether or not a user was stored.
                return loginAuthResult;
            }
            catch (Exception e)
            {
                throw new OAuthLogonDomainException(e.Message);
            }
        }

        public virtual async Task InitializeAsync(IOAuthUserInfo oAuthUserInfo)
        {
            if (oAuthUserInfo == null)
            {
                throw new ArgumentNullException(nameof(oAuthUserInfo));
            }

            try
            {
                // Order matters here: the OAuth side is initialized first, then the stored current
                // user is loaded.
                await _userInfoInitializer.InitializeAsync(oAuthUserInfo);

                var currentUserInfo = await _currentLoginUserInfo.InitializeAsync();

                // A null result and a result without a current user both fall into the else
                // branch.
                var userInfo = currentUserInfo?.CurrentUser;

                if(userInfo!=null)
                {
                    // A stored user overwrites the name, agate number and VALMELIN number on the
                    // OAuth object; IsLogin is not changed here.
                    oAuthUserInfo.Name = userInfo.Name;
                    oAuthUserInfo.AgateNumber= userInfo.AgateNumber;
                    oAuthUserInfo.ValmelinNumber= userInfo.VALMELINNumber;
                }
                else
                {
                    // With no stored user, the OAuth object is marked as logged out, whatever it
                    // held before.
                    oAuthUserInfo.IsLogin = false;
                }
            }
            catch(Exception e)
            {
                throw new OAuthAccessTokenDomainException(e.Message);
            }

        }

        public virtual async Task<IConfirmedUserInfo> ConfirmUserLoginAsync(IOAuthUserInfo oAuthUserInfo)
        {
            if (oAuthUserInfo == null)
            {
                throw new ArgumentNullException(nameof(oAuthUserInfo));
            }

            IConfirmedUserInfo confirmUser;

            try
            {
                // Only this validation call sits inside the try; failures below, in configuration,
                // storing the user or messaging, propagate unwrapped.
                confirmUser = await _userInfoLoginValidation.ConfirmUserLoginAsync(oAuthUserInfo);

                // A login that is not credible returns null rather than the confirmation object,
                // so nothing below runs.
                if (!confirmUser.IsCredibleLogin)
                    return null;
            }
            catch (Exception e)
            {
                throw new OAuthAccessTokenDomainException(e.Message);
            }

            if (confirmUser.IsCredibleLogin)
            {
                    // The service configuration uses the confirmed agate number and token, an
                    // empty password, the VALMELIN number from the OAuth object, and the
                    // environment enum name lowercased via ToString().ToLower().
                    _factory.CreateConfiguration(
                    confirmUser.AgateNumber,
                    string.Empty,
                    confirmUser.Token,
                    oAuthUserInfo.ValmelinNumber,
                    this.Environment.ToString().ToLower());

                // The stored user takes its agate number and name from the OAuth object, not from
                // the confirmation, and is set after the configuration.
                await _currentLoginUserInfo.SetCurrentUserAsync(new UserInfo { AgateNumber = oAuthUserInfo.AgateNumber, Name = oAuthUserInfo.Name, VALMELINNumber = oAuthUserInfo.ValmelinNumber});

                // Subscribers are notified only after the configuration and the current user have
                // both been updated.
                await _messageHub.SendAsync(new VALMELINCredentialsChanged(newVALMELINNumber: oAuthUserInfo.ValmelinNumber));
            }

            return confirmUser;
        }

        public virtual async Task<IEnumerable<IWorkingFocus>> GetWorkingFocusListAsync(IOAuthUserInfo oAuthUserInfo)
        {
            if (oAuthUserInfo == null)
            {
                throw new ArgumentNullException(nameof(oAuthUserInfo));
            }

            IConfirmedUserInfo confirmUser;

            try
            {
                // The same validation as ConfirmUserLoginAsync; a login that is not credible again
                // returns null, which callers must tell apart from an empty list.
                confirmUser = await _userInfoLoginValidation.ConfirmUserLoginAsync(oAuthUserInfo);

                if (!confirmUser.IsCredibleLogin)
                    return null;
            }
            catch (Exception e)
            {
                throw new OAuthAccessTokenDomainException(e.Message);
            }
            
            // The factory installs the token configuration on the animal tracing client before the
            // list request below is made.
            _factory.CreateConfiguration(confirmUser.AgateNumber, 
                    string.Empty, 
                    confirmUser.Token, 
                    oAuthUserInfo.ValmelinNumber, 
                    this.Environment.ToString().ToLower());

            // The provider call is wrapped by
            // AnimalTracingExceptionHandler.HandleRequestTaskAsync, and a null outcome is replaced
            // by an empty list.
            var workfocusList = await AnimalTracingExceptionHandler.HandleRequestTaskAsync(_workFocusListProvider.GetWorkingFocusListAsync(oAuthUserInfo));

            return workfocusList ?? new List<IWorkingFocus>();
        }

        public virtual async Task SetEnvironmentAsync(IServerEnvironmentSetting serverEnvironmentSetting)
        {
            if (serverEnvironmentSetting == null)
            {
                throw new ArgumentNullException(nameof(serverEnvironmentSetting));
            }

            // The OAuth client options are switched to the new environment synchronously, before
            // the environment itself is set.
            _openAuthClientOptionsSettingStrategy.SetOpenAuthClientOptions(serverEnvironmentSetting.Environment);

            await _serverEnvironmentSetter.SetEnvironmentAsync(serverEnvironmentSetting);
        }

    }
}
