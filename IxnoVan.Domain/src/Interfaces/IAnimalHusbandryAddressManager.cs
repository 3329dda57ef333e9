/*
 * Asynchronously gets the address and code of the animal husbandry; it takes no parameters.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IAnimalHusbandryAddressManager
    {
        Task<IAnimalHusbandryAddress> GetAnimalHusbandryAddressAsync();
    }
}
