/*
 * Reports asynchronously whether the animal husbandry contains swine.
 */
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface ISwineAnimalHusbandryHandler
    {
        Task<bool> AnimalHusbandryContainsSwineAsync();
    }
}
