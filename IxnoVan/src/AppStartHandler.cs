/*
 * Runs the app's startup sequence in a fixed order. It checks that the shell is a Xamarin.Forms
 * Shell, builds it, makes it the main page and binds the main view model. It then prepares local
 * storage and session data behind a wait dialog and the ZoMembership logos modal. Only after that
 * is the view model initialized, so it sees the loaded user, genera settings and start status.
 * SetStartPageAsync then routes on AppStartStatus to the login page or the animal list, followed
 * by the terms check and offline handling. Optional steps catch their own exceptions, while
 * unknown failures show an alert and are rethrown.
 */
using Autofac;
using Taldara.Components.XamarinForms;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Domain.Managers;
using IxnoVan.Enums;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Services;
using IxnoVan.User_Settings;
using IxnoVan.ViewModels;
using IxnoVan.Webservice.Exceptions;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.Database;
using Xamarin.Essentials;
using Xamarin.Forms;
using VALMELIN.AppSettings;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Domain.Managers;
using Taldara.Components.Exceptions;

namespace IxnoVan
{
    /// <summary>
    /// All collaborators are resolved once in the constructor and held in read-only fields; the
    /// class keeps no other state between calls.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class AppStartHandler : IAppStartHandler
    {
        private readonly INavigationExt _navigator;
        private readonly IModalNavigation _modalNavigation;
        private readonly IOpenAuthClientOptionsSettingStrategy _openAuthClientOptionsSettingStrategy;
        private readonly ILoggingService _loggingService;
        private readonly IDialog _dialog;
        private readonly IDatabase _database;
        private readonly ISettings _baseSettings;
        private readonly ILabelBaseTokenVerificationHandler _labelBaseTokenVerificationHandler;
        private readonly IOfflineLockDialogSwitcher _offlineLockDialogSwitcher;
        private readonly IAppContext _appContext;
        private readonly ILocalStorageTableDeletion _localStorageTableDeletion;
        private readonly IMobileContactManager _mobileContactManager;
        private readonly IInitializeEstrusMasterDataManager _initializeEstrusMasterDataManager;
        private readonly IShowAppUpdatePopupView _showAppUpdatePopupView;
        private readonly IAppShell _shell;
        private readonly IViewModelFactory _viewModelFactory;
        private readonly ICurrentLoginUserInfo _currentLoginUserInfo;
        private readonly IAllGeneraSettings _allGeneraSettings;
        private readonly IAppStatusInitializer _appStatusInitializer;
        private readonly IValmelinNumberSelectionStatusInitializer _valmelinNumberSelectionStatusInitializer;
        private readonly ITermsServicesFacade _termsServicesFacade;
        private readonly ITermsNavigationStrategy _termsNavigationStrategy;
        private readonly ISetAnalyticsBreedingOrganizationPropertiesHandler _setAnalyticsBreedingOrganizationPropertiesHandler;

        public AppStartHandler(IComponentContext componentContext)
        {
            _navigator = componentContext.Resolve<INavigationExt>();
            _modalNavigation = componentContext.Resolve<IModalNavigation>();
            _loggingService = componentContext.Resolve<ILoggingService>();
            _dialog = componentContext.Resolve<IDialog>();
            _database = componentContext.Resolve<IDatabase>();
            _baseSettings = componentContext.Resolve<ISettings>();
            _appContext = componentContext.Resolve<IAppContext>();
            _initializeEstrusMasterDataManager = componentContext.Resolve<IInitializeEstrusMasterDataManager>();
            _showAppUpdatePopupView = componentContext.Resolve<IShowAppUpdatePopupView>();
            _shell = componentContext.Resolve<IAppShell>();
            _viewModelFactory = componentContext.Resolve<IViewModelFactory>();
            _localStorageTableDeletion = componentContext.Resolve<ILocalStorageTableDeletion>();
            _mobileContactManager = componentContext.Resolve<IMobileContactManager>();
            _labelBaseTokenVerificationHandler = componentContext.Resolve<ILabelBaseTokenVerificationHandler>();
            _offlineLockDialogSwitcher = componentContext.Resolve<IOfflineLockDialogSwitcher>();
            _openAuthClientOptionsSettingStrategy = componentContext.Resolve<IOpenAuthClientOptionsSettingStrategy>();
            _currentLoginUserInfo = componentContext.Resolve<ICurrentLoginUserInfo>();
            _allGeneraSettings = componentContext.Resolve<IAllGeneraSettings>();
            _appStatusInitializer = componentContext.Resolve<IAppStatusInitializer>();
            _valmelinNumberSelectionStatusInitializer = componentContext.Resolve<IValmelinNumberSelectionStatusInitializer>();
            _termsServicesFacade = componentContext.Resolve<ITermsServicesFacade>();
            _termsNavigationStrategy = componentContext.Resolve<ITermsNavigationStrategy>();
            _setAnalyticsBreedingOrganizationPropertiesHandler = componentContext.Resolve<ISetAnalyticsBreedingOrganizationPropertiesHandler>();
        }

        public virtual async Task OnAppStartAsync()
        {
            var startDt = DateTime.Now;

            // A shell that is not a Shell cannot become the main page, so startup stops here with
            // an alert, a log entry and an exception.
            if (_shell is not Shell shell)
            {
                await _dialog.ShowAlertDialogAsync("Shell does not exist.", Localized.applicationName);
                _loggingService.Error("Shell does not exist.");
                throw new InvalidOperationException("Shell does not exist.");
            }

            await _shell.ArrangeContentsAsync();

            Application.Current.MainPage = shell;
            // The as-cast yields null when the factory returns another type. The
            // IInitializableAsync check below then fails and startup throws.
            shell.BindingContext = (await _viewModelFactory.GetViewModelAsync("Page-Main")) as IIxnoVanShellViewModel;

            // Runs before the view model is initialized, so that initialization sees the user
            // info, genera settings and start status loaded here.
            await ShowBrandingConfigureInitializeAsync();

            if (shell.BindingContext is IInitializableAsync initializable)
            {
                await initializable.InitializeAsync();
            }
            else
            {
                await _dialog.ShowAlertDialogAsync("Main navigation context binding failed.", Localized.applicationName);
                _loggingService.Error("Main navigation context binding failed.");
                throw new InvalidOperationException("Main navigation context binding failed.");
            }

            await SetStartPageAsync();

            // Runs last, after the start page is set; it reads the start status and drives the
            // shell's flyout.
            await VerifyOnlineConnectivityAsync();

            // Logs the time elapsed since startDt was taken at the top of this method.
            _loggingService.CustomInfo(startDt, DateTime.Now, "App start", "On app starting.", Common.Enums.CustomInfoProcessType.ACTION_CALENDAR_UPDATE);
        }

        protected virtual async Task ShowBrandingConfigureInitializeAsync()
        {
            try
            {
                // Hiding first clears any wait dialog still open before a new one is shown.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(string.Empty);

                // Tables are created before anything reads the user or other stored data.
                await InitializeDatabaseAsync();

                await _modalNavigation.PopAllModalAsync();
                // The logos modal covers the shell while loading; SetStartPageAsync pops all
                // modals before pushing its own page.
                await _modalNavigation.PushModalAsync("Page-ZoMembershipLogos");

                // Loaded before the OAuth options, genera settings and start status, which all
                // read the current user or its VALMELIN number.
                await _currentLoginUserInfo.InitializeAsync();

                // The OAuth options and the app context both take the server environment from the
                // same base settings.
                _openAuthClientOptionsSettingStrategy.SetOpenAuthClientOptions(_baseSettings.ServerEnvironment);

                await InitializeAllGeneraSettingsAsync();

                _appContext.SetServerEnvironment(_baseSettings.ServerEnvironment);
                // The start status computed here decides which branch SetStartPageAsync takes.
                await _appStatusInitializer.InitializeAppStartStatusAsync();

                _dialog.HideWaitDialog();
            }
            catch (DomainException)
            {
                // A DomainException only hides the dialog, and startup goes on with whatever state
                // was set up before the failure.
                _dialog.HideWaitDialog();
            }
            catch (WebServiceAppVersionException appVersionException)
            {
                _dialog.HideWaitDialog();
                // An app-version failure shows the update popup and is not rethrown, so
                // OnAppStartAsync continues.
                await _showAppUpdatePopupView.ShowAsync(appVersionException.Message);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, string.Empty);
                // Any other failure shows an alert and is rethrown, which aborts OnAppStartAsync
                // before the view model is initialized.
                throw;
            }
        }

        protected virtual async Task InitializeDatabaseAsync()
        {
            // This table is dropped on each start and is not among the tables created below.
            _localStorageTableDeletion.DropLocalTables(new[] { "EstrusRegistryOfflineData" });

            await _database.CreateTableAsync<Metadata>();
            await _database.CreateTableAsync<UserInfo>();
            await _database.CreateTableAsync<AnimalData>();
            await _database.CreateTableAsync<LoginCacheData>();
            await _database.CreateTableAsync<LocalNotificationData>();
            await _database.CreateTableAsync<CattleData>();
            await _database.CreateTableAsync<ZoMembership>();
            await _database.CreateTableAsync<MedicationListItemData>();
            await _database.CreateTableAsync<CompendiumData>();
            await _database.CreateTableAsync<HealthData>();
            await _database.CreateTableAsync<DiagnosisData>();
            await _database.CreateTableAsync<SubjectDiagnosisData>();
            await _database.CreateTableAsync<ExtendedFindingData>();
            await _database.CreateTableAsync<OtherMedicineData>();
            await _database.CreateTableAsync<TopMedicineData>();
            await _database.CreateTableAsync<MobileContact>();
            await _database.CreateTableAsync<InseminatorPhoneNumberDataObject>();
            await _database.CreateTableAsync<AccessTokenDataObject>();
            await _database.CreateTableAsync<LastBullArticleDataObject>();
            await _database.CreateTableAsync<ActionCalendar>();
            await _database.CreateTableAsync<ActionCalendarConfig>();
            await _database.CreateTableAsync<CattleEntity>();
            await _database.CreateTableAsync<ProductionSectorEntity>();
            await _database.CreateTableAsync<LabelNotificationEntity>();
            await _database.CreateTableAsync<HashCattleListConfig>();
            await _database.CreateTableAsync<IpsSuisseProfile>();
            await _database.CreateTableAsync<InseminatorContact>();
            await _database.CreateTableAsync<WorkingFocusSelectionDataObject>();
            await _database.CreateTableAsync<WorkingFocusSelectionGeneraDataObject>();
            await _database.CreateTableAsync<AccompanyingDocumentLastUsedDestinationData>();
            await _database.CreateTableAsync<CattleRaceDataObject>();

            // Runs only on the first launch of a build, after all tables, including MobileContact
            // and InseminatorContact, have been created.
            if (VersionTracking.IsFirstLaunchForCurrentBuild)
            {
                await _mobileContactManager.MergeOldInseminatorContactAsync();
            }
        }

        /// <summary>
        /// Skips initialization when the user or its VALMELIN number is missing, so genus flags stay at
        /// their defaults.
        /// </summary>
        protected virtual Task InitializeAllGeneraSettingsAsync()
            => _currentLoginUserInfo.CurrentUser?.VALMELINNumber is not null
                    ? _allGeneraSettings.InitializeSettingsAsync((int)_currentLoginUserInfo.CurrentUser.VALMELINNumber)
                    : Task.CompletedTask;

        protected virtual async Task SetStartPageAsync()
        {
            var initializedStartDt = DateTime.Now;

            try
            {
                // NeedToLogin and ExistingLoginCredentialNotAuthorized share the login branch. Any
                // other unlisted status reaches default, whose exception is caught below, shown as
                // an alert and rethrown to OnAppStartAsync, which then skips
                // VerifyOnlineConnectivityAsync.
                switch (_appContext.AppStartStatus)
                {
                    case AppStartStatus.NeedToLogin:
                    case AppStartStatus.ExistingLoginCredentialNotAuthorized:
                        {
                            await _modalNavigation.PopAllModalAsync();
                            // Popping first replaces the logos modal with the login page.
                            await _modalNavigation.PushModalAsync("Page-OAuthUserInfo");
                            break;
                        }
                    case AppStartStatus.UserLoggedOffline:
                        {
                            // The offline branch runs the same selection and navigation steps as
                            // the authorized branch, but without the token check, estrus data or
                            // analytics.
                            await InitializeUserValmelinNumberSelectionStatusAsync();
                            await ShowZoMembershipBrandsAsync();
                            await _navigator.ResetRootAsync("AnimalListRoute");

                            await _shell.InitializeContentsAsync();
                            break;
                        }
                    case AppStartStatus.ExistingLoginCredentialAuthorized:
                        {
                            // Failures here are swallowed by the helper, so the branch continues
                            // even without an initialized selection.
                            await InitializeUserValmelinNumberSelectionStatusAsync();

                            await VerifyLabelBaseTokenAsync();
                            await InitializeEstrusMasterDataAsync();
                            await AuthorizedUserNavigateMainPageAsync();

                            await _shell.InitializeContentsAsync();
                            break;
                        }
                    default:
                        // Should not reaching when the app starting.
                        throw new InvalidOperationException();
                }

                // Runs after every handled status, including the login branch.
                await TryNavigateTermsPageAsync();
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, string.Empty);
                throw;
            }
            finally
            {
                // Hides the wait dialog on every path, both on success and after a rethrow, and
                // logs how long page selection took.
                _dialog.HideWaitDialog();
                _loggingService.CustomInfo(initializedStartDt, DateTime.Now, "App start", "On app starting.",
                    Common.Enums.CustomInfoProcessType.ESTRUS_MASTER_DATA);
            }
        }

        protected virtual async Task InitializeUserValmelinNumberSelectionStatusAsync()
        {
            try
            {
                // Every exception is swallowed, so startup continues with the selection left as it
                // was.
                await _valmelinNumberSelectionStatusInitializer.InitializeUserValmelinNumberSelectionStatusAsync();
            }
            catch (Exception)
            {
                // NOTE: Because App Start should able to skip worked. So Exceptions are considered.
                return;
            }
        }

        protected virtual Task VerifyLabelBaseTokenAsync()
        {
            // From SetStartPageAsync this is reached only in the authorized branch, where the
            // check always passes; any other status gets a completed task.
            if (_appContext.AppStartStatus is not AppStartStatus.ExistingLoginCredentialAuthorized)
            {
                return Task.CompletedTask;
            }

            return _labelBaseTokenVerificationHandler.VerifyLabelBaseTokenAsync(LabelBaseVerificationMethod.OnAppRestart);
        }

        protected virtual async Task InitializeEstrusMasterDataAsync()
        {
            try
            {
                // Skipped without cattle husbandry, which AppContext also reports as false while
                // no VALMELIN number is selected.
                if (!_appContext.HasHusbandryWithCattle)
                {
                    return;
                }

                await _initializeEstrusMasterDataManager.InitializeEstrusMasterDataAsync();
            }
            catch (Exception)
            {
                // A failure shows an alert but returns normally, so navigation to the main page
                // still happens.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, string.Empty);
                return;
            }
        }

        protected virtual async Task AuthorizedUserNavigateMainPageAsync()
        {
            // The dialog stays up through analytics and navigation. If navigation throws, the
            // catch and finally in SetStartPageAsync hide it.
            _dialog.ShowWaitDialog(Localized.msgInitilizingZoMemberships);

            await HandleSettingAnalyticsBreedingOrganizationPropertiesAsync();

            await ShowZoMembershipBrandsAsync();
            await _navigator.ResetRootAsync("AnimalListRoute");

            _dialog.HideWaitDialog();
        }

        protected virtual async Task TryNavigateTermsPageAsync()
        {
            // The wait dialog is hidden before the terms status is loaded and a terms page may be
            // pushed.
            _dialog.HideWaitDialog();

            // The status is loaded before IsConfirmationNeeded is read.
            await _termsServicesFacade.InitializeStatusAsync();

            if (_termsServicesFacade.IsConfirmationNeeded)
            {
                await _termsNavigationStrategy.NavigateTermsPageAsync();
            }
        }

        protected virtual async Task ShowZoMembershipBrandsAsync()
        {
            // Popping all modals first leaves a single logos modal, even when one was already
            // pushed earlier in startup.
            await _modalNavigation.PopAllModalAsync();
            await _modalNavigation.PushModalAsync("Page-ZoMembershipLogos");
        }

        protected virtual async Task HandleSettingAnalyticsBreedingOrganizationPropertiesAsync()
        {
            try
            {
                await _setAnalyticsBreedingOrganizationPropertiesHandler.SetAnalyticsBreedingOrganizationPropertiesAsync();
            }
            catch (Exception)
            {
                // NOTE: Because App Start should able to skip worked. So Exceptions are considered.
                _dialog.HideWaitDialog();
                // The failure is shown and the method returns, so
                // AuthorizedUserNavigateMainPageAsync continues its navigation. The wait dialog is
                // hidden here, and that method hides it again later.
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, string.Empty);
                return;
            }
        }

        protected virtual async Task VerifyOnlineConnectivityAsync()
        {
            // Skipped while login is still needed.
            if (_appContext.AppStartStatus is AppStartStatus.NeedToLogin)
            {
                return;
            }

            if (_appContext.IsInternetConnected is false)
            {
                // Uses Shell.Current rather than the injected shell. The flyout is opened and then
                // closed again after 200 ms.
                Shell.Current.FlyoutIsPresented = true;
                await Task.Delay(200);
                Shell.Current.FlyoutIsPresented = false;

                // NOTE: We set offline lock dialog after showing offline shell.
                await _offlineLockDialogSwitcher.SwitchOfflineLockDialogAsync(false);
            }
        }

    }
}
