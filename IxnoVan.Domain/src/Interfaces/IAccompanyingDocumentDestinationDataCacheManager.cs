/*
 * Asynchronously stores one last-used accompanying document destination record.
 */
using IxnoVan.Domain.DataObjects;
using System.Threading.Tasks;

namespace IxnoVan.Domain.Interfaces
{
    public interface IAccompanyingDocumentDestinationDataCacheManager
    {
        Task SaveDestinationDataAsync(AccompanyingDocumentLastUsedDestinationData destinationNotificationData);
    }
}
