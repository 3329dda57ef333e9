/*
 * Runs cattle selection against the given label registration view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ICattleLabelRegistrationCattleSelectionHandler
    {
        Task SelectCattleAsync(ICattleLabelRegistrationViewModel viewModel);
    }
}
