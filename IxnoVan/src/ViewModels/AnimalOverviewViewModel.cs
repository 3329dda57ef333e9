/*
 * Backs an animal overview screen for one animal. It can start from an ear tag string, a summary
 * record, a detail record, or a tuple holding both plus a foreign flag. Each InitializeAsync
 * overload fills Model and AnimalDetailData, queries IAnimalOverviewManager for cattle status,
 * health-data visibility and certification eligibility, and then raises all property changes and
 * re-evaluates CanExecute so bound buttons match the new state. Lazily created async commands
 * navigate to the detail, health, insemination, estrus, offspring, certification and inbreeding
 * pages, or open the performance PDF. Internet connection messages trigger the same refresh.
 * Dispose unsubscribes from the hub and asks the PDF launcher to delete the last opened PDF, so
 * the owner should dispose it when the page closes.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Autofac;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Navigation.Parameters;
using IxnoVan.Utilities;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using ValmelinLocalized = VALMELIN.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Four IInitializableAsync interfaces, each for a different parameter type; the type of the
    /// argument passed in picks which InitializeAsync overload runs. IDisposable is implemented for
    /// the hub subscription and the temporary PDF file.
    /// </summary>
    public class AnimalOverviewViewModel : ScViewModelBase
                                         , IInitializableAsync<string>
                                         , IInitializableAsync<AnimalData>
                                         , IInitializableAsync<AnimalDetailData>
                                         , IInitializableAsync<Tuple<AnimalData, AnimalDetailData, bool>>
                                         , IDisposable
    {
        #region Properties (public)

        /// <summary>
        /// Null until an overload assigns Model; the performance command passes this value to both
        /// the PDF download and the PDF launcher.
        /// </summary>
        public virtual string EarTagNumber => Model?.EarTagNumber;

        /// <summary>
        /// Falls back to an empty string, so bindings get no null while Model is unset or has no
        /// name.
        /// </summary>
        public virtual string Name => Model?.Name ?? string.Empty;

        /// <summary>
        /// Read-only view of _isMukuCertifiable, which only the InitializeAsync overloads set; the
        /// certification command's CanExecute does not consult it.
        /// </summary>
        public virtual bool IsMukuCertifiable => _isMukuCertifiable;

        /// <summary>
        /// Set to the localized wait text while an overload loads and cleared in its finally block,
        /// so it is empty again on success and on failure.
        /// </summary>
        public virtual string BusyMessage
        {
            get => _busyMessage;
            set => Set(ref _busyMessage, value);
        }

        #region Commands

        /// <summary>
        /// Each command is created on first read through ??= and then reused, so the CanExecute
        /// predicate bound here is fixed for the life of the view model.
        /// </summary>
        public virtual ICommand AnimalDetailCommand => _animalDetailCommand ??= new AsyncCommand(OnAnimalDetailAsync, CanExecAnimalDetail);
        public virtual ICommand EstrusInfoCalendarCommand => _estrusInfoCalendarCommand ??= new AsyncCommand(OnEstrusInfoCalendarAsync, CanExecEstrusInfoCalendar);
        public virtual ICommand EstrusHistoryCommand      => _estrusHistoryCommand      ??= new AsyncCommand(OnEstrusHistoryAsync     , CanExecEstrusHistory);
        public virtual ICommand OffspringCommand          => _offspringCommand          ??= new AsyncCommand(OnOffSpringAsync         , CanExecOffSpring);
        public virtual ICommand PerformanceDataCommand    => _performanceDataCommand    ??= new AsyncCommand(OnPerformanceDataAsync   , CanExecPerformanceData);
        public virtual ICommand InseminationListCommand   => _inseminationListCommand   ??= new AsyncCommand(OnInseminationListAsync  , CanExecInseminationList);
        public virtual ICommand HealthDataCommand         => _healthDataCommand         ??= new AsyncCommand(OnHealthDataAsync        , CanExecHealthData);
        /// <summary>
        /// Not refreshed by CanExecCommands, because CanCertifyMuku always returns true and its
        /// result never changes.
        /// </summary>
        public virtual ICommand MukuCertificationCommand  => _mukuCertificationCommand  ??= new AsyncCommand(OnCertifyMukuAsync       , CanCertifyMuku );
        public virtual ICommand InbreedingDegreeCommand   => _inbreedingDegreeCommand   ??= new AsyncCommand(OnInbreedingDegreeAsync, CanExecInbreedingDegree);

        #endregion Commands


        /// <summary>
        /// Holds the result of the last OpenPdfFileAsync call; each performance PDF replaces it, so
        /// Dispose only sees the most recent file path.
        /// </summary>
        protected virtual OpenPdfState OpenPdfState { get; set; } = new OpenPdfState();

        #endregion Properties (public)

        #region Ctors

        /// <summary>
        /// The hub subscription is made here, before any overload has run, so the connection
        /// handler can fire while Model is still null; the null-conditional gender checks keep that
        /// refresh working.
        /// </summary>
        public AnimalOverviewViewModel
        (
            INavigationExt                navigation
          , IAnimalOverviewManager        animalOverviewManager
          , IDialog                       dialog
          , IExceptionThrowerUtil         exThrower
          , IMessageHub                   messageHub
          , IOpenAuthValidationUiHelper   openAuthValidationUiHelper
          , IActionCalendarUpdateStatus   actionCalendarUpdateStatus
          , IPdfFileLauncher              pdfFileLauncher
          , IAppContext                   appContext
        ) : base
            (
                navigation
              , dialog
              , messageHub
              , openAuthValidationUiHelper
            )
        {
            _pdfFileLauncher             = pdfFileLauncher;
            _appContext                  = appContext;
            _messageHub                  = messageHub;
            _exThrower                   = exThrower;
            _dialog                      = dialog;
            _navigation                  = navigation;
            _actionCalendarUpdateStatus  = actionCalendarUpdateStatus;
            _animalOverviewManager       = animalOverviewManager;

            // Paired with the Unsubscribe in Dispose(true); without disposal the hub keeps
            // delivering messages to this instance.
            _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
        }

        #endregion Ctors

        #region Properties (protected)

        protected virtual bool             CanSeeHealthData            { get; set; }
        protected virtual bool             CanSeeInseminationList      { get; set; }
        /// <summary>
        /// Null until initialization; the string and detail overloads build a new AnimalData from
        /// the detail record, while the other two take the caller's instance and write
        /// CattleHistoryState into it.
        /// </summary>
        protected internal virtual AnimalData            Model                       { get; set; } = null;
        /// <summary>
        /// Only the tuple overload can set this to true; the AnimalData overload forces false, and
        /// the string and detail overloads leave the current value unchanged.
        /// </summary>
        protected virtual bool             IsAnimalForeign             { get; set; }
        /// <summary>
        /// A gender value of 1 enables the estrus history, estrus calendar and offspring commands,
        /// the insemination list flag and the inbreeding degree check; a null Model or null gender
        /// gives false.
        /// </summary>
        protected virtual bool             HasEstrusHistory            => Model?.Gender.HasValue == true && Model.Gender.Value == 1;
        protected virtual bool             HasEstrusInfoCalendar       => Model?.Gender.HasValue == true && Model.Gender.Value == 1;
        protected virtual bool             HasOffsprings               => Model?.Gender.HasValue == true && Model.Gender.Value == 1;
        /// <summary>
        /// Non-null enables AnimalDetailCommand and is also required before the offspring command
        /// navigates.
        /// </summary>
        protected virtual AnimalDetailData AnimalDetailData            { get; private set; } = null;

        #endregion Properties (protected)

        #region Event-Handling (private)

        /// <summary>
        /// Ignores null messages; otherwise every binding and CanExecute state is re-read.
        /// Task.FromResult only gives the method something to await.
        /// </summary>
        protected virtual async Task OnInternetConnectionChangedAsync(InternetConnectionChanged arg)
        {
            if (arg == null)
            {
                return;
            }

            RaiseAllPropertyChanged();
            CanExecCommands();
            await Task.FromResult(false);
        }

        /// <summary>
        /// Uses ?. so commands never read from the view are not created just to be refreshed.
        /// </summary>
        protected virtual void CanExecCommands()
        {
            _animalDetailCommand?.RaiseCanExecuteChanged();
            _estrusInfoCalendarCommand?.RaiseCanExecuteChanged();
            _estrusHistoryCommand?.RaiseCanExecuteChanged();
            _offspringCommand?.RaiseCanExecuteChanged();
            _performanceDataCommand?.RaiseCanExecuteChanged();
            _inseminationListCommand?.RaiseCanExecuteChanged();
            _healthDataCommand?.RaiseCanExecuteChanged();
            _inbreedingDegreeCommand?.RaiseCanExecuteChanged();
        }

        #endregion Event-Handling (private)

        #region IInitializeAsync implementierung

        /// <summary>
        /// Uses only the first element as the ear tag; a null array, an empty array or a null first
        /// element returns before any state or busy flag changes.
        /// </summary>
        public virtual async Task InitializeAsync(params string[] param)
        {
            if (param == null || !param.Any() || param[0] == null)
            {
                return;
            }

            string earTag = param[0];

            try
            {
                BusyMessage = ValmelinLocalized.lblWait;
                IsBusy      = true;

                // bevor das Model erstellt wird (und das Event ausgelöst wird, muss die AnimalDetail durch den Webservice geladen werden
                // sonst bekommt der Aufrufer (AnimalAllListPage, QuickAccessPage, ...) die Info, dass die Detaildaten verfügbar sind,
                // was neue Aktivitäten (mit der detailbasierten DatenAPI) nach sich zieht.
                // zu diesem Zeitpunkt sind sie aber noch gar nicht verfügbar (z.B. wenn sie sich im Offline-Cache befinden)
                AnimalDetailData = await TryGetAnimalDetailAsync(earTag);

                // When the detail load returns null, Model stays an empty AnimalData with no ear
                // tag or gender, so gender-based commands are disabled and the permission flags
                // keep their previous values.
                Model = new AnimalData();

                if (AnimalDetailData != null)
                {
                    Model.Name            = AnimalDetailData.Name;
                    Model.EarTagNumber    = AnimalDetailData.EarTagNumber;
                    Model.BirthDate       = AnimalDetailData.BirthDate;
                    Model.Gender          = AnimalDetailData.Gender;
                    // Status, health visibility and certification are fetched one after another,
                    // each awaited before the next call starts.
                    Model.CattleHistoryState = await OnAccessingWebserviceAsync(() => _animalOverviewManager.GetCattleStatusAsync(earTag));

                    CanSeeHealthData       = await _animalOverviewManager.CanShowHealthDataAsync(earTag); //Webservice-Access
                    // Example: Gender 1 gives true, Gender null or any other value gives false.
                    CanSeeInseminationList = Model.Gender != null && Model.Gender.Value == 1;
                    _isMukuCertifiable     = await _animalOverviewManager.IsCattleMukuCertifiableAsync(earTag); //Webservice-Access

                    // The wait dialog is hidden here only when detail data was found; the catch
                    // block covers the failure path.
                    _dialog.HideWaitDialog();

                }

                RaiseAllPropertyChanged();
                CanExecCommands();
            }
            catch (Exception ex)
            {
                // The dialog is hidden before the exception goes to ThrowSpecificExceptions; the
                // finally block then clears the busy state either way.
                _dialog.HideWaitDialog();
                _exThrower.ThrowSpecificExceptions(ex);
            }
            finally
            {
                BusyMessage = string.Empty;
                IsBusy      = false;
            }
        }

        /// <summary>
        /// Model is assigned before the try block, so the caller's object stays in place even if a
        /// later service call fails.
        /// </summary>
        public virtual async Task InitializeAsync(params AnimalData[] param)
        {
            if (param?[0] == null)
            {
                return;
            }

            Model = param[0];

            try
            {
                IsBusy                 = true;
                BusyMessage            = ValmelinLocalized.lblWait;
                // Hiding first removes any wait dialog left by the previous page before a new one
                // with an empty message is shown.
                _dialog.HideWaitDialog();

                _dialog.ShowWaitDialog(string.Empty);
                AnimalDetailData       = await TryGetAnimalDetailAsync(Model.EarTagNumber);
                Model.CattleHistoryState=await OnAccessingWebserviceAsync(() => _animalOverviewManager.GetCattleStatusAsync(Model.EarTagNumber));

                // Forcing false means the && !IsAnimalForeign checks below always keep the service
                // result for this overload; the tuple overload is the one that passes a real
                // foreign flag.
                IsAnimalForeign        = false; // Careful: see overloads!
                CanSeeHealthData       = await _animalOverviewManager.CanShowHealthDataAsync(Model.EarTagNumber) && !IsAnimalForeign;
                CanSeeInseminationList = Model.Gender != null && Model.Gender.Value == 1;
                _isMukuCertifiable     = await _animalOverviewManager.IsCattleMukuCertifiableAsync(Model?.EarTagNumber) && !IsAnimalForeign;

                RaiseAllPropertyChanged();
                CanExecCommands();
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                _exThrower.ThrowSpecificExceptions(ex);
            }
            finally
            {
                BusyMessage = string.Empty;
                IsBusy      = false;
                // The finally block hides the wait dialog on every path, including success, where
                // no earlier hide occurs.
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Pass AnimalDetailData
        /// </summary>
        /// <param name="param">param[0] = AnimalDetailData</param>
        /// <returns>Task</returns>
        public virtual async Task InitializeAsync(params AnimalDetailData[] param)
        {
            // Returns when the array is null or its first element is null; the detail record is
            // stored before the try block.
            if (param?[0] == null)
            {
                return;
            }

            AnimalDetailData = param[0];

            try
            {
                BusyMessage = ValmelinLocalized.lblWait;
                IsBusy      = true;

                Model       = new AnimalData();

                if (AnimalDetailData != null)
                {
                    Model.Name       = AnimalDetailData.Name;
                    Model.EarTagNumber = AnimalDetailData.EarTagNumber;
                    Model.BirthDate       = AnimalDetailData.BirthDate;
                    Model.Gender       = AnimalDetailData.Gender;
                    // The ear tag is copied into a local so the lambda below captures that value
                    // instead of reading AnimalDetailData when it runs.
                    var eartag = AnimalDetailData.EarTagNumber;
                    Model.CattleHistoryState = await OnAccessingWebserviceAsync(() => _animalOverviewManager.GetCattleStatusAsync(eartag));
                    CanSeeHealthData = await _animalOverviewManager.CanShowHealthDataAsync(eartag); //Webservice-Access
                    CanSeeInseminationList = Model.Gender != null && Model.Gender.Value == 1;
                    _isMukuCertifiable = await _animalOverviewManager.IsCattleMukuCertifiableAsync(eartag); //Webservice-Access
                }

                RaiseAllPropertyChanged();
                CanExecCommands();
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                _exThrower.ThrowSpecificExceptions(ex);
            }
            finally
            {
                BusyMessage = string.Empty;
                IsBusy      = false;
            }
        }

        /// <summary>
        /// Item1 becomes Model, Item2 the detail record (may be null, which disables the detail
        /// command) and Item3 the foreign flag.
        /// </summary>
        public virtual async Task InitializeAsync(params Tuple<AnimalData, AnimalDetailData, bool>[] param)
        {
            if (param?[0] == null)
            {
                return;
            }

            Model            = param[0].Item1;
            IsAnimalForeign  = param[0].Item3;
            AnimalDetailData = param[0].Item2;

            try
            {
                BusyMessage = ValmelinLocalized.lblWait;
                IsBusy      = true;

                Model.CattleHistoryState = await OnAccessingWebserviceAsync(() => _animalOverviewManager.GetCattleStatusAsync(Model.EarTagNumber));

                // For a foreign animal the service answer is discarded, so health data and
                // certification stay off no matter what the manager returns.
                CanSeeHealthData         = await _animalOverviewManager.CanShowHealthDataAsync(Model.EarTagNumber) && !IsAnimalForeign; //Webservice-Access
                CanSeeInseminationList   = Model.Gender != null && Model.Gender.Value == 1;
                _isMukuCertifiable       = await _animalOverviewManager.IsCattleMukuCertifiableAsync(Model?.EarTagNumber) && !IsAnimalForeign; //Webservice-Access
            }
            catch (Exception ex)
            {
                _dialog.HideWaitDialog();
                _exThrower.ThrowSpecificExceptions(ex);
            }
            finally
            {
                BusyMessage = string.Empty;
                IsBusy      = false;
            }

            // The refresh runs after the finally block, outside the try, so it runs once the catch
            // has handled a failure and ThrowSpecificExceptions has returned.
            RaiseAllPropertyChanged();
            CanExecCommands();
        }
        #endregion IInitializeAsync implementierung

        #region Commands-Logic (public)
        #region CanExec

        /// <summary>
        /// Reflects the flag stored at initialization; it is re-queried only after another
        /// connection message or initialization call.
        /// </summary>
        protected virtual bool CanExecHealthData(object arg) => CanSeeHealthData;

        protected virtual async Task OnHealthDataAsync(object arg)
        {
            await _navigation.GoToAsync<AnimalData>("Page-HealthData", Model);
        }

        protected virtual bool CanExecInseminationList(object arg) => CanSeeInseminationList;

        /// <summary>
        /// Breeding organization membership is queried on every invocation; without membership an
        /// alert is shown and no navigation happens.
        /// </summary>
        protected virtual async Task OnInseminationListAsync(object arg)
        {
            var anyBreedingOrga = await _animalOverviewManager.AnyBreedingOrganizationMembership();
            if (anyBreedingOrga)
            {
                // The foreign flag travels with the animal so the insemination list page gets the
                // same context as this screen.
                await _navigation.GoToAsync<InseminationListNavParam>
                (
                    "Page-InseminationList"
                  , new InseminationListNavParam(Model, IsAnimalForeign)
                );
            }
            else
            {
                // The wait dialog is hidden before and after the alert so no wait overlay covers
                // the alert or stays behind once it is closed.
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgShowInseminationError, Localized.titleInseminationList);
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Always executable; the performance PDF does not depend on gender or foreign state.
        /// </summary>
        protected virtual bool CanExecPerformanceData(object arg) => true;

        /// <summary>
        /// Shows a wait dialog, downloads the PDF bytes for the current ear tag, hides the dialog,
        /// then hands the bytes to the launcher.
        /// </summary>
        protected virtual async Task OnPerformanceDataAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(ValmelinLocalized.lblWait);
                var pdfBytes = await OnAccessingWebserviceAsync(()=>_animalOverviewManager.GetPerformancePdfBytesAsync(EarTagNumber));
                _dialog.HideWaitDialog();

                // The previous OpenPdfState is overwritten here, so only the newest file is
                // deleted on Dispose.
                OpenPdfState = await _pdfFileLauncher.OpenPdfFileAsync(pdfBytes, "PerformanceData", EarTagNumber);
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(e.Message, Localized.lblPerformanceData);
            }

            // Runs after both the success and the error path so the wait dialog is always gone
            // when the command finishes.
            _dialog.HideWaitDialog();
        }

        protected virtual bool CanExecOffSpring(object arg) => HasOffsprings;

        /// <summary>
        /// CanExecute checks only gender, so when detail data failed to load the command can still
        /// run but does nothing.
        /// </summary>
        protected virtual async Task OnOffSpringAsync(object arg)
        {
            if (AnimalDetailData != null)
            {
                await _navigation.GoToAsync<OffspringNavParam>
                (
                    "Page-Offspring"
                  , new OffspringNavParam(Model, IsAnimalForeign)
                );
            }
        }

        protected virtual bool CanExecEstrusHistory(object arg) => HasEstrusHistory;

        /// <summary>
        /// Checks run in order: guests get the disabled-function dialog, a running action calendar
        /// update blocks with an alert, and only then does the foreign flag choose the target page.
        /// </summary>
        protected virtual async Task OnEstrusHistoryAsync(object arg)
        {
            if(_appContext.IsUserGuest)
            {
                await ShowFunctionDisabledDialogAsync();
            }
            else
            {
                if(_actionCalendarUpdateStatus.IsUpdating)
                {
                    _dialog.HideWaitDialog();
                    await _dialog.ShowAlertDialogAsync(Localized.msgUpdatingEstrusData, Localized.titleAnimalOverview);
                    _dialog.HideWaitDialog();
                }
                else
                {
                    // For a foreign animal the insemination list page is opened instead of the
                    // combined estrus history.
                    if(IsAnimalForeign)
                    {
                        await _navigation.NavigateTo
                        (
                            "Page-InseminationList"
                          , new InseminationListNavParam(Model, IsAnimalForeign)
                        );
                    }
                    else
                    {
                        await _navigation.NavigateTo
                        (
                            "Page-CombinedEstrusHistory"
                          , new EstrusHistoryNavParam(Model.EarTagNumber, IsAnimalForeign)
                        );
                    }
                }
            }
        }

        protected virtual bool CanExecEstrusInfoCalendar(object arg) => HasEstrusInfoCalendar;

        /// <summary>
        /// Own animals only need a non-guest user. Foreign animals need breeding organization
        /// membership and no running calendar update, and skip the guest check.
        /// </summary>
        protected virtual async Task OnEstrusInfoCalendarAsync(object arg)
        {
            if(!IsAnimalForeign)
            {
                if(_appContext.IsUserGuest)
                {
                    await ShowFunctionDisabledDialogAsync();
                }
                else
                {
                    await _navigation.GoToAsync<EstrusCalendarNavParam>("Page-EstrusInfoCalendar", new EstrusCalendarNavParam(Model, IsAnimalForeign));
                }
            }
            else
            {
                try
                {
                    var anyBreedingOrga = await _animalOverviewManager.AnyBreedingOrganizationMembership();
                    if (!anyBreedingOrga)
                    {
                        _dialog.HideWaitDialog();
                        await _dialog.ShowAlertDialogAsync(Localized.msgShowEstrusInfoCalendarForeignAnimalError, Localized.titleAnimalOverview);
                        _dialog.HideWaitDialog();
                    }
                    else
                    {
                        if (_actionCalendarUpdateStatus.IsUpdating)
                        {
                            _dialog.HideWaitDialog();
                            await _dialog.ShowAlertDialogAsync(Localized.msgUpdatingEstrusData, Localized.titleAnimalOverview);
                            _dialog.HideWaitDialog();
                        }
                        else
                        {
                            // The foreign-animal calendar page always gets true as its flag, since
                            // this branch is reached only when IsAnimalForeign is set.
                            await _navigation.GoToAsync<EstrusCalendarNavParam>("Page-EstrusInfoCalendarForeignAnimal", new EstrusCalendarNavParam(Model, true));
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors from the membership query go to the same exception thrower used
                    // during initialization.
                    _exThrower.ThrowSpecificExceptions(e);
                }
            }
        }

        protected virtual bool CanExecAnimalDetail(object arg)
        {
            // Detail navigation is only possible once a detail record has been loaded or passed
            // in.
            return AnimalDetailData != null;
        }

        protected virtual async Task OnAnimalDetailAsync(object arg)
        {
            // Passes the summary and the detail together so the detail page gets both records in
            // one parameter.
            var dataTuple = new Tuple<AnimalData, AnimalDetailData>(Model, AnimalDetailData);
            await _navigation.GoToAsync<Tuple<AnimalData, AnimalDetailData>>("Page-AnimalDetail", dataTuple);
        }

        #region Certify Muku

        /// <summary>
        /// Always enabled; the certification page receives the animal's ear tag, name and birth
        /// date.
        /// </summary>
        protected virtual bool CanCertifyMuku(object arg) => true;

        protected virtual async Task OnCertifyMukuAsync(object arg)
        {
            await _navigation.GoToAsync<MukuCertificationNavParam>("Page-MuKuCertificates",
                                                                   new MukuCertificationNavParam(Model.EarTagNumber, Model.Name, Model.BirthDate));
        }
        #endregion Muku Commands

        #endregion CanExec

        #endregion Commands-Logik (public)

        #region Worker-Funktionen (private)

        /// <summary>
        /// Returns null for an ear tag rejected by IsValidString without calling the service. On
        /// failure it hides the dialog and passes the exception to the thrower; if that call
        /// returns normally, the result is still null.
        /// </summary>
        private async Task<AnimalDetailData> TryGetAnimalDetailAsync(string earTagNumber)
        {
            if (!earTagNumber.IsValidString())
            {
                return null;
            }

            AnimalDetailData detail = null;
            try
            {
                detail = await OnAccessingWebserviceAsync(() => _animalOverviewManager.GetAnimalDetailAsync(earTagNumber));
            }
            catch (Exception e)
            {
                _dialog.HideWaitDialog();
                _exThrower.ThrowSpecificExceptions(e);
            }

            return detail;
        }

        /// <summary>
        /// Check if the user has a "Zuchtorganisation" membership.
        /// If the answer is no, the function is not available and
        /// a message is shown. If yes, the inbreeding degree page
        /// is opened for the current animal.
        /// </summary>
        /// <returns>Task</returns>
        protected virtual async Task OnInbreedingDegreeAsync()
        {
            // Membership is looked up on every invocation and not cached between calls.
            var anyOrgaMembership = await _animalOverviewManager.AnyBreedingOrganizationMembership();
            if (anyOrgaMembership != true)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgFunctionReservedForZoMembers, Localized.titleAnimalOverview);
            }
            else
            {
                await _navigation.GoToAsync
                (
                    "Page-InbreedingDegree", new InbreedingDegreeNavParam(Model.EarTagNumber, Model.Name)
                );
            }
        }

        /// <summary>
        /// Foreign animals are always excluded; Model?.Gender == 1 is false for a null Model or a
        /// null gender because the comparison is lifted.
        /// </summary>
        protected virtual bool CanExecInbreedingDegree()
        {
            return !IsAnimalForeign && Model?.Gender == 1;
        }

        #endregion private Methoden

        #region IDisposable support

        /// <summary>
        /// Standard dispose pattern: the actual cleanup is in Dispose(bool), and the finalizer is
        /// suppressed afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The _isDisposed guard makes repeated Dispose calls do nothing, so the hub is
            // unsubscribed and the file deleted only once.
            if (!disposing || _isDisposed)
            {
                return;
            }

            _messageHub.Unsubscribe<InternetConnectionChanged>(this);

            // Passes the path of the last PDF opened by the performance command; if none was
            // opened, OpenPdfState is still the default instance created at construction.
            _pdfFileLauncher.DeleteLastPdfFile(OpenPdfState.PdfFilePath);

            // Replaced with a fresh state so the deleted path is not kept.
            OpenPdfState = new OpenPdfState();

            _isDisposed = true;
        }

        /// <summary>
        /// Used by the estrus commands when the current user is a guest.
        /// </summary>
        protected virtual async Task ShowFunctionDisabledDialogAsync()
        {
            await _dialog.ShowFunctionDisabledDialogAsync();
        }

        #endregion IDisposable support

        #region PrivateFields

        /// <summary>
        /// Reports whether an action calendar update is running; both estrus commands check it
        /// before navigating.
        /// </summary>
        private readonly IActionCalendarUpdateStatus    _actionCalendarUpdateStatus;
        private readonly IPdfFileLauncher               _pdfFileLauncher;
        private readonly IAppContext                    _appContext;
        private readonly IDialog                        _dialog;
        private readonly INavigationExt                 _navigation;

        /// <summary>
        /// Source of all web-service data: detail, cattle status, permissions, membership and the
        /// performance PDF.
        /// </summary>
        private readonly IAnimalOverviewManager         _animalOverviewManager;
        private readonly IExceptionThrowerUtil          _exThrower;
        private readonly IMessageHub                    _messageHub;

        /// <summary>
        /// Each command field stays null until its public property is first read.
        /// </summary>
        private AsyncCommand                            _animalDetailCommand;
        private AsyncCommand                            _estrusInfoCalendarCommand;
        private AsyncCommand                            _estrusHistoryCommand;
        private AsyncCommand                            _offspringCommand; 
        private AsyncCommand                            _performanceDataCommand; 
        private AsyncCommand                            _inseminationListCommand; 
        private AsyncCommand                            _healthDataCommand;
        private AsyncCommand                            _mukuCertificationCommand;
        private AsyncCommand                            _inbreedingDegreeCommand;

        /// <summary>
        /// False until an overload sets it; the tuple and AnimalData overloads combine the service
        /// answer with the foreign flag.
        /// </summary>
        private bool                                    _isMukuCertifiable;

        private string                                  _busyMessage;

        /// <summary>
        /// Set only at the end of Dispose(true) to block a second cleanup.
        /// </summary>
        private bool                                    _isDisposed;

        #endregion Private fields
    }
}
