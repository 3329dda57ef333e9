/*
 * Logs out asynchronously, acting on the given login view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IOpenAuthLogoutHandler
    {
        Task LogoutAsync(IOpenAuthLoginViewModel viewModel);
    }
}
