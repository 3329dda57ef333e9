/*
 * Extends the animal-detail lookup with a foreign-animal check and a fetch of animal data, neither
 * taking arguments.
 */
using System.Threading.Tasks;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.ViewModels
{
    public interface IEarTagQueryGetAnimalDetailHandler : IGetAnimalDetailHandler
    {
        Task<bool> IsAnimalForeignAsync();
        Task<AnimalData> GetAnimalDataAsync();
    }
}
