/*
 * Pairs asynchronous notification submission with a synchronous check of whether submitting is
 * allowed.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IYardSlaughterSubmitNotificationHandlers
    {
        Task OnSubmitNotificationAsync(IYardSlaughterViewModel viewModel);
        bool CanSubmitNotification(IYardSlaughterViewModel viewModel);

    }
}
