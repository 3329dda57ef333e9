/*
 * Chooses a sort type asynchronously, reports the current sort type, and returns a sorted copy of
 * a list of cattle items.
 */
using IxnoVan.Enums;
using IxnoVan.ItemViewModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ICattleListSortHandler
    {
        Task SelectSortTypeAsync();
        SortType GetCurrentSortType();
        IList<IHashCattleListItemViewModel> SortCattleList(IList<IHashCattleListItemViewModel> list);
    }
}
