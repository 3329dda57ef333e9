/*
 * Declares the single awaitable step the app runs when it starts.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface IAppStartHandler
    {
        Task OnAppStartAsync();
    }
}
