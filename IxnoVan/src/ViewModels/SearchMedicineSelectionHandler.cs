/*
 * Handles a tapped search result. It marks the item as chosen in the list manager, using the stock
 * or non-stock selection depending on the item's type, and then navigates back. The manager call
 * is awaited before GoBackAsync, so the previous page is shown only after that call has completed.
 */
using System;
using System.Threading.Tasks;
using Taldara.Components.XamarinForms.Navigation;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;

namespace IxnoVan.ViewModels
{
    public class SearchMedicineSelectionHandler : ISearchMedicineSelectionHandler
    {
        private readonly IDomainTaskHandler _taskHandler;
        private readonly INamedNavigation _navigation;
        private readonly ISearchMedicineListManager _manager;

        public SearchMedicineSelectionHandler(IDomainTaskHandler taskHandler,
                                              INamedNavigation navigation,
                                              ISearchMedicineListManager manager)
        {
            _taskHandler = taskHandler ?? throw new ArgumentNullException(nameof(taskHandler));
            _navigation = navigation ?? throw new ArgumentNullException(nameof(navigation));
            _manager = manager ?? throw new ArgumentNullException(nameof(manager));
        }

        public Task NotifyMedicineSelectionAsync(SearchMedicineListItemViewModel itemViewModel)
        {
            return NotificationAsync(itemViewModel);
        }

        private async Task NotificationAsync(SearchMedicineListItemViewModel itemViewModel)
        {
            switch (itemViewModel.MedicineItemType)
            {
                case SearchMedicineItemType.Stock:
                    await _manager.SelectStockMedicineAsync(itemViewModel.Id);
                    break;
                case SearchMedicineItemType.CompendiumType:
                    await _manager.SelectNonStockMedicineAsync(itemViewModel.Id);
                    break;
                default:
                    // Any other type throws before navigation, so the page stays open and the
                    // exception reaches the caller's task.
                    throw new ArgumentOutOfRangeException();
            }

            await _navigation.GoBackAsync();
        }
    }
}
