/*
 * Handles ear tag selection asynchronously for the yard slaughter view model passed in.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IYardSlaughterSelectEarTagNumberHandler
    {
        Task OnSelectEarTagAsync(IYardSlaughterViewModel viewModel);

    }
}
