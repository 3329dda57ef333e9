/*
 * Works out the app's start status and records it on the app context.
 * InitializeAppStartStatusAsync loads the working-focus setting, then checks in turn whether the
 * user must log in, whether a logged-on user is offline, and otherwise whether the stored
 * credential is still authorized. The authorization check discovers token validity and then
 * applies the animal-tracing configuration and the webservice configuration. Every collaborator is
 * resolved from the Autofac component context in the constructor, and each protected step is
 * virtual, so it can be overridden on its own.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Autofac;

using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.User_Settings;
using IxnoVan.Webservice.Exceptions;

using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Managers;

using Xamarin.Essentials.Interfaces;

using ConfigSettingRequestParam = IxnoVan.Domain.DataObjects.ConfigSettingRequestParam;

namespace IxnoVan
{
  public class AppStatusInitializer : IAppStatusInitializer
  {
    private readonly IPrimaryWorkingFocusSetting _primaryWorkingFocusSetting;
    private readonly ICurrentLoginUserInfo       _currentLoginUserInfo;
    private readonly IConnectivity               _connectivity;
    private readonly IAppContext                 _appContext;
    private readonly IGuestRoleSetting           _guestRoleSetting;
    private readonly IOAuthLoginDiscoverer       _oAuthLoginDiscoverer;
    private readonly ISettings                   _baseSettings;

    private readonly IValmelinAnimalTracingIntegrationHelper _integrationHelper;
    private readonly IConfigurationFactory              _animalTracingConfigFactory;

    private readonly IConfigSettingRequestComposer _configSettingRequestComposer;
    private readonly IWebserviceConfigurator       _webserviceConfigurator;

    private readonly ISCMetadataManager         _metadataManager;
    private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;

    /// <summary>
    /// Each dependency is resolved once, here; Autofac's Resolve throws at construction when a
    /// service is not registered, not at first use.
    /// </summary>
    public AppStatusInitializer(IComponentContext componentContext)
    {
      _primaryWorkingFocusSetting = componentContext.Resolve<IPrimaryWorkingFocusSetting>();
      _currentLoginUserInfo = componentContext.Resolve<ICurrentLoginUserInfo>();
      _connectivity = componentContext.Resolve<IConnectivity>();
      _appContext = componentContext.Resolve<IAppContext>();
      _guestRoleSetting = componentContext.Resolve<IGuestRoleSetting>();
      _oAuthLoginDiscoverer = componentContext.Resolve<IOAuthLoginDiscoverer>();
      _baseSettings = componentContext.Resolve<ISettings>();
      _integrationHelper = componentContext.Resolve<IValmelinAnimalTracingIntegrationHelper>();
      _animalTracingConfigFactory = componentContext.Resolve<IConfigurationFactory>();
      _configSettingRequestComposer = componentContext.Resolve<IConfigSettingRequestComposer>();
      _webserviceConfigurator = componentContext.Resolve<IWebserviceConfigurator>();
      _metadataManager = componentContext.Resolve<ISCMetadataManager>();
      _valmelinNumberSelectionStatus = componentContext.Resolve<IValmelinNumberSelectionStatus>();
    }

    public virtual async Task InitializeAppStartStatusAsync()
    {
      // Loaded first because IsUserStatusNeedToLoginAsync reads SelectedWorkingFocusType.
      await _primaryWorkingFocusSetting.LoadSettingsAsync();

      if (await IsUserStatusNeedToLoginAsync())
      {
        _appContext.SetStatus(AppStartStatus.NeedToLogin);
        return;
      }

      // A logged-on user without an internet connection starts offline, and no server call is
      // made.
      if (_currentLoginUserInfo.IsUserLoggedOn() && !_connectivity.IsInternetConnected())
      {
        _appContext.SetStatus(AppStartStatus.UserLoggedOffline);
        return;
      }

      // The not-authorized status is set before the check, so a false result keeps it, and an
      // uncaught exception from the check leaves this status set.
      _appContext.SetStatus(AppStartStatus.ExistingLoginCredentialNotAuthorized);

      if (await IsLoginCredentialAuthorizedAsync())
      {
        _appContext.SetStatus(AppStartStatus.ExistingLoginCredentialAuthorized);
      }
    }

    /// <summary>
    /// Returns true when there is no logged-on user, no guest role, a VALMELIN number without a selected
    /// working focus, or an undiscovered token while online.
    /// </summary>
    protected virtual async Task<bool> IsUserStatusNeedToLoginAsync()
    {
      if (_currentLoginUserInfo.IsUserLoggedOn() == false)
      {
        return true;
      }

      if (_guestRoleSetting.HasGuestRole == false)
      {
        return true;
      }

      // A negative focus type means none is selected; it only forces a login when the user has a
      // VALMELIN number.
      if (_primaryWorkingFocusSetting.SelectedWorkingFocusType < 0
          && _currentLoginUserInfo.CurrentUser.VALMELINNumber != null)
      {
        return true;
      }

      // Token discovery is skipped when offline, so an offline logged-on user is not sent to login
      // here and reaches the offline status in the caller.
      if (_connectivity.IsInternetConnected()
          && !await IsOpenAuthLoginDiscoveredAsync())
      {
        return true;
      }

      return false;
    }

    protected virtual async Task<bool> IsOpenAuthLoginDiscoveredAsync()
    {
      // Discovery must finish before IsLoginDiscover is read, because that flag is read straight
      // after this call.
      await _oAuthLoginDiscoverer.DiscoverAccessTokenValidityAsync();
      return _oAuthLoginDiscoverer.IsLoginDiscover;
    }

    protected virtual async Task<bool> IsLoginCredentialAuthorizedAsync()
    {
      // Not logged on or offline means not authorized, and no discovery or configuration is
      // attempted.
      if (_currentLoginUserInfo.IsUserLoggedOn() == false
          || _connectivity.IsInternetConnected() == false)
      {
        return false;
      }

      // Only the three caught exception types count as not authorized; any other exception
      // propagates to InitializeAppStartStatusAsync.
      try
      {
        await _oAuthLoginDiscoverer.DiscoverAccessTokenValidityAsync();

        // Runs after discovery because SetAnimalTracingConfig passes the discoverer's AccessToken
        // into the configuration.
        SetAnimalTracingConfig();
        await SetIxnoVanConfig();
      }
      catch (Taldara.Components.Exceptions.DomainException)
      {
        return false;
      }
      catch (WebServiceUnauthorizedException)
      {
        return false;
      }
      catch (OAuthAccessTokenDomainException)
      {
        return false;
      }

      return true;
    }

    protected virtual void SetAnimalTracingConfig()
    {
      // The enum value's name in lower case, passed to both the prefix helper and the
      // configuration factory.
      var serverEnvironment = _baseSettings.ServerEnvironment.ToString().ToLower();
      
      _integrationHelper.SetPrefixFromAgateNumber(serverEnvironment);

      _animalTracingConfigFactory
        .CreateConfiguration(_currentLoginUserInfo.CurrentUser.AgateNumber,
                             string.Empty,
                             _oAuthLoginDiscoverer.AccessToken,
                             _currentLoginUserInfo.CurrentUser.VALMELINNumber, serverEnvironment);
    }

    protected virtual async Task SetIxnoVanConfig()
    {
      // A missing VALMELIN number falls back to the nullable's default value through GetValueOrDefault.
      ConfigSettingRequestParam param = await _configSettingRequestComposer
        .AddCurrentLoginUserInfoAsParameter()
        .ResetValmelinNumber(_currentLoginUserInfo.CurrentUser.VALMELINNumber.GetValueOrDefault())
        .ForceRenewTokenOnce()
        .BuildAsync();

      // Both branches apply the same param; only when the stored flag is false is the metadata
      // manager also given the current number's primary status.
      if (await IsCattleListLastSelectedValmelinNumberPrimaryAsync())
      {
        await _webserviceConfigurator.SetConfigAsync(param);
        await _metadataManager.SetCattleListLastValmelinNumberOrderAsync(_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary);
      }
      else
      {
        await _webserviceConfigurator.SetConfigAsync(param);
      }
    }

    protected virtual async Task<bool> IsCattleListLastSelectedValmelinNumberPrimaryAsync()
    {
      bool? isCattleListLastSelectedValmelinNumberPrimary = await _metadataManager.IsCattleListLastSelectedValmelinNumberPrimaryAsync();

      // True only when a value is stored and that value is false: stored false gives true, while
      // stored true or nothing stored (null) gives false.
      return isCattleListLastSelectedValmelinNumberPrimary.HasValue
             && !isCattleListLastSelectedValmelinNumberPrimary.Value;
    }
  }
}
