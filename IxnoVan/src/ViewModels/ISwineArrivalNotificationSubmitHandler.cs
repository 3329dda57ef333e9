/*
 * Submits the swine arrival notification held in the given view model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISwineArrivalNotificationSubmitHandler
    {
        Task SubmitSwineArrivalNotificationAsync(ISwineArrivalNotificationViewModel viewModel);        
    }
}
