/*
 * Registers a label-based swine arrival from the given arrival view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISwineArrivalLabelBaseRegistrationHandler
    {
        Task RegisterLabelBaseSwineArrivalAsync(ISwineArrivalNotificationViewModel viewModel);
    }
}
