/*
 * Reports the selection of a medicine search item, asynchronously.
 */
using IxnoVan.ItemViewModels;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISearchMedicineSelectionHandler
    {
        Task NotifyMedicineSelectionAsync(SearchMedicineListItemViewModel itemViewModel);
    }
}
