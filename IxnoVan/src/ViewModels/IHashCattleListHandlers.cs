/*
 * Combines request, sort and query handling with a settable list status.
 */
using IxnoVan.Models;

namespace IxnoVan.ViewModels
{
    public interface IHashCattleListHandlers : ICattleRequestHandler, ICattleListSortHandler, ICattleListQueryHandler
    {
        IHashCattleListStatus CattleListStatus { get; set; }
    }
}
