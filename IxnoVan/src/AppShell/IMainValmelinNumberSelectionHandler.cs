/*
 * Contract the shell view model calls to select the VALMELIN number, passing itself in.
 */
using System.Threading.Tasks;

namespace IxnoVan.AppShell
{
    public interface IMainValmelinNumberSelectionHandler
    {
        Task SelectValmelinNumberAsync(IIxnoVanShellViewModel viewModel);
    }
}
