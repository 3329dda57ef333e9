/*
 * Keeps a capped history of hand-entered medicines as TopMedicineData records, which
 * CachedToppedMedicinesProvider reads back. Saves convert an OtherMedicineData with
 * ToTopMedicineData and insert it. Deletes remove every record that carries a given MedicationId.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Taldara.Components.Database;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public class CachedToppedMedicinesAccess : ICachedToppedMedicinesAccess
    {
        private readonly IRepository<TopMedicineData> _topMedicineRepo;

        public CachedToppedMedicinesAccess(IRepository<TopMedicineData> topMedicineRepo)
        {
            _topMedicineRepo = topMedicineRepo;
        }

        public virtual async Task SaveOtherMedicineAsync(OtherMedicineData otherMedicine, long medicationId)
        {
            var lastOtherMedicine = otherMedicine.ToTopMedicineData(medicationId);
            await _topMedicineRepo.CreateAsync(lastOtherMedicine);

            // After each insert the whole table is loaded and sorted by ID ascending, so the
            // lowest IDs come first.
            var topMedicines = (await _topMedicineRepo.GetAsync(md => true))
                                .OrderBy(med => med.ID)
                                .ToList();
            // Once there are more than 1000 records, the 900 with the lowest IDs are deleted. At
            // 1001 records this leaves 101, so the table grows back toward the cap before the next
            // trim.
            if (topMedicines?.Count() > 1000)
            {
                var toBeDeleted = topMedicines
                    .Take(900)
                    .ToList();
                foreach (var record in toBeDeleted)
                {
                    await _topMedicineRepo.DeleteAsync(record);
                }

            }
        }

        public virtual async Task UpdateOtherMedicineAsync(OtherMedicineData otherMedicine)
        {
            // This uses the ToTopMedicineData overload without a medication id and inserts a new
            // record. No existing row is removed here.
            var lastOtherMedicine = otherMedicine.ToTopMedicineData();
            await _topMedicineRepo.CreateAsync(lastOtherMedicine);
        }

        public virtual async Task DeleteOtherMedicineAsync(OtherMedicineData otherMedicine)
        {
            foreach (var val in await _topMedicineRepo.GetAsync(
                (med) => med.MedicationId == otherMedicine.MedicationId ))
            {
                await _topMedicineRepo.DeleteAsync(val);
            }
        }

        public virtual async Task DeleteOtherMedicineAsync(long medicationId)
        {
            // Works like the overload above, but matches on a bare MedicationId.
            foreach (var val in await _topMedicineRepo.GetAsync(
                (med) => med.MedicationId == medicationId ))
            {
                await _topMedicineRepo.DeleteAsync(val);
            }
        }
    }
}
