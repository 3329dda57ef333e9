/*
 * Produces insemination list item view models for one ear tag number, asynchronously.
 */
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IInseminationListItemViewModelsHandler
    {
        Task<IEnumerable<InseminationListItemViewModel>> GetItemViewModelsAsync(string earTagNumber);
    }
}
