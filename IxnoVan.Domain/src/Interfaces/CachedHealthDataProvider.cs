/*
 * Returns cached health records whose ear tag matches and whose VALMELIN number equals the current
 * selection, or 0 when nothing is selected. These are the same two keys CachedHealthDataAccess
 * stamps when saving, so a record saved under one selection is not returned under another.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Reads cached health records for the current VALMELIN number and ear tag.
    /// </summary>
    public class CachedHealthDataProvider : ICachedHealthDataProvider
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<HealthData> _cachedHealthRepo;

        public CachedHealthDataProvider(
            IRepository<HealthData> cachedHealthRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _cachedHealthRepo = cachedHealthRepo ?? throw new ArgumentNullException(nameof(cachedHealthRepo));
        }

        protected virtual int ValmelinNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? 0;

        public virtual async Task<IEnumerable<HealthData>> GetListAsync(string earTagNumber)
        {
            var list = await _cachedHealthRepo
                .GetAsync(hd =>
                    hd.EarTagNumber == earTagNumber &&
                    hd.ValmelinNumber == ValmelinNumber);

            // Each record has NetMedicines called on it before being returned.
            // CachedHealthDataAccess.SaveAsync calls AggregateMedicines before storing, and this
            // is the matching step when the record is read back. The sequence returned is the one
            // changed here.
            foreach (var healthData in list)
            {
                healthData.NetMedicines();
            }

            return list;
        }
    }
}
