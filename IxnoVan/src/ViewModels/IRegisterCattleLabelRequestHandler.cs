/*
 * Registers a cattle label from the given registration view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IRegisterCattleLabelRequestHandler
    {
        Task RegisterCattleLabelAsync(ICattleLabelRegistrationViewModel viewModel);
    }
}
