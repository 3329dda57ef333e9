/*
 * Pairs a can-request check with the async inbreeding info request, each given the inbreeding view
 * model.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IInbreedingDegreeInfoRequestHandler
    {
        bool CanRequestInbreedingInfo(IInbreedingDegreeViewModel viewModel);
        Task OnRequestInbreedingInfoAsync(IInbreedingDegreeViewModel viewModel);  
    }
}
