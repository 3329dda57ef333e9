using System;
using System.Threading.Tasks;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    /// <summary>
    /// Writes and removes cached health records, always scoped to the currently selected VALMELIN number
    /// and the given ear tag.
    /// </summary>
    public class CachedHealthDataAccess : ICachedHealthDataAccess
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<HealthData> _cachedHealthRepo;

        public CachedHealthDataAccess (
            IRepository<HealthData> cachedHealthRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _cachedHealthRepo = cachedHealthRepo ?? throw new ArgumentNullException(nameof(cachedHealthRepo));
        }

        /// <summary>
        /// With no VALMELIN number selected this falls back to 0, so records saved then are filed under
        /// 0 and only found again while none is selected.
        /// </summary>
        protected virtual int ValmelinNumber => _valmelinNumberSelectionStatus.CurrentValmelinNumber ?? 0;

        public virtual async Task SaveAsync(HealthData healthData, string earTagNumber)
        {
            // Stamps ear tag and VALMELIN number before saving, since reads and deletes filter on
            // exactly these two fields.
            healthData.EarTagNumber = earTagNumber;
            healthData.ValmelinNumber = ValmelinNumber;
            // Medicines are aggregated into storable form before the insert; readers must call
            // NetMedicines to get them back.
            healthData.AggregateMedicines();

            await _cachedHealthRepo
                .CreateAsync(healthData);
        }

        public virtual async Task ClearAsync(string earTagNumber)
        {
            foreach (var healthData in await _cachedHealthRepo.GetAsync(hd =>
                hd.ValmelinNumber == ValmelinNumber &&
                hd.EarTagNumber == earTagNumber))
            {
                await _cachedHealthRepo.DeleteAsync(healthData);
            }
        }

        public virtual async Task DeleteDiagnosisDataAsync(string earTagNumber, long diagnosisId)
        {
            foreach (var healthData in await _cachedHealthRepo.GetAsync(hd =>
                hd.ValmelinNumber == ValmelinNumber &&
                hd.EarTagNumber == earTagNumber &&
                hd.DiagnosisId == diagnosisId))
            {
                await _cachedHealthRepo.DeleteAsync(healthData);
            }
        }
    }
}
