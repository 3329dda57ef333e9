/*
 * Requests the cattle list for the given hash cattle list view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ICattleRequestHandler
    {
        Task RequestCattleListAsync(IHashCattleListViewModel viewModel);
    }
}
