/*
 * Loads the combined estrus history and identity of one animal for a view and keeps them current.
 * InitializeAsync takes the ear tag from the first navigation parameter and passes it to
 * InitializeCombineHistoryAsync. That method fetches the combined history, maps it into
 * CattleIdentity, adds the breeding status and fills EstrusHistory, then records the ear tag, name
 * and foreign flag in the shared insemination list status. The message-hub handlers reload from
 * that recorded status, or refresh from the loaded identity after an estrus deletion, so a
 * successful initial load has to come first. Dispose removes the subscriptions once.
 */
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Localizations;
using IxnoVan.Models;
using IxnoVan.Navigation;
using System;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public class CombinedEstrusHistoryViewModel : ViewModelAbs, IInitializableAsync<EstrusHistoryNavParam>, IDisposable, ICombinedEstrusHistoryViewModel
    {
        private readonly IMessageHub _messageHub;
        private readonly IGetCombinedEstrusHistoryHandler _getCombinedEstrusHistoryHandler;
        private readonly IGetBreedingStatusHandler _breedingStatusHandler;
        private readonly IInseminationListStatus _inseminationListStatus;
        /// <summary>
        /// These factories are called by the lazy getters of CattleIdentity and EstrusHistory, and
        /// the identity factory is also handed to the mapper.
        /// </summary>
        private readonly Func<ICattleIdentityModel> _cattleIdentityFactory;
        private readonly Func<IEstrusHistoryModel> _estrusHistoryModelFactory;

        private ICattleIdentityModel _cattleIdentity;
        private IEstrusHistoryModel _estrusHistory;
        private string _busyMessage;
        /// <summary>
        /// Starts true and is cleared after the first unsubscription, so DisposeEventMessages
        /// unsubscribes only once however often Dispose runs.
        /// </summary>
        private bool _disposeEventMessages = true;

        public CombinedEstrusHistoryViewModel(IMessageHub messageHub,
                                              IGetCombinedEstrusHistoryHandler getCombinedEstrusHistoryHandler,
                                              IGetBreedingStatusHandler breedingStatusHandler,
                                              IInseminationListStatus inseminationListStatus,
                                              Func<ICattleIdentityModel> cattleIdentityFactory,
                                              Func<IEstrusHistoryModel> estrusHistoryModelFactory)
        {
            _messageHub = messageHub ?? throw new ArgumentNullException(nameof(messageHub));
            _getCombinedEstrusHistoryHandler = getCombinedEstrusHistoryHandler ?? throw new ArgumentNullException(nameof(getCombinedEstrusHistoryHandler));
            _breedingStatusHandler = breedingStatusHandler ?? throw new ArgumentNullException(nameof(breedingStatusHandler));
            _inseminationListStatus = inseminationListStatus ?? throw new ArgumentNullException(nameof(inseminationListStatus));
            _cattleIdentityFactory = cattleIdentityFactory ?? throw new ArgumentNullException(nameof(cattleIdentityFactory));
            _estrusHistoryModelFactory = estrusHistoryModelFactory ?? throw new ArgumentNullException(nameof(estrusHistoryModelFactory));

            // The subscriptions last until Dispose, and each handler below works from state set by
            // an earlier successful load.
            _messageHub.Subscribe<DeleteEstrusChanged>(OnDeletedEstrusAsync);
            _messageHub.Subscribe<ZoInseminationUpdatedSuccessfully>(OnZoInseminationUpdatedSuccessfullyAsync);
            _messageHub.Subscribe<ZoMatingUpdatedSuccessfully>(OnZoMatingUpdatedSuccessfullyAsync);
            _messageHub.Subscribe<ZoMatingDeletedSuccessfully>(OnZoMatingDeletedSuccessfullyAsync);
            _messageHub.Subscribe<ZoInseminationDeletedSuccessFully>(OnZoInseminationDeletedSuccessfullyAsync);
        }

        /// <summary>
        /// Refreshes in place instead of re-initializing: the new history is fetched for the ear
        /// tag of the identity already loaded, and only the breeding status of the existing
        /// CattleIdentity is replaced, so the recorded insemination list status is not touched.
        /// </summary>
        protected virtual async Task OnDeletedEstrusAsync(DeleteEstrusChanged arg)
        {
            IsBusy = true;
            BusyMessage = Localized.msgGettingEstrusHistoryMessage;
            var getNewEstrusHistory = await _getCombinedEstrusHistoryHandler.GetCombinedEstrusHistoryAsync(_cattleIdentity.EarTagNumber);
            BusyMessage = Localized.msgWait;
            EstrusHistory.Refresh(getNewEstrusHistory);
            CattleIdentity.CattleHistoryState = await HandleGettingBreedingStatusAsync(_cattleIdentity.EarTagNumber);
            IsBusy = false;
        }

        /// <summary>
        /// Reloads the animal last recorded through SetStatus, keeping its foreign flag; the
        /// message argument is not read.
        /// </summary>
        protected virtual Task OnZoInseminationUpdatedSuccessfullyAsync(ZoInseminationUpdatedSuccessfully arg)
        {
            return InitializeCombineHistoryAsync(_inseminationListStatus.EarTagNumber, _inseminationListStatus.IsForeign);
        }

        protected virtual Task OnZoInseminationDeletedSuccessfullyAsync(ZoInseminationDeletedSuccessFully arg)
        {
            return InitializeCombineHistoryAsync(_inseminationListStatus.EarTagNumber, _inseminationListStatus.IsForeign);
        }

        /// <summary>
        /// Mating changes are ignored for a foreign animal, while the insemination handlers above
        /// reload in both cases; with IsForeign true this returns a completed task and nothing is
        /// fetched.
        /// </summary>
        protected virtual Task OnZoMatingUpdatedSuccessfullyAsync(ZoMatingUpdatedSuccessfully arg)
        {
            if (_inseminationListStatus.IsForeign)
                return Task.CompletedTask;

            return InitializeCombineHistoryAsync(_inseminationListStatus.EarTagNumber, _inseminationListStatus.IsForeign);
        }

        protected virtual Task OnZoMatingDeletedSuccessfullyAsync(ZoMatingDeletedSuccessfully arg)
        {
            if (_inseminationListStatus.IsForeign)
                return Task.CompletedTask;

            return InitializeCombineHistoryAsync(_inseminationListStatus.EarTagNumber, _inseminationListStatus.IsForeign);
        }

        /// <summary>
        /// The busy message steps from fetching the history, to refreshing the breeding status, to
        /// waiting while the history model initializes. A null history skips every update, so the
        /// identity, the history and the recorded status from the previous load stay in place and
        /// only IsBusy is cleared.
        /// </summary>
        protected virtual async Task InitializeCombineHistoryAsync(string earTagNumber, bool isForeignAnimal)
        {
            IsBusy = true;
            BusyMessage = Localized.msgGettingEstrusHistoryMessage;
            var combinedEstrusHistory = await _getCombinedEstrusHistoryHandler.GetCombinedEstrusHistoryAsync(earTagNumber);

            if (combinedEstrusHistory != null)
            {
                BusyMessage = Localized.msgRefreshingBreedingStatus;
                // The setter replaces the identity with a newly mapped model, and the breeding
                // status is then set on that new instance, so this mapping has to come first.
                CattleIdentity = BusinessToModelMapper.ToModel(combinedEstrusHistory, _cattleIdentityFactory);
                CattleIdentity.CattleHistoryState = await HandleGettingBreedingStatusAsync(earTagNumber);
                BusyMessage = Localized.msgWait;
                EstrusHistory.Initialize(combinedEstrusHistory);
                // Later insemination and mating messages reload from what is recorded here; it
                // runs after the mapping so that the stored name belongs to this animal.
                _inseminationListStatus.SetStatus(earTagNumber, CattleIdentity.CattleName, isForeignAnimal);
            }

            IsBusy = false;
        }

        /// <summary>
        /// If nothing has been assigned, the first read builds a model through the factory and
        /// stores it.
        /// </summary>
        public virtual ICattleIdentityModel CattleIdentity
        {
            get { return _cattleIdentity ?? (_cattleIdentity = _cattleIdentityFactory.Invoke()); }
            set { Set(ref _cattleIdentity, value); }
        }

        public virtual IEstrusHistoryModel EstrusHistory
        {
            get { return _estrusHistory ?? (_estrusHistory = _estrusHistoryModelFactory.Invoke()); }
            set { Set(ref _estrusHistory, value); }
        }

        public virtual string BusyMessage
        {
            get { return _busyMessage; }
            set { Set(ref _busyMessage, value); }
        }

        /// <summary>
        /// Expects at least one navigation parameter and reads only the first; an empty array
        /// throws IndexOutOfRangeException before anything loads.
        /// </summary>
        public virtual async Task InitializeAsync(params EstrusHistoryNavParam[] param)
        {
            var earTagNumber = param[0].EarTagNumber;
            var isForeignAnimal = param[0].IsForeignAnimal;
            await InitializeCombineHistoryAsync(earTagNumber, isForeignAnimal);
        }

        private Task<string> HandleGettingBreedingStatusAsync(string earTagNumber)
        {
            return _breedingStatusHandler.GetBreedingStatusAsync(earTagNumber);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is done, so the subscriptions are released only through
        /// Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing)
                return;

            DisposeEventMessages();
        }

        protected virtual void DisposeEventMessages()
        {
            if (!_disposeEventMessages)
                return;

            _messageHub.Unsubscribe<DeleteEstrusChanged>(this);
            _messageHub.Unsubscribe<ZoInseminationUpdatedSuccessfully>(this);
            _messageHub.Unsubscribe<ZoMatingUpdatedSuccessfully>(this);
            _messageHub.Unsubscribe<ZoMatingDeletedSuccessfully>(this);
            _messageHub.Unsubscribe<ZoInseminationDeletedSuccessFully>(this);
            _disposeEventMessages = false;
        }
    }
}
