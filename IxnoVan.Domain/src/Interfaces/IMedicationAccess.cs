/*
 * Saves other medicine data for an ear tag and returns the ZO registration response. It also
 * deletes by medication id and updates with an optional selected medication id.
 */
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;
using IxnoVan.Webservice.Responses;

namespace IxnoVan.Domain.Interfaces
{
    public interface IMedicationAccess
    {
        Task<RegisterZoMedicationResponse> SaveAsync(OtherMedicineData medication, string eartagNumber);

        Task DeleteAsync(string earTagNumber, long medicationId);

        Task UpdateAsync(OtherMedicineData medication, string eartagNumber, long? selectedMedicationId);
    }
}
