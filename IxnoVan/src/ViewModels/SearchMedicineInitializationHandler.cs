/*
 * Loads the search list from either compendium entries or stock medication items. Each public
 * overload wraps a private loader in the injected task handler. The loader hands a materialized
 * copy of the input to the list manager, then rebuilds the shared item view model list, and
 * Medications reads that list's current values. The two paths differ only in the data type and in
 * which manager method is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;
using IxnoVan.ItemViewModels;
using IxnoVan.Localizations;

namespace IxnoVan.ViewModels
{
    public class SearchMedicineInitializationHandler : ISearchMedicineInitializationHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly ISearchMedicineListManager _manager;
        private readonly ISearchMedicineItemViewModelList _itemViewModelList;

        public SearchMedicineInitializationHandler(IDomainTaskHandler taskHandler, ISearchMedicineListManager manager, ISearchMedicineItemViewModelList itemViewModelList)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
            _itemViewModelList = itemViewModelList ?? throw new ArgumentNullException(nameof(itemViewModelList));
        }

        public virtual IEnumerable<SearchMedicineListItemViewModel> Medications => _itemViewModelList.Values;

        public virtual Task InitializeSearchMedicineListItemsAsync(IEnumerable<CompendiumData> compendiums)
        {
            // The private loader is called here, so it starts running before RunSafeAsync receives
            // its task; an exception inside it ends up in that task rather than being thrown at
            // this call.
            return _taskHandler.RunSafeAsync(InitCompendiumsAsync(compendiums), Localized.titleSearchMedicine);
        }
        
        private async Task InitCompendiumsAsync(IEnumerable<CompendiumData> compendiums)
        {
            // Null becomes an empty list, and ToList gives the manager and the view model list one
            // snapshot that is enumerated only once.
            var compendiumList = compendiums?.ToList() ?? new List<CompendiumData>();

            // The manager call is awaited first, so item view models are built only after it has
            // completed.
            await _manager.SetCompendiumAsync(compendiumList);

            _itemViewModelList.Create(compendiumList);
        }
        
        public virtual Task InitializeSearchMedicineListItemsAsync(IEnumerable<StockMedicationListItemData> stockMedicationItems)
        {
            return _taskHandler.RunSafeAsync(InitStockMedicationItemsAsync(stockMedicationItems), Localized.titleSearchMedicine);
        }
        private async Task InitStockMedicationItemsAsync(IEnumerable<StockMedicationListItemData> stockMedicationItems)
        {
            var stockMedicationListItemList = stockMedicationItems?.ToList() ?? new List<StockMedicationListItemData>();

            await _manager.SetStockMedicationsAsync(stockMedicationListItemList);

            _itemViewModelList.Create(stockMedicationListItemList);
        }
    }
}
