/*
 * Fetches offspring data for an ear tag, with a flag telling whether the animal is foreign.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IOffspringGetOffspringsHandler
    {
        Task<IEnumerable<OffspringData>> GetOffspringsAsync(string earTagNumber, bool isForeignAnimal);
    }
}
