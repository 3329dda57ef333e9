/*
 * Loads the cattle list asynchronously as hash cattle list item view models.
 */
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ICattleListQueryHandler
    {
        Task<IEnumerable<IHashCattleListItemViewModel>> GetCattleListItemViewModelsAsync();
    }
}
