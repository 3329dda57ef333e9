/*
 * Confirms the login asynchronously, acting on the login view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IOpenAuthConfirmationHandler
    {
        Task ConfirmAsync(IOpenAuthLoginViewModel viewModel);
    }
}
