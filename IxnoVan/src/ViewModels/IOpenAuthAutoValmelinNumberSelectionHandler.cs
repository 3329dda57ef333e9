using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    /// <summary>
    /// Chooses the VALMELIN number automatically for the login view model.
    /// </summary>
    public interface IOpenAuthAutoValmelinNumberSelectionHandler
    {
        Task SelectValmelinNumberAsync(IOpenAuthLoginViewModel viewModel);
    }
}
