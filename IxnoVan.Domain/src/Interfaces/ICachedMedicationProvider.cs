/*
 * Reads cached medications: the last used ones for a quantity, optionally within one diagnosis;
 * the list for an ear tag and diagnosis; and the last medicine source as a string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedMedicationProvider
    {
        Task<IEnumerable<MedicationListItemData>> GetLastUsedMedicinesAsync(int qty);

        Task<IEnumerable<MedicationListItemData>> GetAsync(string earTagNumber, long diagnosisId);

        Task<IEnumerable<MedicationListItemData>> GetLastUsedMedicinesAsync(int qty, long diagnosisId);

        Task<string> GetLastMedicineSourceAsync();
    }
}
