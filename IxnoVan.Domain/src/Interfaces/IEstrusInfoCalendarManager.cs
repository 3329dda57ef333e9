/*
 * Extends IBreedingBullsProvider with the estrus calendar for one ear tag, optionally updating
 * history. It adds checks for own-stock inseminator and breeding org membership, and a nullable
 * transponder lookup.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using VALMELIN.Domain;

namespace IxnoVan.Domain.Interfaces
{
    public interface IEstrusInfoCalendarManager: IBreedingBullsProvider
    {
        Task<EstrusCalendarData> GetEstrusInfoCalendarAsync(string eartagNumber, bool isUpdatingHistory);
        
        Task<bool> IsOwnStockInseminatorAsync();

        Task<int?> GetTransponderNumberAsync(string earTagNumber);

        Task<bool> IsBreedingOrgMemberAsync();
    }
}
