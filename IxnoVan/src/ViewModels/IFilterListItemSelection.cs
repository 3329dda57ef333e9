/*
 * Selects an untyped item asynchronously; visible only inside the assembly.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    internal interface IFilterListItemSelection
    {
        Task SelectItemAsync(object item);
    }
}
