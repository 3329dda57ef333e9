/*
 * Saves other medicine data for an ear tag and returns a long; deletes by ear tag, diagnosis and
 * medication ids; and updates. It also supplies the compendium, a bio-farm check for the
 * husbandry, a nullable cattle age and the last persistent medicine source.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using IxnoVan.Domain.DataObjects;

namespace IxnoVan.Domain.Interfaces
{
    public interface IOtherMedicineManager
    {
        Task<long> SaveMedicineAsync(OtherMedicineData medication, string eartagNumber);

        Task<IEnumerable<CompendiumData>> GetCompendiumAsync();

        Task DeleteMedicineAsync(string earTagNumber, long diagnosisId, long medicationId);

        Task UpdateMedicineAsync(OtherMedicineData medication, string earTagNumber);

        Task<bool> IsHusbandryBioFarmAsync();
        Task<int?> GetCattleAgeAsync(string earTagNumber);
        Task<string> GetLastPersistentMedicineSourceAsync();
    }
}
