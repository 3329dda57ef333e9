/*
 * Registers the given mating registry through one asynchronous call.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IZoAnimalMatingRegistrationHandler
    {
        Task RegisterZoMatingAsync(IZoMatingRegistry registry);

    }
}
