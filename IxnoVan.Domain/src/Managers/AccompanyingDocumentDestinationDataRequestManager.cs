/*
 * Reads stored last-used destinations, either a single one by ID or the most recently used ones,
 * without writing anything.
 */
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Interfaces;

namespace IxnoVan.Domain.Managers
{
    public class AccompanyingDocumentDestinationDataRequestManager : IAccompanyingDocumentDestinationDataRequestManager
    {
        private const int MaxMemorizedDestinations = 10;

        private readonly IRepository<AccompanyingDocumentLastUsedDestinationData> _repository;
        
        public AccompanyingDocumentDestinationDataRequestManager(
            IRepository<AccompanyingDocumentLastUsedDestinationData> repository)
        {
            _repository = repository;
        }

        /// <summary>
        /// Never returns null: a missing ID or a null repository result yields a fresh default
        /// object, so callers cannot tell "not found" from an empty record by nullness.
        /// </summary>
        public virtual async Task<AccompanyingDocumentLastUsedDestinationData> GetDestinationAsync(int id) =>
            (await _repository.GetAsync(x => x.ID == id))?.FirstOrDefault() ?? new AccompanyingDocumentLastUsedDestinationData();

        /// <summary>
        /// Sorts all records by LastUsed, newest first, and keeps at most ten. Saving never trims
        /// the store, so older entries stay stored but are no longer returned here.
        /// </summary>
        public virtual async Task<System.Collections.Generic.IEnumerable<AccompanyingDocumentLastUsedDestinationData>> GetLastUsedDestinations() =>
            ((await _repository.GetAsync(x => true))?.ToList() ?? new System.Collections.Generic.List<AccompanyingDocumentLastUsedDestinationData>())
            .OrderByDescending(x => x.LastUsed)
            .Take(MaxMemorizedDestinations);
    }
}
