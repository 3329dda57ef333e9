/*
 * Declares one asynchronous lookup that returns offspring data for an animal's ear tag, with a
 * flag for foreign animals.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IBaseOffspringProvider
    {
        Task<IEnumerable<OffspringData>> GetBaseOffspringsAsync(string animalEarTagNumber, bool isForeignAnimal);
    }
}
