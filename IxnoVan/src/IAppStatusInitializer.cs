/*
 * Declares one awaitable call that sets up the app start status.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface IAppStatusInitializer
    {
        Task InitializeAppStartStatusAsync();
    }
}
