/*
 * Loads an animal's estrus and breeding calendar and exposes it to the page as formatted date
 * strings, each paired with a visibility flag. It also offers commands that open the registration
 * and ordering pages. Either InitializeAsync overload stores the animal, raises change
 * notifications and fetches the calendar by ear tag through InitEstrusDataAsync. The
 * navigation-parameter overload also records whether the animal is foreign and asks the manager
 * about own-stock insemination and breeding-organization membership. Message hub handlers reload
 * the calendar after registrations succeed, and Dispose removes those subscriptions.
 */
using Autofac;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using IxnoVan.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN;
using VALMELIN.Domain.DataObjects;
using AnimalData = VALMELIN.Domain.DataObjects.AnimalData;
using Localized = VALMELIN.Localizations.Localized;
using ScLocalized = IxnoVan.Localizations.Localized;

namespace IxnoVan.ViewModels
{
    public class EstrusInfoCalendarViewModel : ScViewModelBase, IInitializableAsync<AnimalData>, IInitializableAsync<EstrusCalendarNavParam>, ICattleInfoViewModel, IDisposable
    {
        private readonly IDeleteEstrusManager _deleteEstrusManager;
        private readonly IDialog _dialog;
        private readonly IEstrusHistoryManager _estrusHistoryManager;
        private readonly IEstrusInfoCalendarManager _estrusInfoCalendarManager;
        private readonly INamedNavigation _namedNavigator;
        private readonly IMessageHub _messageHub;

        /// <summary>
        /// Every dependency is required and a null one throws at once. The message subscriptions
        /// are made here, so they stay live until Dispose unsubscribes this instance.
        /// </summary>
        public EstrusInfoCalendarViewModel(
            INamedNavigation namedNavigator,
            IDialog dialog,
            IMessageHub messageHub,
            IEstrusInfoCalendarManager estrusInfoCalendarManager, 
            IDeleteEstrusManager deleteEstrusManager,
            IEstrusHistoryManager estrusHistoryManager,
            IOpenAuthValidationUiHelper openAuthValidationUiHelper) : base(namedNavigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _namedNavigator = namedNavigator ?? throw new ArgumentNullException(nameof(namedNavigator));
            _dialog = dialog ?? throw new ArgumentNullException(nameof(dialog));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _deleteEstrusManager = deleteEstrusManager ?? throw new ArgumentNullException(nameof(deleteEstrusManager));
            _estrusInfoCalendarManager = estrusInfoCalendarManager ?? throw new ArgumentNullException(nameof(estrusInfoCalendarManager));
            _estrusHistoryManager = estrusHistoryManager ?? throw new ArgumentNullException(nameof(estrusHistoryManager));

            // Each handler reloads the calendar through InitEstrusDataAsync. Only the mating
            // handler also sends a further message after the reload.
            _messageHub.Subscribe<BreedingNotificationSent>(OnBreedingNotificationSentAsync);
            _messageHub.Subscribe<ZoInseminationRegistrationSuccessful>(OnZoInseminationRegistrationAsync);
            _messageHub.Subscribe<ZoMatingRegistrySuccessfullyMessage>(OnZoMatingRegistrationAsync);
            _messageHub.Subscribe<InseminatorOrderingSuccessful>(OnInseminatorOrderingSuccessfulAsync);
            
            // The can-execute predicates read _isForeignAnimal and _isBreedingOrganizationMember,
            // which both start false. So insemination starts enabled and mating starts disabled
            // until the navigation-parameter InitializeAsync updates the flags and raises
            // CanExecuteChanged.
            _registerZoInseminationCommand = new AsyncCommand(OnRegisterZoInseminationAsync, CanRegisterZoInsemination);
            _orderAlderoInseminatorCommand = new AsyncCommand(OnOrderSwissgenticsInseminatorAsync, CanOrderSwissgenticsInseminator);
            _registerZoMatingCommand = new AsyncCommand(RegisterZoMatingAsync, CanRegisterZoMating);
        }

        /// <summary>
        /// Starts as an empty instance, so the calculated properties below can be read before
        /// initialization has run.
        /// </summary>
        private AnimalData _cattleData = new AnimalData();

        private EstrusCalendarData _estrusData = new EstrusCalendarData();

        /// <summary>
        /// Assigned only in the navigation-parameter InitializeAsync; it feeds both
        /// IsZoMatingAllowed and CanRegisterZoMating.
        /// </summary>
        private bool _isBreedingOrganizationMember;

        private AsyncCommand _registerZoInseminationCommand;

        private readonly AsyncCommand _orderAlderoInseminatorCommand;

        private readonly AsyncCommand _registerZoMatingCommand;

        private AsyncCommand _registerEstrusCommand;

        private AsyncCommand _registerDryOffCommand;

        private AsyncCommand _registerPregnancyControlCommand;

        /// <summary>
        /// Disables RegisterZoInseminationCommand when true, and picks the Foreign or Own page
        /// status passed to the mating registration page.
        /// </summary>
        private bool _isForeignAnimal;

        /// <summary>
        /// When true, OnRegisterZoInseminationAsync opens the insemination registry; when false, it
        /// falls back to the plain estrus registration page.
        /// </summary>
        private bool _isOwnStockInseminator;

        #region Properties

        public virtual AnimalData CattleData
        {
            get => _cattleData;
            set
            {
                // Skips the change notification when the same value is assigned again.
                if (_cattleData == value) return;
                _cattleData = value;
                RaisePropertyChanged();
            }
        }

        public virtual EstrusCalendarData EstrusData
        {
            get => _estrusData;

            set
            {
                if (_estrusData == value) return;

                _estrusData = value; 
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Nothing raises this automatically; InitializeAsync raises its change by name once
        /// membership has been fetched.
        /// </summary>
        public virtual bool IsZoMatingAllowed => _isBreedingOrganizationMember; 

        #endregion Properties

        #region Commands

        public virtual ICommand RegisterZoInseminationCommand => _registerZoInseminationCommand;
        /// <summary>
        /// Built lazily into the same field that RegisterEstrusCommand uses, so both properties
        /// return one shared command instance, whichever is read first.
        /// </summary>
        public virtual ICommand IxnoVanHeatInseminationCommand => _registerEstrusCommand ?? (_registerEstrusCommand = new AsyncCommand(ExecRegisterEstrusAsync, CanExecRegisterEstrus));
        public virtual ICommand OrderAlderoInseminatorCommand => _orderAlderoInseminatorCommand;
        public virtual ICommand RegisterZoMatingCommand => _registerZoMatingCommand;


        #endregion Commands


        #region ICattleInfoViewModel
        /// <summary>
        /// Translated from the calendar's breeding status, not from the animal data's history state
        /// used by CattleHistoryStateEnum.
        /// </summary>
        public virtual string CattleHistoryState => LocalizationUtil.GetCattleHistoryTranslation(_estrusData.BreedingStatus);  
        public virtual CattleHistoryState CattleHistoryStateEnum => (CattleHistoryState)_cattleData.CattleHistoryState;  
        public virtual string CattleName => _cattleData.Name;
        public virtual string EarTagNumber => _cattleData.EarTagNumber;
        public string DateOfBirth => GetLongDateString(_cattleData.BirthDate);
        /// <summary>
        /// The birth date is shown only until a calving date is known.
        /// </summary>
        public bool IsDateOfBirthVisible => _cattleData.BirthDate.HasValue && !_estrusData.LatestCalvingDate.HasValue;
        public bool IsMinimalWaitingTimeVisible => _estrusData.MinimalWaitingTime.HasValue;
        public string MinimalWaitingTime => GetLongDateString(_estrusData.MinimalWaitingTime);
        public bool IsLastEstrusDateVisible => _estrusData.LatestEstrusDate.HasValue;
        public string LastEstrusDate => GetLongDateString(_estrusData.LatestEstrusDate);
        public bool IsNextEstrusDateVisible => _estrusData.NextEstrusDate.HasValue;
        public string NextEstrusDate => GetLongDateString(_estrusData.NextEstrusDate);
        /// <summary>
        /// Taken together, the two string tests pass for any non-empty name, including one made
        /// only of spaces; an insemination date must also be present.
        /// </summary>
        public bool IsBullNameVisible => IsLatestInseminationDateVisible && (!String.IsNullOrWhiteSpace(_estrusData.BullName) || !String.IsNullOrEmpty(_estrusData.BullName));
        public string BullName => _estrusData.BullName ?? "";
        public bool IsLatestInseminationDateVisible => _estrusData.LatestInseminationDate.HasValue;
        public string LatestInseminationDate => GetLongDateString(_estrusData.LatestInseminationDate);
        public bool IsNextBeginningOfHeatDetectionVisible => _estrusData.NextBeginningOfHeatDetection.HasValue;
        public string NextBeginningOfHeatDetection => GetLongDateString(_estrusData.NextBeginningOfHeatDetection);
        public virtual ICommand RegisterEstrusCommand => _registerEstrusCommand ?? (_registerEstrusCommand = new AsyncCommand(ExecRegisterEstrusAsync, CanExecRegisterEstrus));
        public bool IsLatestDryOffDateVisible => _estrusData.LatestDryOffDate.HasValue;
        public bool IsNextDryOffDateVisible => _estrusData.NextDryOffDate.HasValue;
        public string NextDryOffDate => GetLongDateString(_estrusData.NextDryOffDate);
        public string LatestDryOffDate => GetLongDateString(_estrusData.LatestDryOffDate);
        /// <summary>
        /// Lazily created on first read and then reused.
        /// </summary>
        public ICommand RegsiterDryOffCommand => _registerDryOffCommand ?? (_registerDryOffCommand = new AsyncCommand(ExecRegisterDryOffAsync, CanExecRegisterDryOff));
        

 #endregion ICattleInfoViewModel

            #region Pregnancy Control
        public virtual string EstimatedCalvingDate => GetLongDateString(_estrusData.EstimatedCalvingDate);
        public virtual bool IsEstimatedCalvingDateVisible => _estrusData.EstimatedCalvingDate.HasValue;
        public virtual bool IsLatestCalvingDateVisible => _estrusData.LatestCalvingDate.HasValue;
        public virtual bool IsLatestPregancyControlDateVisible => _estrusData.LatestPregancyControlDate.HasValue;
        public virtual bool IsNextCalvingDateVisible => _estrusData.NextCalvingDate.HasValue;
        public string LatestCalvingDate => GetLongDateString(_estrusData.LatestCalvingDate);
        public virtual string LatestPregancyControlDate => GetLongDateString(_estrusData.LatestPregancyControlDate);
        public virtual string NextCalvingDate => GetLongDateString(_estrusData.NextCalvingDate);
        public virtual bool IsNextPregancyControlDateVisible => _estrusData.NextPregancyControlDate.HasValue;
        public virtual string NextPregancyControlDate => GetLongDateString(_estrusData.NextPregancyControlDate);

        /// <summary>
        /// Lazily created; its predicate always allows execution, and the status check is done
        /// inside ExecRegisterPregnancyControlAsync instead.
        /// </summary>
        public virtual ICommand RegisterPregnancyControlCommand =>
        _registerPregnancyControlCommand ?? (_registerPregnancyControlCommand = new AsyncCommand(ExecRegisterPregnancyControlAsync, CanExecregisterPregnancyControl));
        #endregion Pregnancy
        #region PUBLIC

        /// <summary>
        /// Only the first element is read, so an empty array makes param[0] throw. The field is set
        /// directly, and the base RaiseAllPropertyChanged does the notifying.
        /// </summary>
        public virtual async Task InitializeAsync(params AnimalData[] param)
        {
            if (param[0] == null) return;
            _cattleData = param[0];
            RaiseAllPropertyChanged();
            await InitEstrusDataAsync();
        }

        /// <summary>
        /// The calendar is loaded before the foreign flag is stored, so that load runs while the
        /// flag still holds its earlier value. Own-stock and membership flags are then fetched
        /// under a second wait dialog.
        /// </summary>
        public virtual async Task InitializeAsync(params EstrusCalendarNavParam[] param)
        {
            if (param[0] == null) return;
            _cattleData = param[0].AnimalData;
            RaiseAllPropertyChanged();
            await InitEstrusDataAsync();
            _isForeignAnimal = param[0].IsForeign;
            _registerZoInseminationCommand?.RaiseCanExecuteChanged();

            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                // The two calls run one after the other. If the second throws,
                // _isOwnStockInseminator has already changed but the commands are not
                // re-evaluated.
                _isOwnStockInseminator = await _estrusInfoCalendarManager.IsOwnStockInseminatorAsync();
                _isBreedingOrganizationMember = await _estrusInfoCalendarManager.IsBreedingOrgMemberAsync();

                _dialog.HideWaitDialog();

                // The null-conditional skips the estrus command if neither of its properties has
                // been read yet.
                _registerEstrusCommand?.RaiseCanExecuteChanged();
                _registerZoMatingCommand?.RaiseCanExecuteChanged();

                RaisePropertyChanged(nameof(IsZoMatingAllowed));
            }
            catch (DomainException d)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(d.Message, d.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleRegisterEstrusInseminationHead);
            }
        }

        private bool _disposed;

        /// <summary>
        /// Repeated calls do nothing because of _disposed. Only the four message subscriptions are
        /// removed; a handler already running is not stopped.
        /// </summary>
        public void Dispose()
        {
            if (_disposed) return;
            _disposed = true;
            _messageHub.Unsubscribe<BreedingNotificationSent>(this);
            _messageHub.Unsubscribe<ZoInseminationRegistrationSuccessful>(this);
            _messageHub.Unsubscribe<ZoMatingRegistrySuccessfullyMessage>(this);
            _messageHub.Unsubscribe<InseminatorOrderingSuccessful>(this);
        }

        #endregion PUBLIC
        #region Protected AsyncActions


        /// <summary>
        /// A null message is ignored here, whereas the other message handlers throw on null.
        /// </summary>
        protected async Task OnBreedingNotificationSentAsync(BreedingNotificationSent arg)
        {
            if (arg == null) return;
            await InitEstrusDataAsync();
        }

        #endregion

        #region PRIVATE
        /// <summary>
        /// Raises the display properties that are derived from the calendar data after a reload. A
        /// new property that reads _estrusData needs its name added here, or the page will not
        /// refresh it.
        /// </summary>
        private void RaisedAllPropertiesChanged()
        {
            RaisePropertyChanged(nameof(CattleHistoryState));
            RaisePropertyChanged(nameof(LatestCalvingDate));
            RaisePropertyChanged(nameof(DateOfBirth));
            RaisePropertyChanged(nameof(IsDateOfBirthVisible));
            RaisePropertyChanged(nameof(LastEstrusDate));
            RaisePropertyChanged(nameof(NextEstrusDate));
            RaisePropertyChanged(nameof(NextBeginningOfHeatDetection));
            RaisePropertyChanged(nameof(MinimalWaitingTime));
            RaisePropertyChanged(nameof(LatestInseminationDate));
            RaisePropertyChanged(nameof(LatestPregancyControlDate));
            RaisePropertyChanged(nameof(LatestDryOffDate));
            RaisePropertyChanged(nameof(EstimatedCalvingDate));
            RaisePropertyChanged(nameof(NextDryOffDate));
            RaisePropertyChanged(nameof(NextPregancyControlDate));
            RaisePropertyChanged(nameof(NextCalvingDate));
            RaisePropertyChanged(nameof(IsLastEstrusDateVisible));
            RaisePropertyChanged(nameof(IsLatestCalvingDateVisible));
            RaisePropertyChanged(nameof(IsLatestDryOffDateVisible));
            RaisePropertyChanged(nameof(IsLatestInseminationDateVisible));
            RaisePropertyChanged(nameof(IsLatestPregancyControlDateVisible));
            RaisePropertyChanged(nameof(IsMinimalWaitingTimeVisible));
            RaisePropertyChanged(nameof(IsNextBeginningOfHeatDetectionVisible));
            RaisePropertyChanged(nameof(IsNextCalvingDateVisible));
            RaisePropertyChanged(nameof(IsNextDryOffDateVisible));
            RaisePropertyChanged(nameof(IsNextEstrusDateVisible));
            RaisePropertyChanged(nameof(IsNextPregancyControlDateVisible));
            RaisePropertyChanged(nameof(BullName));
            RaisePropertyChanged(nameof(IsBullNameVisible));
        }

        /// <summary>
        /// Null becomes "-"; otherwise the custom format gives day.month.year with literal dots.
        /// For example, 5 March 2024 becomes "05.03.2024", because "yyy" prints at least three year
        /// digits.
        /// </summary>
        private static string GetLongDateString(DateTime? dt)
        {
            var dateString = "-";
            
            if (dt.HasValue)
            {
                dateString = dt.Value.ToString("dd.MM.yyy"); 
            }
            
            return dateString;
        }

		/// <summary>
		/// Reads the foreign flag that the navigation-parameter InitializeAsync sets before raising
		/// this command's CanExecuteChanged.
		/// </summary>
		protected virtual bool CanRegisterZoInsemination(object arg)
		{
			return !_isForeignAnimal;
		}

        /// <summary>
        /// Own-stock inseminators go to the insemination registry with the animal and its current
        /// breeding status. Everyone else gets the same estrus registration page as
        /// RegisterEstrusCommand.
        /// </summary>
        protected virtual async Task OnRegisterZoInseminationAsync(object arg)
        {
            if (_isOwnStockInseminator)
            {
                await _namedNavigator.GoToAsync<ZoInseminationRegistryNavParam>("Page-ZoInseminationRegistry", new ZoInseminationRegistryNavParam(_cattleData, _estrusData.BreedingStatus));
            }
            else
            {
                await ExecRegisterEstrusAsync(arg);
            }
        }

        /// <summary>
        /// Unlike OnBreedingNotificationSentAsync, a null message throws here instead of being
        /// ignored.
        /// </summary>
        protected virtual async Task OnZoInseminationRegistrationAsync(ZoInseminationRegistrationSuccessful arg)
        {
            if (arg == null) throw new ArgumentNullException(nameof(arg));

            await InitEstrusDataAsync();
        }

        protected virtual bool CanOrderSwissgenticsInseminator(object arg)
        {
            return true;
        }

        /// <summary>
        /// Fetches the animal's transponder number by ear tag through the base webservice wrapper
        /// and may receive null. It then opens the ordering page with the ear tag, name, translated
        /// breeding status and that number.
        /// </summary>
        protected virtual async Task OnOrderSwissgenticsInseminatorAsync(object arg)
        {
            try
            {
                // Hiding first closes any wait dialog still open before a new one is shown; the
                // same pair appears in every async action here.
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);

                // The lookup result is nullable and is passed on unchanged, so the ordering page
                // may receive no transponder number.
                int? transponderNr = await OnAccessingWebserviceAsync(() => _estrusInfoCalendarManager.GetTransponderNumberAsync(_cattleData.EarTagNumber));
                _dialog.HideWaitDialog();
                await _namedNavigator.GoToAsync<SytanexInseminatorOrderingNavParam>("Page-AlderoInseminatorOrdering", new SytanexInseminatorOrderingNavParam(_cattleData.EarTagNumber, _cattleData.Name, LocalizationUtil.GetCattleHistoryTranslation(_estrusData.BreedingStatus), transponderNr));
            }
            catch (DomainException d)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(d.Message, d.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleRegisterEstrusInseminationHead);
            }
        }

        protected virtual bool CanRegisterZoMating(object arg)
        {
            return _isBreedingOrganizationMember;
        }

        protected virtual async Task RegisterZoMatingAsync(object arg)
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(Localized.lblWait);
                
                // A null bull list is treated as empty, and ToList materializes it once so that
                // Any and the navigation parameter see the same items.
                var breedingBulls = (await OnAccessingWebserviceAsync(() => _estrusInfoCalendarManager.GetBreedingBullsAsync()))?.ToList() ?? new List<IBreedingBull>();
                _dialog.HideWaitDialog();
                // With no bulls, an alert is shown instead of opening the mating page; with one or
                // more, the list goes to the page together with the breeding status and the
                // foreign or own status.
                if (breedingBulls.Any())
                {
                    await _namedNavigator.GoToAsync<ZoMatingRegistryNavParam>("Page-ZoMatingRegistration", new ZoMatingRegistryNavParam(_cattleData, _estrusData.BreedingStatus, breedingBulls, _isForeignAnimal ? AnimalFarmOwnForeignPageStatus.Foreign : AnimalFarmOwnForeignPageStatus.Own));
                }
                else
                {
                    _dialog.HideWaitDialog();
                    await _dialog.ShowAlertDialogAsync(ScLocalized.msgNoBreedingBulls, Localized.titleRegisterEstrusInseminationHead);
                }
            }
            catch (DomainException d)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(d.Message, d.ShortDescription);
            }
            catch (Exception)
            {
                _dialog.HideWaitDialog();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleRegisterEstrusInseminationHead);
            }
        }

        /// <summary>
        /// After the reload, this handler broadcasts an update message of its own to the hub.
        /// </summary>
        protected virtual async Task OnZoMatingRegistrationAsync(ZoMatingRegistrySuccessfullyMessage arg)
        {
            if (arg == null) throw new ArgumentNullException(nameof(arg));
            await InitEstrusDataAsync();
            await _messageHub.SendAsync(new UpdateActionCalendarZoMatingRegistrySuccessfullyMessage());
        }

        /// <summary>
        /// Throws on a null message, then reloads the calendar like the other registration
        /// handlers.
        /// </summary>
        protected virtual async Task OnInseminatorOrderingSuccessfulAsync(InseminatorOrderingSuccessful arg)
        {
            if (arg == null) throw new ArgumentNullException(nameof(arg));
            await InitEstrusDataAsync();
        }


       protected virtual bool CanExecregisterPregnancyControl(object arg)
       {
            return true;
       }

        protected virtual async Task ExecRegisterPregnancyControlAsync(object arg)
        {
            // Only the Inseminated, Pregnant and NotPregnant statuses may continue. Any other
            // status shows a toast and returns without navigating; Pregnant, for example, opens
            // the pregnancy control page.
            if(!(new List<BreedingStatusEnum> { BreedingStatusEnum.Inseminated, BreedingStatusEnum.Pregnant, BreedingStatusEnum.NotPregnant}).Contains(_estrusData.BreedingStatus))
            {
                _dialog.ShowToast(ScLocalized.msgNotValidBreedingStatus, ToastDuration.Medium);
                return;
            }
            // The page receives the current calendar data and animal data as a pair.
            var param = new Tuple<EstrusCalendarData, AnimalData>(_estrusData, _cattleData);
            await _namedNavigator.GoToAsync<Tuple<EstrusCalendarData, AnimalData>>("Page-PregnancyControllRegistration", param);
        }

        protected virtual bool CanExecRegisterDryOff(object arg)
        {
            return true;
        }

        /// <summary>
        /// Opens the dry-off page with no status check, unlike pregnancy control.
        /// </summary>
        protected virtual async Task ExecRegisterDryOffAsync(object arg)
        {
            var param = new Tuple<EstrusCalendarData, AnimalData>(_estrusData, _cattleData);
            await _namedNavigator.GoToAsync<Tuple<EstrusCalendarData, AnimalData>>("Page-DryOffRegistration", param);
        }

        /// <summary>
        /// Every reload goes through this method. The EstrusData setter raises its own change, and
        /// RaisedAllPropertiesChanged refreshes the derived strings and flags. Failures are shown
        /// as alerts and not rethrown, so callers carry on with the previous data.
        /// </summary>
        protected virtual async Task InitEstrusDataAsync()
        {
            try
            {
                _dialog.HideWaitDialog();
                _dialog.ShowWaitDialog(ScLocalized.msgGettingEstrusInfoCalendarMessage);

                // The fetch is keyed by the animal's ear tag and runs through the base webservice
                // wrapper.
                EstrusData = await OnAccessingWebserviceAsync(() => _estrusInfoCalendarManager.GetEstrusInfoCalendarAsync(_cattleData.EarTagNumber, true));

                _dialog.HideWaitDialog();

                RaisedAllPropertiesChanged();
            }
			catch (DomainException d)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(d.Message, d.ShortDescription);
			}
			catch (Exception)
			{
				_dialog.HideWaitDialog();
				await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleRegisterEstrusInseminationHead);
			}
		}
		protected virtual bool CanExecRegisterEstrus(object arg)
		{
			return true;
		}

		/// <summary>
		/// Shared by RegisterEstrusCommand, IxnoVanHeatInseminationCommand and the non-own-stock
		/// path of insemination registration.
		/// </summary>
		protected virtual async Task ExecRegisterEstrusAsync(object arg)
		{
            var param = new Tuple<EstrusCalendarData, AnimalData>(_estrusData, _cattleData);
            await _namedNavigator.GoToAsync<Tuple<EstrusCalendarData, AnimalData>>("Page-EstrusRegistration", param);
        }

        /// <summary>
        /// Loads the animal's estrus history and returns the NotificationId of the event with the
        /// latest EventDate. It returns null when there is no history, no event list or an empty
        /// list. For events dated 1 January and 3 February, it returns the 3 February event's id.
        /// </summary>
        protected virtual async Task<int?> GetLatestEventIdAsync()
        {
            var singleAnimalData = await OnAccessingWebserviceAsync(() => _estrusHistoryManager.GetEstrusHistory(_cattleData.EarTagNumber));
            if (singleAnimalData?.Events == null) return null;

            // OrderBy is stable, so among events with the same date, the one listed last in the
            // source is picked.
            var sortedByEventDate = singleAnimalData.Events.OrderBy(e => e.EventDate).ToList();
            return !sortedByEventDate.Any() ? (int?)null : sortedByEventDate.LastOrDefault()?.NotificationId;
        }

        #endregion PRIVATE
    }
}
