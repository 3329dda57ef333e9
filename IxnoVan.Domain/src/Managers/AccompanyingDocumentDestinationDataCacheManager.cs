/*
 * Persists the last-used destination for accompanying documents as an upsert matched by name
 * rather than by ID. SaveDestinationDataAsync loads every stored record and passes them to
 * CanUpdateDestinationRepository, which decides between update and create. On a match, that method
 * writes the stored ID into the incoming object, so the following update targets the existing row.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class AccompanyingDocumentDestinationDataCacheManager : IAccompanyingDocumentDestinationDataCacheManager
    {
        private readonly IRepository<AccompanyingDocumentLastUsedDestinationData> _repository;
        
        public AccompanyingDocumentDestinationDataCacheManager(
            IRepository<AccompanyingDocumentLastUsedDestinationData> repository)
        {
            _repository = repository;
        }

        public virtual async Task SaveDestinationDataAsync(
            AccompanyingDocumentLastUsedDestinationData destinationNotificationData)
        {
            if (CanUpdateDestinationRepository(
                await _repository.GetAsync(d => true),
                destinationNotificationData))
            {
                await _repository.UpdateAsync(destinationNotificationData);
            }
            else
            {
                await _repository.CreateAsync(destinationNotificationData);
            }
        }

        /// <summary>
        /// Names are compared with current culture, ignoring case, so 'Farm A' matches 'farm a'. If
        /// several stored records share a name, the last one in repository order wins. Two null
        /// names also count as equal.
        /// </summary>
        internal static bool CanUpdateDestinationRepository(
            System.Collections.Generic.IEnumerable<AccompanyingDocumentLastUsedDestinationData> destinations,
            AccompanyingDocumentLastUsedDestinationData destinationNotificationData)
        {
            var destination = destinations.LastOrDefault(d =>
                string.Equals(d.Name, destinationNotificationData.Name, System.StringComparison.CurrentCultureIgnoreCase));

            if (destination == null)
                return false;

            destinationNotificationData.ID = destination.ID;
                
            return true;

        }
    }
}
