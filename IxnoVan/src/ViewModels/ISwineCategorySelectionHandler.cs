/*
 * Selects a swine category for the given arrival view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISwineCategorySelectionHandler
    {
        Task OnSelectSwineCategoryAsync(ISwineArrivalNotificationViewModel viewModel);
    }
}
