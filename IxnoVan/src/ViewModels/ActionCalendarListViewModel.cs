/*
 * Keeps the action calendar list screen in step with app events. The constructor subscribes a
 * handler for each of fifteen message types on the hub, and Dispose unsubscribes every one of
 * them. Most handlers first recompute AvailableFunctionality from the internet state and the app
 * context. If the feature is available, they load estrus master data, set the calendar status and
 * ask for calendars. OnActionCalendarsRequestedAsync fetches the list, caches it in
 * _actionCalendarList, builds the filtered item view models and clears the status again. Several
 * handlers then pass that cached list to the local notification handler so it can schedule alarms.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.Exceptions;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.ViewModel;
using IxnoVan.Common;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Enums;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.Domain;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public class ActionCalendarListViewModel : ListViewModelAbs<IActionCalendarListItemViewModel>
        , IInitializableAsync, IDisposable
    {
        #region Constructor


        public ActionCalendarListViewModel(
            INavigationExt namedNavigator,
            IDialog dialog,
            IActionCalendarManager manager,
            IMessageHub messageHub,
            IAppContext appContext,
            IRequestActionCalendarsHandler requestActionCalendarsHandler,
            IActionCalendarEstrusMasterDataHandler actionCalendarEstrusMasterDataHandler,
            IActionCalendarLocalNotificationHandler localNotificationHandler,
            IActionCalendarListItemViewModelsHandler itemViewModelsHandler,
            IHashCattleListRequestState hashCattleListRequestState
        )
        {

            // Every dependency is required, and a null one throws ArgumentNullException. All of
            // these checks run before the subscriptions below, so a failed construction never
            // leaves handlers registered on the hub.
            _requestActionCalendarsHandler = requestActionCalendarsHandler
                ?? throw new ArgumentNullException(nameof(requestActionCalendarsHandler));

            _estrusMasterDataHandler = actionCalendarEstrusMasterDataHandler
                ?? throw new ArgumentNullException(nameof(actionCalendarEstrusMasterDataHandler));

            _localNotificationHandler = localNotificationHandler
                ?? throw new ArgumentNullException(nameof(localNotificationHandler));

            _itemViewModelsHandler = itemViewModelsHandler ?? 
                 throw new ArgumentNullException(nameof(itemViewModelsHandler));

            _hashCattleListRequestState = hashCattleListRequestState
                ?? throw new ArgumentNullException(nameof(hashCattleListRequestState));

          
            _dialog = dialog
                  ?? throw new ArgumentNullException(nameof(dialog));

            _appContext = appContext 
                ?? throw new ArgumentNullException(nameof(appContext));

            _navigator = namedNavigator
                  ?? throw new ArgumentNullException(nameof(namedNavigator));

            _manager = manager 
                ?? throw new ArgumentNullException(nameof(manager));

            _messageHub = messageHub 
                ?? throw new ArgumentNullException(nameof(messageHub));
            // Each subscription here has a matching Unsubscribe<T>(this) in Dispose. A new message
            // type added here needs both a handler and an unsubscribe line there.
            _messageHub.Subscribe<VALMELINCredentialsChanged>(OnVALMELINCredentialsChanged);
            _messageHub.Subscribe<ArrivalNotificationChanged>(OnArrivalNotificationChangedAsync);
            _messageHub.Subscribe<LeavingNotificationChanged>(OnLeavingNotificationChangedAsync);
            _messageHub.Subscribe<BreedingNotificationSent>(OnBreedingNotificationSentAsync);
            _messageHub.Subscribe<AnimalListChanged>(OnAnimalListChangedAsync);
            _messageHub.Subscribe<EstrusMasterDataChanged>(OnEstrusMasterDataChangedAsync);
            _messageHub.Subscribe<DeleteEstrusChanged>(OnDeleteEstrusChangedAsync);
            _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChangedAsync);
            _messageHub.Subscribe<WorkingFocusOrderPrimaryValmelinNumberSet>(OnWorkingFocusOrderPrimaryValmelinNumberSetAsync);
            _messageHub.Subscribe<ZoInseminationRegistrationSuccessful>(OnZoInseminationRegistrationAsync);
            _messageHub.Subscribe<UpdateActionCalendarZoMatingRegistrySuccessfullyMessage>(OnZoMatingRegistrationAsync);
            _messageHub.Subscribe<InseminatorOrderingSuccessful>(OnInseminatorOrderingSuccessfulAsync);
            _messageHub.Subscribe<ActionCalendarsRequested>(OnActionCalendarsRequestedAsync);
            _messageHub.Subscribe<ActionCalendarConfigUpdated>(OnActionCalendarConfigUpdatedAsync);
          
        }

        #endregion

        #region Fields & Property
        /// <summary>
        /// The app context supplies internet state, VALMELIN number checks and the calendar status
        /// flag that the load path sets and clears.
        /// </summary>
        readonly IAppContext _appContext;
        readonly IRequestActionCalendarsHandler _requestActionCalendarsHandler;
        readonly IActionCalendarEstrusMasterDataHandler _estrusMasterDataHandler;
        readonly IActionCalendarLocalNotificationHandler _localNotificationHandler;
        readonly IActionCalendarListItemViewModelsHandler _itemViewModelsHandler;
        /// <summary>
        /// Shared cattle-list request state. OnAnimalListChangedAsync reads its RequestStatus to
        /// decide whether to reload, then resets it.
        /// </summary>
        readonly IHashCattleListRequestState _hashCattleListRequestState;
        readonly IDialog _dialog;
        readonly IActionCalendarManager _manager;
        readonly IMessageHub _messageHub;
        readonly INavigationExt _navigator;
        /// <summary>
        /// Backing field for AvailableFunctionality. It is rewritten by every
        /// ValidateFunctionalAvailabilityAsync call.
        /// </summary>
        bool _availableFunctionality;
        AsyncCommand<IActionCalendarListItemViewModel> _itemSelectedCommand;
        AsyncCommand _actionCalendarConfigCommand;
        /// <summary>
        /// Holds the last list fetched by OnActionCalendarsRequestedAsync. It starts as an empty
        /// list, so the config handler and TrySetLocalNotificationsAsync can run before the first
        /// fetch without meeting a null.
        /// </summary>
        IEnumerable<IActionCalendar> _actionCalendarList = new List<IActionCalendar>();
        /// <summary>
        /// Set by Dispose so that a second call returns at once and does not unsubscribe again.
        /// </summary>
        bool _isDisposed;

        #endregion

        #region Bindable Properties            
        /// <summary>
        /// Bound by the view. Handlers also read it after revalidation to decide whether to touch
        /// the calendar service.
        /// </summary>
        public virtual bool AvailableFunctionality
        {
            get { return _availableFunctionality; }
            set { Set(ref _availableFunctionality, value); }
        }
       
        /// <summary>
        /// The command is created on first access and reused afterwards, so every binding gets the
        /// same instance.
        /// </summary>
        public virtual ICommand ItemSelectedCommand =>
            _itemSelectedCommand ?? (_itemSelectedCommand =
                new AsyncCommand<IActionCalendarListItemViewModel>(NavigateNextPage));

        public virtual async Task NavigateNextPage(IActionCalendarListItemViewModel obj)
        {
            // Items that are not EntityListItemViewModelBase<IActionCalendar> are ignored without
            // navigating. Matching items open the animal overview page, with the entity's ear tag
            // number as the parameter.
            if (obj is EntityListItemViewModelBase<IActionCalendar> itemVm)
            {
                await _navigator.NavigateTo("Page-AnimalOverview",
                    itemVm.Entity.EarTagNumber);
            }
        }

        /// <summary>
        /// Created once, like ItemSelectedCommand. Its can-execute check is
        /// CanConfigActionCalendar.
        /// </summary>
        public virtual ICommand ActionCalendarConfigCommand =>
            _actionCalendarConfigCommand ?? (_actionCalendarConfigCommand =
                new AsyncCommand(OnConfigActionCalendarAsync, CanConfigActionCalendar));
        /// <summary>
        /// The config page is only offered when the current user has a VALMELIN number.
        /// </summary>
        public virtual bool CanConfigActionCalendar(object arg) => 
            _appContext.IsCurrentUserValmelinNumberExisting();

        public virtual async Task OnConfigActionCalendarAsync(object arg)
        {
            await _navigator.NavigateTo("Page-ActionCalendarConfig");
        }
        #endregion

        #region Dispose
        public virtual void Dispose()
        {
            // This guard makes repeated Dispose calls harmless.
            if (_isDisposed)
                return;

            _messageHub.Unsubscribe<VALMELINCredentialsChanged>(this);
            _messageHub.Unsubscribe<ArrivalNotificationChanged>(this);
            _messageHub.Unsubscribe<LeavingNotificationChanged>(this);
            _messageHub.Unsubscribe<AnimalListChanged>(this);
            _messageHub.Unsubscribe<EstrusMasterDataChanged>(this);
            _messageHub.Unsubscribe<InternetConnectionChanged>(this);
            _messageHub.Unsubscribe<WorkingFocusOrderPrimaryValmelinNumberSet>(this);
            _messageHub.Unsubscribe<ZoInseminationRegistrationSuccessful>(this);
            _messageHub.Unsubscribe<UpdateActionCalendarZoMatingRegistrySuccessfullyMessage>(this);
            _messageHub.Unsubscribe<InseminatorOrderingSuccessful>(this);
            _messageHub.Unsubscribe<BreedingNotificationSent>(this);
            _messageHub.Unsubscribe<DeleteEstrusChanged>(this);
            _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
            _messageHub.Unsubscribe<ActionCalendarsRequested>(this);
            _messageHub.Unsubscribe<ActionCalendarConfigUpdated>(this);

            _isDisposed = true;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Estrus master data is set before the request is made. The status set to true here is set
        /// back to false at the end of OnActionCalendarsRequestedAsync.
        /// </summary>
        private async Task InitializeActionCalendarListAsync()
        {
            await _estrusMasterDataHandler.SetEstrusMasterDataAsync();
            _appContext.SetActionCalendarStatus(true);
            await _requestActionCalendarsHandler.RequestActionCalendarsAsync();
        }

        /// <summary>
        /// The registration, arrival, leaving and ordering handlers share one shape. They
        /// revalidate, stop if the service is unavailable, and otherwise reload without
        /// rescheduling alarms.
        /// </summary>
        public virtual async Task OnZoMatingRegistrationAsync(UpdateActionCalendarZoMatingRegistrySuccessfullyMessage arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;
            await InitializeActionCalendarListAsync();
        }

        /// <summary>
        /// Rechecks availability on every call rather than trusting the cached
        /// AvailableFunctionality, which may be stale after a connectivity or VALMELIN number change.
        /// </summary>
        internal async Task<bool> CanAccessActionCalendarServiceAsync()
        {
            await ValidateFunctionalAvailabilityAsync();
            return AvailableFunctionality;
        }

        public virtual async Task OnZoInseminationRegistrationAsync(ZoInseminationRegistrationSuccessful arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;
            await InitializeActionCalendarListAsync();
        }

        public virtual async Task OnInseminatorOrderingSuccessfulAsync(InseminatorOrderingSuccessful arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;
            await InitializeActionCalendarListAsync();
        }

        /// <summary>
        /// Initialization only computes availability. The list itself is loaded later by the
        /// message handlers.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            await ValidateFunctionalAvailabilityAsync();
        }

        /// <summary>
        /// Throws ArgumentNullException on a null message. The cattle-list validation rule is set
        /// before availability is checked, so it is applied even when the calendar cannot be
        /// loaded.
        /// </summary>
        public virtual async Task OnAnimalListChangedAsync(AnimalListChanged arg)
        {
            ValidateArgument(arg);

            // For example, InitialListChanged false with status InitializationRequest still sets
            // the CattleListUpdate rule.
            if (IsUpdatedCattleList(arg.InitialListChanged))
            {
                await _manager.SetValidationRuleAsync(ActionCalendarValidationRules.CattleListUpdate);
            }

            // Availability must be current before MustLoadActionCalendar, because that method
            // reads AvailableFunctionality.
            await ValidateFunctionalAvailabilityAsync();

            // Unlike most handlers, this path reschedules alarms right after reloading.
            if (MustLoadActionCalendar(arg.InitialListChanged))
            {
                await InitializeActionCalendarListAsync();
                await TrySetLocalNotificationsAsync();
            }

            // The request status is reset on every call, whether or not the calendar was loaded,
            // so it is not reused by the next message.
            _hashCattleListRequestState.ResetRequestStatus();
        }

        protected virtual bool IsUpdatedCattleList(bool cattleListChanged) =>
            cattleListChanged || _hashCattleListRequestState.RequestStatus == RequestStatus.InitializationRequest;
        
        /// <summary>
        /// The calendar loads only when the feature is available and either the cattle list changed
        /// or the status is one of four request kinds. For example, RefreshRequest with
        /// AvailableFunctionality true gives true. The same status with AvailableFunctionality
        /// false gives false.
        /// </summary>
        protected virtual bool MustLoadActionCalendar(bool cattleListChanged) => (_hashCattleListRequestState.RequestStatus == RequestStatus.ValmelinNumberChangedRequest
           || _hashCattleListRequestState.RequestStatus == RequestStatus.InternetChangedRequest
           || _hashCattleListRequestState.RequestStatus == RequestStatus.InitializationRequest
           || _hashCattleListRequestState.RequestStatus == RequestStatus.RefreshRequest
           || cattleListChanged) && AvailableFunctionality;

        /// <summary>
        /// Shared null guard for message arguments. Only the animal-list handlers call it.
        /// </summary>
        static void ValidateArgument(object arg)
        {
            if (arg == null)
            {
                throw new ArgumentNullException(nameof(arg));
            }
        }

        public virtual async Task OnAnimalListValmelinNumberChangedAsync(AnimalListValmelinNumberChanged arg)
        {
            ValidateArgument(arg);
            // A VALMELIN number change on the animal list only refreshes availability. It does not
            // reload the calendar.
            await ValidateFunctionalAvailabilityAsync();
        }

        /// <summary>
        /// Schedules alarms from the most recently fetched list. This does nothing when no estrus
        /// master data exists, or when the current VALMELIN number is not the primary one.
        /// </summary>
        internal async Task TrySetLocalNotificationsAsync()
        {

            // Without estrus master data, alarms cannot be computed, so the method returns before
            // calling the notification handler.
            if (!_estrusMasterDataHandler.IsEstrusMasterDataExisting)
            {
                return;
            }

            // Alarms are scheduled only for the primary VALMELIN number. For any other number the
            // method finishes with nothing done.
            if (_appContext.IsCurrentValmelinNumberPrimary)
            {
                await _localNotificationHandler.SetLocalNotificationsAsync(_actionCalendarList);
            }
        }

        public virtual async Task OnArrivalNotificationChangedAsync(ArrivalNotificationChanged arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;

            await InitializeActionCalendarListAsync();
        }

        /// <summary>
        /// Unlike the other registration handlers, this adds the breeding-notification validation rule
        /// before reloading, then reschedules alarms.
        /// </summary>
        public virtual async Task OnBreedingNotificationSentAsync(BreedingNotificationSent arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;

            await _manager.SetValidationRuleAsync(ActionCalendarValidationRules.BreedingNotificationUpdate);
            await InitializeActionCalendarListAsync();
            await TrySetLocalNotificationsAsync();
        }

        public virtual async Task OnDeleteEstrusChangedAsync(DeleteEstrusChanged arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;

            await InitializeActionCalendarListAsync();
            await TrySetLocalNotificationsAsync();
        }

        public virtual async Task OnEstrusMasterDataChangedAsync(EstrusMasterDataChanged arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false)
            {
                return;
            }

            await InitializeActionCalendarListAsync();

            await TrySetLocalNotificationsAsync();
        }

        public virtual async Task OnLeavingNotificationChangedAsync(LeavingNotificationChanged arg)
        {
            if (await CanAccessActionCalendarServiceAsync() == false) return;

            await InitializeActionCalendarListAsync();
        }

        /// <summary>
        /// Intentionally does nothing. The subscription exists, but credential changes have no
        /// effect on this list.
        /// </summary>
        public virtual Task OnVALMELINCredentialsChanged(VALMELINCredentialsChanged arg)
        {
            return Task.CompletedTask;
        }

        /// <summary>
        /// This handler and the internet handler only refresh AvailableFunctionality. They return
        /// the validation task directly, without awaiting it.
        /// </summary>
        public virtual Task
            OnWorkingFocusOrderPrimaryValmelinNumberSetAsync(WorkingFocusOrderPrimaryValmelinNumberSet arg)
        {
            return ValidateFunctionalAvailabilityAsync();
        }

        public virtual Task OnInternetConnectionChangedAsync(InternetConnectionChanged arg)
        {
            return ValidateFunctionalAvailabilityAsync();
        }

        public virtual async Task OnActionCalendarsRequestedAsync(ActionCalendarsRequested arg)
        {
            try
            {
                // IsBusy is set before the fetch so the view can show progress during both awaits.
                IsBusy = true;
                // The fetched list replaces the cache. Later config updates and alarm scheduling
                // reuse it without fetching again.
                _actionCalendarList = await _manager.GetActionCalendarListAsync();
               
                // Filtering is left to the item view models handler. The full unfiltered list
                // stays in _actionCalendarList.
                var vms = await _itemViewModelsHandler.CreateFilteredItemViewModelsAsync(_actionCalendarList);

                // A new ObservableCollection is assigned instead of changing the old one in place.
                // The bound list is therefore swapped as a whole.
                EntityListItemViewModelList = new System.Collections.ObjectModel.ObservableCollection<IActionCalendarListItemViewModel>(vms);
                // Only reached on success. If an exception is thrown, the catch block resets IsBusy.
                IsBusy = false;
            }
            catch (Exception) //NOSONAR
            {
                // On any failure, the busy state is cleared, a generic error alert is shown and
                // the exception is not rethrown.
                IsBusy = false;
                System.Diagnostics.Debugger.Break();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleActionCalendar);
            }

            // This sits outside the try, so the calendar status is cleared after both success and
            // failure.
            _appContext.SetActionCalendarStatus(false);
        }

        public virtual async Task OnActionCalendarConfigUpdatedAsync(ActionCalendarConfigUpdated arg)
        {
            try
            {                
                // Re-filters the cached list without calling the manager. A config change made
                // before any fetch yields an empty list.
                var vms = await _itemViewModelsHandler.CreateFilteredItemViewModelsAsync(_actionCalendarList);

                EntityListItemViewModelList = new System.Collections.ObjectModel.ObservableCollection<IActionCalendarListItemViewModel>(vms);
            }
            catch (Exception) //NOSONAR
            {
                System.Diagnostics.Debugger.Break();
                await _dialog.ShowAlertDialogAsync(Localized.msgUnknownError, Localized.titleActionCalendar);
            }
        }

        protected virtual async Task ValidateFunctionalAvailabilityAsync()
        {
            // When the internet is down, the async app context check is skipped and availability
            // is false.
            var availableFunctionality = _appContext.IsInternetConnected;
            if (availableFunctionality)
            {
                availableFunctionality = await _appContext.ShouldAnimalListFunctionalityBeAvailableAsync();
            }

            // Both results are computed in a local first, so the property is assigned only once
            // per call.
            AvailableFunctionality = availableFunctionality;
        }

        #endregion
    }
}
