/*
 * Runs label sector selection against the given label registration view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ICattleLabelRegistrationLabelSectorSelectionHandler
    {
        Task SelectLabelSectorAsync(ICattleLabelRegistrationViewModel viewModel);
    }
}
