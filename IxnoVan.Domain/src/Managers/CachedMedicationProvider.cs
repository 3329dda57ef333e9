using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Taldara.Components.Database;
using IxnoVan.Common.Interfaces;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Domain.Event_Messages;
using IxnoVan.Domain.Interfaces;
using IxnoVan.Localizations;

namespace IxnoVan.Domain.Managers
{
    /// <summary>
    /// Looks up cached medication entries from the local repository; "last used" means highest ID
    /// first, so newer rows are assumed to get higher IDs.
    /// </summary>
    public class CachedMedicationProvider : ICachedMedicationProvider
    {
        private readonly IValmelinNumberSelectionStatus _valmelinNumberSelectionStatus;
        private readonly IRepository<MedicationListItemData> _medicationRepo;

        public CachedMedicationProvider(
            IRepository<MedicationListItemData> medicationRepo,
            IValmelinNumberSelectionStatus valmelinNumberSelectionStatus)
        {
            _valmelinNumberSelectionStatus = valmelinNumberSelectionStatus ?? throw new ArgumentNullException(nameof(valmelinNumberSelectionStatus));
            _medicationRepo = medicationRepo ?? throw new ArgumentNullException(nameof(medicationRepo));
        }

        /// <summary>
        /// With no VALMELIN number selected this falls back to 0, so lookups then match only entries
        /// stored under VALMELIN number 0.
        /// </summary>
        private int VALMELINNum => _valmelinNumberSelectionStatus.CurrentValmelinNumber.GetValueOrDefault();

        /// <summary>
        /// Returns at most qty entries across all VALMELIN numbers and diagnoses; a qty of 0 or less
        /// yields an empty sequence.
        /// </summary>
        public virtual async Task<IEnumerable<MedicationListItemData>> GetLastUsedMedicinesAsync(int qty)
        {
            var cachedMedications = await _medicationRepo.GetAsync(md => true);
            return cachedMedications.OrderByDescending(cm => cm.ID).Take(qty);
        }

        public virtual async Task<IEnumerable<MedicationListItemData>> GetAsync(string earTagNumber, long diagnosisId)
        {
            // Only this lookup is restricted to the currently selected VALMELIN number.
            return await _medicationRepo.GetAsync(md => md.EarTagNumber == earTagNumber && md.DiagnosisId == diagnosisId && md.ValmelinNumber==VALMELINNum);
        }
        public virtual async Task<IEnumerable<MedicationListItemData>> GetLastUsedMedicinesAsync(int qty, long diagnosisId)
        {
            // Filters by diagnosis but not by VALMELIN number, so entries from other VALMELIN numbers are
            // included.
            var cachedMedications = await _medicationRepo.GetAsync(md => md.DiagnosisId == diagnosisId);
            return cachedMedications.OrderByDescending(cm => cm.ID).Take(qty);
        }

        public virtual async Task<string> GetLastMedicineSourceAsync()
        {
            var items = await _medicationRepo.GetAsync(md => true);
            // Picks the newest entry by ID; an empty repository gives null here.
            var sources = items?.OrderByDescending(cm => cm.ID)?.FirstOrDefault();
            var medSource = sources?.MedicineSource;

            // Callers get an empty string rather than null when there are no entries or the newest
            // one has no source.
            return medSource ?? string.Empty;
        }
    }
}
