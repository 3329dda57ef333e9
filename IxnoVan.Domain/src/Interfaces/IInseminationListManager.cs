/*
 * Combines single insemination lookup and breeding bull listing with the insemination list for an
 * ear tag, the own-stock inseminator check and animal detail data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IInseminationListManager : IInseminationProvider, IBreedingBullsProvider
    {
        Task<IEnumerable<InseminationItemData>> GetInseminationListAsync(string earTagNumber);

        Task<bool> IsOwnStockInseminatorAsync();

        Task<AnimalDetailData> GetAnimalDetailAsync(string earTagNumber);
    }
}
