/*
 * Asynchronously returns breeding bulls with no arguments. IEstrusInfoCalendarManager and
 * IInseminationListManager both inherit this call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IBreedingBullsProvider
    {
        Task<IEnumerable<IBreedingBull>> GetBreedingBullsAsync();
    }
}
