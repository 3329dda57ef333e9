/*
 * Asynchronously reads last-used accompanying document destinations, either one by integer id or
 * the whole list.
 */
using IxnoVan.Domain.DataObjects;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IAccompanyingDocumentDestinationDataRequestManager
    {
        Task<AccompanyingDocumentLastUsedDestinationData> GetDestinationAsync(int id);

        Task<IEnumerable<AccompanyingDocumentLastUsedDestinationData>> GetLastUsedDestinations();
    }
}
