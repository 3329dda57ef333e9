/*
 * Loads an animal's stay history by ear tag and exposes it as a header (ear tag, translated
 * history state) plus a list of per-stay item view models. InitializeAsync validates the
 * navigation parameter and hands the loading task to the domain task handler.
 * InitDetailHistoryAsync shows a wait dialog, fetches the history through
 * IRequestAnimalHistoryManager, fills the bindable properties via Set, and rebuilds the list with
 * the static factory helper.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;
using IxnoVan.Navigation;
using VALMELIN.AnimalTracing;
using VALMELIN.Localizations;
using VALMELIN.ViewModels;
using VALMELIN.Utilities;
using Taldara.Components;
using Taldara.Components.XamarinForms;
using Taldara.Components.XamarinForms.Navigation;

namespace IxnoVan.ViewModels
{
    public class AnimalHistoryViewModel : ListViewModelBase<AnimalHistoryListItemViewModel>, IInitializableAsync<AnimalDetailHistoryNavParam>
    {
        private readonly INamedNavigation _navigator;
        private readonly IRequestAnimalHistoryManager _requestAnimalHistoryManager;
        private readonly IDialog _dialog;
        private readonly IDetailFormatter _detailFormatter;
        private readonly IDomainTaskHandler _taskHandler;

        private string _animalHistoryEarTagNumber;

        public AnimalHistoryViewModel(INamedNavigation namedNavigator,
            IRequestAnimalHistoryManager requestAnimalHistoryManager,
            IDialog dialog,
            IDetailFormatter detailFormatter,
            IDomainTaskHandler taskHandler)
        {
            _navigator = namedNavigator;
            _requestAnimalHistoryManager = requestAnimalHistoryManager;
            _dialog = dialog;
            _detailFormatter = detailFormatter;
            _taskHandler = taskHandler;
        }

        public string AnimalHistoryEarTagNumber
        {
            get { return _animalHistoryEarTagNumber; }
            set { Set(ref _animalHistoryEarTagNumber, value); }
        }

        private string _animalHistoryState;

        public string AnimalHistoryState
        {
            get { return _animalHistoryState; }
            set { Set(ref _animalHistoryState, value); }
        }

        private CattleHistoryState _cattleHistoryState;

        public CattleHistoryState CattleHistoryState
        {
            get { return _cattleHistoryState; }
            set { Set(ref _cattleHistoryState, value); }
        }

        public async Task InitializeAsync(params AnimalDetailHistoryNavParam[] param)
        {
            // A null parameter array or an ear tag rejected by Extensions.IsValidString ends
            // initialization without loading anything, so the properties keep their defaults.
            if (param == null || !Extensions.IsValidString(param[0].EarTagName))
            {
                return;
            }

            // InitDetailHistoryAsync starts running here, before RunSafeAsync receives its task,
            // and the history title is passed along with that task.
            await _taskHandler.RunSafeAsync(this.InitDetailHistoryAsync(param[0].EarTagName, param[0].IsAnimalForeign),
                VALMELIN.Localizations.Localized.titleHistoryHead);
        }

        protected virtual async Task InitDetailHistoryAsync(string earTagNumber, bool isAnimalForeign)
        {
            // Any wait dialog still open is hidden first, so this call starts from a single fresh
            // dialog.
            _dialog.HideWaitDialog();
            _dialog.ShowWaitDialog(IxnoVan.Localizations.Localized.msgWait);

            try
            {
                AnimalDetailHistoryEntity cattleDetailHistory = await _requestAnimalHistoryManager.GetCattleDetailHistoryAsync(earTagNumber, isAnimalForeign);
                AnimalHistoryEarTagNumber = cattleDetailHistory.EarTagNumber;

                // The numeric HistoryState is cast once and used for both the translated text and
                // the enum property, so the two always describe the same state.
                CattleHistoryState animalHistoryState = (CattleHistoryState)cattleDetailHistory.HistoryState;
                AnimalHistoryState = LocalizationUtil.GetCattleHistoryTranslation(animalHistoryState);
                CattleHistoryState = animalHistoryState;

                // The list property is assigned a new collection rather than edited in place. Each
                // item gets the same navigator, dialog and formatter instances.
                EntityListItemViewModelList = AnimalHistoryListItemViewModels(cattleDetailHistory, () => new AnimalHistoryListItemViewModel(_navigator, _dialog, _detailFormatter));
            }
            finally
            {
                // The wait dialog is hidden whether or not the request succeeds.
                _dialog.HideWaitDialog();
            }
        }

        /// <summary>
        /// Creates one item per AnimalStayData entry in source order, using the factory for
        /// construction and SetEntity to attach the stay. An empty stay list yields an empty
        /// collection.
        /// </summary>
        internal static ObservableCollection<AnimalHistoryListItemViewModel> AnimalHistoryListItemViewModels(AnimalDetailHistoryEntity detailHistoryEntity, Func<AnimalHistoryListItemViewModel> itemViewModelFactory)
        {
            var result = new ObservableCollection<AnimalHistoryListItemViewModel>();
            foreach (var animalStayData in detailHistoryEntity.AnimalStayData)
            {
                var item = itemViewModelFactory.Invoke();
                item.SetEntity(animalStayData);
                result.Add(item);
            }
            return result;
        }
    }
}
