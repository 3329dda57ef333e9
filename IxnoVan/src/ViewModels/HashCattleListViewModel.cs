/*
 * Drives the animal list screen: it decides whether the list feature is available, asks a handler
 * to request the list, and shows, sorts and filters the items. RequestCattleListAsync only hands
 * this view model to the handlers, and the items are loaded in OnHashedCattleListRequestedAsync
 * when a HashCattleListRequested message arrives. Before a request, a shared RequestStatus records
 * why it was made. AvailableFunctionality, refreshed by ValidateFunctionalAvailabilityAsync, gates
 * both list requests and label base token checks, so that validation has to run before them.
 * OriginalList keeps the full sorted list, while CattleList holds what is shown, which may be
 * filtered.
 */
using Autofac;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using IxnoVan.Domain;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using VALMELIN.Domain;
using VALMELIN.Domain.DataObjects;
using VALMELIN.Localizations;
using Xamarin.Forms;
using SubmitCattleBatchArrivalNotificationResultMessage = IxnoVan.Domain.Event_Messages.SubmitCattleBatchArrivalNotificationResultMessage;

namespace IxnoVan.ViewModels
{
    public class HashCattleListViewModel : ViewModelAbs, IHashCattleListViewModel, IInitializableAsync, IDisposable
    {
        private readonly INavigationExt _navigator;
        private readonly IMessageHub _messageHub;
        private readonly IAppContext _appContext;
        private readonly IHashCattleListHandlers _hashCattleListHandlers;
        private readonly IAnimalTracingConfigurationHandler _animalTracingConfigurationHandler;
        private readonly IHashCattleListRequestState _hashCattleListRequestState;
        private readonly ILabelBaseTokenVerificationHandler _labelBaseTokenVerificationHandler;
        /// <summary>
        /// Stays null until a load assigns a list; the CattleList getter hides that null, so
        /// CanSort reads this field directly.
        /// </summary>
        private IList<IHashCattleListItemViewModel> _cattleList;
        private IHashCattleListItemViewModel _selectedCattle;
        private AsyncCommand<IHashCattleListItemViewModel> _selectCattleCommand;
        private AsyncCommand _sortCommand;
        private AsyncCommand _refreshListCommand;
        private string _emptyListMessage;
        private bool _isRefreshingList;
        private string _sortCaption;
        private bool _isListLoading;
        /// <summary>
        /// Set after the first unsubscription so that Dispose unsubscribes only once.
        /// </summary>
        private bool _disposedMessageSubscriptions;
        private ICommand _listConfigurationCommand;
        private ICommand _filterListCommand;
        private string _filterListKeyword;
        private bool _availableFunctionality;

        public HashCattleListViewModel(INavigationExt navigator,
            IMessageHub messageHub,
            IAppContext appContext,
            IHashCattleListHandlers hashCattleListHandlers,
            IAnimalTracingConfigurationHandler animalTracingConfigurationHandler,
            IHashCattleListRequestState hashCattleListRequestState,
            ILabelBaseTokenVerificationHandler labelBaseTokenVerificationHandler)
        {
            _navigator = navigator ?? throw new ArgumentNullException(nameof(navigator));
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _appContext = appContext ?? throw new ArgumentNullException(nameof(appContext));
            _hashCattleListHandlers = hashCattleListHandlers ?? throw new ArgumentNullException(nameof(hashCattleListHandlers));
            _hashCattleListRequestState = hashCattleListRequestState ?? throw new ArgumentNullException(nameof(hashCattleListRequestState));
            _labelBaseTokenVerificationHandler = labelBaseTokenVerificationHandler ?? throw new ArgumentNullException(nameof(labelBaseTokenVerificationHandler));
            _animalTracingConfigurationHandler = animalTracingConfigurationHandler ?? throw new ArgumentNullException(nameof(animalTracingConfigurationHandler));
            // Eleven subscriptions, all released in Dispose; seven of their handlers end in
            // RequestCattleListAsync.
            _messageHub.Subscribe<HashCattleListRequested>(OnHashedCattleListRequestedAsync);
            _messageHub.Subscribe<InternetConnectionChanged>(OnInternetConnectionChangedAsync);
            _messageHub.Subscribe<AnimalListValmelinNumberChanged>(OnAnimalListValmelinNumberChangedAsync);
            _messageHub.Subscribe<VALMELINNotificationSent>(OnVALMELINNotificationSentAsync);
            _messageHub.Subscribe<TransponderNumberChanged>(OnTransponderChangedAsync);
            _messageHub.Subscribe<BreedingOrganizationChanged>(OnBreedingOrganizationChangedAsync);
            _messageHub.Subscribe<LeavingNotificationChanged>(OnLeavingNotificationChangedAsync);
            _messageHub.Subscribe<InseminatorOrderingSuccessful>(OnInseminatorOrderingSuccessfulAsync);
            _messageHub.Subscribe<HashCattleListConfigUpdatedMessage>(OnHashCattleListConfigUpdatedAsync);
            _messageHub.Subscribe<LabelBaseUserProfileIsConfiguredMessage>(OnLabelBaseUserProfileConfiguredAsync);
            _messageHub.Subscribe<SubmitCattleBatchArrivalNotificationResultMessage>(OnSubmitCattleBatchArrivalNotificationSuccessAsync);
        }

        public virtual ICommand SortCommand
        {
            get { return _sortCommand ?? (_sortCommand = new AsyncCommand(OnSortCommand, CanSort)); }
        }

        /// <summary>
        /// Property that has a bind with the UI to indicate the sorting is being used
        /// </summary>
        public virtual string SortCaption
        {
            get { return _sortCaption; }
            set { Set(ref _sortCaption, value); }
        }

        /// <summary>
        /// Holds the original cattle list
        /// </summary>
        public IList<IHashCattleListItemViewModel> OriginalList { get; private set; }

        public virtual string FilterListKeyword
        {
            get { return _filterListKeyword; }
            set { Set(ref _filterListKeyword, value); }
        }
        public virtual ICommand FilterListCommand
        {
            get { return _filterListCommand ?? (_filterListCommand = new AsyncCommand(OnFilterListAsync)); }
        }

        public virtual ICommand RefreshListCommand => _refreshListCommand ?? (_refreshListCommand = new AsyncCommand(OnRefreshListAsync, CanRefreshList));

        public virtual bool IsRefreshingList
        {
            get { return _isRefreshingList; }
            set { Set(ref _isRefreshingList, value); }
        }

        public virtual IList<IHashCattleListItemViewModel> CattleList
        {
            // When the field is null this returns a new empty list without storing it, so reads
            // never give null while the field itself can stay null.
            get { return _cattleList ?? new List<IHashCattleListItemViewModel>(); }
            set { Set(ref _cattleList, value); }
        }

        public virtual IHashCattleListItemViewModel SelectedCattle
        {
            get { return _selectedCattle; }
            set { Set(ref _selectedCattle, value); }
        }

        public virtual ICommand SelectCattleCommand => _selectCattleCommand ?? (_selectCattleCommand = new AsyncCommand<IHashCattleListItemViewModel>(OnSelectCattleAsync, CanSelectCattle));

        public virtual string EmptyListMessage
        {
            get { return _emptyListMessage; }
            set { Set(ref _emptyListMessage, value); }
        }

        public virtual bool IsListLoading
        {
            get { return _isListLoading; }
            set { Set(ref _isListLoading, value); }
        }

        public virtual ICommand ListConfigurationCommand => _listConfigurationCommand ?? (_listConfigurationCommand = new AsyncCommand(OnListConfigurationAsync, CanListConfiguration));

        public virtual bool AvailableFunctionality
        {
            get { return _availableFunctionality; }
            set { Set(ref _availableFunctionality, value); }
        }

        public virtual bool CanListConfiguration(object arg)
        {
            return true;
        }

        public virtual Task OnListConfigurationAsync(object arg)
        {
            return _navigator.GoToAsync("Page-CattleListConfiguration");
        }

        /// <summary>
        /// Returns at once when no login has happened, leaving the list empty and CattleListStatus
        /// unset. Availability is checked first because VerifyLabelBaseTokenAsync and
        /// RequestCattleListAsync both return early when it is false. A changed login credential
        /// also verifies the token before the list is requested.
        /// </summary>
        public virtual async Task InitializeAsync()
        {
            if (_appContext.AppStartStatus == AppStartStatus.NoLogin)
                return;

            await ValidateFunctionalAvailabilityAsync();

            if (_appContext.AppStartStatus == AppStartStatus.LoginCredentialChanged)
                await VerifyLabelBaseTokenAsync();

            // The request reason stays in the shared request state until another path sets it or
            // Dispose resets it.
            _hashCattleListRequestState.RequestStatus = RequestStatus.InitializationRequest;
            await RequestCattleListAsync();

            // The status counts as ready only when there is a connection and the selected VALMELIN
            // number is valid, the same condition CanRefreshList uses.
            _hashCattleListHandlers.CattleListStatus = HashCattleListStatus.CreateInstance(_appContext.IsInternetConnected && _appContext.IsCurrentSelectedValmelinNumberValid,
                                                                                       _appContext.CurrentAgateNumber,
                                                                                       _appContext.SelectedValmelinNumber);
        }

        /// <summary>
        /// Skipped while the list feature is unavailable, so callers refresh AvailableFunctionality
        /// beforehand.
        /// </summary>
        protected virtual async Task VerifyLabelBaseTokenAsync()
        {
            if (!AvailableFunctionality)
                return;

            await _labelBaseTokenVerificationHandler.VerifyLabelBaseTokenAsync(LabelBaseVerificationMethod.OnLoginSuccess);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The shared request status is reset only when disposing. The unsubscription block runs on
        /// either path, and _disposedMessageSubscriptions keeps it to a single run.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (isDisposing)
                _hashCattleListRequestState.ResetRequestStatus();

            if (!_disposedMessageSubscriptions)
            {
                _messageHub.Unsubscribe<HashCattleListRequested>(this);
                _messageHub.Unsubscribe<InternetConnectionChanged>(this);
                _messageHub.Unsubscribe<AnimalListValmelinNumberChanged>(this);
                _messageHub.Unsubscribe<VALMELINNotificationSent>(this);
                _messageHub.Unsubscribe<TransponderNumberChanged>(this);
                _messageHub.Unsubscribe<BreedingOrganizationChanged>(this);
                _messageHub.Unsubscribe<LeavingNotificationChanged>(this);
                _messageHub.Unsubscribe<InseminatorOrderingSuccessful>(this);
                _messageHub.Unsubscribe<HashCattleListConfigUpdatedMessage>(this);
                _messageHub.Unsubscribe<LabelBaseUserProfileIsConfiguredMessage>(this);
                _messageHub.Unsubscribe<SubmitCattleBatchArrivalNotificationResultMessage>(this);
                _disposedMessageSubscriptions = true;
            }
        }

        public virtual bool CanRefreshList(object arg)
        {
            return _appContext.IsInternetConnected && _appContext.IsCurrentSelectedValmelinNumberValid;
        }

        public virtual async Task OnRefreshListAsync(object arg)
        {
            _hashCattleListRequestState.RequestStatus = RequestStatus.RefreshRequest;

            await RequestCattleListAsync();
        }

        public virtual bool CanSelectCattle(IHashCattleListItemViewModel arg)
        {
            return !_isListLoading;
        }

        /// <summary>
        /// Throws for a null item. After the awaited navigation to the overview page, the filter
        /// keyword is cleared and the items are fetched and sorted again, so the list comes back
        /// unfiltered.
        /// </summary>
        public virtual async Task OnSelectCattleAsync(IHashCattleListItemViewModel arg)
        {
            VerifyMessageArgument(arg);
            await _navigator.GoToAsync<AnimalData>("Page-AnimalOverview", arg.Entity.ToAnimalDataObject());
            FilterListKeyword = string.Empty;
            var cattleEntities = await _hashCattleListHandlers.GetCattleListItemViewModelsAsync();
            CattleList = cattleEntities?.ToList();
            SetCattleListSorted();
            // The null-conditional calls skip commands that have not been built yet, since each is
            // created on first read of its property. CanSort depends on the new list size.
            _refreshListCommand?.RaiseCanExecuteChanged();
            _sortCommand?.RaiseCanExecuteChanged();
        }

        public virtual bool CanSort(object arg)
        {
            return _appContext.IsCurrentSelectedValmelinNumberValid && _cattleList != null && _cattleList.Count > 0;
        }

        /// <summary>
        /// Sorting starts from the full list when there is one. For example, with 10 items filtered
        /// down to 3, CattleList is reset to the 10, which are sorted and stored as the new
        /// OriginalList; the keyword filter then runs again and shows 3 items in the new order.
        /// </summary>
        public virtual async Task OnSortCommand(object arg)
        {
            await _hashCattleListHandlers.SelectSortTypeAsync();
            if (OriginalList != null)
                CattleList = OriginalList;
            SetCattleListSorted();
            await OnFilterListAsync();
        }

        /// <summary>
        /// Takes the caption from the handler's current sort type, sorts whatever CattleList holds
        /// and makes the result the new OriginalList, so any filter has to be applied after this
        /// call.
        /// </summary>
        private void SetCattleListSorted()
        {
            SortCaption = HashCattleListStaticMethods.GetSortCaption(_hashCattleListHandlers.GetCurrentSortType());
            CattleList = _hashCattleListHandlers.SortCattleList(CattleList);
            OriginalList = CattleList;
        }

        /// <summary>
        /// When FilterListKeyword fails IsValidString, the full OriginalList is shown; otherwise a
        /// new list keeps only the items whose entity's IsFiltered accepts the keyword. A null
        /// OriginalList gives a null CattleList, which the getter returns as an empty list.
        /// </summary>
        protected virtual Task OnFilterListAsync()
        {
            CattleList = !FilterListKeyword.IsValidString()
                ? OriginalList
                : OriginalList?.Where(vm => vm.Entity.IsFiltered(FilterListKeyword)).ToList();

            return Task.CompletedTask;
        }

        /// <summary>
        /// This is where the items are actually loaded, with IsListLoading raised around the fetch.
        /// A null result sets CattleList to null, so the sort step receives the getter's empty
        /// list.
        /// </summary>
        public virtual async Task OnHashedCattleListRequestedAsync(HashCattleListRequested arg)
        {
            VerifyMessageArgument(arg);
            IsListLoading = true;
            var cattleEntities = await _hashCattleListHandlers.GetCattleListItemViewModelsAsync();
            CattleList = cattleEntities?.ToList();
            SetCattleListSorted();
            IsListLoading = false;
            _refreshListCommand?.RaiseCanExecuteChanged();
            _sortCommand?.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Acts only when the connection is regained: availability is rechecked, the request reason
        /// is set and the animal tracing configuration is reset. No list request is made here, and
        /// losing the connection changes nothing.
        /// </summary>
        public virtual async Task OnInternetConnectionChangedAsync(InternetConnectionChanged arg)
        {
            VerifyMessageArgument(arg);

            if (arg.IsConnected)
            {
                await ValidateFunctionalAvailabilityAsync();
                _hashCattleListRequestState.RequestStatus = RequestStatus.InternetChangedRequest;
                await _animalTracingConfigurationHandler.ResetAnimalTracingConfiguration().ResetAsync();
            }
        }

        /// <summary>
        /// Availability is checked before token verification because VerifyLabelBaseTokenAsync
        /// returns early when it is false. The null check on arg runs only in the last step, after
        /// the status, availability and token work.
        /// </summary>
        public virtual async Task OnAnimalListValmelinNumberChangedAsync(AnimalListValmelinNumberChanged arg)
        {
            _hashCattleListRequestState.RequestStatus = RequestStatus.ValmelinNumberChangedRequest;
            await ValidateFunctionalAvailabilityAsync();
            await VerifyLabelBaseTokenAsync();
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        public virtual async Task OnVALMELINNotificationSentAsync(VALMELINNotificationSent arg)
        {
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        public virtual async Task OnInseminatorOrderingSuccessfulAsync(InseminatorOrderingSuccessful arg)
        {
        }

        public virtual async Task OnLeavingNotificationChangedAsync(LeavingNotificationChanged arg)
        {
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        /// <summary>
        /// Reinitialization runs only when the current status was not built for this agate and VALMELIN
        /// number pair. The new status starts as not ready (false).
        /// </summary>
        public virtual async Task OnBreedingOrganizationChangedAsync(BreedingOrganizationChanged arg)
        {
            VerifyMessageArgument(arg);

            // Runs for every message, even when the status already matches the agate and VALMELIN
            // number pair, so AvailableFunctionality is current before the token check below.
            await ValidateFunctionalAvailabilityAsync();

            if (!_hashCattleListHandlers.CattleListStatus.IsInitialized(arg.AgateNumber, arg.ValmelinNumber))
            {
                // The user's VALMELIN number selection is reinitialized before the token is
                // verified.
                await _appContext.InitializeUserValmelinNumberSelectionStatusAsync();
                await VerifyLabelBaseTokenAsync();
                _hashCattleListHandlers.CattleListStatus = HashCattleListStatus.CreateInstance(false,
                                                                                                arg.AgateNumber,
                                                                                                arg.ValmelinNumber);
            }
        }

        public virtual async Task OnTransponderChangedAsync(TransponderNumberChanged arg)
        {
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        public virtual async Task OnHashCattleListConfigUpdatedAsync(HashCattleListConfigUpdatedMessage arg)
        {
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        public virtual async Task OnLabelBaseUserProfileConfiguredAsync(LabelBaseUserProfileIsConfiguredMessage arg)
        {
            await OnMessageReceivedRequestCattleListAsync(arg);
        }

        /// <summary>
        /// Like the transponder, leaving, notification, configuration and profile handlers, this
        /// requests the list without setting RequestStatus, so the reason set last stays in place.
        /// </summary>
        protected virtual async Task OnSubmitCattleBatchArrivalNotificationSuccessAsync(SubmitCattleBatchArrivalNotificationResultMessage arg)
        {
            VerifyMessageArgument(arg);
            await RequestCattleListAsync();
        }

        /// <summary>
        /// Common path for message-triggered reloads: rejects a null message, then requests the
        /// list if the feature is available.
        /// </summary>
        protected virtual async Task OnMessageReceivedRequestCattleListAsync(object arg)
        {
            VerifyMessageArgument(arg);
            await RequestCattleListAsync();
        }

        protected virtual async Task ValidateFunctionalAvailabilityAsync()
        {
            // The app context decides the value, and both list requests and token verification
            // read it later.
            AvailableFunctionality = await _appContext.ShouldAnimalListFunctionalityBeAvailableAsync();
        }

        /// <summary>
        /// When the feature is unavailable, nothing happens and IsListLoading is left as it is.
        /// Otherwise IsListLoading is true for the length of the handler call, and CanSelectCattle
        /// returns false during that time.
        /// </summary>
        private async Task RequestCattleListAsync()
        {
            if (!AvailableFunctionality)
                return;

            IsListLoading = true;
            await _hashCattleListHandlers.RequestCattleListAsync(this);
            IsListLoading = false;
        }

        /// <summary>
        /// Throws ArgumentNullException for a null message or item; any other value passes.
        /// </summary>
        private static void VerifyMessageArgument(object arg)
        {
            if (arg == null)
                throw new ArgumentNullException(nameof(arg));
        }
    }
}
