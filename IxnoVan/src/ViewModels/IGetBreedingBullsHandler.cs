/*
 * Asynchronously fetches the breeding bulls as a sequence, taking no arguments.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.ViewModels
{
    public interface IGetBreedingBullsHandler
    {
        Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync();
    }
}
