/*
 * Pairs a can-select check with an async bull selection, both given the inbreeding view model.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public interface IInbreedDegreeBullSelectionHandler
    {
        bool CanSelectBull(IInbreedingDegreeViewModel viewModel);
        Task OnSelectBullAsync(IInbreedingDegreeViewModel viewModel);
    }
}
