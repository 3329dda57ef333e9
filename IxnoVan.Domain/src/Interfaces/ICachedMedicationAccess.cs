/*
 * Writes cached medication entries, most of them scoped by ear tag number and diagnosis id, while
 * reads go through ICachedMedicationProvider. The SaveAsync overloads take a list item alone, a
 * list item with an ear tag, or other or stock medicine data with an ear tag and medication id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface ICachedMedicationAccess
    {
        Task SaveAsync(MedicationListItemData medicationListItem);

        Task ClearCachedItems();

        Task DeleteOtherMedicineDataAsync(string earTagNumber, long diagnosisId, long medicationId);

        Task DeleteDiagnosisDataAsync(string earTagNumber, long diagnosisId);

        Task SaveAsync(OtherMedicineData medication, string eartagNumber, long medicationId);

        Task SaveAsync(MedicationListItemData medicationListItem, string earTagNumber);

        Task SaveAsync(StockMedicationData medication, string eartagNumber, long medicationId);

        /// <summary>
        /// Takes a whole list for one ear tag and diagnosis id, unlike the single-item SaveAsync
        /// overloads.
        /// </summary>
        Task SaveNewListAsync(IEnumerable<MedicationListItemData> medicationListItems, string earTagNumber, long diagnosisId);

        /// <summary>
        /// Narrows the parameterless ClearCachedItems to one pair of ear tag number and diagnosis
        /// id.
        /// </summary>
        Task ClearCachedItems(string earTagNumber, long diagnosisId);

        Task UpdateOtherMedicineDataAsync(OtherMedicineData medication, string earTagNumber);
    }
}
