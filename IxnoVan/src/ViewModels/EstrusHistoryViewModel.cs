/*
 * Shows the estrus history of one animal together with its name, ear tag and translated breeding
 * status. InitializeAsync takes the animal and asks one handler for the breeding-status text by
 * ear tag. It then asks a second handler for ready-made history item view models and replaces the
 * base list with them.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Taldara.Components;
using Taldara.Components.ComponentMessaging;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Enums;
using IxnoVan.ItemViewModels;
using VALMELIN;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public class EstrusHistoryViewModel : ListViewModelBase<EstrusHistoryItemViewModel>, IInitializableAsync<AnimalData>, ICattleInfoViewModel, IDisposable
    {
        private readonly IGetBreedingStatusHandler _getBreedingStatusHandler;
        private readonly IGetEstrusHistoryItemViewModelHandler _getEstrusHistoryItemViewModelHandler;

        private string _curAnimStat;
        /// <summary>
        /// Starts as an empty object so the name, ear-tag and state getters can be read before
        /// initialization.
        /// </summary>
        private AnimalData _cattleData = new();
        private bool _disposing = true;

        public EstrusHistoryViewModel(INamedNavigation namedNavigator, IDialog dialog, IMessageHub messageHub, IOpenAuthValidationUiHelper openAuthValidationUiHelper, IGetBreedingStatusHandler getBreedingStatusHandler, IGetEstrusHistoryItemViewModelHandler getEstrusHistoryItemViewModelHandler)
        : base(namedNavigator, dialog, messageHub, openAuthValidationUiHelper)
        {
            _getBreedingStatusHandler = getBreedingStatusHandler ?? throw new ArgumentNullException(nameof(getBreedingStatusHandler));
            _getEstrusHistoryItemViewModelHandler = getEstrusHistoryItemViewModelHandler ?? throw new ArgumentNullException(nameof(getEstrusHistoryItemViewModelHandler));
        }

        public virtual string CattleHistoryState => _curAnimStat;

        public virtual CattleHistoryState CattleHistoryStateEnum => (CattleHistoryState)_cattleData.CattleHistoryState;

        public virtual string CattleName => _cattleData.Name;

        public virtual string EarTagNumber => _cattleData.EarTagNumber;

        public virtual async Task InitializeAsync(params AnimalData[] param)
        {
            // A null array or a null first animal leaves the view model unchanged.
            if (param?[0] == null)
            {
                return;
            }

            _cattleData = param[0];
            _curAnimStat = await _getBreedingStatusHandler.GetBreedingStatusAsync(_cattleData.EarTagNumber);
            // CattleHistoryState only reads the field, so the change has to be announced by hand.
            RaisePropertyChanged(nameof(CattleHistoryState));

            var itemViewModels = await _getEstrusHistoryItemViewModelHandler.GetEstrusHistoryItemViewModelAsync(_cattleData.EarTagNumber);
            // A new collection replaces the old one, so a second initialization does not append to
            // earlier items.
            EntityListItemViewModelList = new ObservableCollection<EstrusHistoryItemViewModel>(itemViewModels);
        }

        public virtual void Dispose()
        {
            _ = _disposing;
            _disposing = false;
        }
    }
}
