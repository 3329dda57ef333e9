/*
 * Declares one awaitable call that initializes the valmelin number selection status.
 */
using System.Threading.Tasks;

namespace IxnoVan
{
    public interface IValmelinNumberSelectionStatusInitializer
    {
        Task InitializeUserValmelinNumberSelectionStatusAsync();
    }
}
