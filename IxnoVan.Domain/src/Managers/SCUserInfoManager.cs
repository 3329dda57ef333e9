/*
 * Runs the OAuth login steps for the signed-in user on top of the base UserInfoManager. It
 * configures the webservice, sets the current user, loads ZO membership and the VALMELIN number
 * selection status, and fetches or caches the user's farm selections. GetWorkingFocusesAsync
 * stores its fetched list in CurrentWorkingFocusSelections, and
 * CacheCurrentWorkingFocusSelectionListAsync reuses that list instead of fetching again. Most
 * steps run through IxnoVanWSExceptionHandler with a localized login title. State changes are
 * announced on the message hub as BreedingOrganizationChanged,
 * WorkingFocusOrderPrimaryValmelinNumberSet or ServerEnvironmentSetMessage.
 */
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.OAuthClient.Extra.Abs;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Webservice;
using IxnoVan.Webservice.Exceptions;
using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;
using VALMELIN.AnimalTracing;
using Genus = IxnoVan.Domain.Enums.Genus;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Enums;
using VALMELIN.Domain.Factory;
using VALMELIN.Domain.Managers;
using VALMELIN.Localizations;

namespace IxnoVan.Domain.Managers
{
    public class SCUserInfoManager : UserInfoManager, ISCUserInfoManager
    {
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IConfigSettingRequestComposer _configSettingRequestComposer;
        private readonly IValmelinAnimalTracingIntegrationHelper _integrationHelper;
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IWebserviceConfigurator _webserviceConfigurator;
        private readonly IZoMembershipListInitializer _zoMembershipListInitializer;
        private readonly IMessageHub _messageHub;
        private readonly IWorkingFocusOrder _workingFocusOrder;
        private readonly ICurrentWorkingFocusSelectionDataManager _currentWorkingFocusSelectionDataManager;
        private readonly IWorkingFocusSelectionsManager _workingFocusSelectionsManager;
        private readonly IAuthenticationService _authenticationService;
        private readonly IConfigurationFactory _configurationFactory;

        /// <summary>
        /// Two IConfigurationFactory parameters are taken: factory goes only to the base class,
        /// while configurationFactory is the one this class uses in GetWorkingFocusesAsync.
        /// </summary>
        public SCUserInfoManager(IMessageHub messageHub,
                                 IConfigurationFactory factory,
                                 IWorkingFocusOrder workingFocusOrder,
                                 IValmelinAnimalTracingIntegrationHelper integrationHelper,
                                 IValmelinNumberSelectionStatus valmelinNumberSelectionStatus,
                                 IUserInfoLogin userInfoLogin,
                                 IUserInfoLogout userInfoLogout,
                                 IUserInfoLoginValidation userInfoLoginValidation,
                                 IUserInfoInitializer userInfoInitializer,
                                 ICurrentLoginUserInfo currentLoginUserInfo,
                                 IServerEnvironmentSetter serverEnvironmentSetter,
                                 IWorkFocusListProvider valmelinWorkingFocusListProvider,
                                 IWebserviceConfigurator webserviceConfigurator,
                                 IConfigSettingRequestComposer configSettingRequestComposer,
                                 IZoMembershipListInitializer zoMembershipListInitializer,
                                 IOpenAuthClientOptionsSettingStrategy openAuthClientOptionsSettingStrategy,
                                 ICurrentWorkingFocusSelectionDataManager currentWorkingFocusSelectionDataManager,
                                 IWorkingFocusSelectionsManager workingFocusSelectionsManager,
                                 IAuthenticationService authenticationService,
                                 IConfigurationFactory configurationFactory) : base(factory, 
                                                                                    valmelinWorkingFocusListProvider, 
                                                                                    userInfoLogin, 
                                                                                    userInfoLogout, 
                                                                                    userInfoLoginValidation, 
                                                                                    userInfoInitializer, 
                                                                                    currentLoginUserInfo,
                                                                                    messageHub,
                                                                                    serverEnvironmentSetter,
                                                                                    openAuthClientOptionsSettingStrategy)
        {
            // Only these five dependencies are null-checked and throw ArgumentNullException at
            // construction; the rest are stored as given, so a null among them fails only when a
            // method first uses it.
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _currentLoginUserInfo = currentLoginUserInfo ?? throw new ArgumentNullException(nameof(currentLoginUserInfo));
            _webserviceConfigurator = webserviceConfigurator ?? throw new ArgumentNullException(nameof(webserviceConfigurator));
            _configSettingRequestComposer = configSettingRequestComposer ?? throw new ArgumentNullException(nameof(configSettingRequestComposer));
            _zoMembershipListInitializer = zoMembershipListInitializer ?? throw new ArgumentNullException(nameof(zoMembershipListInitializer));
            _currentWorkingFocusSelectionDataManager = currentWorkingFocusSelectionDataManager;
            _workingFocusSelectionsManager = workingFocusSelectionsManager;
            _authenticationService = authenticationService;
            _configurationFactory = configurationFactory;
            _integrationHelper = integrationHelper;
            _workingFocusOrder = workingFocusOrder;
            _messageHub = messageHub;
        }
        /// <summary>
        /// Null means the last GetWorkingFocusesAsync call produced no list; that call resets it at
        /// its start and sets it only after a successful fetch.
        /// </summary>
        protected virtual IEnumerable<WorkingFocusSelection> CurrentWorkingFocusSelections { get; set; }

        public virtual async Task SetWebserviceConfigAsync(IOAuthUserInfo oAuthUserInfo)
        {
            // Both the info object and its AgateNumber must be non-null before any configuration
            // request is composed.
            ParameterCheckHandler.ArgumentNullGuard(oAuthUserInfo);
            ParameterCheckHandler.ArgumentNullGuard(oAuthUserInfo.AgateNumber);

            try
            {
                await SetWebserviceConfigDecorAsync(oAuthUserInfo);
            }
            catch (AggregateException aggregateException)
            {
                // Flatten unwraps nested AggregateExceptions, and the first inner exception is
                // rethrown with its original stack trace. Because it is thrown from inside a catch
                // clause, the later catch clauses of this try do not see it, so it reaches the
                // caller without being wrapped in DomainException.
                aggregateException.Flatten().Handle(ex =>
                {
                    ExceptionDispatchInfo.Capture(ex).Throw();
                    return false;
                });
            }
            catch (TimeoutException timeoutEx)
            {
                // Timeouts, network errors and web errors become DomainException with the login
                // title and a localized message, keeping the original as the inner exception.
                throw new DomainException(Localized.titleOAuthLogin, Localized.msgRequestTimedOut, timeoutEx);
            }
            catch (NetworkException networkEx)
            {
                throw new DomainException(Localized.titleOAuthLogin, Localized.msgNetworkError, networkEx);
            }
            catch (WebException webEx)
            {
                throw new DomainException(Localized.titleOAuthLogin, Localized.msgNetworkError, webEx);
            }
            catch (WebServiceAppVersionException webVersionEx)
            {
                // An app-version rejection stays distinct as InvalidVersionBuildException and
                // reuses the webservice's own message text.
                throw new InvalidVersionBuildException(Localized.titleOAuthLogin, webVersionEx.Message, webVersionEx);
            }
            catch (Exception ex)
            {
                // Any other exception is wrapped as well, with the localized unknown-error text
                // used when the original message is null or empty.
                string exMessage = string.IsNullOrEmpty(ex.Message) ? Localized.msgUnknownError : ex.Message;
                throw new DomainException(Localized.titleOAuthLogin, exMessage, ex);
            }
        }

        public virtual async Task SetWorkingFocusOrderPrimaryValmelinNumberAsync(WorkingFocusOrderPrimaryValmelinNumberParamSetting paramSetting)
        {
            // The primary selection is changed before the message is sent, so subscribers already
            // see the new order when they react.
            _workingFocusOrder.SetPrimary(paramSetting);
            await _messageHub.SendAsync(new WorkingFocusOrderPrimaryValmelinNumberSet(paramSetting));
        }

        public virtual async Task InitializeValmelinNumberSelectionStatusAsync()
        {
            // The internal task is created here and starts running before the handler awaits it;
            // the handler receives a running task, not a delegate it could retry.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleOAuthLogin, InitializeValmelinNumberSelectionStatusInternalAsync());
        }

        /// <summary>
        /// ZO membership is loaded before the selection status is initialised, and the change
        /// message reports the resulting current VALMELIN number.
        /// </summary>
        private async Task InitializeValmelinNumberSelectionStatusInternalAsync()
        {
            await _zoMembershipListInitializer.InitializeZoMembershipAsync();
            await _valmelinNumberSelectionStatus.InitAsync();
            await _messageHub.SendAsync(new BreedingOrganizationChanged(_currentLoginUserInfo.CurrentUser.AgateNumber, _valmelinNumberSelectionStatus.CurrentValmelinNumber));
        }

        public virtual async Task SetCurrentUserAsync(IOAuthUserInfo oAuthUserInfo)
        {
            // Only the AgateNumber and VALMELIN number come from the OAuth info; the password is
            // left as an empty string.
            var userInfo = new UserInfo()
            {
                AgateNumber = oAuthUserInfo.AgateNumber,
                AgatePassword = string.Empty,
                VALMELINNumber = oAuthUserInfo.ValmelinNumber,
            };
            // Setting the current user goes through the same handler and login title as the other
            // login steps.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(Localized.titleOAuthLogin, _currentLoginUserInfo.SetCurrentUserAsync(userInfo));
        }

        public virtual async Task InitializeZoMembershipAsync()
        {
            // Uses an empty title, unlike the login steps. The selection status is not
            // re-initialised here, so the message carries whatever CurrentValmelinNumber the
            // status already holds.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _zoMembershipListInitializer.InitializeZoMembershipAsync());
            await _messageHub.SendAsync(new BreedingOrganizationChanged(_currentLoginUserInfo.CurrentUser.AgateNumber, _valmelinNumberSelectionStatus.CurrentValmelinNumber));
        }

        public virtual async Task<IEnumerable<WorkingFocusSelection>> GetWorkingFocusesAsync(IOAuthUserInfo oAuthUserInfo)
        {
            ParameterCheckHandler.ArgumentNullGuard(oAuthUserInfo);
            // Cleared first, so an early return or a failure leaves no list from an earlier call
            // for CacheCurrentWorkingFocusSelectionListAsync to reuse.
            CurrentWorkingFocusSelections = null;
            // A logged-out user gets an empty list without any token request.
            if (!oAuthUserInfo.IsLogin)
            {
                return new List<WorkingFocusSelection>();
            }

            var accessTokenAuthResult = await _authenticationService.GetAccessTokenAsync();
            // A token result with an error, or one that is not credible, logs the caller's info
            // object out in place: IsLogin becomes false, AgateNumber and Name become empty and
            // ValmelinNumber becomes null. The caller sees these changes on its own object.
            if (accessTokenAuthResult.HasError || !accessTokenAuthResult.IsCredible)
            {
                oAuthUserInfo.IsLogin = false;
                oAuthUserInfo.AgateNumber = string.Empty;
                oAuthUserInfo.Name = string.Empty;
                oAuthUserInfo.ValmelinNumber = null;
                return new List<WorkingFocusSelection>(); 
            }

            // The configuration is built for the user's own VALMELIN number with the new token and
            // the lower-cased Environment value. The selections lookup then switches it per farm
            // and puts it back.
            _configurationFactory.CreateConfiguration(oAuthUserInfo.AgateNumber, string.Empty, accessTokenAuthResult.Token, oAuthUserInfo.ValmelinNumber, Environment.ToString().ToLower());
            var workingFocusSelections = await _workingFocusSelectionsManager.GetWorkingFocusSelectionsAsync(oAuthUserInfo.AgateNumber, Environment.ToString().ToLower());
            // Stored only after the fetch returns, so a throwing fetch leaves the property null.
            CurrentWorkingFocusSelections = workingFocusSelections;

            return workingFocusSelections;
        }

        public virtual void ConfigureAnimalTracingIntegrationService(string serverEnvironment)
        {
            _integrationHelper.SetPrefixFromAgateNumber(serverEnvironment);
        }

        public virtual async Task InitializeValmelinNumberSelectedByCurrentUserInfoAsync(IOAuthUserInfo oAuthUserInfo, WorkingFocusType workingFocusSetting, Genus genusSetting)
        {
            // Only runs when the current user has a VALMELIN number; otherwise the primary farm and
            // selection status are left as they are.
            if (_currentLoginUserInfo.CurrentUser?.VALMELINNumber != null)
            {
                // The current user's VALMELIN number becomes primary with the given focus type and
                // genus, and the selection status is then initialised against it.
                _workingFocusOrder.SetPrimary(new WorkingFocusOrderPrimaryValmelinNumberParamSetting(_currentLoginUserInfo.CurrentUser.VALMELINNumber,
                                                                                                workingFocusSetting,
                                                                                                genusSetting));
                await _valmelinNumberSelectionStatus.InitAsync();
            }
        }

        public virtual async Task CacheCurrentWorkingFocusSelectionListAsync(string agateNumber)
        {
            // Reuses the list from GetWorkingFocusesAsync when present and fetches again
            // otherwise. That fetch is not wrapped by IxnoVanWSExceptionHandler, so its
            // exceptions, including GuestRoleMissingException, reach the caller directly.
            IEnumerable<WorkingFocusSelection> workingFocusSelections = CurrentWorkingFocusSelections 
                ?? await _workingFocusSelectionsManager.GetWorkingFocusSelectionsAsync(agateNumber, Environment.ToString().ToLower());

            // The data manager deletes all cached rows first and then writes only the selections
            // that have a VALMELIN number, so an empty list clears the cache.
            await IxnoVanWSExceptionHandler.HandleRequestTaskAsync(string.Empty, _currentWorkingFocusSelectionDataManager.CacheCurrentWorkingFocusSelectionsAsync(agateNumber, workingFocusSelections));
        }

        private async Task SetWebserviceConfigDecorAsync(IOAuthUserInfo oAuthUserInfo)
        {
            // The OAuth info is added as a request parameter before the configuration parameter is
            // built.
            ConfigSettingRequestParam configSettingParam = await _configSettingRequestComposer.AddOpenAuthUserInfoAsParameter(oAuthUserInfo)
                                                                                               .BuildAsync();
            await _webserviceConfigurator.SetConfigAsync(configSettingParam);
        }

        public override async Task SetEnvironmentAsync(IServerEnvironmentSetting serverEnvironmentSetting)
        {
            // The base environment is set before the message is sent, so subscribers see the new
            // environment already applied.
            await base.SetEnvironmentAsync(serverEnvironmentSetting);
            await _messageHub.SendAsync(new ServerEnvironmentSetMessage(serverEnvironmentSetting.Environment));
        }
    }
}
