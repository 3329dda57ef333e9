/*
 * Applies changes from the given mating registry asynchronously.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IZoMatingModificationHandler
    {
        Task ModifyZoMatingAsync(IZoMatingRegistry registry);
    }
}
