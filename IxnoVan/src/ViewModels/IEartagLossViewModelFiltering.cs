/*
 * Filters asynchronously by the given ear tag string.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IEartagLossViewModelFiltering
    {
        Task FilterAsync(string eartag);
    }
}
