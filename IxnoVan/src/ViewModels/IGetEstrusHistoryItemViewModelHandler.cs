/*
 * Produces estrus history item view models for one ear tag number, asynchronously.
 */
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetEstrusHistoryItemViewModelHandler
    {
        Task<IEnumerable<EstrusHistoryItemViewModel>> GetEstrusHistoryItemViewModelAsync(string earTagNumber);
    }
}
