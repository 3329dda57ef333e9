/*
 * Sends a leaving notification from the view model, with a matching synchronous check on whether
 * sending is possible.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface INotifyLeavingAnimalsHandlers
    {
        Task SendNotificationAsync(IScLeavingNotificationViewModel viewModel);
        bool CanSendNotification(IScLeavingNotificationViewModel viewModel);
    }
}
