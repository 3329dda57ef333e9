/*
 * Runs an asynchronous filter search for a query string; assembly-internal.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    internal interface IFilterSearcher
    {
        Task FilterSearchAsync(string query);
    }
}
