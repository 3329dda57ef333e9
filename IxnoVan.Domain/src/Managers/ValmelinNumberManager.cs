/*
 * Switches the working context to another selected number and rebuilds the configurations that
 * depend on it. ResetValmelinNumberAsync runs HandleResettingValmelinNumberAsync through
 * IxnoVanWSExceptionHandler. That method reconfigures the webservices with a forced token renewal,
 * rebuilds and checks the animal-tracing configuration, records the selection status and metadata,
 * and finally publishes AnimalListValmelinNumberChanged. Each step is awaited in turn because
 * later steps read state that earlier ones set, such as the primary flag.
 * GetAllCurrentValmelinNumbersAsync is a separate read that requires a logged-in user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.OAuthClient.Extra.Abs;
using IxnoVan.Common.Interfaces;
using VALMELIN.AnimalTracing;
using VALMELIN.Domain;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Managers;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Common;
using VALMELIN.Localizations;

namespace IxnoVan.Domain.Managers
{
  public class ValmelinNumberManager : IValmelinNumberManager
  {
    #region Fields

    private readonly ICurrentWorkingFocusSelectionDataManager _currentWorkingFocusSelectionDataManager;
    private readonly IValmelinAnimalTracingIntegrationHelper _valmelinAnimalTracingIntegrationHelper;
    private readonly IConfigSettingRequestComposer _configSettingRequestComposer;
    private readonly IMessageHub _messageHub;
    private readonly IAuthenticationService _authenticationService;
    private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
    private readonly IConfigurationFactory _configurationFactory;
    private readonly IServerEnvironmentSetter _serverEnvironmentSetter;
    private readonly IWebserviceConfigurator _webserviceConfigurator;
    private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
    private readonly ISCMetadataManager _metadataManager;
    private readonly IAnimalTracing _animalTracing;

    #endregion Fields

    #region Constructors

    public ValmelinNumberManager(
      IMessageHub messageHub,
      IAuthenticationService authenticationService,
      ICurrentLoginUserInfo currentLoginUserInfo,
      IConfigurationFactory configurationFactory,
      IServerEnvironmentSetter serverEnvironmentSetter,
      IConfigSettingRequestComposer configSettingRequestComposer,
      IWebserviceConfigurator webserviceConfigurator,
      IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
      ISCMetadataManager metadataManager,
      IValmelinAnimalTracingIntegrationHelper valmelinAnimalTracingIntegrationHelper,
      IAnimalTracing animalTracing,
      ICurrentWorkingFocusSelectionDataManager currentWorkingFocusSelectionDataManager)
    {
      #region Argument Checking

      _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
      _authenticationService = authenticationService ?? throw new ArgumentNullException(nameof(authenticationService));
      _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
      _configurationFactory = configurationFactory ?? throw new ArgumentNullException(nameof(configurationFactory));
      _serverEnvironmentSetter = serverEnvironmentSetter ?? throw new ArgumentNullException(nameof(serverEnvironmentSetter));
      _configSettingRequestComposer = configSettingRequestComposer ?? throw new ArgumentNullException(nameof(configSettingRequestComposer));
      _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
      _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
      _metadataManager = metadataManager ?? throw new ArgumentNullException(nameof(metadataManager));
      _valmelinAnimalTracingIntegrationHelper = valmelinAnimalTracingIntegrationHelper ?? throw new ArgumentNullException(nameof(valmelinAnimalTracingIntegrationHelper));
      _animalTracing = animalTracing ?? throw new ArgumentNullException(nameof(animalTracing));
      // Not null-checked, unlike the other dependencies; GetAllCurrentValmelinNumbersAsync relies on it
      // being set.
      _currentWorkingFocusSelectionDataManager = currentWorkingFocusSelectionDataManager;

      #endregion Argument Checking
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Gets all current valmelin numbers.
    /// </summary>
    /// <returns>An IEnumerable of WorkingFocusSelection.</returns>
    /// <exception cref="ArgumentNullException">
    /// currentLoginUserInfo.CurrentUser
    /// </exception>
    public virtual async Task<IEnumerable<WorkingFocusSelection>> GetAllCurrentValmelinNumbersAsync()
    {
      // The user guard runs before the lookup. A null result from the data manager becomes an
      // empty sequence, and a non-null one is copied into a list so callers get a materialized
      // result.
      ParameterCheckHandler.ArgumentNullGuard(_currentLoginUserInfo.CurrentUser);
      var currentWorkingFocusSelections = await _currentWorkingFocusSelectionDataManager.GetCurrentWorkingFocusSelectionsAsync();
      var result = currentWorkingFocusSelections?.ToList();
      return result ?? Enumerable.Empty<WorkingFocusSelection>();
    }

    /// <summary>
    /// Resets the valmelin number.
    /// </summary>
    /// <param name="workingFocusSelection">The new working focus data to which to set.</param>
    public virtual async Task ResetValmelinNumberAsync(WorkingFocusSelection workingFocusSelection)
    {
      // The handler gets an empty title here. Because HandleResettingValmelinNumberAsync is called
      // as the argument and is async, its validation throw is stored in the returned task and
      // reaches the handler like any other failure.
      await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, HandleResettingValmelinNumberAsync(workingFocusSelection));
    }

    protected virtual async Task HandleResettingValmelinNumberAsync(WorkingFocusSelection workingFocusSelection)
    {
      // A null selection and a selection without a number are both rejected before any
      // configuration changes.
      if (workingFocusSelection?.ValmelinNumber == null)
      {
        throw new InvalidOperationException("ValmelinNumber is null.");
      }

      // Webservices and animal tracing are reconfigured first. If that throws, the selection
      // status and metadata keep the previous number and no change message is sent.
      await ResetWebservicesAsync(workingFocusSelection.ValmelinNumber.Value);

      await SetValmelinNumberSelectionStatusAsync(workingFocusSelection);
      // IsCurrentValmelinNumberPrimary is read after SetValmelinNumberSelectionStatusAsync has
      // run, so the message reports the flag for the new selection.
      await _messageHub.SendAsync(new AnimalListValmelinNumberChanged()
      {
        SelectedValmelinNumber = workingFocusSelection.ValmelinNumber.Value,
        IsPrimary = _valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary
      });
    }

    protected virtual async Task ResetWebservicesAsync(int selectedValmelinNumber)
    {
      // The composed setting carries the login info, the new number and a forced token renewal.
      // SetConfigAsync applies it before the animal-tracing step requests its access token.
      var configSetting = await _configSettingRequestComposer.AddCurrentLoginUserInfoAsParameter()
                                                             .ResetValmelinNumber(selectedValmelinNumber)
                                                             .ForceRenewToken().BuildAsync();

      await _webserviceConfigurator.SetConfigAsync(configSetting);
      // Validation comes last so that its test call uses the configuration just built. A failure
      // there throws DomainException after the webservice configuration has already been switched.
      await ResetAnimalTracingConfigurationAsync(selectedValmelinNumber);
      await ValidateAnimalTracingConfigurationAsync();
    }

    protected virtual async Task ResetAnimalTracingConfigurationAsync(int selectedValmelinNumber)
    {
      // The text form of the server environment is used twice: to set the helper's prefix, where
      // only its leading letters are kept in lowercase, and as the last argument of the new
      // configuration.
      var prefixEnvironment = _serverEnvironmentSetter.Environment.ToString();

      _valmelinAnimalTracingIntegrationHelper.SetPrefixFromAgateNumber(prefixEnvironment);

      // Arguments are evaluated left to right, so the user's AgateNumber is read before the access
      // token is fetched. CurrentUser is not checked here and must already be set.
      _configurationFactory.CreateConfiguration(
        _currentLoginUserInfo.CurrentUser.AgateNumber,
        string.Empty,
        await GetAccessTokenAsync(),
        selectedValmelinNumber,
        prefixEnvironment);
    }

    protected virtual async Task<string> GetAccessTokenAsync()
    {
      var tokenResult = await _authenticationService.GetAccessTokenAsync();
      return tokenResult.Token;
    }

    /// <summary>
    /// A single address lookup serves as a live check of the new configuration. A null response or
    /// any code other than Ok throws DomainException, using the response description when present
    /// and the localized unknown-error text otherwise.
    /// </summary>
    protected virtual async Task ValidateAnimalTracingConfigurationAsync()
    {
      var response = await _animalTracing.GetAnimalHusbandryAddressAsync();
      if (response == null || response?.GetAnimalHusbandryAddressResult?.Result?.Code != (int)ProcessingResultCode.Ok)
      {
        var description = response?.GetAnimalHusbandryAddressResult?.Result?.Description ?? string.Empty;
        throw new DomainException(string.Empty, string.IsNullOrEmpty(description) ? Localized.msgUnknownError : description);
      }
    }


    /// <summary>
    /// The status is set before the metadata call because the primary flag passed on is read from
    /// _valmelinNumberSelectionStatus after the update.
    /// </summary>
    protected virtual async Task SetValmelinNumberSelectionStatusAsync(WorkingFocusSelection workingFocusSelection)
    {
      await _valmelinNumberSelectionStatus.SetStatusAsync(workingFocusSelection);
      await _metadataManager.SetCattleListLastValmelinNumberOrderAsync(_valmelinNumberSelectionStatus.IsCurrentValmelinNumberPrimary);
    }
    #endregion Methods
  }
}
