/*
 * Prepares the initial mating registry passed in through one asynchronous call.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IZoAnimalMatingInitializationHandler
    {
        Task InitializeZoMatingRegistryAsync(IInitialZoMatingRegistry registry);
    }
}
