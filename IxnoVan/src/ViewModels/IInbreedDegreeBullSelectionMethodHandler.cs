/*
 * Asynchronously chooses the insemination bull selection method, acting on the given view model.
 */
using System.Threading.Tasks;
using Xamarin.Forms;

namespace IxnoVan.ViewModels
{
    public interface IInbreedDegreeBullSelectionMethodHandler
    {
        Task OnSelectInseminationBullMethodAsync(IInbreedingDegreeViewModel viewModel);
    }
}
