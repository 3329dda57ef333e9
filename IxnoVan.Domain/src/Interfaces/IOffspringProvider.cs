/*
 * Returns the offspring of one animal, identified by its ear tag number.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IOffspringProvider
    {
        Task<IEnumerable<OffspringData>> GetOffspringsAsync(string animalEarTagNumber);
    }
}
